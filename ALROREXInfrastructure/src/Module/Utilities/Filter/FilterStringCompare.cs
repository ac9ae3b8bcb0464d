/*
 * Pairs a StringCompareType with the label text shown for it.
 */
namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class FilterStringCompare
    {
        public string Text { get; set;  }
        public StringCompareType Type { get; set; }
    }
}
