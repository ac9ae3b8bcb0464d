/*
 * Turns Vietnamese text and numbers into other text forms: ToUnsign strips tone and vowel marks
 * down to plain ASCII letters, the IntTextToText overloads spell an integer out in Vietnamese
 * words, and ChangeFont re-encodes a string between Vietnamese font encodings through ConvertFont.
 * On the number path, the long and decimal overloads feed the string overload. That overload has
 * ReadDigits split the digits into groups of three, has ReadGroup3 spell each group, and then
 * tidies the raw words. The only shared state is the public static suffix, which is appended to
 * every spelled-out result and whose instance also serves as the lock.
 */
using System;
using ConvertDB;

namespace VietnameseHelper
{
    public static class Converter
    {
        /// <summary>
        /// Bỏ dấu chuỗi tiếng Việt
        /// </summary>
        public static string ToUnsign(string str)
        {
            // Null and empty input both give an empty string, never null.
            if (string.IsNullOrEmpty(str))
                return string.Empty;

            string unsign = str;

            // Each Replace swaps one precomposed letter for its bare base letter and returns a new
            // string. Every target is plain ASCII, so the order of the calls does not change the
            // result; for example "Đường" becomes "Duong". Only the listed single-character forms
            // are matched, so a mark stored as a separate combining character is left in place.
            unsign = unsign.Replace("À", "A");
            unsign = unsign.Replace("Á", "A");
            unsign = unsign.Replace("Ả", "A");
            unsign = unsign.Replace("Ã", "A");
            unsign = unsign.Replace("Ạ", "A");
            unsign = unsign.Replace("Ă", "A");
            unsign = unsign.Replace("Ằ", "A");
            unsign = unsign.Replace("Ắ", "A");
            unsign = unsign.Replace("Ẳ", "A");
            unsign = unsign.Replace("Ẵ", "A");
            unsign = unsign.Replace("Ặ", "A");
            unsign = unsign.Replace("Â", "A");
            unsign = unsign.Replace("Ấ", "A");
            unsign = unsign.Replace("Ầ", "A");
            unsign = unsign.Replace("Ẩ", "A");
            unsign = unsign.Replace("Ẫ", "A");
            unsign = unsign.Replace("Ậ", "A");
            unsign = unsign.Replace("Đ", "D");
            unsign = unsign.Replace("È", "E");
            unsign = unsign.Replace("É", "E");
            unsign = unsign.Replace("Ẻ", "E");
            unsign = unsign.Replace("Ẽ", "E");
            unsign = unsign.Replace("Ẹ", "E");
            unsign = unsign.Replace("Ê", "E");
            unsign = unsign.Replace("Ề", "E");
            unsign = unsign.Replace("Ế", "E");
            unsign = unsign.Replace("Ể", "E");
            unsign = unsign.Replace("Ễ", "E");
            unsign = unsign.Replace("Ệ", "E");
            unsign = unsign.Replace("Ì", "I");
            unsign = unsign.Replace("Í", "I");
            unsign = unsign.Replace("Ỉ", "I");
            unsign = unsign.Replace("Ĩ", "I");
            unsign = unsign.Replace("Ị", "I");
            unsign = unsign.Replace("Ò", "O");
            unsign = unsign.Replace("Ó", "O");
            unsign = unsign.Replace("Ỏ", "O");
            unsign = unsign.Replace("Õ", "O");
            unsign = unsign.Replace("Ọ", "O");
            unsign = unsign.Replace("Ô", "O");
            unsign = unsign.Replace("Ồ", "O");
            unsign = unsign.Replace("Ố", "O");
            unsign = unsign.Replace("Ổ", "O");
            unsign = unsign.Replace("Ỗ", "O");
            unsign = unsign.Replace("Ộ", "O");
            unsign = unsign.Replace("Ơ", "O");
            unsign = unsign.Replace("Ờ", "O");
            unsign = unsign.Replace("Ớ", "O");
            unsign = unsign.Replace("Ở", "O");
            unsign = unsign.Replace("Ỡ", "O");
            unsign = unsign.Replace("Ợ", "O");
            unsign = unsign.Replace("Ù", "U");
            unsign = unsign.Replace("Ú", "U");
            unsign = unsign.Replace("Ủ", "U");
            unsign = unsign.Replace("Ũ", "U");
            unsign = unsign.Replace("Ụ", "U");
            unsign = unsign.Replace("Ư", "U");
            unsign = unsign.Replace("Ừ", "U");
            unsign = unsign.Replace("Ứ", "U");
            unsign = unsign.Replace("Ử", "U");
            unsign = unsign.Replace("Ữ", "U");
            unsign = unsign.Replace("Ự", "U");
            unsign = unsign.Replace("Ỳ", "Y");
            unsign = unsign.Replace("Ý", "Y");
            unsign = unsign.Replace("Ỷ", "Y");
            unsign = unsign.Replace("Ỹ", "Y");
            unsign = unsign.Replace("Ỵ", "Y");

            // The lowercase table mirrors the uppercase one letter for letter, with đ mapped to d.
            unsign = unsign.Replace("à", "a");
            unsign = unsign.Replace("á", "a");
            unsign = unsign.Replace("ả", "a");
            unsign = unsign.Replace("ã", "a");
            unsign = unsign.Replace("ạ", "a");
            unsign = unsign.Replace("ă", "a");
            unsign = unsign.Replace("ằ", "a");
            unsign = unsign.Replace("ắ", "a");
            unsign = unsign.Replace("ẳ", "a");
            unsign = unsign.Replace("ẵ", "a");
            unsign = unsign.Replace("ặ", "a");
            unsign = unsign.Replace("â", "a");
            unsign = unsign.Replace("ấ", "a");
            unsign = unsign.Replace("ầ", "a");
            unsign = unsign.Replace("ẩ", "a");
            unsign = unsign.Replace("ẫ", "a");
            unsign = unsign.Replace("ậ", "a");
            unsign = unsign.Replace("đ", "d");
            unsign = unsign.Replace("è", "e");
            unsign = unsign.Replace("é", "e");
            unsign = unsign.Replace("ẻ", "e");
            unsign = unsign.Replace("ẽ", "e");
            unsign = unsign.Replace("ẹ", "e");
            unsign = unsign.Replace("ê", "e");
            unsign = unsign.Replace("ề", "e");
            unsign = unsign.Replace("ế", "e");
            unsign = unsign.Replace("ể", "e");
            unsign = unsign.Replace("ễ", "e");
            unsign = unsign.Replace("ệ", "e");
            unsign = unsign.Replace("ì", "i");
            unsign = unsign.Replace("í", "i");
            unsign = unsign.Replace("ỉ", "i");
            unsign = unsign.Replace("ĩ", "i");
            unsign = unsign.Replace("ị", "i");
            unsign = unsign.Replace("ò", "o");
            unsign = unsign.Replace("ó", "o");
            unsign = unsign.Replace("ỏ", "o");
            unsign = unsign.Replace("õ", "o");
            unsign = unsign.Replace("ọ", "o");
            unsign = unsign.Replace("ô", "o");
            unsign = unsign.Replace("ồ", "o");
            unsign = unsign.Replace("ố", "o");
            unsign = unsign.Replace("ổ", "o");
            unsign = unsign.Replace("ỗ", "o");
            unsign = unsign.Replace("ộ", "o");
            unsign = unsign.Replace("ơ", "o");
            unsign = unsign.Replace("ờ", "o");
            unsign = unsign.Replace("ớ", "o");
            unsign = unsign.Replace("ở", "o");
            unsign = unsign.Replace("ỡ", "o");
            unsign = unsign.Replace("ợ", "o");
            unsign = unsign.Replace("ù", "u");
            unsign = unsign.Replace("ú", "u");
            unsign = unsign.Replace("ủ", "u");
            unsign = unsign.Replace("ũ", "u");
            unsign = unsign.Replace("ụ", "u");
            unsign = unsign.Replace("ư", "u");
            unsign = unsign.Replace("ừ", "u");
            unsign = unsign.Replace("ứ", "u");
            unsign = unsign.Replace("ử", "u");
            unsign = unsign.Replace("ữ", "u");
            unsign = unsign.Replace("ự", "u");
            unsign = unsign.Replace("ỳ", "y");
            unsign = unsign.Replace("ý", "y");
            unsign = unsign.Replace("ỷ", "y");
            unsign = unsign.Replace("ỹ", "y");
            unsign = unsign.Replace("ỵ", "y");
            return unsign;
        }

