/*
 * String utilities: null-safe conversion, bounded prefixes and suffixes, filler text built from
 * the clock or from counting digits, left padding, rotation, interleaving, pairwise character
 * swapping, collapsing doubled separators and joining non-empty parts. Every method is static and
 * keeps no state, so calls need no order. Several are extension methods on string or object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ValueTypeShared
{
    public static class StringHelper
    {
       /// <summary>
       /// Avoids the null exception of obj.ToString(); returns an empty string for null.
       /// </summary>
        public static string EnsureStringNotNull(this object objConvert)
        {
            if (objConvert != null)
            {
                return objConvert.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Appends the current time as text until at least nLen characters exist, then truncates,
        /// so the content follows the clock; nLen of zero gives an empty string.
        /// </summary>
        public static string GetStringRandom(int nLen)
        {
            var sb = new StringBuilder();
            while (sb.Length < nLen)
                sb.Append(System.DateTime.Now.ToString());
            return sb.ToString().Substring(0, nLen);
        }

        public static string GetFisrtSubString(string s, int len)
        {
            if (string.IsNullOrEmpty(s) || len <= 0) return string.Empty;
            if (s.Length < len) return s;
            return s.Substring(0, len);
        }

        public static string GetLastSubString(string s, int len)
        {
            if (string.IsNullOrEmpty(s) || len <= 0) return string.Empty;
            if (s.Length < len) return s;
            // The start index is Length - len, so "abcdef" with len 2 starts at 4 and gives "ef".
            return s.Substring(s.Length - len); 
        }

        public static string GetStringNumber(int nLen)
        {
            return GetStringNumber(nLen, true);
        }
        /// <summary>
        /// Get String Number of nLen.
        /// </summary>
        /// <param name="nLen">the String length you want to return.</param>
        /// <param name="ASC">Not used; the digits always run from min to max.</param>
        public static string GetStringNumber(int nLen, bool ASC)
        {
            var sb = new StringBuilder();
            int NumberFirst = 0;
            // Appends 0, 1, 2 and so on, so a multi-digit number can be cut at the end: nLen 11
            // gives "01234567891".
            while (sb.Length < nLen)
                sb.Append(NumberFirst++);
            return sb.ToString().Substring(0, nLen);
        }

        /// <summary>
        /// Complete String With PrefixString, make the length fit CompleteLen.
        /// </summary>
        public static string CompleteStringWithPrefixString(string org, int CompleteLen, char PrefixChar)
        {
            // A zero or negative difference means org already reaches CompleteLen, so it comes
            // back unchanged and is never shortened; org must not be null.
            int len = CompleteLen - org.Length;
            if (len <= 0)
                return org;
            string prefix = new string(PrefixChar, len);
            return prefix + org;
        }

        /// <summary>
        /// 'abcd' => 'cdab', step = 2
        ///  'abcde' => 'deabc'. step = 3
        /// </summary>
        public static string Scroll(this string s, int step)
        {
            // step must lie between 0 and s.Length, otherwise Substring throws.
            return s.Substring(step, s.Length - step) + s.Substring(0, step);
        }

        // Merge （'test', 'best') => 'tbeesstt'
        public static string Merge(this string s1, string s2)
        {
            // If either input is empty, the other is returned as is.
            if (string.IsNullOrEmpty(s1))
            {
                if (string.IsNullOrEmpty(s2))
                    return string.Empty;
                else
                    return s2;
            }

            if (string.IsNullOrEmpty(s2))
            {
                if (string.IsNullOrEmpty(s1))
                    return string.Empty;
                else
                    return s1;
            }
            StringBuilder sb = new StringBuilder();
            int lenMax = Math.Max(s1.Length, s2.Length);
            // Once the shorter string runs out, the rest of the longer one is appended in order:
            // ("ab", "wxyz") gives "awbxyz".
            for (int i = 0; i < lenMax; i++)
            {
                if (i < s1.Length)
                    sb.Append(s1[i]);
                if(i<s2.Length)
                sb.Append(s2[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 'abcd' => 'badc'
        /// 'abcde' => 'badc0e' (an odd length is padded with '0')
        /// </summary>
        public static string Swap(this string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;

            // Padding to an even length keeps s[i + 1] in range for the final pair.
            if (s.Length % 2 != 0)
                s = s + "0";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i = i + 2)
            {
                sb.AppendFormat("{0}{1}", s[i + 1], s[i]);
            }
            return sb.ToString();
        }
        public static string EnsureJustOnStrAtEveryIndex(string source, string strOne)
        {
            string str2 = strOne + strOne;
            // A single Replace pass is not enough: "aaaa" with "a" becomes "aa", so the loop
            // continues until it reaches "a".
            while (source.Contains(str2))
            {
                source = source.Replace(str2, strOne);
            }
            return source;
        }
        public static string ConcatString(string constr,bool removeIfEmpty,params string[] strs)
        {
            StringBuilder sb = new StringBuilder();
            // Null or empty parts are skipped, and each kept part gets constr after it.
            foreach(var str in strs)
            {
                if(!string.IsNullOrEmpty(str))
                {
                    sb.Append(str);
                    sb.Append(constr);
                }
            }
            string strr= sb.ToString();
            // Only the trailing separator is dropped: parts "a" and "b" with ", " build "a, b, "
            // and return "a, b".
            if (strr.Length>constr.Length&&strr.Contains(constr))
            {//remove last constr
                strr=strr.Remove(strr.Length - constr.Length, constr.Length);
            }
            return strr;

        }
    }
}
