/*
 * Supplies the integer comparison choices, each with display text, as a ready-made list for
 * binding, and evaluates two integers by a chosen comparison.
 */
namespace PagingFilter.Filter
{
    using System;

    #region ComboBox data item

    public class IntCompareManager : System.Collections.Generic.List<FilterIntCompare>
    {
        public IntCompareManager()
        {
            // The order of the Add calls is the order the choices appear in.
            Add(new FilterIntCompare { Type = IntCompareType.Equal,                Text = "Equal" });
            Add(new FilterIntCompare { Type = IntCompareType.LessThan,             Text = "Less Than" });
            Add(new FilterIntCompare { Type = IntCompareType.LessThanOrEqual,      Text = "Less Than Or Equal" });
            Add(new FilterIntCompare { Type = IntCompareType.GreaterThan,          Text = "Greater than" });
            Add(new FilterIntCompare { Type = IntCompareType.GreaterThanOrEqual,   Text = "Greater Than Or Equal" });
        }

        /// <summary>
        /// sSource is the left operand. For example, IsTheSame(3, 5, LessThan) tests 3 &lt; 5 and
        /// returns true.
        /// </summary>
        public static bool IsTheSame(int sSource, int sCompare, IntCompareType compareType)
        {
            switch (compareType)
            {
                case IntCompareType.Equal:              return sSource == sCompare;
                case IntCompareType.LessThan:           return sSource < sCompare;
                case IntCompareType.LessThanOrEqual:    return sSource <= sCompare;
                case IntCompareType.GreaterThan:        return sSource > sCompare;
                case IntCompareType.GreaterThanOrEqual: return sSource >= sCompare;
            }
            // An IntCompareType value not handled above matches nothing.
            return false;
        }

        public static bool IsTheSame(int sSource, int sCompare, FilterIntCompare compare)
        {
            // The compare item must not be null, because its Type is read directly.
            return IsTheSame(sSource, sCompare, compare.Type);
        }
    }

    #endregion
}
