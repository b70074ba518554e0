/*
 * Decodes Base64 text, reading the resulting bytes as UTF-16 little-endian characters.
 */
using System;
using System.Text;

namespace Protection
{
    internal partial class StringDecoder
    {
        internal static string DecodeBase64Unicode(string encoded)
        {
            // Malformed Base64 throws FormatException.
            byte[] b = Convert.FromBase64String(encoded);
            return Encoding.Unicode.GetString(b, 0, b.Length);
        }
    }
}
