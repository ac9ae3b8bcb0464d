/*
 * Finds or creates a view of type TViewType among a work item's smart parts under a given id, and
 * shows it in a named workspace. Each constructor gets the controller, directly or from the
 * presenter, and then resolves the view instance; ShowView hands the id and display info to the
 * controller.
 */
using System.Windows;
using SCSFContrib.CompositeUI.WPF.Workspaces;
using Microsoft.Practices.CompositeUI.Collections;
using ALROREX.Infrastructure.Interface;
using System.Diagnostics;
using ALROREX.Infrastructure.Library.ExtraControls.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.ViewHelper
{
    public class ViewHelper<TViewType> : IViewHelper
    {
        #region -- IViewHelper --

        object IViewHelper.ViewInstance
        {
            get { return ViewInstance; }
        }

        #endregion

        private IPresenter _presenter;
        public TViewType ViewInstance;
        private string _sViewGUI = string.Empty;
        /// <summary>
        /// Default target workspace; a null or empty workspace name passed to a constructor keeps
        /// it.
        /// </summary>
        private string workspaceName = "alrorex_MainWorkspace";
        private WorkItemController controller = null;
        
        public ViewHelper(WorkItemController moduleController, string sViewGUI, string wkspcName)
        {
            this._sViewGUI = sViewGUI;
            workspaceName = string.IsNullOrEmpty(wkspcName) ? workspaceName : wkspcName;
            controller = moduleController;   
            CreateViewInstance();
        }

        public ViewHelper(IPresenter presenter, string sViewGUI, string wkspcName)
        {
            this._presenter = presenter;
            this._sViewGUI = sViewGUI;
            workspaceName = string.IsNullOrEmpty(wkspcName) ? workspaceName : wkspcName;
            // With a null presenter neither controller nor view is set, so ShowView's assertions
            // fail in debug builds.
            if (_presenter != null)
            {
                controller = _presenter.ModuleController;
                CreateViewInstance();
            }
        }

        private void CreateViewInstance()
        {
            // Because views are keyed by id, helpers built with the same id share one view
            // instance.
            if (controller.WorkItem.SmartParts.Contains(_sViewGUI))
            {   // Reuse the existing ViewInstance
                ViewInstance = controller.WorkItem.SmartParts.Get<TViewType>(_sViewGUI);
            }
            else
            {   // Create a new ViewInstance
                ViewInstance = controller.WorkItem.SmartParts.AddNew<TViewType>(_sViewGUI);
            }
        }

        public void ShowView(string title)
        {
            ShowView(title, ResizeMode.CanResize);
        }

        public void ShowView(string title, ResizeMode resizeMode)
        {
            Debug.Assert(ViewInstance != null);
            Debug.Assert(controller != null);

            WindowSmartPartInfo info = new WindowSmartPartInfo(title);
            info.ResizeMode = resizeMode;
            
            // The main workspace receives a tab closer with the title, so resizeMode and the
            // window info apply only to other workspaces.
            if (workspaceName == "alrorex_MainWorkspace") controller.ShowViewInWorkspace<TViewType>(_sViewGUI, workspaceName, new TabItemCloser(title));
            else controller.ShowViewInWorkspace<TViewType>(_sViewGUI, workspaceName, info);
        }
    }
}
