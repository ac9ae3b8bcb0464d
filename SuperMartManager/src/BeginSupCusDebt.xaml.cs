using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using CloneHelper;
using DBMLHelper;
using SuperMartShared.Constants;
using SuperMartShared.CreateNewNumber;
using SuperMartShared.Data4Controls;
using SuperMartShared.SharedData;
using SuperMartShared.Utilities;
using Utilities.CommandBinding;
using Viewer;
using VMUserControls;
using WelviNix;
using Xceed.Wpf.DataGrid;

namespace SuperMartManager
{
    /// <summary>
    /// Opening debts of customers (type 2) or suppliers (type 1): one voucher per partner, numbered
    /// as the debt lock carries debts to a new month ("CNKH-2403-0001", "CNNCC-2403-0001").
    /// </summary>
    public partial class BeginSupCusDebt : VMUserControl, IView
    {
        int SuplierTypeId = 0;
        bool isload = false;

        public BeginSupCusDebt(int TypeId)
        {
            InitializeComponent();
            SuplierTypeId = TypeId;
            this.Loaded -= BeginSupCusDebt_Loaded;
            this.Loaded += BeginSupCusDebt_Loaded;
        }

        #region GETer, SETter
        bool IsSupplier
        {
            // Any type id other than the supplier type is treated as a customer.
            get { return SuplierTypeId == Supplier_Type.Supplier.TypeId; }
        }

        /// <summary>
        /// Number prefix of the opening debts, the one the debt lock uses.
        /// </summary>
        string StartNum
        {
            get { return IsSupplier ? "CNNCC" : "CNKH"; }
        }

        SupplierDebt Current_SupplierDebt
        {
            get { return (SupplierDebt)this.Grid_SupplierDebt.DataContext; }
            set
            {
                this.Grid_SupplierDebt.DataContext = null;
                // Clearing first makes the bindings refresh even when the same instance is set
                // again.
                this.Grid_SupplierDebt.DataContext = value;
            }
        }

        SupplierDebt Current_SupplierDebtOnList
        {
            // Null when no row is selected.
            get { return (SupplierDebt)this.ListView_BeginDebt.SelectedItem; }
        }

        SupplierInfo Current_SupplierInfo
        {
            // Null until a partner is chosen. CheckBill and the command rules test for this.
            get { return (SupplierInfo)this.ComboBox_SupplierCode.SelectedItem; }
        }

        ObservableCollection<SupplierDebt> _listSupplierDebt = new ObservableCollection<SupplierDebt>();
        ObservableCollection<SupplierDebt> listSupplierDebt
        {
            get { return _listSupplierDebt; }
            set
            {
                // Replacing the list must go through this setter so the grid is rebound. Add and
                // Remove on the collection update the grid directly.
                _listSupplierDebt = value;
                this.ListView_BeginDebt.ItemsSource = _listSupplierDebt;
            }
        }

        bool IsSaved
        {
            // A stored voucher has a positive id, and a new one has 0.
            get { return Current_SupplierDebt != null && Current_SupplierDebt.SupplierDebtId > 0; }
        }
        #endregion

        #region Load
        void BeginSupCusDebt_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;

