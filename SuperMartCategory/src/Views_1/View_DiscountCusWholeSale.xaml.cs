/*
 * Maintains the wholesale customer discount records. A generic category view model drives the
 * list, the detail grid and the command bar, and it calls back into this control through the
 * IViewCategory_1 methods for conditions, data access and result messages. Setup runs once on load
 * and wires the validator, the view model and a supplier picker limited to the customer type. An
 * insert needs a chosen customer who has no discount row yet. Updates, deletes and reads go
 * straight to DataContextHelper by DiscountCusWholeSaleId.
 */
using System;
using System.Linq.Expressions;
using System.Diagnostics;
//
using System.Windows;
using System.Windows.Controls;

using WelviNix;
using DBMLHelper;

using Utilities.Validation;
using Viewer;

using SuperMartShared.Utilities;
using Controls.ComboBoxHelper;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_DiscountCusWholeSale.xaml
    /// </summary>
    public partial class View_DiscountCusWholeSale : VMUserControls.VMUserControl, IViewCategory_1<DiscountCusWholeSale, DiscountCusWholeSaleInfo>
    {
        /// <summary>
        /// Set on the first Loaded event so the setup below runs only once, because WPF raises
        /// Loaded again whenever the control is re-added to the visual tree.
        /// </summary>
        private Boolean bIsload = false;

        private Validator validator = new Validator();

        public View_DiscountCusWholeSale()
        {
            InitializeComponent();
            // Unsubscribing first keeps the handler attached at most once.
            this.Loaded -= View_DiscountCusWholeSale_Loaded;
            this.Loaded += View_DiscountCusWholeSale_Loaded;
        }

        public bool IsReadOnly
        {
            set
            {
                // Setter only: true collapses both the detail grid and the command bar, and false
                // shows them.
                Grid_Detail.Visibility = Command_Category_View.Visibility = value == true ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private void View_DiscountCusWholeSale_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.bIsload)
                return;
            this.bIsload = true;
            this.ViewLoadAction(() =>
            {
                SetupValidator();

                var VM = new ViewCategory_1_2<DiscountCusWholeSale, DiscountCusWholeSaleInfo>(this, this, ListView_Sumary, Grid_Detail, Command_Category_View, b => b.DiscountCusWholeSaleId);
                VM.UI_FirstControl = SupplierControl_IO;
                // In the client configuration the command bar is hidden at load time.
                if (SuperMartConfig.Config.Instance.IsClient)
                    Command_Category_View.Visibility = Visibility.Collapsed;

                SupplierControl_IO.SetSupplierTypes(new long[] { 
                    SuperMartShared.Constants.Supplier_Type.Customer.TypeId});


                // Called after SetSupplierTypes so the items are reloaded with the customer type
                // already set.
                SupplierControl_IO.ResetItemSource();
            });
        }

        #region Validator

        private void SetupValidator()
        {
            validator.AddRequiredValidator(new TextBox[] { TextBox_DiscountPercent });
        }

        #endregion

        public bool Condition_Apply(DiscountCusWholeSaleInfo data)
        {
            // Applying needs the discount percent text box filled and a customer picked in the
            // supplier control.
            return validator.IsValid && SupplierControl_IO.Current_SupplierInfo != null;
        }

        public bool Condition_Delete(DiscountCusWholeSaleInfo data)
        {
            return true;
        }

        public bool Condition_Edit(DiscountCusWholeSaleInfo data)
        {
            // Editing needs only the validator to pass; the supplier selection is not checked
            // here.
            return validator.IsValid;
        }

        public bool? FuntionData_DeleteData(DiscountCusWholeSale data)
        {
            if (!MessageBoxHelper.QuesionWhenDelete("Chiết khấu khách hàng bán sỉ", ""))
                return null;
            // Null means the user declined the confirmation, which is distinct from the bool
            // result of the delete itself.
            return DataContextHelper.DeleteGenericEntity<DiscountCusWholeSale>(b => b.DiscountCusWholeSaleId == data.DiscountCusWholeSaleId);
        }

        /// <summary>
        /// Returns null after a message when no customer is chosen (CustomerId stays 0 from
        /// Funtion_GetNewData) or when the customer already has a discount. Otherwise it returns
        /// the DiscountCusWholeSaleId read from data after a successful insert, or null if the
        /// insert fails.
        /// </summary>
        public long? FuntionData_InsertData(DiscountCusWholeSale data)
        {
            //Checkdata
            if (data.CustomerId <= 0)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn khách hàng");
                return null;
            }

            if (CheckData2Insert(data))
            {
                MessageBoxHelper.ShowMessageBox("Khách hàng này đã có chiết khấu rồi");
                return null;
            }

            //insert new
            return (DataContextHelper.InsertGenericEntity(data)) ? (int?)data.DiscountCusWholeSaleId : null;
        }

        private bool CheckData2Insert(DiscountCusWholeSale data)
        {
            //Check if is existed
            DiscountCusWholeSaleInfo DiscountCusWholeSaleInfoExisted = DataContextHelper.GetGenericEntity<DiscountCusWholeSaleInfo>(
                d => d.CustomerId == data.CustomerId);
            // Any existing row with the same CustomerId counts, so this insert path allows one
            // wholesale discount per customer.
            if (DiscountCusWholeSaleInfoExisted != null)
                return true;
            else
                return false;
        }

        public long? FuntionData_UpdateData(DiscountCusWholeSale data)
        {

            return (DataContextHelper.UpdateGenericEntity(data)) ? (int?)data.DiscountCusWholeSaleId : null;
        }

        public DiscountCusWholeSale Funtion_GetData(DiscountCusWholeSaleInfo info)
        {
            Debug.Assert(info != null);

            // Copying the id into a local lets the query expression capture a plain long instead
            // of the info object.
            long nId = info.DiscountCusWholeSaleId;
            return DataContextHelper.GetGenericEntity<DiscountCusWholeSale>(b => b.DiscountCusWholeSaleId == nId);
        }

        public DiscountCusWholeSaleInfo Funtion_GetDataInfo(DiscountCusWholeSale data)
        {
            Debug.Assert(data != null);

            long nId = data.DiscountCusWholeSaleId;
            return DataContextHelper.GetGenericEntity<DiscountCusWholeSaleInfo>(b => b.DiscountCusWholeSaleId == nId);
        }


        public DiscountCusWholeSaleInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<DiscountCusWholeSaleInfo>();
        }

        public DiscountCusWholeSale Funtion_GetNewData()
        {
            // New records start at 0 percent and with CustomerId 0, which is the value
            // FuntionData_InsertData treats as no customer chosen.
            return new DiscountCusWholeSale()
            {
                DiscountPercent = 0,
                CustomerId = 0,
            };
        }

        public void ShowResult_DeleteData(DiscountCusWholeSale data, bool result)
        {
            ViewManager.ShowResult_Delete("Chiết khấu khách hàng bán sỉ", "", result);
        }

        public void ShowResult_InsertData(DiscountCusWholeSale data, bool result)
        {
            ViewManager.ShowResult_Insert("Chiết khấu khách hàng bán sỉ", "", result);
        }

        public void ShowResult_UpdateData(DiscountCusWholeSale data, bool result)
        {
            ViewManager.ShowResult_Update("Chiết khấu khách hàng bán sỉ", "", result);
        }
    }
}
