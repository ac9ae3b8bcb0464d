using System;
using System.Reflection;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// Represent the base filter attribute.
    /// </summary>
    public class FilterAttribute : Attribute
    {

    }

    /// <summary>
    /// The base class for Numeric filter attributes.
    /// </summary>
    public abstract class NumericFilterAttribute : FilterAttribute, IFilterAttribute<Func<IComparable, IComparable, IComparable, bool>>
    {
        /// <summary>
        /// Gets a compare function that used to check the given Type matches to the criteria
        /// </summary>
        /// <returns>A compare function that returns True if item's value match to criteria.</returns>
        public abstract Func<IComparable, IComparable, IComparable, bool> GetCompareFunction();
    }
}
