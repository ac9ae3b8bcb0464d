/*
 * Supplies the inequality test for numeric grid filters. GetCompareFunction returns it as one
 * shared static delegate.
 */
using System;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// The Attribute records property value not equal the given value.
    /// </summary>
    public class NotEqualNumericFilterAttribute : NumericFilterAttribute
    {
        #region compare

        private static Func<IComparable, IComparable, IComparable, bool> compare = new Func<IComparable, IComparable, IComparable, bool>(
            (number1, Number2, numberCompare) =>
            {
                // A null first number passes every record. Otherwise only values that compare
                // non-zero pass, so 5 rejects a record of 5 and keeps 6.
                return number1 == null || (number1.CompareTo(numberCompare) != 0);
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
