using System.Collections.Generic;
using System.Text;

namespace ConvertDB
{
    /// <summary>
    /// The Vietnamese text encodings (font families) a string can be written in.
    /// </summary>
    public enum FontIndex
    {
        /// <summary>Unicode, precomposed letters.</summary>
        Unicode,
        /// <summary>TCVN3 (ABC): one 8-bit code per letter; capitals with a tone use the lowercase code.</summary>
        TCVN3,
        /// <summary>VNI-Windows: a base letter followed by a mark code.</summary>
        VNIWin
    }

    /// <summary>
    /// Converts Vietnamese text between the Unicode, TCVN3 and VNI-Windows encodings. The legacy
    /// encodings are held in a string one byte per char (the byte value is the char code).
    /// </summary>
    public class ConvertFont
    {
        #region Tables

        // The Vietnamese letters that carry a mark, lowercase; every table below runs in this order.
        private const string UnicodeLower =
            "àảãáạ" + "ăằẳẵắặ" + "âầẩẫấậ" + "đ" + "èẻẽéẹ" + "êềểễếệ" + "ìỉĩíị" +
            "òỏõóọ" + "ôồổỗốộ" + "ơờởỡớợ" + "ùủũúụ" + "ưừửữứự" + "ỳỷỹýỵ";

        private const string Tcvn3Lower =
            "\u00B5\u00B6\u00B7\u00B8\u00B9" + "\u00A8\u00BB\u00BC\u00BD\u00BE\u00C6" + "\u00A9\u00C7\u00C8\u00C9\u00CA\u00CB" +
            "\u00AE" + "\u00CC\u00CE\u00CF\u00D0\u00D1" + "\u00AA\u00D2\u00D3\u00D4\u00D5\u00D6" + "\u00D7\u00D8\u00DC\u00DD\u00DE" +
            "\u00DF\u00E1\u00E2\u00E3\u00E4" + "\u00AB\u00E5\u00E6\u00E7\u00E8\u00E9" + "\u00AC\u00EA\u00EB\u00EC\u00ED\u00EE" +
            "\u00EF\u00F1\u00F2\u00F3\u00F4" + "\u00AD\u00F5\u00F6\u00F7\u00F8\u00F9" + "\u00FA\u00FB\u00FC\u00FD\u00FE";

        // TCVN3 has its own codes only for the capitals without a tone.
        private const string UnicodeUpperBase = "ĂÂĐÊÔƠƯ";
        private const string Tcvn3UpperBase = "\u00A1\u00A2\u00A7\u00A3\u00A4\u00A5\u00A6";

        // VNI-Windows; the capitals are the same codes upper-cased.
        private static readonly string[] VniLower =
        {
            "aø", "aû", "aõ", "aù", "aï",
            "aê", "aè", "aú", "aü", "aé", "aë",
            "aâ", "aà", "aå", "aã", "aá", "aä",
            "ñ",
            "eø", "eû", "eõ", "eù", "eï",
            "eâ", "eà", "eå", "eã", "eá", "eä",
            "ì", "æ", "ó", "í", "ò",
            "oø", "oû", "oõ", "où", "oï",
            "oâ", "oà", "oå", "oã", "oá", "oä",
            "ô", "ôø", "ôû", "ôõ", "ôù", "ôï",
            "uø", "uû", "uõ", "uù", "uï",
            "ö", "öø", "öû", "öõ", "öù", "öï",
            "yø", "yû", "yõ", "yù", "î"
        };

        private static readonly Dictionary<char, string> UnicodeToTcvn3 = new Dictionary<char, string>();
        private static readonly Dictionary<string, char> Tcvn3ToUnicode = new Dictionary<string, char>();
        private static readonly Dictionary<char, string> UnicodeToVni = new Dictionary<char, string>();
        private static readonly Dictionary<string, char> VniToUnicode = new Dictionary<string, char>();

        static ConvertFont()
        {
            for (int i = 0; i < UnicodeLower.Length; i++)
            {
                char lower = UnicodeLower[i];
                char upper = char.ToUpperInvariant(lower);
                string tcvn3 = Tcvn3Lower[i].ToString();
                int upperBase = UnicodeUpperBase.IndexOf(upper);

                UnicodeToTcvn3[lower] = tcvn3;
                UnicodeToTcvn3[upper] = upperBase >= 0 ? Tcvn3UpperBase[upperBase].ToString() : tcvn3;
                Tcvn3ToUnicode[tcvn3] = lower;
                if (upperBase >= 0)
                    Tcvn3ToUnicode[Tcvn3UpperBase[upperBase].ToString()] = upper;

                UnicodeToVni[lower] = VniLower[i];
                UnicodeToVni[upper] = VniLower[i].ToUpperInvariant();
                VniToUnicode[VniLower[i]] = lower;
                VniToUnicode[VniLower[i].ToUpperInvariant()] = upper;
            }
        }

        #endregion

        /// <summary>
        /// Rewrites str from the source encoding into the target one. Characters that are not
        /// Vietnamese letters are kept as they are; a null or empty string is left alone.
        /// </summary>
        public void Convert(ref string str, FontIndex source, FontIndex target)
        {
            if (string.IsNullOrEmpty(str) || source == target)
                return;

            str = FromUnicode(ToUnicode(str, source), target);
        }

        private static string ToUnicode(string str, FontIndex source)
        {
            Dictionary<string, char> map;
            switch (source)
            {
                case FontIndex.TCVN3: map = Tcvn3ToUnicode; break;
                case FontIndex.VNIWin: map = VniToUnicode; break;
                default: return str;
            }

            StringBuilder sb = new StringBuilder(str.Length);
            int i = 0;
            while (i < str.Length)
            {
                char letter;
                // A VNI letter can take two codes (base and mark), so the longer match is tried first.
                if (i + 1 < str.Length && map.TryGetValue(str.Substring(i, 2), out letter))
                {
                    sb.Append(letter);
                    i += 2;
                }
                else
                {
                    sb.Append(map.TryGetValue(str[i].ToString(), out letter) ? letter : str[i]);
                    i++;
                }
            }
            return sb.ToString();
        }

        private static string FromUnicode(string str, FontIndex target)
        {
            Dictionary<char, string> map;
            switch (target)
            {
                case FontIndex.TCVN3: map = UnicodeToTcvn3; break;
                case FontIndex.VNIWin: map = UnicodeToVni; break;
                default: return str;
            }

            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                string code;
                if (map.TryGetValue(c, out code))
                    sb.Append(code);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
