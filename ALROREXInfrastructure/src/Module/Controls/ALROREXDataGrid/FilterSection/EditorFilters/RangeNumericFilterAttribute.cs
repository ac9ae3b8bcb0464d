/*
 * Supplies the inclusive range test for numeric grid filters, with the two filter numbers as lower
 * and upper bound. GetCompareFunction returns it as one shared static delegate.
 */
using System;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// The Attribute records property value in the given range value.
    /// </summary>
    public class RangeNumericFilterAttribute : NumericFilterAttribute
    {
        #region compare

        private static Func<IComparable, IComparable, IComparable, bool> compare = new Func<IComparable, IComparable, IComparable, bool>(
            (number1, Number2, numberCompare) =>
            {
                // If either bound is null, every record passes. With bounds 2 and 8, a value of 5
                // gives -1 ≤ 0 and 1 ≥ 0 and matches, while 9 fails the upper check. The
                // two-number NumericFilterCriterion constructor turns bounds 8 and 2 into 2 and 8.
                return (number1 == null || Number2 == null) || (number1.CompareTo(numberCompare) <= 0 && (0 <= Number2.CompareTo(numberCompare)));
            });
        #endregion

        #region GetCompareFunction

        public override Func<IComparable, IComparable, IComparable, bool> GetCompareFunction()
        {
            return compare;
        }

        #endregion
    }
}
