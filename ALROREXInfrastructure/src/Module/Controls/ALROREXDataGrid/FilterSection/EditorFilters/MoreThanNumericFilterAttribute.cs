/*
 * Supplies the numeric grid filter that keeps records whose value is at most the first filter
 * number. GetCompareFunction returns it as one shared static delegate.
 */
using System;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// The given value is more than or equal to the records property value.
    /// </summary>
    public class MoreThanNumericFilterAttribute : NumericFilterAttribute
    {
        #region compare

        private static Func<IComparable, IComparable, IComparable, bool> compare = new Func<IComparable, IComparable, IComparable, bool>(
           (number1, Number2, numberCompare) =>
           {
               // With 5, a record of 3 gives 5.CompareTo(3) > 0 and matches, while 7 does not. A
               // null first number matches every record.
               return number1 == null || (number1.CompareTo(numberCompare) >= 0);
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