        #region Convert numeric to Text

        /// <summary>
        /// Appended unchanged to every result of the string overload of IntTextToText, and through
        /// it the long and decimal overloads, for example as a unit word after the number. It
        /// starts empty and is shared by all callers, and the string instance it holds is the
        /// object that overload locks on.
        /// </summary>
        public static string suffix = "";

        /// <summary>
        /// Spells one three-digit group, with each word prefixed by a space so groups can be
        /// concatenated. The input must be exactly three digit characters, or int.Parse throws. The
        /// hundreds word is emitted even for a leading zero, and IntTextToText strips it later; for
        /// example "105" gives " Một Trăm Lẻ Năm" and "021" gives " Không Trăm Hai Mươi Một".
        /// </summary>
        private static string ReadGroup3(string G3)
        {
            string[] Numbers = new string[] { " Không", " Một", " Hai", " Ba", " Bốn", " Năm", " Sáu", " Bảy", " Tám", " Chín" };
            string ReadGroup3 = "";
            // An all-zero group reads as nothing, which lets ReadDigits skip its scale word.
            if (G3 == "000") return "";
            ReadGroup3 = Numbers[int.Parse(G3[0].ToString())] + " Trăm";
            // When the tens digit is zero, a nonzero unit is joined with Lẻ instead of a tens
            // word.
            if (G3[1].ToString() == "0")
            {
                if (G3[2].ToString() == "0") return ReadGroup3;
                ReadGroup3 = ReadGroup3 + " Lẻ" + Numbers[int.Parse(G3[2].ToString())];
                return ReadGroup3;
            }
            ReadGroup3 = ReadGroup3 + Numbers[int.Parse(G3[1].ToString())] + " Mươi";
            // A unit of 5 after a tens word is read Lăm, so "215" gives " Hai Trăm Một Mươi Lăm",
            // which the caller turns into Mười Lăm. A zero unit adds nothing.
            if (G3[2].ToString() == "5")
            {
                ReadGroup3 = ReadGroup3 + " Lăm";
                return ReadGroup3;
            }
            else
              if (G3[2].ToString() != "0")
            {
                ReadGroup3 = ReadGroup3 + Numbers[int.Parse(G3[2].ToString())];
            }

            return ReadGroup3;
        }

