using System.Linq;

namespace BarCodeHelper
{
    /// <summary>
    /// EAN-13 codes: 12 data digits followed by a check digit.
    /// </summary>
    public static class BarCodeConverter
    {
        /// <summary>
        /// Appends the check digit to the given digits, e.g. 400638133393 gives 4006381333931.
        /// Input that is empty or holds a character other than 0-9 comes back unchanged, so it
        /// fails IsValid_EAN_13.
        /// </summary>
        public static string Get_EAN_13(string code)
        {
            if (!IsDigits(code))
                return code;
            return code + GetCheckDigit(code);
        }

        /// <summary>
        /// True for 13 digits whose last digit is the check digit of the first 12.
        /// </summary>
        public static bool IsValid_EAN_13(string code)
        {
            if (!IsDigits(code) || code.Length != 13)
                return false;
            return code[12] - '0' == GetCheckDigit(code.Substring(0, 12));
        }

        private static bool IsDigits(string code)
        {
            return !string.IsNullOrEmpty(code) && code.All(c => c >= '0' && c <= '9');
        }

        /// <summary>
        /// Counting from the right, the digits are weighted 3, 1, 3, 1...; the check digit brings
        /// the weighted sum up to a multiple of 10.
        /// </summary>
        private static int GetCheckDigit(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int digit = digits[digits.Length - 1 - i] - '0';
                sum += i % 2 == 0 ? digit * 3 : digit;
            }
            return (10 - sum % 10) % 10;
        }
    }
}
