using System;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows;
using ThreadHelper;
using System.Diagnostics;
using System.Windows.Threading;
using Shared;
using MultiLangHelper;
using Shared.DBML;

namespace PagingFilter.Paging
{
    /// <summary>
    /// Interaction logic for PagingNavigator.xaml
    /// </summary>
    public partial class PagingNavigator : UserControl
    {
        #region Numerous
        /// <summary>
        /// Biến cho biết vị trí trang sẽ đi đến (không  ăn theo trang hiện tại)
        /// </summary>
        enum PositionPageWantToGo
        {
            DontCare,
            FirstPage,
            LastPage
        }
        #endregion

        #region Public Propeties
        /// <summary>
        /// Số trang hiện có
        /// </summary>
        private int nNumOfPages;

        private PositionPageWantToGo positionPage;

        /// <summary>
        /// Chứa thông tin request. == null ~ ko lấy thông tin
        /// </summary>
        private RequestInfo requestInfo { get; set; }

        /// <summary>
        /// Action xử lý mỗi lần cần get NumOfpages
        /// </summary>
        private Action get_Entities { get; set; }

        /// <summary>
        /// Action xử lý mỗi lần cần count số pages hiện có
        /// </summary>
        private Action count_Entities { get; set; }
        #endregion

        #region Public Property Get Set
        /// <summary>
        /// Set side width for component
        /// </summary>
        public double Navigator_Width
        {
            get
            {
                return 0;
            }
            set
            {
                foreach (UIElement element in WrapPanel_Navigator.Children)
                {
                    if (element.GetType() == typeof(System.Windows.Controls.Button))
                        ((Button)element).Width = value;
                }
            }
        }
        /// <summary>
        /// Set height for component
        /// </summary>
        public double Navigator_Height
        {
            get
            {
                return 0;
            }
            set
            {
                foreach (UIElement element in WrapPanel_Navigator.Children)
                {
                    if (element.GetType() == typeof(System.Windows.Controls.Button))
                        ((Button)element).Height = value;
                }
            }
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Biến để xác định biến số trang đã được cập nhật hay chưa. Biến này để chặn số lần phải refresh page count.
        /// Do đôi lúc biến nNumOfPages được cập nhật khi lấy dữ liệu
        /// </summary>
        private bool bNumOfPagesUpdated = false;
        #endregion

        #region Initialization
        /// <summary>
        /// Contructor for PagingNavigator
        /// </summary>
        public PagingNavigator()
        {
            this.InitializeComponent();

            eLang eCurrentLang = LangHelper.CurrentLang;
            if (eCurrentLang != eLang.EN) return;

            LangHelper.ChangeLang(this, eLang.EN);
        }

        /// <summary>
        /// Hàm khởi tạo khi sử dụng pagingnavigator
        /// </summary>
        /// <param name="requestInfo">Thông tin lấy về từ navigator</param>
        /// <param name="actionGet_Entities">Action dùng để lấy dữ liệu</param>
        /// <param name="actionCount_Entities">Action dùng để tính toán số dòng lấy dữ liệu, số trang</param>
        public void InitPagingNavigator(RequestInfo requestInfo,
                                                    Action actionGet_Entities, Action actionCount_Entities)
        {
            this.requestInfo = requestInfo;

            this.get_Entities = actionGet_Entities;
            this.count_Entities = actionCount_Entities;
        }
        #endregion

        #region Real Implementation To Public Interface

        /// <summary>
        /// Phương thức thường gọi sau khi delete, save, insert để update lại số Entity vừa đươc xử lý.
        /// </summary>
        /// <param name="pageNag"></param>
        /// <param name="nNumOfEntities"></param>
        public static void UpdateNumOfEntities(PagingNavigator pageNag, int nNumOfEntities)
        {
            Debug.Assert(pageNag != null);

            pageNag.UpdateNumOfPage(nNumOfEntities);
            pageNag.UpdateStatus();
            pageNag.get_Entities();
        }



        /// <summary>
        /// Hàm cập nhật lại số trang do số Entities vừa thay đổi
        /// </summary>
        /// <param name="nNumEntities">Số thuộc tính có được trong db</param>
        public void UpdateNumOfPage(int nNumEntities)
        {
            Debug.Assert(requestInfo.PageSize > 0, "Page size must be greater than zero");

            // Ceiling division that never gives fewer than 1 page. With a page size of 10: 0 → 1,
            // 10 → 1, 11 → 2.
            nNumOfPages = Math.Max(0, (nNumEntities - 1) / requestInfo.PageSize) + 1;
            bNumOfPagesUpdated = true;

            //Keep index if possible
            if (requestInfo.PageIndex >= nNumOfPages)
                requestInfo.PageIndex = nNumOfPages - 1;

            // Finishes a pending GoToLastPage. This runs from the count callback after
            // RefeshPageCount, which is why the request is stored as state.
            if (positionPage == PositionPageWantToGo.LastPage)
            {
                requestInfo.PageIndex = nNumOfPages - 1;
                positionPage = PositionPageWantToGo.DontCare;
            }
        }
        private void RefeshPageCount()
        {
            Debug.Assert(count_Entities != null);

            // Cleared before counting; the count action is expected to call back into
            // UpdateNumOfPage, which sets it again.
            bNumOfPagesUpdated = false;//Set số trang ch cập nhật
            count_Entities();
        }
        #endregion

        #region Public Interface

        /// <summary>
        /// Cập nhật lại trang khi cần refesh lại PagingNavigator
        /// </summary>
        /// <param name="bRefreshPageCount">Có muốn đếm lại số entities để tính lại số trang</param>
        public void Refresh(bool bRefreshPageCount)
        {
            Debug.Assert(get_Entities != null, "Invalid action get_Entities");
            Debug.Assert(count_Entities != null, "Invalid action count_entities");
            // A count refresh does not call get_Entities here; the count path is expected to load
            // the data through UpdateNumOfEntities.
            if (bRefreshPageCount || bNumOfPagesUpdated == false) RefeshPageCount();
            else get_Entities();

            UpdateStatus();
        }

        /// <summary>
        /// Cập nhật lại trang khi cần refesh lại PagingNavigator
        /// </summary>
        /// <param name="bRefreshPageCount">Có muốn đếm lại số entities để tính lại số trang</param>
        /// <param name="bGotoLastPage">Có muốn tới trang cuối cùng khi refresh lại dữ liệu hay ko</param>
        public void Refresh(bool bRefreshPageCount, bool bGotoLastPage)
        {
            if (bGotoLastPage) GoToLastPage(bRefreshPageCount);
            else Refresh(bRefreshPageCount);
        }
        /// <summary>
        /// Hàm cập nhật lại trạng thái của PagingNavigator (NumOfPage, PageInfomation,...)
        /// </summary>
        public void UpdateStatus()
        {
            labelPageCount.Content = nNumOfPages.ToString();
            buttonFirst.IsEnabled = requestInfo.PageIndex > 0;
            buttonPrevious.IsEnabled = requestInfo.PageIndex > 0;

            textBoxCurrentPage.Text = (requestInfo.PageIndex + 1).ToString();

            buttonNext.IsEnabled = requestInfo.PageIndex + 1 < nNumOfPages;
            buttonLast.IsEnabled = requestInfo.PageIndex + 1 < nNumOfPages;
        }

        /// <summary>
        /// Hàm đi tới trang cuối cùng
        /// </summary>
        /// <param name="bRefreshPageCount"></param>
        public void GoToLastPage(bool bRefreshPageCount)
        {
            Debug.Assert(requestInfo != null);

            positionPage = PositionPageWantToGo.LastPage;

            // When a recount is needed, the jump to the last page is deferred until
            // UpdateNumOfPage runs with the new count.
            if (bRefreshPageCount || bNumOfPagesUpdated == false) RefeshPageCount();
            else
            {
                requestInfo.PageIndex = nNumOfPages - 1;
                Refresh(false);
            }
        }
        #endregion

        #region Events

        #region Navigator

        /// <summary>
        /// Sự kiện cho nút buttonFirst
        /// Di chuyển tới trang đầu tiên
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFirst_Click(object sender, RoutedEventArgs e)
        {
            Debug.Assert(requestInfo != null);

            // FirstPage is recorded, but only LastPage is acted on in UpdateNumOfPage.
            positionPage = PositionPageWantToGo.FirstPage;

            requestInfo.PageIndex = 0;
            Refresh(false);
        }
        /// <summary>
        /// Sự kiện cho nút buttonPrevious
        /// Di chuyển tới trang trước đó
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrevious_Click(object sender, RoutedEventArgs e)
        {
            Debug.Assert(requestInfo != null);
            Debug.Assert(requestInfo.PageIndex > 0);

            positionPage = PositionPageWantToGo.DontCare;

            requestInfo.PageIndex--;
            Refresh(false);
        }
        /// <summary>
        /// Sự kiện cho nút buttonGo
        /// Di chuyển tới một trang mong muốn (chỉ số trang mong muốn)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGo_Click(object sender, RoutedEventArgs e)
        {
            int nWantToGo;
            // Text that does not parse is ignored. The page entered is 1-based, converted to
            // 0-based and clamped to the valid pages.
            if (int.TryParse(textBoxCurrentPage.Text.Trim(), out nWantToGo))
            {
                positionPage = PositionPageWantToGo.DontCare;

                nWantToGo -= 1;
                if (nWantToGo < 0) nWantToGo = 0;
                else if (nWantToGo >= nNumOfPages) nWantToGo = nNumOfPages - 1;

                requestInfo.PageIndex = nWantToGo;
                Refresh(false);
            }
        }
        /// <summary>
        /// Keeps the text box showing the 1-based page number.
        /// </summary>
        private void RefreshPageIndex()
        {
            textBoxCurrentPage.Text = (requestInfo.PageIndex + 1).ToString();
        }
        /// <summary>
        /// Sự kiện cho nút buttonNext
        /// Di chuyển tới trang tiếp theo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNext_Click(object sender, RoutedEventArgs e)
        {
            Debug.Assert(requestInfo != null, "Not exist requestInfo");
            Debug.Assert(requestInfo.PageIndex + 1 < nNumOfPages, "Invalid PageIndex");
            positionPage = PositionPageWantToGo.DontCare;

            requestInfo.PageIndex++;

            Refresh(false);
        }
        /// <summary>
        /// Sự kiện cho nút buttonLast
        /// Di chuyển tới trang cuối cùng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLast_Click(object sender, RoutedEventArgs e)
        {
            GoToLastPage(false);
        }
        #endregion
        #region Add/Refresh/Delete/Search

        private void buttonRefresh_Click(object sender, RoutedEventArgs e)
        {
            Refresh(true);
        }
        #endregion

        #region Form Information

        /// <summary>
        /// TextChanged can fire during InitializeComponent before buttonGo is created, hence the
        /// null check.
        /// </summary>
        private void textBoxCurrentPage_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (buttonGo != null)
                buttonGo.ToolTip = "Go to page " + textBoxCurrentPage.Text;
        }
        #endregion

        #endregion
    }
}
