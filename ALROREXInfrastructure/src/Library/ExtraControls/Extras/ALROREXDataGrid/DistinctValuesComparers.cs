using System;
using System.Collections;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// Compares a text column's distinct values (the auto-filter's choices) as the user reads them:
    /// surrounding spaces and letter case don't count, and an empty text is the same as no value.
    /// </summary>
    public class StringEqualityComparer : IEqualityComparer
    {
        public new bool Equals(object x, object y)
        {
            return string.Equals(Normalize(x), Normalize(y), StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(object obj)
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Normalize(obj));
        }

        private static string Normalize(object value)
        {
            return value == null ? string.Empty : value.ToString().Trim();
        }
    }

    /// <summary>
    /// Compares a numeric column's distinct values by their number, whatever type holds it
    /// (1, 1L and 1.0m are the same value); other values compare as they are.
    /// </summary>
    public class IntEqualityComparer : IEqualityComparer
    {
        public new bool Equals(object x, object y)
        {
            decimal? dx = ToNumber(x), dy = ToNumber(y);
            if (dx.HasValue && dy.HasValue) return dx.Value == dy.Value;
            return object.Equals(x, y);
        }

        public int GetHashCode(object obj)
        {
            decimal? number = ToNumber(obj);
            if (number.HasValue) return number.Value.GetHashCode();
            return obj == null ? 0 : obj.GetHashCode();
        }

        private static decimal? ToNumber(object value)
        {
            if (value == null) return null;
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Decimal:
                    return Convert.ToDecimal(value);
                case TypeCode.Single:
                case TypeCode.Double:
                    double d = Convert.ToDouble(value);
                    if (double.IsNaN(d) || double.IsInfinity(d) || Math.Abs(d) > (double)decimal.MaxValue) return null;
                    return Convert.ToDecimal(d);
                default:
                    return null;
            }
        }
    }
}
