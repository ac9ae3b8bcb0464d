using System.Diagnostics;
using System.Linq;
using System.Windows;
using DBMLHelper;
using WelviNix;
using Utilities.Validation;
using Viewer;
using SuperMartShared.Utilities;
using SuperMartConfig;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_ConfigCommision4IOStock.xaml
    /// </summary>
    public partial class View_ConfigCommision4IOStock : VMUserControls.VMUserControl, IViewCategory_1<ConfigCommision4IOStock, ConfigCommision4IOStockInfo>
    {
        /// <summary>
        /// Loaded fires again when the control re-enters the visual tree, so this flag keeps the
        /// validator rules and wiring to one setup.
        /// </summary>
        bool bIsload = false;
        Validator validator = new Validator();

        public View_ConfigCommision4IOStock()
        {
            InitializeComponent();

            this.Loaded -= View_ConfigCommision4IOStock_Loaded;
            this.Loaded += View_ConfigCommision4IOStock_Loaded;
        }

        public bool IsReadOnly
        {
            set { Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible; }
        }

        void View_ConfigCommision4IOStock_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload) return;
            bIsload = true;

            this.ViewLoadAction(() =>
            {
                // The customer combo box gets its own required rule, so an empty choice fails
                // validation like an empty text box.
                validator.AddRequiredValidator(ComboBox_Customer);
                validator.AddRequiredValidator(TextBox_TotalDateForm, TextBox_TotalDateTo, TextBox_TotalPayment, TextBox_CommisionPercent);
                // Date from, date to and percent must parse as int, payment as decimal: "5" passes
                // the percent check, "2.5" fails it, while "2.5" is a valid payment.
                validator.AddTypeValidator<int>(TextBox_TotalDateForm, TextBox_TotalDateTo, TextBox_CommisionPercent);
                validator.AddTypeValidator<decimal>(TextBox_TotalPayment);

                // Only customers are offered.
                ComboBox_Customer.ItemsSource = SuperMartShared.DatatCache.DatatCaches.Shared_SupplierInfos
                    .Where(s => s.TypeId == SuperMartShared.Constants.Supplier_Type.Customer.TypeId)
                    .ToArray();

                var VM = new ViewCategory_1_2<ConfigCommision4IOStock, ConfigCommision4IOStockInfo>(this, this, ListView_Sumary, Grid_Detail, Command_Category_View, c => c.ConfigCommision4IOStockId);
                VM.UI_FirstControl = ComboBox_Customer;

                if (Config.Instance.IsClient)
                    Command_Category_View.Visibility = Visibility.Collapsed;
            });
        }

        #region IViewCategory_1<ConfigCommision4IOStock, ConfigCommision4IOStockInfo> Members

        public bool Condition_Apply(ConfigCommision4IOStockInfo data)
        {
            return validator.IsValid;
        }

        public bool Condition_Delete(ConfigCommision4IOStockInfo data)
        {
            return true;
        }

        public bool Condition_Edit(ConfigCommision4IOStockInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(ConfigCommision4IOStock data)
        {
            // An empty name is passed because the prompt and result messages show no field of the
            // record.
            if (!MessageBoxHelper.QuesionWhenDelete("Hoa hồng khách hàng sỉ", ""))
                return null;
            return DataContextHelper.DeleteGenericEntity<ConfigCommision4IOStock>(c => c.ConfigCommision4IOStockId == data.ConfigCommision4IOStockId);
        }

        public long? FuntionData_InsertData(ConfigCommision4IOStock data)
        {
            // CustomerId 0 is the value Funtion_GetNewData starts with, so this catches a record
            // saved without picking a customer. Only insert checks it; update does not.
            if (data.CustomerId <= 0)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn khách hàng");
                return null;
            }
            return DataContextHelper.InsertGenericEntity(data) ? (long?)data.ConfigCommision4IOStockId : null;
        }

        public long? FuntionData_UpdateData(ConfigCommision4IOStock data)
        {
            return DataContextHelper.UpdateGenericEntity(data) ? (long?)data.ConfigCommision4IOStockId : null;
        }

        public ConfigCommision4IOStock Funtion_GetData(ConfigCommision4IOStockInfo info)
        {
            Debug.Assert(info != null);

            long nId = info.ConfigCommision4IOStockId;
            return DataContextHelper.GetGenericEntity<ConfigCommision4IOStock>(c => c.ConfigCommision4IOStockId == nId);
        }

        public ConfigCommision4IOStockInfo Funtion_GetDataInfo(ConfigCommision4IOStock data)
        {
            Debug.Assert(data != null);

            long nId = data.ConfigCommision4IOStockId;
            return DataContextHelper.GetGenericEntity<ConfigCommision4IOStockInfo>(c => c.ConfigCommision4IOStockId == nId);
        }

        public ConfigCommision4IOStockInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<ConfigCommision4IOStockInfo>();
        }

        public ConfigCommision4IOStock Funtion_GetNewData()
        {
            // All values start at zero; the zero CustomerId is what the insert check treats as no
            // customer chosen.
            return new ConfigCommision4IOStock()
            {
                CustomerId = 0,
                TotalDateForm = 0,
                TotalDateTo = 0,
                TotalPayment = 0,
                CommisionPercent = 0,
            };
        }

        public void ShowResult_DeleteData(ConfigCommision4IOStock data, bool result)
        {
            ViewManager.ShowResult_Delete("Hoa hồng khách hàng sỉ", "", result);
        }

        public void ShowResult_InsertData(ConfigCommision4IOStock data, bool result)
        {
            ViewManager.ShowResult_Insert("Hoa hồng khách hàng sỉ", "", result);
        }

        public void ShowResult_UpdateData(ConfigCommision4IOStock data, bool result)
        {
            ViewManager.ShowResult_Update("Hoa hồng khách hàng sỉ", "", result);
        }

        #endregion
    }
}
