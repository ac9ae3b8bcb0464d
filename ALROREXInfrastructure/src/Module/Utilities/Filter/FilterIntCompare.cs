/*
 * Pairs an IntCompareType with the label text shown for it.
 */
namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class FilterIntCompare
    {
        public string Text { get; set;  }
        public IntCompareType Type { get; set; }
    }
}
