/*
 * Provides internal string helpers: trimming trailing spaces, turning a hex string into bytes one
 * character pair at a time through ParseHexChar, and a shared number format for
 * culture-independent numeric text.
 */
using System;
using System.Globalization;

namespace ERPConnect
{
    /// <summary>
    /// Helper class for string conversions.
    /// </summary>
    internal static class StringHelper
    {
        /// <summary>
        /// Remove unnecessary trailing space
        /// </summary>
        internal static string TrimEndSpace(string s)
        {
            int index = s.Length - 1;
            for (int i = index; i >= 0; i--)
            {
                // Scans backwards for the last non-space character; only ' ' counts as space, so
                // tabs stay, and an all-space or empty string reaches the empty return. Example:
                // "ab  " stops at i=1 and returns "ab".
                if (s[i] != ' ')
                {
                    if (i < index)
                        return s.Substring(0, i + 1);
                    else
                        return s;
                }
            }

            return string.Empty;
        }

        private static int ParseHexChar(Char c)
        {
            if ((c >= '0') && (c <= '9'))
                return c - '0';

            if ((c >= 'A') && (c <= 'F'))
                return c - 'A' + 10;

            if ((c >= 'a') && (c <= 'f'))
                return c - 'a' + 10;

            throw new ArgumentOutOfRangeException("c", "must be in [0-9A-Fa-f]");
        }

        internal static byte[] ParseHexString(string hexString)
        {
            var stringLength = hexString.Length;

            if (stringLength == 0)
                return new byte[0];

            // Odd lengths round up, and the lone last character becomes a high nibble with low 0.
            // Example: "ABC" gives 2 bytes, 0xAB and 0xC0.
            var length = stringLength / 2 + stringLength % 2;
            var bytes  = new byte[length];
            var chars  = hexString.ToCharArray();

            for (var i = 0; i < length; i++)
            {
                var j = 2 * i;
                var high = ParseHexChar(chars[j]);
                var low = (j + 1 == stringLength) ? 0 : ParseHexChar(chars[j + 1]);

                bytes[i] = (byte)((high << 4) + low);
            }

            return bytes;
        }

        /// <summary>
        /// Uses "." as the decimal separator and no group separator.
        /// </summary>
        internal static readonly NumberFormatInfo numberFormatInfo = new NumberFormatInfo()
            {
                NumberDecimalSeparator = ".",
                NumberGroupSeparator = string.Empty
            };
    }
}
