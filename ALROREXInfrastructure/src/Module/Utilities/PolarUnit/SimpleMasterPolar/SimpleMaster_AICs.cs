/*
 * Groups five action item cells for edit, save, cancel, load master and refresh; any caller can
 * read them, but only code in the same assembly can assign them.
 */
namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit.SimpleMasterPolar
{
    public class SimpleMaster_AICs
    {
        #region Public Properties

        public Interface.ActionItemCell AIC_Edit { get; internal set; }
        public Interface.ActionItemCell AIC_Save { get; internal set; }
        public Interface.ActionItemCell AIC_Cancel { get; internal set; }
        public Interface.ActionItemCell AIC_LoadMaster { get; internal set; }
        public Interface.ActionItemCell AIC_Refresh { get; internal set; }
        #endregion
    }
}
