/*
 * Drives page-by-page navigation for a list whose data is loaded by the host. InitPagingNavigator
 * stores the shared RequestInfo and two callbacks. The count callback only starts a count; the
 * page count becomes known when the host passes the total to UpdateNumOfEntities, which recomputes
 * the pages, updates the buttons and then calls the load callback. Button handlers move
 * RequestInfo.PageIndex and call Refresh, which loads at once if a count is known and asks for a
 * new count otherwise. A last-page request made before the count arrives is held in positionPage
 * and applied when the count comes in.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using MultiLangHelper;
using Utilities.Shared;

namespace Utilities.Paging
{
    public partial class PagingNavigator : UserControl
    {
        #region Members

        /// <summary>
        /// Total number of pages; zero until the first count arrives, which keeps Next and Last
        /// disabled.
        /// </summary>
        int nNumOfPages;
        PositionPageWantToGo positionPage;

        private enum PositionPageWantToGo
        {
            DontCare,
            FirstPage,
            LastPage
        }
        #region RequestInfo

        private RequestInfo requestInfo { get; set; }

        #endregion
        #region 2 delegates

        private Action get_Entities { get; set; }

        private Action count_Entities { get; set; }

        #endregion
        #region GUI properties

        /// <summary>
        /// The getter always returns zero. The setter sizes only children whose type is exactly
        /// Button, so other elements in the panel and Button subclasses keep their width.
        /// </summary>
        public double Navigator_Width
        {
            get
            {
                return 0d;
            }
            set
            {
                foreach (UIElement child in this.WrapPanel_Navigator.Children)
                {
                    if (child.GetType() != typeof(Button)) continue;
                    ((Button)child).Width = value;
                }
            }
        }

        public double Navigator_Height
        {
            get
            {
                return 0d;
            }
            set
            {
                foreach (UIElement child in this.WrapPanel_Navigator.Children)
                {
                    if (child.GetType() != typeof(Button)) continue;
                    ((Button)child).Height = value;
                }
            }
        }
        #endregion
        #region Internal flag
        /// <summary>
        /// True once UpdateNumOfPage has run since the last count request; while it is false,
        /// Refresh asks for a count instead of loading.
        /// </summary>
        private bool bNumOfPagesUpdated = false;
        #endregion

        #endregion

        #region Public method

        public PagingNavigator()
        {
            this.InitializeComponent();
            #region lanaguage
            if (LangHelper.CurrentLang == eLang.English)
                LangHelper.ChangeLang(this, eLang.English);
            #endregion
        }

        public void InitPagingNavigator(RequestInfo requestInfo, Action actionGet_Entities, Action actionCount_Entities)
        {
            this.requestInfo = requestInfo;
            get_Entities = actionGet_Entities;
            count_Entities = actionCount_Entities;
        }

        public static void UpdateNumOfEntities(PagingNavigator pageNag, int nNumOfEntities)
        {
            Debug.Assert(pageNag != null);

            pageNag.UpdateNumOfPage(nNumOfEntities);
            pageNag.UpdateStatus();
            // Loading runs last, after PageIndex has been clamped to the new page count.
            pageNag.get_Entities();
        }


        public void UpdateNumOfPage(int nNumEntities)
        {
            Debug.Assert(requestInfo.PageSize > 0, "Page size must be greater than zero");
            if (requestInfo.PageSize == 0) return;
            // Integer division always gives at least one page: with a PageSize of 10, 0 entities
            // give 1 page, 25 give 3 and 30 give 3.
            nNumOfPages = Math.Max(0, (nNumEntities - 1) / requestInfo.PageSize) + 1;
            bNumOfPagesUpdated = true;

            // Keeps PageIndex valid when the list shrinks: index 4 with 3 pages becomes 2.
            if (requestInfo.PageIndex >=nNumOfPages)
                requestInfo.PageIndex = nNumOfPages - 1;

            // A pending last-page request from GoToLastPage is honoured here and then cleared.
            if (positionPage == PositionPageWantToGo.LastPage)
            {
                requestInfo.PageIndex = nNumOfPages - 1;
                positionPage = PositionPageWantToGo.DontCare;
            }
        }

        void RefeshPageCount()
        {
            Debug.Assert(count_Entities != null);
            bNumOfPagesUpdated = false;
            count_Entities();
        }

        public void Refresh(bool bRefreshPageCount)
        {
            Debug.Assert(get_Entities != null);
            Debug.Assert(count_Entities != null);
            // While a count is pending, loading waits for the host to call UpdateNumOfEntities.
            if (bRefreshPageCount || !bNumOfPagesUpdated)
                RefeshPageCount();
            else
                get_Entities();

            // Runs after either path. If the count arrives later, UpdateNumOfEntities updates the
            // status again.
            this.UpdateStatus();
        }

        public void Refresh(bool bRefreshPageCount, bool bGotoLastPage)
        {
            if (bGotoLastPage)
                GoToLastPage(bRefreshPageCount);
            else
                Refresh(bRefreshPageCount);
        }

        public void UpdateStatus()
        {
            labelPageCount.Content = nNumOfPages.ToString();
            // The label and text box are 1-based while PageIndex is 0-based. First and Previous
            // need a page before the current one; Next and Last need a page after it.
            buttonFirst.IsEnabled = (requestInfo.PageIndex > 0) ? true : false;
            buttonPrevious.IsEnabled = (requestInfo.PageIndex > 0) ? true : false;
            textBoxCurrentPage.Text = (requestInfo.PageIndex + 1).ToString();
            buttonNext.IsEnabled = (requestInfo.PageIndex + 1 < nNumOfPages) ? true : false;
            buttonLast.IsEnabled = (requestInfo.PageIndex + 1 < nNumOfPages) ? true : false;
        }

        public void GoToLastPage(bool bRefreshPageCount)
        {
            Debug.Assert(requestInfo != null);
            positionPage = PositionPageWantToGo.LastPage;
            // When a recount is needed, the jump happens in UpdateNumOfPage once the total
            // arrives; otherwise the known count is used at once.
            if (bRefreshPageCount || !bNumOfPagesUpdated)
                RefeshPageCount();
            else
            {
                requestInfo.PageIndex = nNumOfPages - 1;
                Refresh(false);
            }
        }
        #endregion

        #region Button Events

        private void buttonFirst_Click(object sender, RoutedEventArgs e)
        {
            Debug.Assert(requestInfo != null);
            positionPage = PositionPageWantToGo.FirstPage;
            requestInfo.PageIndex = 0;
            Refresh(false);
        }

        private void buttonPrevious_Click(object sender, RoutedEventArgs e)
        {
            Debug.Assert(requestInfo != null);
            Debug.Assert(requestInfo.PageIndex > 0);

            positionPage = PositionPageWantToGo.DontCare;
            requestInfo.PageIndex--;
            Refresh(false);
        }

        private void buttonGo_Click(object sender, RoutedEventArgs e)
        {
            int nPageWantToGo;
            // Text that is not a whole number is ignored, and the page stays unchanged.
            if (int.TryParse(textBoxCurrentPage.Text.Trim(), out nPageWantToGo))
            {
                positionPage = PositionPageWantToGo.DontCare;
                // Input is 1-based: with 3 pages, "7" becomes index 2, and "0" or any negative
                // number becomes index 0.
                nPageWantToGo = nPageWantToGo - 1;
                if (nPageWantToGo < 0)
                    nPageWantToGo = 0;
                else if (nPageWantToGo >= nNumOfPages)
                    nPageWantToGo = nNumOfPages - 1;
                requestInfo.PageIndex = nPageWantToGo;
                this.Refresh(false);
            }
        }

        void RefreshPageIndex()
        {
            this.textBoxCurrentPage.Text = (requestInfo.PageIndex + 1).ToString();
        }

        private void buttonNext_Click(object sender, RoutedEventArgs e)
        {
            Debug.Assert(requestInfo != null, "Not exist requestInfo");
            Debug.Assert(requestInfo.PageIndex + 1 < nNumOfPages, "Invalid PageIndex");
            positionPage = PositionPageWantToGo.DontCare;
            requestInfo.PageIndex++;
            Refresh(false);
        }

        private void buttonLast_Click(object sender, RoutedEventArgs e)
        {
            GoToLastPage(false);
        }

        private void buttonRefresh_Click(object sender, RoutedEventArgs e)
        {
            Refresh(true);
        }
        #endregion

        #region TextBox Events

        private void textBoxCurrentPage_TextChanged(object sender, TextChangedEventArgs e)
        {
            // TextChanged can fire while the XAML is still loading, before buttonGo has been
            // assigned.
            if (this.buttonGo != null)
                this.buttonGo.ToolTip = "Go to page " + this.textBoxCurrentPage.Text;
        }

        #endregion
    }
}
