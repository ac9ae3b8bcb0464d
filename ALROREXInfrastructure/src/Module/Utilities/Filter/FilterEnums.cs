/*
 * Filter and comparison choices for date, decimal, double, int and string values. The four
 * range-style filter enums share the same members in the same order, so their underlying numbers
 * line up, from Range at 0 to IsNotNull at 4. This TextFilterType orders its members differently
 * from the editor filters' TextFilterType.
 */
namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public enum DateFilterType
    {
        Range,
        Equal,
        NotEqual,
        IsNull,
        IsNotNull
    }

    public enum DecimalFilterType
    {
        Range,
        Equal,
        NotEqual,
        IsNull,
        IsNotNull
    }

    public enum DoubleFilterType
    {
        Range,
        Equal,
        NotEqual,
        IsNull,
        IsNotNull
    }

    public enum IntCompareType
    {
        Equal,
        LessThan,
        LessThanOrEqual,
        GreaterThan,
        GreaterThanOrEqual
    }

    public enum IntFilterType
    {
        Range,
        Equal,
        NotEqual,
        IsNull,
        IsNotNull
    }

    public enum StringCompareType
    {
        Equal,
        StartWith,
        Contain,
        EndWith
    }

    public enum TextFilterType
    {
        Contains,
        NotContains,
        Exactly,
        NotEqual,
        StarstWith,
        NotStarstWith,
        EndsWith,
        NotEndsWith
    }
}
