/*
 * Serves as a ready-made list of the five integer comparisons with display labels. Static helpers
 * test two ints against a chosen comparison.
 */
using System.Collections.Generic;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class IntCompareManager : List<FilterIntCompare>
    {
        /// <summary>
        /// Entries are added in a fixed order, so index 0 is Equal and index 4 is
        /// GreaterThanOrEqual.
        /// </summary>
        public IntCompareManager()
        {
            Add(new FilterIntCompare { Type = IntCompareType.Equal, Text = "Equal" });
            Add(new FilterIntCompare { Type = IntCompareType.LessThan, Text = "Less Than" });
            Add(new FilterIntCompare { Type = IntCompareType.LessThanOrEqual, Text = "Less Than Or Equal" });
            Add(new FilterIntCompare { Type = IntCompareType.GreaterThan, Text = "Greater than" });
            Add(new FilterIntCompare { Type = IntCompareType.GreaterThanOrEqual, Text = "Greater Than Or Equal" });
        }

        /// <summary>
        /// The source is always the left operand, so LessThan with 3 and 5 tests 3 &lt; 5 and
        /// returns true. Any IntCompareType value without a case returns false.
        /// </summary>
        static public bool IsTheSame(int sSource, int sCompare, IntCompareType compareType )
        {
            switch (compareType)
            {
                case IntCompareType.Equal:
                    return sSource == sCompare;
                case IntCompareType.LessThan:
                    return sSource < sCompare;
                case IntCompareType.LessThanOrEqual:
                    return sSource <= sCompare;
                case IntCompareType.GreaterThan:
                    return sSource > sCompare;
                case IntCompareType.GreaterThanOrEqual:
                    return sSource >= sCompare;
                default:
                    return false;
            }

        }

        /// <summary>
        /// Reads compare.Type directly, so a null compare throws NullReferenceException.
        /// </summary>
        static public bool IsTheSame(int sSource, int sCompare, FilterIntCompare compare)
        {
            return IsTheSame(sSource, sCompare, compare.Type);
        }
    }
}
