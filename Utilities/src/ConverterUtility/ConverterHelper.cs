/*
 * Turns characters and strings into UTF-16 bytes, low byte first, two bytes per character.
 */
using System.Collections.Generic;
using System.Linq;

namespace Utilities.ConverterUtility
{
    public static class ConverterHelper
    {
        public static byte[] CharToBytes(char c)
        {
            byte[] bytes = new byte[2];
            // Example: a character with code 321 gives bytes[1] = 1 and bytes[0] = 65.
            bytes[1] = (byte)(c / 256);
            bytes[0] = (byte)(c % 256);
            return bytes;
        }

        public static byte[] StringToBytes(this string s)
        {
            List<byte> bytes = new List<byte>();
            foreach (char c in s)
                bytes.AddRange(CharToBytes(c));
            return bytes.ToArray();
        }
    }
}
