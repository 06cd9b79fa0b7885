using System;
using System.Linq;

namespace FA.CommonUtil.Utility
{
    /// <summary>
    /// String helpers of the frame.
    /// </summary>
    public static class StringUtility
    {
        /// <summary>
        /// Compares two strings ignoring case.
        /// </summary>
        public static bool IsEqualStringNoCase(string first, string second)
        {
            return string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads the bytes of an FDT binary string: two hex digits a byte, white space between bytes allowed.
        /// </summary>
        public static byte[] StrToByteArray(string hex)
        {
            string digits = new string(hex.Where(c => !char.IsWhiteSpace(c)).ToArray());
            byte[] bytes = new byte[digits.Length / 2];
            for (int index = 0; index < bytes.Length; index++)
            {
                bytes[index] = Convert.ToByte(digits.Substring(index * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// Writes bytes as an FDT binary string: two hex digits a byte, separated by a space.
        /// </summary>
        public static string ByteArrayToStr(byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }
    }
}
