namespace Utilities.Filter
{
    /// <summary>
    /// A filter control that FilterContainer asks to add its condition to the page filter text,
    /// and that FilterControlHelper.ClearFilter resets.
    /// </summary>
    public interface IFilterControl
    {
        bool AddFilter(PageFilterInfo page);
        void ClearFilter();
    }
}
