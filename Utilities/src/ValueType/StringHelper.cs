/*
 * Extension and static helpers that build or rearrange strings: null-safe conversion, filler
 * strings of a requested length, rotation, interleaving of two strings and pairwise character
 * swapping.
 */
using System;
using System.Linq;
using System.Text;

namespace Utilities.ValueType
{
    public static class StringHelper
    {
        public static string EnsureStringNotNull(this object objConvert)
        {
            return objConvert == null ? string.Empty : objConvert.ToString();
        }

		/// <summary>
		/// Repeats the current date-time text until the builder reaches nLen characters, then cuts
		/// to exactly nLen; 0 gives an empty string.
		/// </summary>
		public static string GetStringRandom(int nLen)
		{
			StringBuilder strb = new StringBuilder();
			while (strb.Length < nLen)
			{
				strb.Append(System.DateTime.Now.ToString());
            }
            return strb.ToString().Substring(0, nLen);
        }
        public static string GetStringNumber(int nLen)
        {
            return GetStringNumber(nLen, true);
        }

        /// <summary>
        /// Appends 0, 1, 2 and so on, then cuts to nLen: nLen 12 gives "012345678910".
        /// </summary>
        public static string GetStringNumber(int nLen, bool ASC)
		{
			StringBuilder strb = new StringBuilder();
            int I = 0;
			while (strb.Length < nLen)
			{
				strb.Append(I++);
            }
            return strb.ToString().Substring(0, nLen);
        }
        #region Scroll
        /// <summary>
        /// Rotates left by step: "abcde".Scroll(2) gives "cdeab". step must lie between 0 and
        /// s.Length, or Substring throws.
        /// </summary>
        public static string Scroll(this string s, int step)
        {
            return s.Substring(step, s.Length - step) + s.Substring(0, step);
        }
        #endregion

        #region Merge
        /// <summary>
        /// Interleaves the characters, then appends the rest of the longer string: "abc" merged
        /// with "12" gives "a1b2c". If either string is null or empty, the other one is returned,
        /// or an empty string if both are.
        /// </summary>
        public static string Merge(this string s1, string s2)
        {
            if (string.IsNullOrEmpty(s1))
            {
                if (string.IsNullOrEmpty(s2))
                    return string.Empty;
                else
                    return s2;
            }
            else
            {
                if (string.IsNullOrEmpty(s2))
                {
                    if (string.IsNullOrEmpty(s1))
                        return string.Empty;
                    else
                        return s1;
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    int count = Math.Max(s1.Length, s2.Length);
                    for (int i = 0; i < count; i++)
                    {
                        if (i < s1.Length) sb.Append(s1[i]);
                        if (i < s2.Length) sb.Append(s2[i]);
                    }
                    return sb.ToString();
                }
            }
        }
        #endregion

        #region Swap

        /// <summary>
        /// Swaps each pair of characters after padding an odd length with '0': "abc" becomes "abc0"
        /// and then "ba0c". Null or empty input gives an empty string.
        /// </summary>
        public static string Swap(this string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;
            if (s.Length % 2 != 0)
                s += '0';
            StringBuilder stb = new StringBuilder();
            for (int i = 0; i < s.Length; i += 2)
            {
                stb.AppendFormat("{0}{1}", s[i + 1], s[i]);
            }
            return stb.ToString();
        }

        #endregion
    }
}
