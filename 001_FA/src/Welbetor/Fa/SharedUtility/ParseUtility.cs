using System;

namespace Welbetor.Fa.SharedUtility
{
    /// <summary>
    /// Parsing helpers shared by the frame's parts.
    /// </summary>
    public static class ParseUtility
    {
        /// <summary>
        /// Parses a GUID; leaves the result as it is when the text is not one.
        /// </summary>
        public static bool GuidTryParse(string text, ref Guid result)
        {
            Guid parsed;
            if (!Guid.TryParse(text, out parsed))
                return false;
            result = parsed;
            return true;
        }
    }
}
