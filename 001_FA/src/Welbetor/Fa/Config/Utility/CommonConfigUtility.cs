using System;
using System.Collections.Generic;
using System.IO;

namespace Welbetor.Fa.Config.Utility
{
    /// <summary>
    /// Key/value settings read from a file of "key=value" lines; lines starting with '#' are comments.
    /// Keys are matched case-insensitively.
    /// </summary>
    public class CommonConfigUtility
    {
        #region Private Data Members ...
        private readonly Dictionary<string, string> mValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region Constructors & Destructor ...
        /// <summary>
        /// Reads the settings file; a missing file gives no settings, so every default applies.
        /// </summary>
        /// <param name="filePath">Path of the settings file.</param>
        internal CommonConfigUtility(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return;
            }

            foreach (string line in File.ReadAllLines(filePath))
            {
                int separator = line.IndexOf('=');
                if (separator > 0 && !line.TrimStart().StartsWith("#"))
                {
                    mValues[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }
        #endregion

        #region Public Methods ...
        /// <summary>
        /// Gets the value of a setting.
        /// </summary>
        /// <param name="key">Key of the setting.</param>
        /// <param name="defaultValue">Value returned when the key is not set.</param>
        public string GetValueFromKey(string key, string defaultValue)
        {
            string value;
            return mValues.TryGetValue(key, out value) ? value : defaultValue;
        }
        #endregion
    }
}
