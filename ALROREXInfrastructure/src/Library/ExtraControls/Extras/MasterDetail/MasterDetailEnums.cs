/*
 * Plain enumerations for the master-detail view: which panel fills it alone, and which kind a
 * split button is.
 */
namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    public enum FullOnePanel
    {
        NotSet,
        Master,
        Details,
        CurrentDirect
    }

    public enum SplitButtonType
    {
        Null,
        Orientation,
        MasterToDetail,
        FullOnePanel
    }
}
