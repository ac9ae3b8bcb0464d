/*
 * Hashes a password by encoding it as UTF-8, taking its SHA-512 digest and packing each digest
 * byte into one char, so the result is always a 64-character string.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.Utilities
{
    public static class PasswordHashHelper
    {
        /// <summary>
        /// Gets the hashed version of the given password.
        /// </summary>
        /// <param name="sRawPassword">The raw password.</param>
        /// <returns>The hashed raw password.</returns>
        public static string GetHashedPassword(string sRawPassword)
        {
            // A null password throws at ToCharArray; an empty one gives a zero-length byte array,
            // which still hashes.
            Encoder encoder = Encoding.UTF8.GetEncoder();
            char[] chars = sRawPassword.ToCharArray();
            int count = encoder.GetByteCount(chars, 0, sRawPassword.Length, true);
            byte[] bytes = new byte[count];
            encoder.GetBytes(sRawPassword.ToCharArray(), 0, sRawPassword.Length, bytes, 0, true);

            SHA512 hashAlgorithm = new SHA512Managed();
            var hash = hashAlgorithm.ComputeHash(bytes);
            int length = hash.Length;
            char[] hashedChars = new char[length];
            // Each byte becomes the char with the same code, from 0 to 255.
            for (int index = 0; index < length; index++)
                hashedChars[index] = (char)hash[index];
            return new String(hashedChars);
        }

    }
}
