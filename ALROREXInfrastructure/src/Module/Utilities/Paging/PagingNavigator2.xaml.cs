/*
 * A WPF user control that drives page navigation for a list whose data comes from an IPaging
 * object. One of the Setup overloads creates a PagingLogic and stores it in the paging property,
 * which makes the control active. Buttons, the page text box and the public Goto methods change
 * paging.PageIndex, then either refill through FilterPanel or call Refresh, which asks paging to
 * reload. Totals reported back through OnGetDataCount or UpdateNumOfPage recompute nNumOfPages,
 * clamp the index, act on a pending last-page request, and let UpdateStatus redraw the labels and
 * button states. The PagingMode property, the radio buttons and the items-per-page combo box are
 * kept in step, and the page size is swapped to int.MaxValue while the mode is None. The buttons
 * can instead be governed by a Paging_PolarUnit or a state controller; when IsStateUnit2 is true,
 * the click handlers and UpdateStatus leave button enabling to that machinery.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Interface.LogicalState;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.Module.Utilities.Filter;
using ALROREX.Infrastructure.Module.Utilities.PageNavigator2;

namespace ALROREX.Infrastructure.Module.Utilities.Paging
{
    /// <summary>
    /// Interaction logic for PagingNavigator2.xaml
    /// </summary>
    public partial class PagingNavigator2 : ALROREX_UserControl
    {
        /// <summary>
        /// Registers PagingMode with Paging as its default. The change callback pushes the new mode
        /// into the paging object and PagingModeCache, then checks the matching radio button. WPF
        /// does not raise this callback again when the radio handler sets the same value back, so
        /// the two do not loop.
        /// </summary>
        public static readonly DependencyProperty PagingModeProperty = DependencyProperty.Register("PagingMode", typeof(PagingMode), typeof(PagingNavigator2), new UIPropertyMetadata(PagingMode.Paging, (DependencyObject sender, DependencyPropertyChangedEventArgs e) =>
        {
            PagingNavigator2 p = (PagingNavigator2)sender;
            // Before Setup, the callback does nothing; each Setup overload copies the current
            // PagingMode into the new paging object instead.
            if (p.paging != null)
            {
                p.paging.PagingMode = (PagingMode)e.NewValue;
                p.PagingModeCache = (PagingMode)e.NewValue;
                switch (p.PagingModeCache)
                {
                    case PagingMode.Limited: p.RadioButton_Limited.IsChecked = true;
                        break;
                    case PagingMode.None: p.RadioButton_None.IsChecked = true;
                        break;
                    case PagingMode.Paging: p.RadioButton_Paging.IsChecked = true;
                        break;
                }
            }
        }));

        /// <summary>
        /// When this is set and AlwayReFilter is true, every navigation action reloads through
        /// Filter_Fill instead of Refresh.
        /// </summary>
        internal FilterPanel FilterPanel;

        /// <summary>
        /// Guards the Loaded handler so its event wiring runs once. WPF can raise Loaded again when
        /// the control re-enters the visual tree, which would otherwise attach duplicate handlers.
        /// </summary>
        private bool bIsLoaded = false;

        bool _ChangePageSizeAble = false;
        /// <summary>
        /// Toggling this shows or hides the paging-mode radio buttons. It also re-evaluates the
        /// items-per-page panel, which is only visible while this is true.
        /// </summary>
        [System.ComponentModel.Category("Paging")]
        public bool ChangePageSizeAble
        {
            get
            {
                return _ChangePageSizeAble;
            }
            set
            {
                _ChangePageSizeAble = value;
                ActionItem.UIThreadCall(() =>
                {
                    ToggleButton_Expaned.ToolTip = _ChangePageSizeAble ? "Collapsed" : "Expanded";
                    StackPanel_RadioButton_PagingMode.Visibility = _ChangePageSizeAble ? Visibility.Visible : Visibility.Collapsed;
                    UpdateComboBoxNumItemPerPageVisibility();
                });
            }
        }

        /// <summary>
        /// Resolves in order: false while no Paging_PolarUnit has been built; otherwise the
        /// per-instance value if one was set; otherwise the static IsAllStateUnit2, defaulting to
        /// true when that is null as well.
        /// </summary>
        public bool? IsStateUnit2
        {
            get
            {
                if (_Paging_PolarUnit == null) return false;
                else if (_IsStateUnit2 != null)
                    return _IsStateUnit2.Value;
                else
                    return IsAllStateUnit2 ?? true;
            }
            set
            {
                _IsStateUnit2 = value;
            }
        }

        /// <summary>
        /// Null means this instance has no explicit setting and falls back to the static
        /// IsAllStateUnit2.
        /// </summary>
        private bool? _IsStateUnit2 = null;
        /// <summary>
        /// Holds the 1-based page number last typed into the page box. TryParse leaves 0 for
        /// non-numeric text, which Goto then clamps to the first page.
        /// </summary>
        private int nPageIndexFromUI = 0;
        /// <summary>
        /// Returns the zero-based page that holds a zero-based item index. For example, pageSize 20
        /// and index 45 give 45 / 20 = 2. A pageSize of 0 returns 0 instead of dividing by zero.
        /// </summary>
        static public int ComputePageIndex(int pageSize, int index)
        {
            if (pageSize == 0 || index == 0) return 0;
            return index / pageSize;
        }

        /// <summary>
        /// When true and a FilterPanel is attached, navigation reruns the filter instead of just
        /// reloading the page.
        /// </summary>
        public bool AlwayReFilter = false;

        /// <summary>
        /// Holds the page size in use before switching to mode None, so it can be restored when
        /// leaving None.
        /// </summary>
        private int nLastPageSizeAfterChangePagingMode;
        public PagingNavigator2()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PagingNavigator2_Loaded);
        }

        void PagingNavigator2_Loaded(object sender, RoutedEventArgs e)
        {

            // Skips event wiring in the designer, where no paging object or application resources
            // exist.
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            if (bIsLoaded) return;

            bIsLoaded = true;

            textBoxCurrentPage.TextChanged += new TextChangedEventHandler((object sender1, TextChangedEventArgs e1) =>
            {
                if (buttonGo != null)
                    buttonGo.ToolTip = "Go to page " + textBoxCurrentPage.Text;
                int.TryParse(textBoxCurrentPage.Text, out nPageIndexFromUI);
            });

            // Pressing Enter in the items-per-page box applies the typed size and reloads with a
            // recount.
            ComboBox_ItemsPerPage.KeyUp += new KeyEventHandler((object sender2, KeyEventArgs e2) =>
            {
                if (e2.Key == Key.Return)
                {
                    RefreshPageSize();
                    RefreshPaging();
                }
            });


            ToggleButton_Expaned.Click += new RoutedEventHandler((object sender3, RoutedEventArgs e3) =>
            {
                ChangePageSizeAble = !ChangePageSizeAble;
            });
            // The ResourceDictionary indexer returns null for a missing key, so the toggle keeps
            // its default template unless the application defines ExpanderToggleButton.
            ControlTemplate template = (ControlTemplate)Application.Current.Resources["ExpanderToggleButton"];
            if (template != null)
                ToggleButton_Expaned.Template = (ControlTemplate)Application.Current.Resources["ExpanderToggleButton"];

            // Brings the navigation elements' visibility in line with whichever radio button the
            // XAML checked.
            UpdateRadioButtonPagingMode();

            // Setup may already have run before Loaded; if so, the combo box and the remembered
            // size are seeded from the current page size.
            if (paging != null)
            {
                ComboBox_ItemsPerPage.Text = paging.PageSize.ToString();
                nLastPageSizeAfterChangePagingMode = paging.PageSize;
            }
        }
        /// <summary>
        /// Copies the combo box text into paging.PageSize. Non-numeric text, zero and negative
        /// values are ignored, so the previous size stays.
        /// </summary>
        private void RefreshPageSize()
        {
            if (!IsActive) return;
            int nPageSize = 0;
            if (int.TryParse(ComboBox_ItemsPerPage.Text, out nPageSize))
            {
                if (nPageSize > 0)
                {
                    paging.PageSize = nPageSize;
                }
            }
        }
        /// <summary>
        /// Page count from the last total seen; only UpdateNumOfPage changes it.
        /// </summary>
        private int nNumOfPages;
        public int NumOfPages
        {
            get
            {
                return nNumOfPages;
            }
        }
        bool _isActive;
        public bool IsActive
        {
            get => _isActive;
            private set => _isActive = value;
        }
        private IPaging _paging;
        /// <summary>
        /// Assigning a paging object marks the control active and shows its page size. Assigning
        /// null deactivates every method that checks IsActive.
        /// </summary>
        private IPaging paging
        {
            get
            {
                return _paging;
            }
            set
            {
                _paging = value;
                IsActive = value != null;
                if (value != null) ComboBox_ItemsPerPage.Text = value.PageSize.ToString();
            }
        }
        /// <summary>
        /// A position the caller wants once the next count arrives; UpdateNumOfPage consumes
        /// LastPage and resets it to DontCare.
        /// </summary>
        public enum PositionPageWantToGo
        {
            DontCare,
            FirstPage,
            LastPage
        }
        private PositionPageWantToGo _positionPage;
        public PositionPageWantToGo PositionPage
        {
            get
            {
                return _positionPage;
            }
            private set
            {
                _positionPage = value;
            }
        }

        /// <summary>
        /// True once a count has been applied in Paging mode, and cleared by RefeshPageCount.
        /// GoToLastPage uses it to decide whether the last page is already known or must be
        /// recounted.
        /// </summary>
        private bool bNumOfPagesUpdated = false;
        /// <summary>
        /// Converts an entity total into a page count for the current mode, fixes up PageIndex,
        /// redraws the status, and reloads the page if reGetData is set.
        /// </summary>
        public void UpdateNumOfPage(int nNumEntities, bool reGetData)
        {
            if (!IsActive) return;

            if (this.PagingMode == PagingMode.Paging)
            {
                System.Diagnostics.Debug.Assert(paging.PageSize > 0, "Page size must be greater than zero");

                // The assert only fires in debug builds; this return keeps release builds from
                // dividing by zero.
                if (paging.PageSize <= 0) return;

                // Ceiling division that still yields one page for an empty result. For example, 45
                // entities at 20 per page give 44 / 20 + 1 = 3; 40 give 39 / 20 + 1 = 2; 0 give 0
                // / 20 + 1 = 1.
                nNumOfPages = Math.Max(0, (nNumEntities - 1)) / paging.PageSize + 1;
                bNumOfPagesUpdated = true;
                // Pulls the index back when the total shrank. For example, if the index is 4 and a
                // recount yields 3 pages, the index becomes 2.
                if (paging.PageIndex >= nNumOfPages && nNumOfPages > 0)
                    paging.PageIndex = nNumOfPages - 1;

                // Honours a go-to-last request made before the count was known, then clears it so
                // later counts keep the user's page.
                if (PagingNavigator2.PositionPageWantToGo.LastPage == PositionPage)
                {
                    paging.PageIndex = nNumOfPages - 1;
                    PositionPage = PositionPageWantToGo.DontCare;
                }
            }
            else if (this.PagingMode == PagingMode.Limited)
            {
                // Limited mode keeps the page size but treats the result as a single page.
                nNumOfPages = 1;
                paging.PageIndex = 0;
            }
            else if (this.PagingMode == PagingMode.None)
            {
                nNumOfPages = 1;
                paging.PageIndex = 0;
                // Mode None fetches everything as one page by making the page size as large as an
                // int allows.
                paging.PageSize = int.MaxValue;
            }

            UpdateStatus();

            if (reGetData)
                paging.ReGetData();
        }
        public void UpdateNumOfPage(int nNumEntities)
        {
            UpdateNumOfPage(nNumEntities, true);
        }

        /// <summary>
        /// Marks the known count as stale and asks paging to count again. With the list-view Setup
        /// overload, the result returns through OnGetDataCount.
        /// </summary>
        private void RefeshPageCount()
        {
            if (!IsActive) return;
            bNumOfPagesUpdated = false;
            paging.ReCount();
        }
        public void RefreshPaging()
        {
            Refresh(true);
        }
        /// <summary>
        /// Clears ItemsSource only when it is not data-bound, because assigning a local value would
        /// replace an existing binding. It re-reads the page size from the combo box, then asks
        /// paging to reload (and optionally recount) and redraws the status.
        /// </summary>
        public void Refresh(bool bRefreshPageCount)
        {
            ActionItem.UIThreadCall(() =>
            {
                if (listview_Paging != null)
                {
                    if (listview_Paging.GetBindingExpression(ListView.ItemsSourceProperty) == null)
                        listview_Paging.ItemsSource = null;
                }
                RefreshPageSize();
            });
            if (IsActive)
                paging.RefreshPage(bRefreshPageCount);
            UpdateStatus();
        }

        public void WaitTillFinish()
        {
            paging.WaitTillFinish();
        }

        ListView listview_Paging = null;
        /// <summary>
        /// Lets callers choose between jumping to the last page and reloading the current one, with
        /// or without a recount.
        /// </summary>
        public void RefreshPaging(bool bRefreshPageCount, bool bGotoLastPage)
        {
            if (bGotoLastPage)
                GoToLastPage(bRefreshPageCount);
            else
                Refresh(bRefreshPageCount);
        }
        /// <summary>
        /// Runs a named ActionItem that, through UIThreadCall, writes the page size, the page count
        /// and the 1-based current page. When the buttons are state-driven it stops before enabling
        /// them. For example, PageIndex 2 with 3 pages enables First and Previous but disables Next
        /// and Last.
        /// </summary>
        public void UpdateStatus()
        {
            new ActionItem(this, delegate (object[] _params)
            {
                ActionItem.UIThreadCall(() =>
                {
                    System.Diagnostics.Debug.Assert(paging != null, "Please call SetupPaging Beforce");
                    if (paging == null)
                        return;
                    ComboBox_ItemsPerPage.Text = paging.PageSize.ToString();
                    labelPageCount.Text = nNumOfPages.ToString();
                    textBoxCurrentPage.Text = (paging.PageIndex + 1).ToString();


                    if (IsStateUnit2 == true)
                        return;

                    {
                        buttonFirst.IsEnabled = paging.PageIndex > 0;
                        buttonPrevious.IsEnabled = paging.PageIndex > 0;
                        buttonNext.IsEnabled = paging.PageIndex + 1 < nNumOfPages;
                        buttonLast.IsEnabled = paging.PageIndex + 1 < nNumOfPages;

                    }
                });
            }
            ) { Name = "PagingNavigator2.UpdateStatus" }.Run(new object[] { });

        }

        /// <summary>
        /// Records a LastPage request. When a recount is asked for or no count is known yet, the
        /// jump happens after the count arrives; otherwise it goes straight to nNumOfPages - 1 and
        /// reloads without counting.
        /// </summary>
        public void GoToLastPage(bool bRefreshPageCount)
        {
            PositionPage = PositionPageWantToGo.LastPage;
            if (bRefreshPageCount || !bNumOfPagesUpdated)
            {
                RefeshPageCount();
            }
            else
            {
                paging.PageIndex = nNumOfPages - 1;
                Refresh(false);
            }
        }

        /// <summary>
        /// Each button handler does nothing while state machinery owns the buttons; in that case,
        /// actions are routed through Paging_PolarUnit.
        /// </summary>
        private void buttonFirst_Click(object sender, RoutedEventArgs e)
        {
            if (IsStateUnit2 == true) return;
            Action_First();
        }

        private void buttonPrevious_Click(object sender, RoutedEventArgs e)
        {
            if (IsStateUnit2 == true) return;
            Action_Pre();
        }

        private void buttonGo_Click(object sender, RoutedEventArgs e)
        {
            if (IsStateUnit2 == true) return;
            Action_Goto();
        }

        /// <summary>
        /// These Can* properties mirror the conditions UpdateStatus uses to enable the buttons;
        /// they need a paging object to exist.
        /// </summary>
        public bool CanGotoNext
        {
            get
            {
                return paging.PageIndex + 1 < nNumOfPages;
            }
        }

        public void GotoNext()
        {
            if (CanGotoNext)
                Action_Next();
        }
        public bool CanGotoLast
        {
            get
            {
                return paging.PageIndex + 1 < nNumOfPages;
            }
        }
        public void GotoLast()
        {
            if (CanGotoLast)
                Action_Last();
        }

        public bool CanGotoPrevious
        {
            get
            {
                return paging.PageIndex > 0;
            }
        }
        public void GotoPrevious()
        {
            if (CanGotoPrevious)
                Action_Pre();
        }
        public bool CanGotoFisrt
        {
            get
            {
                return paging.PageIndex > 0;
            }

        }
        public void GotoFirst()
        {
            if (CanGotoFisrt)
                Action_First();
        }

        /// <summary>
        /// Turns a 1-based page number into a clamped zero-based index, then reloads the page.
        /// </summary>
        public void Goto(int pageIndex)
        {
            // This function is used to go to a specific page
            PositionPage = PositionPageWantToGo.DontCare;

            // careness with pageIndex data
            pageIndex = pageIndex - 1;//let it to be 0 based

            // For example, with 3 pages, input 5 becomes index 4 and is clamped to 2; input 0
            // becomes -1 and is clamped to 0.
            if (pageIndex < 0)
                pageIndex = 0;
            else if (pageIndex >= nNumOfPages)
                pageIndex = nNumOfPages - 1;

            paging.PageIndex = pageIndex;

            // Either reruns the filter or reloads, recounting only when AlwayRecount is set.
            if (this.FilterPanel != null && this.AlwayReFilter == true)
                this.FilterPanel.Filter_Fill();
            else
                Refresh(this.AlwayRecount);
        }

        /// <summary>
        /// Shows the zero-based PageIndex as a 1-based number in the page box.
        /// </summary>
        void RefreshPageIndex()
        {
            textBoxCurrentPage.Text = (paging.PageIndex + 1).ToString();
        }

        private void buttonNext_Click(object sender, RoutedEventArgs e)
        {
            if (IsStateUnit2 == true) return;
            Action_Next();
        }

        private void buttonLast_Click(object sender, RoutedEventArgs e)
        {
            if (IsStateUnit2 == true) return;
            Action_Last();
        }

        /// <summary>
        /// The Refresh button always recounts, unlike page moves, which recount only when
        /// AlwayRecount is set.
        /// </summary>
        private void buttonRefresh_Click(object sender, RoutedEventArgs e)
        {
            if (IsStateUnit2 == true) return;
            if (this.FilterPanel != null && this.AlwayReFilter == true)
                this.FilterPanel.Filter_Fill();
            else
                Refresh(true);

        }

        /// <summary>
        /// The Action_* methods are shared by the button handlers, the public Goto* methods and
        /// Paging_Actions_Holder. Each one sets the position request and index, then reloads
        /// through the filter or Refresh.
        /// </summary>
        private void Action_First()
        {
            System.Diagnostics.Debug.Assert(paging != null, "Please call SetupPaging before");
            if (paging == null) return;

            PositionPage = PositionPageWantToGo.FirstPage;

            paging.PageIndex = 0;

            if (this.FilterPanel != null && this.AlwayReFilter == true)
                this.FilterPanel.Filter_Fill();
            else
                Refresh(this.AlwayRecount);
        }

        private void Action_Pre()
        {
            System.Diagnostics.Debug.Assert(paging != null, "Please call SetupPaging before");
            if (paging == null) return;

            // Debug builds check that a previous page exists; callers gate this through
            // CanGotoPrevious or the button's enabled state.
            System.Diagnostics.Debug.Assert(paging.PageIndex > 0);
            PositionPage = PositionPageWantToGo.DontCare;

            paging.PageIndex -= 1;

            if (this.FilterPanel != null && this.AlwayReFilter == true)
                this.FilterPanel.Filter_Fill();
            else
                Refresh(this.AlwayRecount);
        }

        private void Action_Next()
        {
            System.Diagnostics.Debug.Assert(paging != null, "Please call SetupPaging before");
            if (paging == null) return;

            System.Diagnostics.Debug.Assert(paging.PageIndex + 1 < nNumOfPages, "Invalid PageIndex");
            PositionPage = PositionPageWantToGo.DontCare;

            paging.PageIndex += 1;

            if (this.FilterPanel != null && this.AlwayReFilter == true)
                this.FilterPanel.Filter_Fill();
            else
                Refresh(this.AlwayRecount);
        }

        private void Action_Goto()
        {
            System.Diagnostics.Debug.Assert(paging != null, "Please call SetupPaging before");
            if (paging == null) return;

            Goto(nPageIndexFromUI);
        }

        /// <summary>
        /// Sets the index from the last known count and records LastPage. GoToLastPage then either
        /// recounts, correcting the index when the count returns, or reloads directly.
        /// </summary>
        private void Action_Last()
        {
            System.Diagnostics.Debug.Assert(paging != null, "Please call SetupPaging before");
            if (paging == null) return;

            paging.PageIndex = nNumOfPages - 1;

            PositionPage = PositionPageWantToGo.LastPage;

            if (this.FilterPanel != null && this.AlwayReFilter == true)
                this.FilterPanel.Filter_Fill();
            else
                GoToLastPage(this.AlwayRecount);
        }

        /// <summary>
        /// Reached through Paging_Actions_Holder; it reruns the filter when configured and
        /// otherwise reloads with a recount.
        /// </summary>
        private void Action_Refresh()
        {
            System.Diagnostics.Debug.Assert(paging != null, "Please call SetupPaging before");
            if (paging == null) return;

            if (this.FilterPanel != null && this.AlwayReFilter == true)
                this.FilterPanel.Filter_Fill();
            else
                RefreshPaging();
        }
        /// <summary>
        /// Builds a PagingLogic that fetches TEntity pages through getProxy and reports counts to
        /// OnGetDataCount. The list view is kept so that Refresh can clear its items.
        /// </summary>
        public void Setup<TEntity>(ALROREX_UserControl parent, ListView listview, Func<ILLBLGenLinqService> getProxy, LLBLGetTableRequest<TEntity> requestInfo, Action<TEntity[]> OnGetData, params object[] UILocker) where TEntity : EntityBase2
        {


            System.Diagnostics.Debug.Assert(parent != null);
            System.Diagnostics.Debug.Assert(listview != null);
            listview_Paging = listview;
            System.Diagnostics.Debug.Assert(getProxy != null);
            System.Diagnostics.Debug.Assert(requestInfo != null);
            paging = new PagingLogic<TEntity>(parent, getProxy, requestInfo,
                delegate (TEntity[] datas) {
                    // An empty page beyond the first means the current page no longer exists, for
                    // example after rows were removed. It jumps to the recounted last page instead
                    // of passing an empty array to OnGetData.
                    if (this.paging.PageIndex > 0
                    && (datas == null || datas.Length == 0))
                        GoToLastPage(true);
                    else
                        OnGetData(datas);
                },
                 (int nNumOfEntities) => OnGetDataCount(nNumOfEntities),
                  UILocker
                                            );
            // Copies the mode now, because the PagingMode change callback ignores changes made
            // while paging was null.
            paging.PagingMode = this.PagingMode;
        }
        /// <summary>
        /// Overload driven by caller-supplied count and fetch actions; it always recounts on
        /// navigation.
        /// </summary>
        public void Setup<TEntity>(LLBLGetTableRequest<TEntity> requestInfo, Action acCount, Action acGetEntities) where TEntity : EntityBase2
        {
            paging = new PagingLogic<TEntity>(requestInfo, acCount, acGetEntities);
            paging.PagingMode = this.PagingMode;
            AlwayRecount = true;
        }
        /// <summary>
        /// Same as the previous overload, but takes a PagingRequest instead of a typed table
        /// request.
        /// </summary>
        public void Setup(PagingRequest pagingRequest, Action acCount, Action acGetEntities)
        {
            paging = new PagingLogic(pagingRequest, acCount, acGetEntities);
            paging.PagingMode = this.PagingMode;
            AlwayRecount = true;
        }
        /// <summary>
        /// Lets the caller decide whether each page move also recounts.
        /// </summary>
        public void Setup<TEntity>(LLBLGetTableRequest<TEntity> requestInfo, Action acCount, Action acGetEntities, bool alwayRecount) where TEntity : EntityBase2
        {
            AlwayRecount = alwayRecount;
            paging = new PagingLogic<TEntity>(requestInfo, acCount, acGetEntities);
            paging.PagingMode = this.PagingMode;
        }
        public void Setup(PagingRequest pagingRequest, Action acCount, Action acGetEntities, bool alwayRecount)
        {
            AlwayRecount = alwayRecount;
            paging = new PagingLogic(pagingRequest, acCount, acGetEntities);
            paging.PagingMode = this.PagingMode;
        }
        /// <summary>
        /// Passed as bRefreshPageCount by the page-move actions, deciding whether each move
        /// triggers a recount.
        /// </summary>
        private bool AlwayRecount = false;
        /// <summary>
        /// Applies a fresh total: it recomputes the pages, moves to the last page if that is still
        /// requested, then reloads the data and redraws the labels.
        /// </summary>
        private void OnGetDataCount(int nNumOfEntities)
        {
            UpdateNumOfPage(nNumOfEntities);
            if (PositionPage == PositionPageWantToGo.LastPage)
            {
                paging.PageIndex = nNumOfPages - 1;
            }
            paging.ReGetData();
            UpdateStatus();
        }

        /// <summary>
        /// Defaults value and AutoGarbageCollected to true.
        /// </summary>
        public void SetPagingConstraint(ICell cell)
        {
            SetPagingConstraint(cell, true, true);
        }

        public void SetPagingConstraint(ICell cell, bool AutoGarbageCollected)
        {
            SetPagingConstraint(cell, true, AutoGarbageCollected);
        }

        /// <summary>
        /// Ties each of the six navigation cells of Paging_PolarUnit to the given cell, building
        /// the polar unit on first access. Setting the static IsAllStateUnit2 to true makes every
        /// instance that has a polar unit and no explicit IsStateUnit2 treat its buttons as
        /// state-driven.
        /// </summary>
        public void SetPagingConstraint(ICell cell, bool value, bool AutoGarbageCollected)
        {
            new CellConstraint(this, Paging_PolarUnit.Cells.First, true, cell, value, AutoGarbageCollected);
            new CellConstraint(this, Paging_PolarUnit.Cells.Pre, true, cell, value, AutoGarbageCollected);
            new CellConstraint(this, Paging_PolarUnit.Cells.Next, true, cell, value, AutoGarbageCollected);
            new CellConstraint(this, Paging_PolarUnit.Cells.Last, true, cell, value, AutoGarbageCollected);
            new CellConstraint(this, Paging_PolarUnit.Cells.Goto, true, cell, value, AutoGarbageCollected);
            new CellConstraint(this, Paging_PolarUnit.Cells.Refresh, true, cell, value, AutoGarbageCollected);
            IsAllStateUnit2 = true;
        }

        /// <summary>
        /// Built lazily. It maps the six actions to the Action_* methods, and its four predicates
        /// repeat the index checks of the Can* properties.
        /// </summary>
        private IPaging_Actions_Holder _Paging_Actions_Holder = null;
        private IPaging_Actions_Holder Paging_Actions_Holder
        {
            get
            {
                {
                    if (_Paging_Actions_Holder == null)
                    {
                        _Paging_Actions_Holder =
                        new Paging_Actions_Holder((Caller) => Action_First(),
                            (Caller) => Action_Pre(),
                            (Caller) => Action_Next(),
                            (Caller) => Action_Last(),
                            (Caller) => Action_Goto(),
                            (Caller) => Action_Refresh(),
                        () => paging.PageIndex > 0,
                        () => paging.PageIndex > 0,
                        () => paging.PageIndex + 1 < nNumOfPages,
                        () => paging.PageIndex + 1 < nNumOfPages
                        );
                    }
                    return _Paging_Actions_Holder;
                }
            }
        }
        /// <summary>
        /// Built lazily from the six buttons and the actions holder. Once it exists, IsStateUnit2
        /// stops defaulting to false.
        /// </summary>
        private Paging_PolarUnit _Paging_PolarUnit = null;
        public Paging_PolarUnit Paging_PolarUnit
        {
            get
            {
                if (_Paging_PolarUnit == null)
                {
                    var paging_UIControls_Holder = new Paging_UIControls_Holder(this,
                    this.buttonFirst,
                    this.buttonPrevious,
                    this.buttonNext,
                    this.buttonLast,
                    this.buttonGo,
                    this.buttonRefresh
                    );
                    _Paging_PolarUnit = new Paging_PolarUnit(paging_UIControls_Holder, this.Paging_Actions_Holder);
                }
                return _Paging_PolarUnit;
            }
        }

        /// <summary>
        /// Static, so it is shared by every PagingNavigator2. The cell constraint sets it to true;
        /// the state-unit setups and any read of StateController set it to false.
        /// </summary>
        public static bool? IsAllStateUnit2 = null;
        /// <summary>
        /// Adds a constraint between this control's StateController and the given controller, with
        /// _stateAllowPaging as the constraint state and StateEnum_Paging.Allow as the constrained
        /// state.
        /// </summary>
        public void SetPagingConstraint(StateUnit<string> _stateController, string _stateAllowPaging)
        {
            new StateUnitConstraint(this.StateController, _stateController).AddConstraintStates(_stateAllowPaging).AddConstraintedStates(StateEnum_Paging.Allow);

            IsAllStateUnit2 = false;
        }

        /// <summary>
        /// Each not-allow state of the external controller is synchronized to NotAllow here, and
        /// the allow state to Allow. A constraint is then added with the roles reversed from the
        /// other SetPagingConstraint overload.
        /// </summary>
        public void SetAllowPagingStateSynchronizer(StateUnit<string> _stateController, string _stateAllow, params string[] _stateNotAllows)
        {
            foreach (var _stateNotAllow in _stateNotAllows)
            {
                new StateUnitSynchronizer(_stateController, _stateNotAllow, this.StateController, StateEnum_Paging.NotAllow, StateUnitSyncMode.Normal);
            }
            new StateUnitSynchronizer(_stateController, _stateAllow, this.StateController, StateEnum_Paging.Allow, StateUnitSyncMode.Normal);

            new StateUnitConstraint(this.StateController, _stateController).AddConstraintedStates(_stateAllow).AddConstraintStates(StateEnum_Paging.Allow);
            IsAllStateUnit2 = false;
        }

        /// <summary>
        /// Synchronizes several allow and not-allow states but adds no constraint.
        /// </summary>
        public void SetAllowPagingStateSynchronizer(StateUnit<string> _stateController, string[] _stateAllows, string[] _stateNotAllows)
        {
            foreach (var _stateAllow in _stateAllows)
            {
                new StateUnitSynchronizer(_stateController, _stateAllow, this.StateController, StateEnum_Paging.Allow, StateUnitSyncMode.Normal);
            }
            foreach (var _stateNotAllow in _stateNotAllows)
            {
                new StateUnitSynchronizer(_stateController, _stateNotAllow, this.StateController, StateEnum_Paging.NotAllow, StateUnitSyncMode.Normal);
            }
            IsAllStateUnit2 = false;
        }

        private LogicUnit_Paging _logicUnit_Paging;
        /// <summary>
        /// Creates the LogicUnit_Paging on first use. Note that even reading this property sets the
        /// static IsAllStateUnit2 to false, which affects all instances.
        /// </summary>
        public StateUnit<string> StateController
        {
            get
            {
                if (_logicUnit_Paging == null) _logicUnit_Paging = new LogicUnit_Paging(this);
                IsAllStateUnit2 = false;
                return _logicUnit_Paging.StateController;
            }
        }

		/// <summary>
		/// Exposes the paging object's list directly; Setup must have run first.
		/// </summary>
		public List<Action> Action_RunWhenFinishLoadData
		{
			get
			{
				System.Diagnostics.Debug.Assert(paging != null, "Must call Setup first");
				return paging.Action_RunWhenFinishLoadData;
			}
		}

		public PagingMode PagingMode
		{
			get
			{
				// On a background thread, the dependency property is read through UIThreadCall,
				// because a DependencyObject may only be read on its owning thread. pm starts as
				// Paging and is overwritten by the value read there.
				if (Thread.CurrentThread.IsBackground)
				{
					PagingMode pm = PagingMode.Paging;

                    ActionItem.UIThreadCall(()=>{
                        pm = (PagingMode)GetValue(PagingModeProperty);
                    });

                    return pm;
				}
                else
                    return (PagingMode)GetValue(PagingModeProperty);
			}
			// Setting the dependency property also updates the paging object through the change
			// callback. The cache is written here too, so it is current even before Setup.
			set
			{
                SetValue(PagingModeProperty, value);
               PagingModeCache = value;
			}
		}
        /// <summary>
        /// Readable from any thread without the dispatcher round trip that PagingMode needs.
        /// </summary>
        internal PagingMode PagingModeCache = PagingMode.Paging;
		[System.ComponentModel.Browsable(false)]
		[Obsolete("Use PagingMode=None instead NoPaging = True")]
		public bool NoPaging
		{
			set
			{
				if (value)
				{
					PagingMode = ALROREX.Infrastructure.Module.Utilities.Paging.PagingMode.None;
				}
				else
					PagingMode = ALROREX.Infrastructure.Module.Utilities.Paging.PagingMode.Paging;
			}
		}

		/// <summary>
		/// The items-per-page panel shows only when ChangePageSizeAble is true and mode None is not
		/// selected. It also swaps the page size: for example, at size 50, choosing None saves 50
		/// and sets int.MaxValue, and leaving None restores and shows 50.
		/// </summary>
		private void UpdateComboBoxNumItemPerPageVisibility()
		{
			// Named elements can still be null while InitializeComponent is running, and radio
			// Checked events may fire then.
			if (StackPanel_ItemsPerPage == null) return;
			Visibility bIsVisible = System.Windows.Visibility.Visible;


			if (RadioButton_None.IsChecked == true)
				bIsVisible = System.Windows.Visibility.Collapsed;


			if (ChangePageSizeAble == false)
				bIsVisible = System.Windows.Visibility.Collapsed;


			StackPanel_ItemsPerPage.Visibility = bIsVisible;

			if (paging != null)
			{
				if (RadioButton_None.IsChecked == true)
				{
					// Skips saving when the size is already int.MaxValue or already saved, so the
					// saved size is not overwritten by the oversized value.
					if (this.nLastPageSizeAfterChangePagingMode != paging.PageSize && paging.PageSize != int.MaxValue)
					{
						nLastPageSizeAfterChangePagingMode = paging.PageSize;
						paging.PageSize = int.MaxValue;
					}
				}
				else
				{
					if (paging.PageSize == int.MaxValue)
					{
						paging.PageSize = nLastPageSizeAfterChangePagingMode;

						ComboBox_ItemsPerPage.Text = paging.PageSize.ToString();
					}

				}
			}
		}
		/// <summary>
		/// Hides the page box, the page count and the navigation buttons in modes None and Limited,
		/// where there is only ever one page.
		/// </summary>
		private void UpdateRadioButtonPagingMode()
		{
			UpdateComboBoxNumItemPerPageVisibility();

			// Visibility
			if (ComboBox_ItemsPerPage != null)
			{
				Visibility bVisible = Visibility.Visible;

				if (this.RadioButton_None.IsChecked == true || this.RadioButton_Limited.IsChecked == true)
				{
					bVisible = Visibility.Collapsed;
				}

				{
					TextBlock_Pages.Visibility = textBoxCurrent.Visibility = textBoxCurrentPage.Visibility = buttonGo.Visibility = buttonNext.Visibility = buttonPrevious.Visibility = buttonLast.Visibility = buttonFirst.Visibility = TextBlock_Pages.Visibility = labelPageCount.Visibility = bVisible;

				}
			}
		}
		/// <summary>
		/// Each radio handler updates visibility and the page-size swap first, then sets
		/// PagingMode, which reaches the paging object through the change callback.
		/// </summary>
		private void RadioButton_None_Checked(object sender, RoutedEventArgs e)
		{
			UpdateRadioButtonPagingMode();

			this.PagingMode = PagingMode.None;
		}

		private void RadioButton_Paging_Checked(object sender, RoutedEventArgs e)
		{
			UpdateRadioButtonPagingMode();
			this.PagingMode = PagingMode.Paging;
		}
		private void RadioButton_Limited_Checked(object sender, RoutedEventArgs e)
		{
			UpdateRadioButtonPagingMode();
			this.PagingMode = PagingMode.Limited;
		}

		/// <summary>
		/// Enter in the page box jumps to the typed page. When the buttons are state-driven, it
		/// goes through the Goto cell's TryActive so the cell's state governs the jump, rather than
		/// calling Action_Goto directly.
		/// </summary>
		private void textBoxCurrentPage_PreviewKeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				if (IsStateUnit2 == true)
				{
					Paging_PolarUnit.Cells.Goto.TryActive();
				}
				else
					Action_Goto();
			}
		}
	}


}
