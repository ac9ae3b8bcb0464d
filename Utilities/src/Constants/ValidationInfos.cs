/*
 * Holds constant Vietnamese validation messages for required, decimal, double, integer and
 * forbidden-word input; the integer and small-integer messages have identical text.
 */
using System.Windows;
using System.Windows.Controls;

namespace Utilities.Constants
{
    public class ValidationInfos
    {
        public const string RequiredField = "Bạn cần nhập giá trị";
        public const string Field_Decimal = "Bạn cần nhập giá trị số thập phân (decimal)";
        public const string Field_Double = "Bạn cần nhập giá trị số thực (double)";
        public const string Field_Integer = "Bạn cần nhập giá trị số nguyên";
        public const string Field_SmallInteger = "Bạn cần nhập giá trị số nguyên";
        public const string Value_NotContain = "Bạn không thể nhập các từ sau:";
    }
}
