using System;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// The Attribute records property value is null.
    /// </summary>
    public class IsNullNumericFilterAttribute : NumericFilterAttribute
    {
        #region compare

        private static Func<IComparable, IComparable, IComparable, bool> compare = new Func<IComparable, IComparable, IComparable, bool>(
            (number1, Number2, numberCompare) =>
            {
                // The result depends only on whether the record value is null. The first and
                // second numbers are not read.
                return numberCompare == null;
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
