using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using SuperMartReport.DatasFromDB;
using SuperMartShared.Constants;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Payment deadlines of issue slips (sp_GetLimitPaymentDate). Opened from a customer receipt,
    /// it holds the receipt number (CusDebtNumber) and the customer (SupplierId), and marks the
    /// picked slip's deadline as paid by that receipt.
    /// </summary>
    public partial class ReportLimitPaymentDate : UserControl, IView
    {
        bool isViewLoaded = false;
        sp_GetLimitPaymentDateResult[] listLimitPayment;
        string cusDebtNumber;

        /// <summary>
        /// Customer whose slips are listed; 0 lists every customer. Picking a customer and viewing
        /// replaces it.
        /// </summary>
        public long SupplierId { get; set; }

        /// <summary>
        /// Number of the receipt the slips are paid by; while set, the paid button is offered.
        /// </summary>
        public string CusDebtNumber
        {
            get { return cusDebtNumber; }
            set
            {
                cusDebtNumber = value;
                TextBox_CusDebtNumber.Text = value;
                WrapPanel_UpdatePayment.Visibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public ReportLimitPaymentDate()
        {
            InitializeComponent();
            Loaded -= ReportLimitPaymentDate_Loaded;
            Loaded += ReportLimitPaymentDate_Loaded;
        }

        StockInfo Current_Stock
        {
            get { return Filter_Stock.SelectedItem as StockInfo; }
        }

        void ReportLimitPaymentDate_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;

            SupplierControl_Customer.SetSupplierTypes(Supplier_Type.Customer.TypeId);
            Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos;

            Report_Command_Main.InitCommand(() =>
            {
                SupplierControl_Customer.Clear();
                Filter_Stock.ClearFilter();
                CheckBox_IsPayment.IsChecked = false;
                SupplierId = 0;
            }, () =>
            {
                if (SupplierControl_Customer.Current_SupplierInfo != null)
                    SupplierId = SupplierControl_Customer.Current_SupplierInfo.SupplierId;
                ReLoadData();
            }, () => ViewerHelper.CloseReport(this), () => ListView_LimitPaymentDate, () => "Thời hạn thanh toán phiếu xuất");

            Button_UpdatePayment.Click -= Button_UpdatePayment_Click;
            Button_UpdatePayment.Click += Button_UpdatePayment_Click;
        }

        /// <summary>
        /// Lists the issue slips of the customer and stock; the paid box left undecided lists
        /// paid and unpaid deadlines alike.
        /// </summary>
        public void ReLoadData()
        {
            long supplierId = SupplierId,
                stockId = Current_Stock == null ? 0 : Current_Stock.StockId;
            bool? isPayment = CheckBox_IsPayment.IsChecked;
            listLimitPayment = null;

            Runner.RunInBackground(() =>
            {
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    listLimitPayment = db.sp_GetLimitPaymentDate(supplierId, stockId, isPayment, "X").ToArray();
                }

                Runner.RunInMainThread(() =>
                {
                    ListView_LimitPaymentDate.ItemsSource = listLimitPayment;
                    ListView_LimitPaymentDate.Items.Refresh();
                });
            }, ControlLocker_Main);
        }

        void Button_UpdatePayment_Click(object sender, RoutedEventArgs e)
        {
            var row = ListView_LimitPaymentDate.SelectedItem as sp_GetLimitPaymentDateResult;
            if (row == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải chọn phiếu xuất");
                return;
            }
            long id = row.Id;
            string note = CusDebtNumber;

            Runner.RunInBackground(() =>
            {
                var payment = DataContextHelper.GetGenericEntity<OutputStockDate4PaymentInfo>(p => p.Id == id, null);
                if (payment == null) return;
                payment.IsPayment = true;
                payment.Note = note;
                if (DataContextHelper.UpdateGenericEntity(payment))
                    Runner.RunInMainThread(() => ReLoadData());
            }, ControlLocker_Main);
        }
    }
}
