using System.Windows;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Library;
using Xceed.Wpf.DataGrid.Views;
using Xceed.Wpf.DataGrid;


namespace ALROREX.Infrastructure.Module
{
    /// <summary>
    /// Apart from the two close checks, every override here only calls the base Presenter, so those
    /// hooks keep base behaviour.
    /// </summary>
    public class ViewLogFilterManagerPresenter : Presenter<ViewLogFilterManager>
    {
        public override void OnViewShowup()
        {
            base.OnViewShowup();
        }

        public override void OnViewLoaded()
        {
            base.OnViewLoaded();
        }       

        #region Default Events
        /// <summary>
        /// Always true, so this view never vetoes a close request from any caller.
        /// </summary>
        public override bool CanCloseView(ActionItemCell Caller)
        {
            return true;
        }

        /// <summary>
        /// Final check before module closes, Unsaved Data has been checked with HasUnsavedData
        /// and returned True
        /// </summary>
        /// <param name="Caller">The Command that closed is requested the close</param>
        /// <returns>True if Module can close, false otherwise</returns>
        public override bool CloseView_LastVerification(ActionItemCell Caller)
        {
            // Also always true, so a close goes ahead even after unsaved data was reported.
            return true;
        }

        /// <summary>
        /// Perform actions after the view is closed
        /// </summary>
        /// <param name="Caller"></param>
        /// <returns></returns>
        public override bool OnCloseView(ActionItemCell Caller)
        {
            return base.OnCloseView(Caller);
        }

        /// <summary>
        /// Unsaved-data detection comes wholly from the base Presenter; this class holds no state
        /// of its own.
        /// </summary>
        public override bool HasUnsavedData()
        {
            return base.HasUnsavedData();
        }

        public override bool SaveData(ActionItemCell Caller)
        {
            return base.SaveData(Caller);
        }

        public override bool CanRefresh(ActionItemCell Caller)
        {
            return base.CanRefresh(Caller);
        }

        public override bool Refresh(ActionItemCell Caller)
        {
            return base.Refresh(Caller);
        }

        public override bool LoadDefaultData(ActionItemCell Caller)
        {
            return base.LoadDefaultData(Caller);
        }
        #endregion
    }
}
