/*
 * Supplies the equality test for numeric grid filters. GetCompareFunction hands out one static
 * delegate, which is called with the first filter number, the second number and the record value.
 */
using System;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// The Attribute record's property value the equal value.
    /// </summary>
    public class EqualNumericFilterAttribute : NumericFilterAttribute
    {
        #region compare

        private static Func<IComparable, IComparable, IComparable, bool> compare = new Func<IComparable, IComparable, IComparable, bool>(
            (number1, Number2, numberCompare) =>
            {
                // A null first number lets every record pass. Otherwise 5 against a record of 5
                // compares to 0 and matches, while 6 does not.
                return number1 == null || (number1.CompareTo(numberCompare) == 0);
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
