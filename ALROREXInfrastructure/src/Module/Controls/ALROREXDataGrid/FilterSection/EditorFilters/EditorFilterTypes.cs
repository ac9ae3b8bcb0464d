/*
 * Filter choices for the grid's editor filters. Each member of NumericFilterType and
 * TextFilterType carries an attribute named for its comparison, and IFilterAttribute<T> is a shape
 * that yields a compare function of type T.
 */
namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    public interface IFilterAttribute<T>
    {
        T GetCompareFunction();
    }

    public enum NumericFilterType
    {
        [EqualNumericFilter]
        Equal,
        [MoreThanNumericFilter]
        MoreThan,
        [LessThanNumericFilter]
        LessThan,
        [RangeNumericFilter]
        Range,
        [NotEqualNumericFilter]
        NotEqual,
        [IsNullNumericFilter]
        IsNull,
        [IsNotNullNumericFilter]
        IsNotNull
    }

    /// <summary>
    /// The Filter namespace has its own TextFilterType with the same members in another order; here
    /// Exactly is 0, there it is 2, so convert between them by name, not by number.
    /// </summary>
    public enum TextFilterType
    {
        [ExactlyTextFilter]
        Exactly,
        [NotEqualFilter]
        NotEqual,
        [ContainsFilter]
        Contains,
        [NotContainsFilter]
        NotContains,
        [StartsWithFilter]
        StarstWith,
        [NotStartsWithFilter]
        NotStarstWith,
        [EndsWithFilter]
        EndsWith,
        [NotEndsWithFilter]
        NotEndsWith
    }
}
