/*
 * Base for controllers that find or create views inside a CompositeUI WorkItem and show them in
 * one of three named workspaces. WorkItem, UIService and StatusBarService are filled in by
 * dependency injection through ServiceDependency, and WorkItem must be set before any view method
 * runs. Every show overload resolves its view through CreateNew_Or_GetExistingView, which also
 * applies a default UserControl style. It then funnels into ShowViewInWorkspace(view,
 * workspaceName, header), which registers the view, builds smart-part info from the header and
 * picks how to display it.
 */
using ALROREX.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI;
using SCSFContrib.CompositeUI.WPF.Workspaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Interface
{
    [DebuggerStepThrough]
    public abstract class WorkItemController : IWorkItemController
    {
        private IUserInterfaceService uiService;
        [ServiceDependency]
        public IUserInterfaceService UIService
        {
            get { return uiService; }
            set { uiService = value; }
        }

        private IStatusBarService statusBarService;
        [ServiceDependency]
        public IStatusBarService StatusBarService
        {
            get { return statusBarService; }
            set { statusBarService = value; }
        }

        /// <summary>
        /// Looked up from the WorkItem's services on every access rather than injected, so it
        /// reflects whatever the WorkItem holds at that moment.
        /// </summary>
        public IActionCatalogService ActionCatalogService
        {
            get
            {
                return WorkItem.Services.Get<IActionCatalogService>();
            }
        }

        public virtual void Run()
        { }

        private WorkItem workItem;
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }
        public virtual TView CreateNew_Or_GetExistingView<TView>()
        {
            return CreateNew_Or_GetExistingView<TView>(null);
        }
        /// <summary>
        /// A null viewId reuses the first SmartPart of type TView and creates one only when none
        /// exists; a non-null viewId returns the view under that id, creating it there if absent.
        /// </summary>
        public virtual TView CreateNew_Or_GetExistingView<TView>(string viewId)
        {
            TView newView = default(TView);
            if (viewId == null)
            {
                foreach (TView existingView in WorkItem.SmartParts.FindByType<TView>())
                {
                    newView = existingView;
                    break;
                }
                if (newView == null)
                {
                    newView = WorkItem.SmartParts.AddNew<TView>();
                }
            }
            else
            {
                if (WorkItem.SmartParts.Contains(viewId))
                    newView = WorkItem.SmartParts.Get<TView>(viewId);
                else
                {
                    newView = WorkItem.SmartParts.AddNew<TView>(viewId);
                }
            }

            #region Add ALROREX_UserControlStyle by Automatic ALROREX Control Styling
            // Styling runs for reused views as well as new ones, but only while Style is null, so
            // a style already set is kept.
            if (newView is UserControl)
            {
                UserControl usrCtrl = (UserControl)(object)newView;
                if (usrCtrl.Style == null)
                {
                    // FindResource throws when the key is not found in the control's or
                    // application's resources; the error is only reported, and the view is
                    // returned unstyled.
                    try
                    {
                        Style newStyle = (Style)usrCtrl.FindResource("ALROREX_UserControlStyle");
                        usrCtrl.Style = newStyle;
                    }
                    catch (Exception e)
                    {
                        ALROREXDebugger.NoticeError("Error when applying ALROREX style to a control: " + e.Message);
                    }
                }
            }
            #endregion Add ALROREX_UserControlStyle by Automatic ALROREX Control Styling

            return newView;
        }

        /// <summary>
        /// Returns the same view it was given; a null workspaceName means the main workspace, and
        /// any name other than the three handled below throws.
        /// </summary>
        public virtual TView ShowViewInWorkspace<TView>(TView view, string workspaceName, object header)
        {
            Debug.Assert(view != null);
            if (workspaceName == null)
                workspaceName = "alrorex_MainWorkspace";

            // Searches the SmartParts by reference so a view already in the WorkItem is not added
            // twice, and a view found here keeps its existing id.
            string id = null;
            foreach (KeyValuePair<string, object> pair in WorkItem.SmartParts)
            {
                if (pair.Value == (object)view)
                {
                    id = pair.Key;
                    break;
                }
            }
            if (id == null)
                WorkItem.SmartParts.Add(view);

            Microsoft.Practices.CompositeUI.SmartParts.ISmartPartInfo info = null;
            // The modal and window branches cast the view to UserControl, so views shown there
            // must be UserControls or the cast throws InvalidCastException.
            if (workspaceName == "alrorex_ModalWindows")
            {
                string title = "";
                WindowSmartPartInfo windowInfo;
                // A WindowSmartPartInfo header is used as-is; otherwise the title comes from an
                // ITabItemCloser's Title or a string header, and any other header gives an empty
                // title.
                if (header is WindowSmartPartInfo)
                    windowInfo = (WindowSmartPartInfo)header;
                else
                {
                    if (header is ITabItemCloser)
                        title = ((ITabItemCloser)header).Title;
                    else if (header is string)
                        title = (string)header;
                    windowInfo = UIService.CreateWindowSmartPartInfo(title, null);
                }
                UserControl userControlSmartPart = (UserControl)(object)view;
                // Only unset values get defaults, so a caller's WindowSmartPartInfo can still
                // choose its sizing and resizing, while IsModal is forced true regardless.
                if (!windowInfo.SizeToContent.HasValue)
                    windowInfo.SizeToContent = SizeToContent.WidthAndHeight;
                if (!windowInfo.ResizeMode.HasValue)
                    windowInfo.ResizeMode = ResizeMode.NoResize;

                windowInfo.IsModal = true;
                info = windowInfo;

                // Storing the info on an IView lets the view read back how it was shown.
                if (view is IView)
                    ((IView)(object)view).Info.SmartPartInfo = info;

                WorkItem.Workspaces[workspaceName].Show(userControlSmartPart, windowInfo);
            }
            else if (workspaceName == "alrorex_WindowWorkspace")
            {
                UserControl userControlSmartPart = (UserControl)(object)view;
                WindowSmartPartInfo windowInfo;
                if (header is WindowSmartPartInfo)
                    windowInfo = header as WindowSmartPartInfo;
                else
                {
                    // Unlike the modal branch, any non-null header becomes a title through
                    // ToString; for example, header 42 gives title "42".
                    string title = "";
                    if (header is ITabItemCloser)
                        title = ((ITabItemCloser)header).Title;
                    else if (header != null)
                        title = header.ToString();
                    windowInfo = UIService.CreateWindowSmartPartInfo(title, null);
                }
                info = windowInfo;

                if (view is IView)
                    ((IView)(object)view).Info.SmartPartInfo = info;

                // Shown through the UI service rather than the Workspaces collection, and IsModal
                // is left as the info has it.
                UIService.ShowWindowedWindows(userControlSmartPart, windowInfo);
            }
            else if (workspaceName == "alrorex_MainWorkspace")
            {
                // Without a header the view is shown with no tab info, and an IView's
                // SmartPartInfo is left unchanged.
                if (header != null)
                {
                    string title = "";
                    if (header is ITabItemCloser)
                        title = ((ITabItemCloser)header).Title;
                    else if (header != null)
                        title = header.ToString();
                    // The header object itself becomes the tab header, while Title carries its
                    // text form.
                    TabSmartPartInfo tabInfo = new TabSmartPartInfo(header);
                    tabInfo.Title = title;
                    info = tabInfo;

                    if (view is IView)
                        ((IView)(object)view).Info.SmartPartInfo = info;

                    WorkItem.Workspaces[workspaceName].Show(view, tabInfo);
                }
                else
                    WorkItem.Workspaces[workspaceName].Show(view);
            }
            else
                throw new Exception("Error in WorkItemController: Undefined Workspace:" + workspaceName);

            return view;
        }

        public virtual TView ShowViewInWorkspace<TView>(string workspaceName)
        {
            return ShowViewInWorkspace<TView>(workspaceName, null);
        }
        /// <summary>
        /// Always uses the id-less lookup, so it reuses any existing TView rather than creating a
        /// second one.
        /// </summary>
        public virtual TView ShowViewInWorkspace<TView>(string workspaceName, object header)
        {
            TView view = CreateNew_Or_GetExistingView<TView>();
            ShowViewInWorkspace<TView>(view, workspaceName, header);
            return view;
        }

        /// <summary>
        /// Example: ShowViewIn_Modal_Workspace&lt;V&gt;("a", "Edit") lands here, gets or creates
        /// the V registered as "a", then shows it modally titled "Edit", sized to content and not
        /// resizable.
        /// </summary>
        public virtual TView ShowViewInWorkspace<TView>(string viewId, string workspaceName, object header)
        {
            TView view = CreateNew_Or_GetExistingView<TView>(viewId);
            ShowViewInWorkspace<TView>(view, workspaceName, header);
            return view;
        }

        public virtual TView ShowViewIn_Main_Workspace<TView>(string viewId, object header)
        {
            return ShowViewInWorkspace<TView>(viewId, "alrorex_MainWorkspace", header);
        }

        public virtual TView ShowViewIn_Window_Workspace<TView>(string viewId, object header)
        {
            return ShowViewInWorkspace<TView>(viewId, "alrorex_WindowWorkspace", header);
        }

        public virtual TView ShowViewIn_Modal_Workspace<TView>(string viewId, object header)
        {
            return ShowViewInWorkspace<TView>(viewId, "alrorex_ModalWindows", header);
        }

        #region Other methods
        /// <summary>
        /// Checks only whether the id is registered, not the type of what is stored under it.
        /// </summary>
        public virtual bool ViewIsCreated(string viewId)
        {
            if (WorkItem.SmartParts.Contains(viewId))
                return true;
            else
                return false;
        }
        public virtual bool ViewIsNotCreated(string viewId)
        {
            if (WorkItem.SmartParts.Contains(viewId))
                return false;
            else
                return true;
        }
        /// <summary>
        /// True when FindByType returns any SmartPart for TView, whatever its id.
        /// </summary>
        public virtual bool ViewIsCreated<TView>()
        {
            if (WorkItem.SmartParts.FindByType(typeof(TView)).Count > 0)
                return true;
            else
                return false;
        }
        public virtual bool ViewIsNotCreated<TView>()
        {
            if (WorkItem.SmartParts.FindByType(typeof(TView)).Count > 0)
                return false;
            else
                return true;
        }
        #endregion Other methods
    }
}