        /// <summary>
        /// Left-pads the digits to at least 12 characters and reads the last nine as the Triệu,
        /// Ngàn and units groups. Everything before those nine is read recursively as a count of
        /// Tỷ, so inputs longer than 12 digits give compound forms such as Ngàn Tỷ. Example:
        /// "1234567" pads to "000001234567"; the head "000" is skipped, "001" gives " Không Trăm Lẻ
        /// Một Triệu", and then "234" with Ngàn and "567" follow.
        /// </summary>
        private static string ReadDigits(string digits)
        {
            while (digits.Length < 12) digits = "0" + digits;
            string head = digits.Substring(0, digits.Length - 9);
            string text = "";
            // TrimStart checks whether the head holds any nonzero digit, so recursion stops once a
            // head is all zeros. For "1000000000000" the head "1000" reads as " Không Trăm Lẻ Một
            // Ngàn" before Tỷ.
            if (head.TrimStart('0') != "") text = ReadDigits(head) + " Tỷ";
            string mid = digits.Substring(digits.Length - 9, 3);
            // A zero group in the middle is skipped along with its scale word. The units group is
            // always read and gives an empty string when it is zero.
            if (mid != "000") text = text + ReadGroup3(mid) + " Triệu";
            string low = digits.Substring(digits.Length - 6, 3);
            if (low != "000") text = text + ReadGroup3(low) + " Ngàn";
            return text + ReadGroup3(digits.Substring(digits.Length - 3));
        }

        /// <summary>
        /// Số đồng tiền .... cái, ... chiếc, .... con
        /// </summary>
        public static string IntTextToText(decimal num, int decimalLen)
        {
            // Only whole numbers are accepted, and any positive decimalLen throws. The explicit
            // cast drops any fraction toward zero, so 12.9m reads as 12. A value outside the long
            // range throws OverflowException.
            if (decimalLen > 0) throw new ArgumentOutOfRangeException("decimalLen = 0");
            return IntTextToText((long)num);
        }

