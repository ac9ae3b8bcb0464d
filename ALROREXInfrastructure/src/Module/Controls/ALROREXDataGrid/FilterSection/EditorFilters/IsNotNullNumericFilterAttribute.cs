using System;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// The Attribute records property value is not null.
    /// </summary>
    public class IsNotNullNumericFilterAttribute : NumericFilterAttribute
    {
        #region compare

        private static Func<IComparable, IComparable, IComparable, bool> compare = new Func<IComparable, IComparable, IComparable, bool>(
           (number1, Number2, numberCompare) =>
           {
               // The result depends only on whether the record value is non-null. The two
               // filter numbers are not read.
               return numberCompare != null;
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
