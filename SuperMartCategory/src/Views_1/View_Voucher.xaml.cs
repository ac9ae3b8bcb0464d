/*
 * Runs the voucher category screen in the same way as the other category views. A ViewCategory_1_2
 * built on load drives the list and detail grid, calling the IViewCategory_1 members here for data
 * and for confirmation messages. Insert and update both refuse a voucher number already stored in
 * VoucherInfos, and new vouchers receive a generated number built from the highest stored one.
 * Vouchers loaded for editing get a PropertyChanged handler attached before they are returned.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

using Assergs.Windows.Controls;
using System.Linq;

using Viewer;
using Viewer.UserControls;
using WelviNix;
using DBMLHelper;
using System.ComponentModel;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Voucher.xaml
    /// </summary>
    public partial class View_Voucher : VMUserControls.VMUserControl, IViewCategory_1<Voucher, VoucherInfo>
    {
        #region Delagate
        public static Action<View_Voucher, Voucher, PropertyChangedEventArgs> After_Voucher_PropertyChanged;
        #endregion

        /// <summary>
        /// Set on the first Loaded so the setup runs once even when Loaded fires again.
        /// </summary>
        private bool bIsload = false;
        Utilities.Validation.Validator validator = new Utilities.Validation.Validator();

        public View_Voucher()
        {
            this.InitializeComponent();

            // Detaching first keeps a single subscription of this handler.
            Loaded -= new RoutedEventHandler(View_Voucher_Loaded);
            Loaded += new RoutedEventHandler(View_Voucher_Loaded);
        }

        /// <summary>
        /// Set ReadOnly for UI
        /// </summary>
        public bool IsReadOnly
        {
            set
            {
                // true collapses the detail grid and command bar; false shows them.
                Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }
        
        void View_Voucher_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload)
                return;
            bIsload = true;

            SuperMartShared.Utilities.ViewerHelper.ViewLoadAction(this, () =>
            {
                SetupValidator();
                // VoucherId is the key selector that ViewCategory_1_2 receives for the rows.
                ViewCategory_1_2<Voucher, VoucherInfo> cateGory = new ViewCategory_1_2<Voucher, VoucherInfo>(this, this,
                    this.ListView_Sumary, this.Grid_Detail, this.Command_Category_View, b => b.VoucherId);
                // Client configurations hide the command bar but keep its layout space.
                if (SuperMartConfig.Config.Instance.IsClient)
                    Command_Category_View.Visibility = System.Windows.Visibility.Hidden;
            });
        }
        private void SetupValidator()
        {
            // Only the voucher number is required, so Condition_Apply is true once it holds text.
            validator.AddRequiredValidator(TextBox_VoucherNumber);
        }

        #region IViewCategory_1<Voucher,VoucherInfo> Members
        public bool Condition_Apply(VoucherInfo data)
        {
            return validator.IsValid;
        }
        public bool Condition_Delete(VoucherInfo data)
        {
            return true;
        }
        public bool Condition_Edit(VoucherInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(Voucher data)
        {
            // Declining the confirmation returns null; otherwise the result of deleting by
            // VoucherId is returned.
            if (!MessageBoxHelper.QuesionWhenDelete("Voucher ", data.VoucherNumber))
                return null;

            return DataContextHelper.DeleteGenericEntity<WelviNix.Voucher>(b => b.VoucherId == data.VoucherId);
        }
        public long? FuntionData_InsertData(Voucher data)
        {
            // Duplicate check uses the typed text; an edit runs the same check, skipping its own
            // voucher.
            string sVoucherNumber = TextBox_VoucherNumber.Text;

            // Any stored voucher with the typed number blocks the insert with a message and a null
            // result.
            if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>((dc) => dc.VoucherInfos.Any(b => b.VoucherNumber == sVoucherNumber)))
            {
                MessageBoxHelper.ShowMessageBox("Code is existed");
                return null;
            }

            // Returns the VoucherId read after a successful insert, or null if the insert failed.
            return DataContextHelper.InsertGenericEntity(data) ? (long?)data.VoucherId : null;
        }
        public long? FuntionData_UpdateData(Voucher data)
        {
            string sVoucherNumber = TextBox_VoucherNumber.Text;
            // The id is held in a local so the query can exclude the voucher being edited. For
            // example, saving voucher 7 with its number unchanged does not match itself.
            long nId = data.VoucherId;

            if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>((dc) => dc.VoucherInfos.Any(b => b.VoucherNumber == sVoucherNumber && b.VoucherId != nId)))
            {
                MessageBoxHelper.ShowMessageBox("Code is existed");
                return null;
            }

            return DataContextHelper.UpdateGenericEntity(data) ? (long?)data.VoucherId : null;
        }
        public Voucher Funtion_GetData(VoucherInfo info)
        {
            System.Diagnostics.Debug.Assert(info != null);
            long nId = info.VoucherId;
            
            // The handler is attached to every voucher loaded for editing, before the voucher goes
            // back to the caller.
            Voucher data = DataContextHelper.GetGenericEntity<WelviNix.Voucher>(b => b.VoucherId == nId);
            data.PropertyChanged += new PropertyChangedEventHandler(data_PropertyChanged);
            return data;
        }

        void data_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public VoucherInfo Funtion_GetDataInfo(Voucher data)
        {
            System.Diagnostics.Debug.Assert(data != null);
            long nId = data.VoucherId;

            return DataContextHelper.GetGenericEntity<WelviNix.VoucherInfo>(b => b.VoucherId == nId);
        }
        public VoucherInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<VoucherInfo>();
        }
        public Voucher Funtion_GetNewData()
        {
            // Defaults are both dates set to now, a single allowed user and zero amount and
            // percent. The empty VoucherNumber is then replaced by a generated one.
            Voucher voucher = new Voucher()
            {
                VoucherNumber = string.Empty,
                Note = string.Empty,
                DiscountType = false,
                FromDate = DateTime.Now,
                ToDate = DateTime.Now,
                MaxNumOfUser = 1,
                DiscountMoney = 0,
                DiscountPercent = 0
            };

            voucher.VoucherNumber = GetAutoVoucherNumber();

            return voucher;
        }
        private string GetAutoVoucherNumber()
        {
            // Zero means no stored number was found, so numbering starts at 1.
            long nSTT = 0;
            nSTT = StringAuto.StringAutoHelper.GetMaxNumAtEndTheStringInDB<VoucherInfo>(m => m.VoucherNumber, null, 13);
            // Otherwise the eight digits after the first four are taken as the running number. For
            // example, 9995000000427 gives "9995000000427", whose Substring(4, 8) is "00000042",
            // so 42.
            if (nSTT != 0)
                nSTT = long.Parse(nSTT.ToString().Substring(4, 8));

            // The fixed prefix plus the next number padded to eight digits makes twelve digits,
            // for example "999500000043" for 42. This string goes to Get_EAN_13.
            return BarCodeHelper.BarCodeConverter.Get_EAN_13(string.Format("{0}{1}", "9995", string.Format("{0:D8}", nSTT + 1)));
        }
        public void ShowResult_DeleteData(Voucher data, bool result)
        {
            // A null voucher is reported with an empty number instead of being dereferenced.
            ViewManager.ShowResult_Delete("Voucher", data == null ? string.Empty : data.VoucherNumber, result);
        }
        public void ShowResult_InsertData(Voucher data, bool result)
        {
            ViewManager.ShowResult_Insert("Voucher", data == null ? string.Empty : data.VoucherNumber, result);
        }
        public void ShowResult_UpdateData(Voucher data, bool result)
        {
            ViewManager.ShowResult_Update("Voucher", data == null ? string.Empty : data.VoucherNumber, result);
        }
        #endregion

    }
}