        /// <summary>
        /// Số đồng tiền .... cái, ... chiếc, .... con
        /// </summary>
        public static string IntTextToText(long num)
        {
            // A negative number gets the prefix Âm before the spelled magnitude, so -5 gives "Âm
            // Năm" plus suffix. Math.Abs throws OverflowException for long.MinValue, which has no
            // positive counterpart.
            return (num < 0 ? "Âm " : "") + IntTextToText(Math.Abs(num).ToString());
        }

        /// <summary>
        /// Số đồng tiền .... chiếc, ... con, ...cái
        /// </summary>
        public static string IntTextToText(string Money)
        {
            // Money must contain only digit characters; leading zeros are harmless and an empty
            // string reads as Không. The lock is taken on the string object that suffix holds on
            // entry.
            lock (suffix)
            {
                string strRetDocSo = ReadDigits(Money);
                // Một Mươi is merged into Mười before the Mươi Một replacement below runs. As a
                // result 11 stays Mười Một while 21 becomes Hai Mươi Mốt, and swapping the two
                // Replace calls would change 11.
                strRetDocSo = strRetDocSo.Replace("Một Mươi", "Mười");
                strRetDocSo = strRetDocSo.Trim();
                // Only a leading Không Trăm (ten characters) and then a leading Lẻ (two
                // characters) are removed, while inner ones stay, so 1005 reads Một Ngàn Không
                // Trăm Lẻ Năm. For "1234567" the raw "Không Trăm Lẻ Một Triệu…" becomes "Một Triệu
                // Hai Trăm Ba Mươi Bốn Ngàn Năm Trăm Sáu Mươi Bảy".
                if (strRetDocSo.IndexOf("Không Trăm") == 0) strRetDocSo = strRetDocSo.Remove(0, 10);
                strRetDocSo = strRetDocSo.Trim();
                if (strRetDocSo.IndexOf("Lẻ") == 0)
                {
                    strRetDocSo = strRetDocSo.Remove(0, 2);
                }
                strRetDocSo = strRetDocSo.Trim();
                strRetDocSo = strRetDocSo.Replace("Mươi Một", "Mươi Mốt");
                strRetDocSo = strRetDocSo.Trim();
                // An empty reading, which happens for zero, becomes Không. Otherwise only the
                // first letter stays capitalized and the rest is lowercased, giving "Một triệu hai
                // trăm…", and then suffix is appended.
                return (string.IsNullOrEmpty(strRetDocSo) ? "Không" :
                            strRetDocSo.Substring(0, 1).ToUpper()
                            + strRetDocSo.Substring(1).ToLower())
                           + suffix;
            }
        }

        #endregion


        #region Fonts switch

        /// <summary>
        /// Maps both FontType values to FontIndex, passes the text by ref to ConvertFont.Convert,
        /// and returns whatever string that call leaves in deStr. An unmapped FontType throws
        /// before any conversion happens.
        /// </summary>
        public static string ChangeFont(this string sOrg, FontType fontSource, FontType fontTarget)
        {
            var con = new ConvertFont();
            string deStr = sOrg;
            var source = ChangeFontTypeWithDllnfo(fontSource);

            var target = ChangeFontTypeWithDllnfo(fontTarget);
            con.Convert(ref deStr, source, target);
            return deStr;
        }

        /// <summary>
        /// TCNV3 and its alias map to TCVN3, and VNI and its aliases map to VNIWin. An integer cast
        /// to FontType outside the three defined values throws ArgumentOutOfRangeException.
        /// </summary>
        private static FontIndex ChangeFontTypeWithDllnfo(FontType fontType)
        {
            switch (fontType)
            {
                case FontType.TCNV3:
                    return FontIndex.TCVN3;
                case FontType.Unicode:
                    return FontIndex.Unicode;
                case FontType.VNI:
                    return FontIndex.VNIWin;
                default:
                    throw new ArgumentOutOfRangeException("fontType");
            }
        }
        #endregion
    }

    /// <summary>
    /// Only three distinct values exist, and each alias shares its value with a primary member.
    /// Code that switches on or compares FontType therefore cannot tell an alias from its primary,
    /// and ChangeFontTypeWithDllnfo treats them the same.
    /// </summary>
    public enum FontType
    {
        Unicode, TCNV3, VNI,
        // The names the label screens (SuperMartLabel) call the same fonts by.
        UNICODE = Unicode, TCVN3 = TCNV3, VNI_Windows = VNI, VNI_Win = VNI
    }
}
