/*
 * A WPF user control base that ties a view to a presenter and to synchronized action cells for
 * load, save, refresh, undo, redo and close. The constructor registers condition and action
 * delegates on the standard action item cells. Each delegate forwards to a presenter found by
 * reflection, or returns true when there is none. On the first Loaded event the control searches
 * its visual tree for the nearest nested controls of its own type, makes them children, and links
 * each child's cells to its own with one-way synchronizers. Running action items of a child are
 * copied into the parent's collection. Closing goes through the Close cell, whose action removes
 * the view from its workspace and smart parts and then disposes it.
 */
using System;
using System.Windows.Controls;
using System.Linq;
using System.Collections.Generic;
using ALROREX.Infrastructure.Interface.Utilities;
using ALROREX.Infrastructure.Interface.LogicalState;
using System.Threading;
using Microsoft.Practices.CompositeUI;
using ALROREX.Infrastructure.Interface.Log;
using ALROREX.Infrastructure.Interface.Services;
using SCSFContrib.CompositeUI.WPF;
using Microsoft.Practices.CompositeUI.Collections;
using SCSFContrib.CompositeUI.WPF.Workspaces;
using Microsoft.Practices.CompositeUI.SmartParts;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Media;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// Base for views. A subclass supplies its presenter through an instance field named _presenter
    /// or Presenter, and may override the SCF_ methods and the On* hooks.
    /// </summary>
    public class ALROREX_UserControl : UserControl, IDisposable, ALROREX.Infrastructure.Interface.Services.IView, SCSFContrib.CompositeUI.WPF.IView
    {
        /// <summary>
        /// Count of constructed instances, raised atomically in each constructor and reported in
        /// the creation log line written on first load.
        /// </summary>
        static int ActiveALROREX_UserControl;

        /// <summary>
        /// Action items running in this control. Additions and removals are copied into the
        /// parent's collection, which copies them on to its own parent, so a top-level control sees
        /// the items of every linked descendant.
        /// </summary>
        ThreadSafe_ObservableCollection<IActionItem> _RunningActionItems = new ThreadSafe_ObservableCollection<IActionItem>();
        /// <summary>
        /// Starts empty so the child accessors and HasUnsavedData work before the first load. It is
        /// replaced by the search result on the first Loaded event.
        /// </summary>
        List<ALROREX_UserControl> _Children_ALROREX_UserControls = new List<ALROREX_UserControl>();

        /// <summary>
        /// Links from the parent's cells to this control's matching cells. They are created only in
        /// NotifyBeingChildControlOf, so they stay null for a top-level control.
        /// </summary>
        CellSynchronizer CSr_Refresh;
        CellSynchronizer CSr_LoadDefaultData;
        CellSynchronizer CSr_SaveData;
        CellSynchronizer CSr_Undo;
        CellSynchronizer CSr_Redo;
        CellSynchronizer CSr_Close;

        /// <summary>
        /// Guards the one-time work in Internal_OnLoad. Later Loaded events, such as those after
        /// ChangeWindow re-hosts the view, only run the show-up hooks.
        /// </summary>
        bool FirstLoad = false;
        /// <summary>
        /// Set on the UI thread by SCF_CloseView just before DoCloseView. When the window workspace
        /// then calls CloseView, it returns true instead of starting a second close through the
        /// Close cell.
        /// </summary>
        bool ClosedByPolar = false;

        public ALROREX_UserControl()
            : base()
        {
            // At design time the constructor stops here. PolarUnit, the cell wiring and the event
            // handlers are then left unset.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this)) return;
            DebugOutput = true;
            // Name gets the type name plus a debugger id. ID gets the type name, an underscore and
            // a random number from 10001 to 99998, since the upper bound of Next is exclusive,
            // e.g. OrdersView_52731.
            this.Name = GetType().Name + ALROREXDebugger.RandomID;
            ID = GetType().Name + "_" + new Random().Next(10001, 99999).ToString();
            // Must be created before the wiring below, because StandardActionItemCells reads its
            // holder from PolarUnit.
            PolarUnit = new ALROREX_UserControl_PolarUnit(this);

            //
            // Connect Conditions and actions for pre-difined ActionItems !
            // That means you can use CanExecute method of SAIs, to check state of ALROREX_UserControl !
            //
            StandardActionItemCells.LoadData.AddConditionActionPair
                (SCF_CanLoadDefaultData, null, delegate(ActionItemCell Caller, CellPath SenderLog) { SCF_LoadDefaultData(Caller); return null; });
            StandardActionItemCells.SaveData.AddConditionActionPair
                (SCF_CanSaveData, null, delegate(ActionItemCell Caller, CellPath SenderLog) { SCF_SaveData(Caller); return null; });
            StandardActionItemCells.Refresh.AddConditionActionPair
                (SCF_CanRefresh, null, delegate(ActionItemCell Caller, CellPath SenderLog) { SCF_Refresh(Caller); return null; });
            StandardActionItemCells.Undo.AddConditionActionPair
                (SCF_CanUndo, null, delegate(ActionItemCell Caller, CellPath SenderLog) { SCF_Undo(Caller); return null; });
            StandardActionItemCells.Redo.AddConditionActionPair
                (SCF_CanRedo, null, delegate(ActionItemCell Caller, CellPath SenderLog) { SCF_Redo(Caller); return null; });
            // Close is the only pair with a last-verification step, and its action returns a
            // PostStateChanged callback instead of null. For a child control, that callback
            // disposes the refresh, load, save, undo and redo synchronizers once the close has
            // been posted as successful.
            StandardActionItemCells.Close.AddConditionActionPair
                (SCF_CanCloseView, SCF_CloseView_LastVerification, delegate(ActionItemCell Caller, CellPath SenderLog)
                    {
                        SCF_CloseView(Caller);
                        //
                        // After ActionItem has executed, ALROREX_Usercontrol has to unsubscribe from Polar Synchronization Cells
                        // Otherwise, ALROREX_Usercontrol will not release from the memory.
                        //
                        PostStateChanged PostClosePRC = new PostStateChanged(delegate(ICell C, bool PostState, int PostRevision)
                        {
                            // A false post state means the close did not complete, so the links
                            // stay in place.
                            if (PostState == true)
                            {
                                // Only a child control has synchronizers. For a top-level control
                                // they are null, and this check skips them.
                                if (Parent_ALROREX_UserControl != null)
                                {
                                    CSr_Refresh.Dispose();
                                    CSr_LoadDefaultData.Dispose();
                                    CSr_SaveData.Dispose();
                                    CSr_Undo.Dispose();
                                    CSr_Redo.Dispose();
                                }
                            }
                        });
                        return PostClosePRC;
                    });

            // connect view's load and unload events to Presenter's methods
            this.Loaded += new RoutedEventHandler(Internal_OnLoad);
            this.Unloaded += new RoutedEventHandler(Internal_OnUnLoad);

            // Items added before a parent is set are not forwarded, because the handler checks for
            // a parent on each change.
            _RunningActionItems.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_RunningActionItems_CollectionChanged);
            // Interlocked keeps the count correct when controls are built on more than one thread.
            Interlocked.Increment(ref ActiveALROREX_UserControl);
        }

        /// <summary>
        /// Copies each change into the parent. Only the first element of NewItems or OldItems is
        /// copied. When a parent exists, any change kind other than Add or Remove, such as Reset,
        /// throws.
        /// </summary>
        [DebuggerStepThrough]
        void _RunningActionItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // A top-level control has no parent, so changes to its collection stop here.
            if (Parent_ALROREX_UserControl != null)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    Parent_ALROREX_UserControl._RunningActionItems.Add((IActionItem)e.NewItems[0]);
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                {
                    Parent_ALROREX_UserControl._RunningActionItems.Remove((IActionItem)e.OldItems[0]);
                }
                else throw new Exception("ALROREX_UserControl error: unknow action in RunningActionItems collection.");
            }
        }

        /// <summary>
        /// Called by the parent during its first load, once for each nested control it found. The
        /// assert expects a non-null parent and no parent set before. It creates one synchronizer
        /// per command between the parent's cell and this control's cell, all one-way with
        /// BypassAlreadySetStates, and the close link is also TiedTogether.
        /// </summary>
        public void NotifyBeingChildControlOf(ALROREX_UserControl Parent)
        {
            Debug.Assert(Parent != null && Parent_ALROREX_UserControl == null);
            Parent_ALROREX_UserControl = Parent;
            IsChildControl = true;
            CSr_Refresh = new CellSynchronizer(this, Parent.PolarUnit.Cells.Refresh, true, PolarUnit.Cells.Refresh, true, CellSyncMode.OneWay) { Name = "[TTO]-Refresh/Refresh", BypassAlreadySetStates = true };
            CSr_LoadDefaultData = new CellSynchronizer(this, Parent.PolarUnit.Cells.LoadData, true, PolarUnit.Cells.LoadData, true, CellSyncMode.OneWay) { Name = "[TTO]-LoadData/LoadData", BypassAlreadySetStates = true };
            CSr_SaveData = new CellSynchronizer(this, Parent.PolarUnit.Cells.SaveData, true, PolarUnit.Cells.SaveData, true, CellSyncMode.OneWay) { Name = "[TTO]-SaveData/SaveData", BypassAlreadySetStates = true };
            CSr_Undo = new CellSynchronizer(this, Parent.PolarUnit.Cells.Undo, true, PolarUnit.Cells.Undo, true, CellSyncMode.OneWay) { Name = "[TTO]-Undo/Undo", BypassAlreadySetStates = true };
            CSr_Redo = new CellSynchronizer(this, Parent.PolarUnit.Cells.Redo, true, PolarUnit.Cells.Redo, true, CellSyncMode.OneWay) { Name = "[TTO]-Redo/Redo", BypassAlreadySetStates = true };
            CSr_Close = new CellSynchronizer(this, Parent.PolarUnit.Cells.Close, true, PolarUnit.Cells.Close, true, CellSyncMode.OneWay) { Name = "[TTO]-Close/Close", BypassAlreadySetStates = true, TiedTogether = true };
        }

        /// <summary>
        /// Injected by the composite UI container and null until then, which is why OnLoaded and
        /// ChangeWindow check it before use.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public string ID { get; protected set; }

        /// <summary>
        /// Prefix for error texts, e.g. "ALROREX_UserControl OrdersView_52731 error: ".
        /// </summary>
        string ErrorMsg { get { return "ALROREX_UserControl " + ID + " error: "; } }

        //Raise an event which notify about the event
        public event EventHandler<EventArgs> Closed;

        /// <summary>
        /// True while CloseView runs, so a reentrant call returns true at once. ChangeWindow also
        /// sets it while taking the view out of the window workspace.
        /// </summary>
        public bool CloseViewActivated { get; private set; }
        /// <summary>
        /// True only while CloseView handles a call whose sender is a WindowWorkspace. A finally
        /// block resets it.
        /// </summary>
        public bool CloseViewActivatedByWindow { get; private set; }

        ALROREX_UserControl_Info _Info = null;

        /// <summary>
        /// A child returns its parent's Info, recursively up to the top-level control. The
        /// top-level control creates its own Info on first read and keeps it.
        /// </summary>
        public ALROREX_UserControl_Info Info
        {
            get
            {
                if (IsChildControl) return Parent_ALROREX_UserControl.Info;
                else
                {
                    if (_Info == null)
                        _Info = new ALROREX_UserControl_Info(this);
                    return _Info;
                }
            }
        }

        public ThreadSafe_ObservableCollection<IActionItem> RunningActionItems
        {
            get
            {
                return _RunningActionItems;
            }
        }

        /// <summary>
        /// True when at least one item runs here or in any child already linked to this control,
        /// since children forward their items.
        /// </summary>
        public bool HasActionItemsRunning { get { return RunningActionItems.Count() > 0; } }

        public bool IsChildControl { get; private set; }

        public ALROREX_UserControl_PolarUnit PolarUnit { get; private set; }

        public ALROREX_UserControl_ActionItemCells_Holder StandardActionItemCells
        {
            get { return PolarUnit.ActionItemCells_Holder; }
        }

        /// <summary>
        /// Set once by NotifyBeingChildControlOf, and null for a top-level control.
        /// </summary>
        public ALROREX_UserControl Parent_ALROREX_UserControl { get; private set; }

        public ReadOnlyCollection<ALROREX_UserControl> Children_ALROREX_UserControls
        {
            get { return _Children_ALROREX_UserControls.AsReadOnly(); }
        }

        /// <summary>
        /// Builds a new list on each read in depth-first preorder. Each direct child is followed by
        /// all of its own descendants, e.g. children A and B, where A has A1, give A, A1, B.
        /// </summary>
        public ReadOnlyCollection<ALROREX_UserControl> All_Children_ALROREX_UserControls
        {
            get
            {
                List<ALROREX_UserControl> Childrens = new List<ALROREX_UserControl>();
                ReadOnlyCollection<ALROREX_UserControl> ChildrenOfEachChild;
                foreach (ALROREX_UserControl Itm in Children_ALROREX_UserControls)
                {
                    ChildrenOfEachChild = Itm.All_Children_ALROREX_UserControls;
                    Childrens.Add(Itm);
                    Childrens.AddRange(ChildrenOfEachChild.ToArray());
                }
                return Childrens.AsReadOnly();
            }
        }

        /// <summary>
        /// Finds the nearest nested ALROREX_UserControls only. The search stops at the first one
        /// on each branch, and that control finds its own children when it first loads.
        /// </summary>
        public static List<ALROREX_UserControl> FindChild_ALROREX_UserControl(Visual myVisual)
        {
            return FindChild_ALROREX_UserControl(myVisual, 0);
        }

        /// <summary>
        /// Depth 0 is the starting visual itself, so it is not returned even when it is of this
        /// type. Below that, the first ALROREX_UserControl met on a branch is added and ends that
        /// branch.
        /// </summary>
        private static List<ALROREX_UserControl> FindChild_ALROREX_UserControl(Visual myVisual, int Depth)
        {
            List<ALROREX_UserControl> l = new List<ALROREX_UserControl>();

            if (myVisual is ALROREX_UserControl && Depth > 0)
            {
                l.Add(myVisual as ALROREX_UserControl);
                return l;
            }

            if (myVisual is ContentControl) //for MdiDocumentsControl and viewslot in Subviewset
            {
                var ctrControl = (ContentControl)myVisual;
                // A ContentControl with visual content is searched only through its Content, and
                // the method returns from there without looking at its visual children. Non-visual
                // content falls through to the checks below.
                if (ctrControl.Content is Visual)
                {
                    var ctrVisual = (Visual)ctrControl.Content;
                    return FindChild_ALROREX_UserControl(ctrVisual, Depth + 1);
                }
            }
            // Tabs are searched through each TabItem's Content rather than the visual tree, so
            // content of tabs that is not in the visual tree is still reached. Each item is cast
            // to TabItem and its content to Visual.
            if (myVisual is TabControl)//for tabControl
            {
                var ctrTabCtrl = (TabControl)myVisual;
                foreach (var ctrlTab in ctrTabCtrl.Items)
                {
                    var ctryLst = FindChild_ALROREX_UserControl((Visual)((TabItem)ctrlTab).Content, Depth + 1);
                    l.AddRange(ctryLst.ToArray());
                }
                return l;
            }
            else
            {
                // For any other visual, the visual children are gathered first. Each one is then
                // searched a level deeper, and the results are appended in child order.
                int numVisuals = VisualTreeHelper.GetChildrenCount(myVisual);
                var vChildList = new List<Visual>();

                for (int i = 0; i < numVisuals; i++)
                {
                    Visual v = (Visual)VisualTreeHelper.GetChild(myVisual, i);
                    if (v != null)
                        vChildList.Add(v);
                }

                foreach (var vChild_ALROREX_UserControlCandidate in vChildList)
                {
                    var v = vChild_ALROREX_UserControlCandidate;
                    if (v != null)
                    {
                        var lst = FindChild_ALROREX_UserControl(v, Depth + 1);
                        l.AddRange(lst.ToArray());
                    }
                }
                return l;
            }
        }

        //! - IDisposable
        public void Dispose()
        {
            // Runs the shared Dispose(true) path, which does nothing on a second call because
            // Disposed is already set. SuppressFinalize is called only when the static DebugOutput
            // flag is false, and the constructor sets that flag to true.
            Dispose(true);
            // Use SupressFinalize in case a subclass
            // of this type implements a finalizer.
            if (DebugOutput == false) GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Looks up an instance field named _presenter on the runtime type, then one named
        /// Presenter. It returns the field's value when that value implements IPresenter, and null
        /// otherwise. Only fields are searched, not properties, and the setter ignores its value.
        /// Every SCF_ method and the load handling repeat this lookup on each call.
        /// </summary>
        public virtual IPresenter Untyped_Presenter
        {
            get
            {
                var fieldPrsntr =
                    this.GetType().GetField("_presenter",
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                if (fieldPrsntr == null)
				fieldPrsntr =
                    this.GetType().GetField("Presenter",
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                if (fieldPrsntr == null)
                    return null;
                return fieldPrsntr.GetValue(this) as IPresenter;
            } set { }
        }

        public bool Disposing { get; private set; }
        public bool Disposed { get; private set; }
        /// <summary>
        /// The Disposing and Disposed flags make the body run once, and Disposing stays true
        /// afterwards. With FromDispose true, it disposes the presenter and drops the child list.
        /// </summary>
        protected virtual void Dispose(bool FromDispose)
        {
            if (!Disposed && !Disposing)
            {
                Disposing = true;
                if (FromDispose == true)//Free others IDispose Object
                {


                    if (Untyped_Presenter != null)
                        Untyped_Presenter.Dispose();
                    foreach (ALROREX_UserControl c in Children_ALROREX_UserControls)
                    {
                    }
                    // From here on, Children_ALROREX_UserControls,
                    // All_Children_ALROREX_UserControls and HasUnsavedData cannot be used,
                    // because the list is null.
                    _Children_ALROREX_UserControls = null;
                }
                Disposed = true;
            }
        }
        //! - IDisposable

        #region LoadHandling
        void Internal_OnLoad(object sender, RoutedEventArgs e)
        {
            // The child search, parent links, OnLoaded, the presenter's OnViewLoaded, the log line
            // and the collection run only on the first Loaded event.
            if (!FirstLoad)
            {
                FirstLoad = true;
                // Done at load rather than in the constructor, because the nested controls are
                // reachable in the visual tree only once this control is loaded.
                _Children_ALROREX_UserControls = FindChild_ALROREX_UserControl(this);
                // Linking makes each found control a child, so its Info and its running items
                // resolve to this control.
                foreach (var c in _Children_ALROREX_UserControls)
                    c.NotifyBeingChildControlOf(this);
                OnLoaded(this, e);
                if (Untyped_Presenter != null)
                    Untyped_Presenter.OnViewLoaded();
                // With DebugOutput_TopLevelOnly true, its default value, only top-level controls
                // log their creation.
                if (DebugOutput_TopLevelOnly == false || (DebugOutput_TopLevelOnly == true && IsChildControl == false))
                    II_LogCategories.ALROREX_UserControl.AddLog("Created ALROREX_UserControl " + this.ToString() + "," + ActiveALROREX_UserControl.ToString() + " active.", LogEntryPriority.Verbose);
                GC.Collect();//For Fast Check the IDisposable Pattern
            }

            // Runs on every Loaded event, the first one included, after the first-load work.
            OnShowup(this, null);
            if (Untyped_Presenter != null)
                Untyped_Presenter.OnViewShowup();
        }

        /// <summary>
        /// Context menu handler for a top-level view. It moves the view from the main workspace to
        /// the window workspace or back, and flips the menu text to match. A user interface service
        /// among the WorkItem services is used when present; otherwise the window workspace shows
        /// the view directly. The view keeps the SmartPartInfo title recorded in Info when there is
        /// one.
        /// </summary>
        void ChangeWindow(object sender, RoutedEventArgs e)
        {
            if (Parent_ALROREX_UserControl == null && WorkItem != null && !IsChildControl)
            {
                // OnLoaded attaches this handler only to the MenuItem it builds, so the sender is
                // cast to MenuItem.
                var senderItm = (MenuItem)sender;
                if (WorkItem.Workspaces["alrorex_MainWorkspace"].SmartParts.Contains(this))
                {
                    WorkItem.Workspaces["alrorex_MainWorkspace"].Close(this);
                    senderItm.Header = "Move this view to a tab";

                    var UISrv =
                        WorkItem.Services
                        .Select(s => s.Value)
                        .OfType<IUserInterfaceService>()
                        .FirstOrDefault();

                    if (_Info.SmartPartInfo != null)
                    {
                        if (UISrv != null)
                        {
                            UISrv.ShowWindowedWindows(this, new WindowSmartPartInfo(_Info.SmartPartInfo.Title));
                        }
                        else
                            WorkItem.Workspaces["alrorex_WindowWorkspace"].Show(this, new WindowSmartPartInfo(_Info.SmartPartInfo.Title));
                    }
                    else
                    {
                        if (UISrv != null)
                        {
                            UISrv.ShowWindowedWindows(this, null);
                        }
                        else
                            WorkItem.Workspaces["alrorex_WindowWorkspace"].Show(this);
                    }
                }
                else if (WorkItem.Workspaces["alrorex_WindowWorkspace"].SmartParts.Contains(this))
                {
                    CloseViewActivated = true;//avoid system for closing twice
                    // Without the flag, closing through the window workspace would reach CloseView
                    // and start the Close cell. With the flag set, CloseView returns true at once.
                    WorkItem.Workspaces["alrorex_WindowWorkspace"].Close(this);
                    // The control is detached from its old host before it is shown in a tab, since
                    // a WPF element can have only one logical parent.
                    if (this.Parent is System.Windows.Window)
                    {
                        var ownerWindow = (System.Windows.Window)this.Parent;
                        ownerWindow.Content = null;//if exist !
                    }
                    else if (this.Parent is System.Windows.Controls.Panel)
                    {
                        var pnl = (System.Windows.Controls.Panel)this.Parent;
                        pnl.Children.Remove(this);
                    }

                    senderItm.Header = "Move this view to a window";
                    if (_Info.SmartPartInfo != null)
                    {
                        // When the original tab header is an element still held by a TabItem, that
                        // TabItem's Header is cleared so the same element can head the new tab.
                        // Otherwise a new tab is made from the title.
                        bool tabHeaderTitleChanged = false;
                        if (_Info.SmartPartInfo is TabSmartPartInfo)
                            if (((TabSmartPartInfo)_Info.SmartPartInfo).Header is FrameworkElement)
                            {
                                var tabHeader = (FrameworkElement)((TabSmartPartInfo)_Info.SmartPartInfo).Header;
                                if (tabHeader.Parent is System.Windows.Controls.TabItem)
                                {
                                    var tabItm = (System.Windows.Controls.TabItem)tabHeader.Parent;
                                    tabItm.Header = null;
                                    tabHeaderTitleChanged = true;
                                }
                            }

                        if (tabHeaderTitleChanged == true)
                            WorkItem.Workspaces["alrorex_MainWorkspace"].Show(this, new TabSmartPartInfo(((TabSmartPartInfo)_Info.SmartPartInfo).Header));
                        else WorkItem.Workspaces["alrorex_MainWorkspace"].Show(this, new TabSmartPartInfo(_Info.SmartPartInfo.Title));
                    }
                    else WorkItem.Workspaces["alrorex_MainWorkspace"].Show(this);

                    // Cleared only after Show, so no close can start during the move.
                    CloseViewActivated = false;
                }
                // ! ! ! The user should Save data before call this event (consider HasUnSaved function)
            }
        }

        void Internal_OnUnLoad(object sender, RoutedEventArgs e)
        {
            OnUnloaded(this, e);
        }

        public virtual void OnUnloaded(object sender, RoutedEventArgs e)
        {
        }

        public virtual void OnShowup(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Virtual hook called once, from the first Loaded event. This base version gives a
        /// top-level view placed by a WorkItem a one-item context menu, labelled by the workspace
        /// that currently holds the view. Overrides that skip the base call get no menu.
        /// </summary>
        public virtual void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (FirstLoad)
                if (Parent_ALROREX_UserControl == null && WorkItem != null && !IsChildControl)
                {
                    ContextMenu mn = new ContextMenu();
                    MenuItem mnItm = new MenuItem();
                    mnItm.Click += new RoutedEventHandler(ChangeWindow);
                    mn.Items.Add(mnItm);
                    this.ContextMenu = mn;
                    if (WorkItem.Workspaces["alrorex_MainWorkspace"].SmartParts.Contains(this))
                        mnItm.Header = "Move this view to a window";
                    else if (WorkItem.Workspaces["alrorex_WindowWorkspace"].SmartParts.Contains(this))
                        mnItm.Header = "Move this view to a tab";
                }
        }
        #endregion

        #region HandleClosingView

        /// <summary>
        /// Removes the view from the WorkItem's smart parts, raises Closed, then disposes. Closed
        /// handlers therefore run while the presenter is still alive.
        /// </summary>
        void RemoveViewFromSmartParts()
        {
            //for memory leak problem !
            WorkItem.SmartParts.Remove(this);
            if (Closed != null) Closed(this, System.EventArgs.Empty);
            Dispose();
        }

        /// <summary>
        /// Called on the UI thread from SCF_CloseView, with the action cell as sender. A child only
        /// disposes itself. A top-level view is closed in the workspace that contains it, and is
        /// removed from smart parts once no workspace holds it. The result is always true.
        /// </summary>
        private bool DoCloseView(object sender, System.EventArgs e)
        {
            if (Parent_ALROREX_UserControl != null) { Dispose(); return true; }
            IWorkspaceLocatorService workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();

            IWorkspace workspace = workspaceLocator.FindContainingWorkspace(WorkItem, this);
            if (workspace == null)
            {
                RemoveViewFromSmartParts();
                return true;
            }
            else
                if (workspace is TabWorkspace)
                {
                    // After Close, the view is looked up again and is removed from smart parts
                    // only when no workspace still holds it.
                    workspace.Close(this);

                    //for memory leak problem !
                    workspace = workspaceLocator.FindContainingWorkspace(WorkItem, this);
                    if (workspace == null)
                        RemoveViewFromSmartParts();
                }
                else if (workspace is WindowWorkspace)
                {
                    // A Window sender means the window's close button began this close, and the
                    // workspace has already closed the view.
                    if (sender is System.Windows.Window)
                    {
                        //close button of the Window is clicked on, WindowWorkspace has closed the view
                        RemoveViewFromSmartParts();
                    }
                    else
                // The views in a WindowsWorkspace are not being closed by workspace's Close method before.
                // There is actually a problem with window workspace's Close method.
                    {
                        try{
                            // The static flag is visible to WindowWorkspace during its Close call.
                            // The finally block clears it even when Close throws.
                            WindowWorkspace.CloseFunctionIsBeingCalledByALROREX_Usercontrol = true;
                            //if user closed away application's main window
                            //while importantactions are still executing
                            //or User do ignore the warning of window closing.

                            if (workspace != null)
                                workspace.Close(this);
                            RemoveViewFromSmartParts();

                            WindowWorkspace.CloseFunctionIsBeingCalledByALROREX_Usercontrol = false;
                        }
                        catch (Exception ex)
                        {
                            // A failed close is reported, not rethrown, so DoCloseView still
                            // returns true.
                            ALROREXDebugger.NoticeError("Presenter Error : Sender did not indicate WindowWorkspace caller, Window closed twice ! \n Message is (" + ex.Message + ")");
                                // Sender did not indicate WindowWorkspace caller, Window closed twice
                        }
                        finally
                        {
                            WindowWorkspace.CloseFunctionIsBeingCalledByALROREX_Usercontrol = false;
                        }
                    }
                }
                else
                {
                    workspace.Close(this);
                    //for memory leak problem !
                    workspace = workspaceLocator.FindContainingWorkspace(WorkItem, this);
                    if (workspace == null)
                        RemoveViewFromSmartParts();
                }

            return true;
        }

        /// <summary>
        /// Entry point for outside callers and the window workspace. When the sender is a
        /// WindowWorkspace, false is returned after the Close cell is tried, unless SCF_CloseView
        /// already set ClosedByPolar, in which case true lets the window finish closing. Any other
        /// sender tries the Close cell with a CellPath naming this call. Exceptions show a message
        /// box and return false.
        /// </summary>
        public bool CloseView(object sender, System.EventArgs e)
        {
            if (CloseViewActivated) return true;
            try
            {
                CloseViewActivated = true;

                if (sender is WindowWorkspace && CloseViewActivatedByWindow == false)
                {
                    try
                    {
                        CloseViewActivatedByWindow = true;
                        if (ClosedByPolar == false)
                        {
                            PolarUnit.Cells.Close.TryActive();
                            return false;
                        }
                        else return true;
                    }
                    finally
                    {
                        CloseViewActivatedByWindow = false;
                    }
                }

                CellPath SndLog = new CellPath(this, "FU:CloseView called");
                return PolarUnit.Cells.Close.TryActive(SndLog); //return true if close is activated !
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in '" + ID + "''s CloseView: " + ex.Message);
                return false;
            }
            finally
            {
                CloseViewActivated = false;
            }
        }
        #endregion

        #region Actions+Conditions

        /// <summary>
        /// Shared by all instances. The constructor sets DebugOutput to true, and Dispose reads it
        /// before calling SuppressFinalize.
        /// </summary>
        public static bool DebugOutput = false;
        public static bool DebugOutput_TopLevelOnly = true;

        /// <summary>
        /// The base returns true when any direct child reports unsaved data. Each child asks its
        /// own children, so the whole linked subtree is covered.
        /// </summary>
        public virtual bool HasUnsavedData()
        {
            foreach (ALROREX_UserControl chUsc in Children_ALROREX_UserControls)
                if (chUsc.HasUnsavedData())
                    return true;
            return false;
        }

        /// <summary>
        /// These handlers do not do the work themselves. They try to activate the matching cell,
        /// which the constructor wired to the SCF_ condition and action pair.
        /// </summary>
        public void SaveData(object sender, EventArgs e)
        {
            PolarUnit.Cells.SaveData.TryActive();
        }
        public void LoadDefaultData(object sender, EventArgs e)
        {
            PolarUnit.Cells.LoadData.TryActive();
        }
        public void Refresh(object sender, EventArgs e)
        {
            PolarUnit.Cells.Refresh.TryActive();
        }

        /// <summary>
        /// Each condition asks the presenter when one is found, and allows the action when there is
        /// none.
        /// </summary>
        protected virtual bool SCF_CanSaveData(ActionItemCell Caller)
        {
            if (Untyped_Presenter != null)
                return Untyped_Presenter.CanSaveData(Caller);
            return true;
        }

        protected virtual bool SCF_SaveData(ActionItemCell Caller)
        {
            if (Untyped_Presenter != null)
                return Untyped_Presenter.SaveData(Caller);
            return true;
        }

        protected virtual bool SCF_CanCloseView(ActionItemCell Caller)
        {
            if (Untyped_Presenter != null)
                return Untyped_Presenter.CanCloseView(Caller);
            return true;
        }

        /// <summary>
        /// Runs the presenter's last check through ActionItem.UIThreadCall and returns the value
        /// stored inside that call. The result is true when there is no presenter.
        /// </summary>
        protected virtual bool SCF_CloseView_LastVerification(ActionItemCell Caller)
        {
            var result = true;
            if (Untyped_Presenter != null)
                ActionItem.UIThreadCall(new DSubActionNoParam(() => result = Untyped_Presenter.CloseView_LastVerification(Caller)));
            return result;
        }

        /// <summary>
        /// The order matters. The presenter is told first, then the caller waits for its child
        /// action items. Only after that is the view closed through UIThreadCall, with
        /// ClosedByPolar set so the window workspace's own CloseView call goes through. GCByTimer
        /// is signalled last, and DoCloseView's result is returned.
        /// </summary>
        protected virtual bool SCF_CloseView(ActionItemCell Caller)
        {
            if (Untyped_Presenter != null)
                Untyped_Presenter.OnCloseView(Caller);
            Caller.WaitForChildActionItems();
            var result = false;
            ActionItem.UIThreadCall(new DSubActionNoParam(() =>
                {
                    ClosedByPolar = true;
                    result = DoCloseView(Caller, null); 
                }));
            GCByTimer.Signal();
            return result;
        }

        protected virtual bool SCF_CanRefresh(ActionItemCell Caller)
        {
            if (Untyped_Presenter != null)
                return Untyped_Presenter.CanRefresh(Caller);
            return true;
        }

        protected virtual bool SCF_Refresh(ActionItemCell Caller)
        {
            if (Untyped_Presenter != null)
                return Untyped_Presenter.Refresh(Caller);
            return true;
        }

        protected virtual bool SCF_CanLoadDefaultData(ActionItemCell Caller)
        {
            if (Untyped_Presenter != null)
                return Untyped_Presenter.CanLoadDefaultData(Caller);
            return true;
        }

        protected virtual bool SCF_LoadDefaultData(ActionItemCell Caller)
        {
            if (Untyped_Presenter != null)
                return Untyped_Presenter.LoadDefaultData(Caller);
            return true;
        }

        protected virtual bool SCF_CanUndo(ActionItemCell Caller)
        {
            if (Untyped_Presenter != null)
                return Untyped_Presenter.CanUndo(Caller);
            return true;
        }

        /// <summary>
        /// The base Undo action does nothing and reports success, while SCF_CanUndo still consults
        /// the presenter.
        /// </summary>
        protected virtual bool SCF_Undo(ActionItemCell Caller)
        {
            return true;
        }

        protected virtual bool SCF_CanRedo(ActionItemCell Caller)
        {
            if (Untyped_Presenter != null)
                return Untyped_Presenter.CanRedo(Caller);
            return true;
        }

        /// <summary>
        /// The base Redo action does nothing and reports success, while SCF_CanRedo still consults
        /// the presenter.
        /// </summary>
        protected virtual bool SCF_Redo(ActionItemCell Caller)
        {
            return true;
        }

        #endregion

    }


}
