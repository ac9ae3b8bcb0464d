/*
 * Presenter for the ViewLogMemory view. It lets the view close without checks and calls CleanUp on
 * the view's log viewer control on close. Every other override forwards to the base Presenter, so
 * loading, refreshing, saving and unsaved-data checks behave as the base defines them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module
{
    public class ViewLogMemoryPresenter : Presenter<ViewLogMemory>
    {
        #region OnViewShowup
        public override void OnViewShowup()
        {
            base.OnViewShowup();
        }
        #endregion

        #region OnViewLoaded
        public override void OnViewLoaded()
        {
            base.OnViewLoaded();
        }
        #endregion

        #region CanCloseView
        /// <summary>
        /// Always allows closing, whichever action item triggered it.
        /// </summary>
        public override bool CanCloseView(ActionItemCell Caller)
        {
            return true;
        }
        #endregion

        #region CloseView_LastVerification
        /// <summary>
        /// The final check before closing also always passes, so nothing in this presenter can
        /// block the close.
        /// </summary>
        public override bool CloseView_LastVerification(ActionItemCell Caller)
        {
            return true;
        }
        #endregion

        #region OnCloseView
        public override bool OnCloseView(ActionItemCell Caller)
        {
            // CleanUp runs before the base close logic, and it runs even when the base then
            // returns false.
            View.UserControlLogViewerMemory.CleanUp();
            return base.OnCloseView(Caller);
        }
        #endregion

        #region HasUnsavedData
        public override bool HasUnsavedData()
        {
            return base.HasUnsavedData();
        }
        #endregion

        #region SaveData
        public override bool SaveData(ActionItemCell Caller)
        {
            return base.SaveData(Caller);
        }
        #endregion

        #region CanRefresh

        public override bool CanRefresh(ActionItemCell Caller)
        {
            return base.CanRefresh(Caller);
        }

        #endregion

        #region Refresh

        public override bool Refresh(ActionItemCell Caller)
        {
            return base.Refresh(Caller);
        }

        #endregion

        #region Default

        public override bool LoadDefaultData(ActionItemCell Caller)
        {
            return base.LoadDefaultData(Caller);
        }
        #endregion
    }
}
