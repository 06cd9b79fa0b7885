using System.IO;

namespace Welbetor.Fa.Config.Utility
{
    /// <summary>
    /// Gives access to the frame's settings, read once from the settings file beside this assembly.
    /// </summary>
    public class ConfigUtility
    {
        #region Private Data Members ...
        /// <summary>
        /// Name of the settings file (key=value lines) beside this assembly.
        /// </summary>
        private const string SETTINGS_FILE_NAME = "Welbetor.Fa.Config.cfg";

        private static readonly ConfigUtility mInstance = new ConfigUtility();
        #endregion

        #region Constructors & Destructor ...
        private ConfigUtility()
        {
            string directory = Path.GetDirectoryName(typeof(ConfigUtility).Assembly.Location);
            CommonConfigUtility = new CommonConfigUtility(Path.Combine(directory, SETTINGS_FILE_NAME));
            ProtocolConfigUtility = new ProtocolConfigUtility(CommonConfigUtility);
        }
        #endregion

        #region Public Properties ...
        /// <summary>
        /// Gets the common (key/value) settings.
        /// </summary>
        public CommonConfigUtility CommonConfigUtility { get; }

        /// <summary>
        /// Gets the settings of the protocols.
        /// </summary>
        public ProtocolConfigUtility ProtocolConfigUtility { get; }
        #endregion

        #region Public Methods ...
        /// <summary>
        /// Gets the single instance.
        /// </summary>
        public static ConfigUtility GetInstance()
        {
            return mInstance;
        }
        #endregion
    }
}
