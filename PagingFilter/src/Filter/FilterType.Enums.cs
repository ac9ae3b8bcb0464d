#define DEBUG

using System;
using ThreadHelper;

namespace PagingFilter.Filter
{
    /// <summary>
    /// Use to filter IntegerFilterControl
    /// </summary>
    public enum IntFilterType
    {
        /// <summary>
        /// Range is listed first, so it has the value 0 and is what default(IntFilterType) gives.
        /// </summary>
        Range,      //Default
        Exactly,
        NotEqual,
        IsNull,
        IsNotNull
    }

    /// <summary>
    /// Use to filter TextFilterControl
    /// </summary>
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

    /// <summary>
    /// Use to filter FloatFilterControl
    /// </summary>
    public enum FloatFilterType
    {
        Range,      //Default
        Exactly, 
        NotEqual,
        IsNull,
        IsNotNull
    }

    /// <summary>
    /// Use to filter DoubleFilterControl
    /// </summary>
    public enum DoubleFilterType
    {
        Range,      //Default
        Exactly,
        NotEqual,
        IsNull,
        IsNotNull
    }

    /// <summary>
    /// Use to filter DecimalFilterControl
    /// </summary>
    public enum DecimalFilterType
    {
        Range,      //Default
        Exactly,
        NotEqual,
        IsNull,
        IsNotNull
    }

    /// <summary>
    /// Use to filter DateFilterControl
    /// </summary>
    public enum DateFilterType
    {
        Range,      //Default
        Exactly,
    }

    /// <summary>
    /// Equal is listed first and has the value 0, so it is the default.
    /// </summary>
    public enum StringCompareType
    {
        Equal,      //Default
        StartWith,
        Contain,
        EndWith
    }

    /// <summary>
    /// SingleFilterControl stores these as int in its combo box SelectedValue. Reordering the
    /// members changes those stored values, and Range must stay first to remain the default of 0.
    /// </summary>
    public enum SingleFilterType
    {
        Range,      //Default
        Exactly,
        NotEqual,
        IsNull,
        IsNotNull
    }

    /// <summary>
    /// Equal is listed first and has the value 0, so it is the default.
    /// </summary>
    public enum IntCompareType
    {
        Equal,      //Default
        LessThan,
        LessThanOrEqual,
        GreaterThan,
        GreaterThanOrEqual
    }
}