            this.TextBlock_Title.Text = IsSupplier ? "CÔNG NỢ ĐẦU KỲ NHÀ CUNG CẤP" : "CÔNG NỢ ĐẦU KỲ KHÁCH HÀNG";
            // As on the voucher screen: partners of this type and those both customer and supplier.
            new Suppliers4Controls(this.ComboBox_SupplierCode, this.ComboBox_SupplierName,
                s => s.TypeId == SuplierTypeId || s.TypeId == Supplier_Type.Cus_Sup.TypeId);
            // Must come before FindBill and SetupCommand, which read the date from the current
            // voucher.
            NewBill(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));
            FindBill();
            SetupCommand();
            // Hooked last, after the list has been filled.
            this.ListView_BeginDebt.SelectionChanged += ListView_BeginDebt_SelectionChanged;
        }

        void SetupCommand()
        {
            // Add is enabled only for an unsaved voucher with a partner, Edit only for a saved one
            // with a partner, and Delete only for a saved one. The sixth command is hidden and
            // disabled.
            BeginDebtCommand.InitCommand(() => FindBill(), (s, e) => e.OnCanExecute_SyncButtonVisibility(true, true),
                () => NewBill(Current_SupplierDebt.EntDate), (s, e) => e.OnCanExecute_SyncButtonVisibility(true, true),
                () => AddSupplierDebt(), (s, e) => e.OnCanExecute_SyncButtonVisibility(true, !IsSaved && Current_SupplierInfo != null),
                () => EditSupplierDebt(), (s, e) => e.OnCanExecute_SyncButtonVisibility(true, IsSaved && Current_SupplierInfo != null),
                () => DeleteSupplierDebt(), (s, e) => e.OnCanExecute_SyncButtonVisibility(true, IsSaved),
                null, (s, e) => e.OnCanExecute_SyncButtonVisibility(false, false),
                () => this.CloseFunction(), (s, e) => e.OnCanExecute_SyncButtonVisibility(true, true));
        }
        #endregion

        #region Bill
        void NewBill(DateTime date)
        {
            var debt = new SupplierDebt()
            {
                EntDate = date,
                EntNumber = CreateNewNumberHelper.Intance.BeginDebtNum(date, StartNum),
                CompanyId = SharedData.CurrentCompany.CompanyId,
                CompanyCode = SharedData.CurrentCompany.CompanyCode,
                UserId = SharedData.CurrentUser.LoginId,
                MoneyDebt = 0,
                Content = IsSupplier ? "Công nợ đầu kỳ nhà cung cấp" : "Công nợ đầu kỳ khách hàng",
                Note = string.Empty,
            };
            // The debt stands on the partner's account: customers owe on 1311, suppliers are owed
            // on 3311.
            if (IsSupplier) debt.Credit = "3311";
            else debt.Debit = "1311";
            Current_SupplierDebt = debt;
            this.ComboBox_SupplierCode.Focus();
        }

        /// <summary>
        /// Lists the opening debts of the month of the voucher date.
        /// </summary>
        void FindBill()
        {
            DateTime date = Current_SupplierDebt.EntDate;
            // Copied to a local so the query captures a plain value rather than the property.
            string prefix = StartNum;
            // A voucher dated on any day of a month lists every voucher with this prefix in that
            // month and year.
            listSupplierDebt = new ObservableCollection<SupplierDebt>(DataContextHelper.GetGenericEntitiesWithExp<SupplierDebt>(
                s => s.EntNumber.StartsWith(prefix) && s.EntDate.Month == date.Month && s.EntDate.Year == date.Year));
        }

        bool CheckBill()
        {
            if (Current_SupplierInfo == null)
            {
                MessageBoxHelper.ShowMessageBox(IsSupplier ? "Bạn chưa chọn nhà cung cấp" : "Bạn chưa chọn khách hàng");
                this.ComboBox_SupplierCode.Focus();
                return false;
            }
            // Zero and negative amounts are both rejected.
            if (Current_SupplierDebt.MoneyDebt <= 0)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập số tiền");
                this.TextBox_MoneyDebt.Focus();
                return false;
            }
            return true;
        }

        void SetSupplier(SupplierDebt debt)
        {
            var supplier = Current_SupplierInfo;
            // The partner's code, name and address are stored on the voucher itself.
            debt.SupplierId = supplier.SupplierId;
            debt.SupplierCode = supplier.SupplierCode;
            debt.SupplierName = supplier.SupplierName;
            debt.Address = supplier.Address;
        }

        void AddSupplierDebt()
        {
            if (!CheckBill()) return;
            var debt = Current_SupplierDebt;
            SetSupplier(debt);
            // The number is drawn again for the voucher's date, which may have changed.
            debt.EntNumber = CreateNewNumberHelper.Intance.BeginDebtNum(debt.EntDate, StartNum);
            if (!DataContextHelper.InsertGenericEntity<SupplierDebt>(debt))
            {
                MessageBoxHelper.ShowMessageBox_InsertFail(this, "Công nợ đầu kỳ");
                return;
            }
            // A clone goes into the list, so the list row and the form never share an instance.
            listSupplierDebt.Add(CloneHelper<SupplierDebt>.Clone(debt));
            // The next voucher keeps the same date.
            NewBill(debt.EntDate);
        }

        void EditSupplierDebt()
        {
            if (!IsSaved || !CheckBill()) return;
            var debt = Current_SupplierDebt;
            SetSupplier(debt);
            if (!DataContextHelper.UpdateGenericEntity<SupplierDebt>(debt, true, s => s.SupplierDebtId == debt.SupplierDebtId))
            {
                MessageBoxHelper.ShowMessageBox_UpdateFail(this, "Công nợ đầu kỳ");
                return;
            }
            // When the row is not in the list, only the database changes.
            var onList = listSupplierDebt.FirstOrDefault(s => s.SupplierDebtId == debt.SupplierDebtId);
            if (onList != null) debt.CopyDBMLEntityFields<SupplierDebt>(onList);
            NewBill(debt.EntDate);
        }

        void DeleteSupplierDebt()
        {
            if (!IsSaved) return;
            var debt = Current_SupplierDebt;
            // Declining the confirmation leaves everything unchanged.
            if (!MessageBoxHelper.QuesionWhenDelete("Công nợ đầu kỳ ", debt.EntNumber)) return;
            // The id is read once, so the delete query and the list lookup use the same value.
            long id = debt.SupplierDebtId;
            if (!DataContextHelper.DeleteGenericEntity<SupplierDebt>(s => s.SupplierDebtId == id))
            {
                MessageBoxHelper.ShowMessageBox_DeleteFail(this, "Công nợ đầu kỳ");
                return;
            }
            var onList = listSupplierDebt.FirstOrDefault(s => s.SupplierDebtId == id);
            if (onList != null) listSupplierDebt.Remove(onList);
            NewBill(debt.EntDate);
        }

        void ListView_BeginDebt_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            var onList = Current_SupplierDebtOnList;
            if (onList == null) return;
            // The row is copied into the form's own voucher, so the grid changes only when the
            // edit is saved.
            var debt = new SupplierDebt();
            onList.CopyDBMLEntityFields<SupplierDebt>(debt);
            Current_SupplierDebt = debt;
        }
        #endregion
    }
}
