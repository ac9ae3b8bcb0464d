/*
 * Supplies the numeric grid filter that keeps records whose value is at least the first filter
 * number. GetCompareFunction returns it as one shared static delegate.
 */
using System;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// The given value is less than or equal to the records property value.
    /// </summary>
    public class LessThanNumericFilterAttribute : NumericFilterAttribute
    {
        #region compare

        private static Func<IComparable, IComparable, IComparable, bool> compare = new Func<IComparable, IComparable, IComparable, bool>(
            (number1, Number2, numberCompare) =>
            {
                // number1.CompareTo(value) <= 0 means number1 ≤ value. With 5, a record of 7
                // matches and 3 does not, and a null first number matches every record.
                return number1 == null || (number1.CompareTo(numberCompare) <= 0);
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
