/*
 * Holds one shared string constant whose value matches its name, StatRow.
 */
namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class ALROREXDataGirdConstants
    {
        public const string StatRow = "StatRow";

    }
}
