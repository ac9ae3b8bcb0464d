/*
 * Runs one form for entering, finding, editing and deleting SupplierDebt records of the partner
 * type passed to the constructor. The form edits one SupplierDebt bound as the DataContext of
 * Grid_SuppilerDebt, while ListView_SupCusDebt shows a separate collection of found or added
 * records. Selecting a list row copies its fields into the form object and sets trangthai to
 * DieuChinh, and NewBill rebinds a record and sets it back to TaoMoi. Command enablement reads
 * trangthai, validator.IsValid and whether a partner is chosen or typed. The Debit/Credit pair
 * sets flag, which decides whether the partner comes from the combo box or from free text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Viewer;
using DBMLHelper;
using WelviNix;
using System.Linq.Expressions;
using SuperMartShared.Constants;
using System.ComponentModel;
using System.Windows.Input;
using SuperMartShared;
using System.Windows.Controls.Primitives;
using System.Windows;
using Controls.ControlsHelper;
using Controls.DatePickerHelper;
using System.Collections.ObjectModel;
using Utilities.CommandBinding;
using CloneHelper;
using System.Windows.Controls;
using System.Windows.Data;
using SuperMartShared.Utilities;
using MultiLangHelper;
using Microsoft.Office.Interop.Excel;
using ExcelClipboard;
using Utilities.Validation;

namespace SuperMartManager
{
    public partial class SupCusDebt : VMUserControls.VMUserControl, IView
    {
        /// <summary>
        /// The Loaded handler is detached before it is attached, so this instance holds it at most
        /// once, and isload keeps setup from running again when Loaded fires a second time.
        /// </summary>
        public SupCusDebt(int TypeId)
            : base()
        {
            InitializeComponent();
            SuplierTypeId = TypeId;
            this.Loaded -= new RoutedEventHandler(SupplierDebt_Loaded);
            this.Loaded += new RoutedEventHandler(SupplierDebt_Loaded);
        }
        /// <summary>
        /// When set before the first load, NewBill rebinds this same object on every reset instead
        /// of building a fresh record.
        /// </summary>
        public SupplierDebt _SupCusDebt = null;
        int SuplierTypeId = 0;
        bool isload = false;
        /// <summary>
        /// 0 means the partner comes from ComboBox_SupplierCode and 1 means from
        /// Textbox_SupplierNick; AddNewSupplierDebt and the Credit focus chain in SetupEvent read
        /// it.
        /// </summary>
        int flag = 0;
        /// <summary>
        /// The setter clears DataContext before assigning, so bindings refresh even when the same
        /// object is assigned again, and it detaches before attaching so the handler is hooked once
        /// on the value.
        /// </summary>
        private SupplierDebt Current_SupplierDebt
        {
            get
            {
                if (Grid_SuppilerDebt.DataContext == null) return null;
                return (SupplierDebt)Grid_SuppilerDebt.DataContext;
            }
            set
            {
                Grid_SuppilerDebt.DataContext = null;
                Grid_SuppilerDebt.DataContext = value;
                value.PropertyChanged -= new PropertyChangedEventHandler(SupplierDebt_PropertyChanged);
                value.PropertyChanged += new PropertyChangedEventHandler(SupplierDebt_PropertyChanged);
            }
        }

        /// <summary>
        /// Only Debit or Credit changes matter. The two exact pairs that NewBill assigns enable the
        /// partner combo and set flag to 0; any other pair, for example Debit 1111 with Credit
        /// 1112, disables the combo, shows the free-text box and sets flag to 1.
        /// </summary>
        void SupplierDebt_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SupplierDebt supplierDebt = (SupplierDebt)sender;
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<SupplierDebt, string>(o => o.Debit) || e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<SupplierDebt, string>(o => o.Credit))
            {
                if ((supplierDebt.Debit == "3311" && supplierDebt.Credit == "1111") || (supplierDebt.Debit == "1111" && supplierDebt.Credit == "1311"))
                {
                    ComboBox_SupplierCode.IsEnabled = true;
                    ComboBox_SupplierName.Visibility = System.Windows.Visibility.Visible;
                    Textbox_SupplierNick.Visibility = System.Windows.Visibility.Collapsed;
                    flag = 0;
                }
                else
                {
                    ComboBox_SupplierCode.IsEnabled = false;
                    ComboBox_SupplierName.Visibility = System.Windows.Visibility.Collapsed;
                    Textbox_SupplierNick.Visibility = System.Windows.Visibility.Visible;
                    flag = 1;
                }
            }
        }
        /// <summary>
        /// This is the list's own row object, distinct from the form object; form edits reach it
        /// only when EditSupplierDebt copies them back.
        /// </summary>
        private SupplierDebt Current_SupCusDebtOnList
        {
            get
            {
                return (SupplierDebt)ListView_SupCusDebt.SelectedItem;
            }
            set
            {
                ListView_SupCusDebt.SelectedItem = value;
            }
        }
        private ObservableCollection<SupplierDebt> _listSupplierDebt = null;

        /// <summary>
        /// The getter creates and binds an empty collection on first use; the setter rebinds the
        /// grid through a new DataGridCollectionViewSource, so assigning a new collection, as
        /// FindBill does, is enough to refresh the grid.
        /// </summary>
        private ObservableCollection<SupplierDebt> listSupplierDebt
        {
            get
            {
                if (_listSupplierDebt == null)
                {
                    _listSupplierDebt = new ObservableCollection<SupplierDebt>();
                    ListView_SupCusDebt.SetBinding(Xceed.Wpf.DataGrid.DataGridControl.ItemsSourceProperty, new Binding() { Source = new Xceed.Wpf.DataGrid.DataGridCollectionViewSource() { Source = _listSupplierDebt } });
                }
                return _listSupplierDebt;
            }
            set
            {
                _listSupplierDebt = value;
                ListView_SupCusDebt.SetBinding(Xceed.Wpf.DataGrid.DataGridControl.ItemsSourceProperty, new Binding() { Source = new Xceed.Wpf.DataGrid.DataGridCollectionViewSource() { Source = _listSupplierDebt } });
            }
        }

        List<SupplierInfo> listCurrentSupplier = new List<SupplierInfo>();
        private SupplierInfo Current_SupplierInfo
        {
            get
            {
                return (SupplierInfo)ComboBox_SupplierCode.SelectedItem;
            }
        }
        /// <summary>
        /// NewBill runs before SetupEvent and SetupValidator, so a form record is already bound
        /// when the date handler, focus chains and commands are attached.
        /// </summary>
        void SupplierDebt_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload == true) return;
            isload = true;         
            LoadDefault();
            // The combos offer partners whose TypeId matches this form's type, plus those of type
            // Cus_Sup.
            new SuperMartShared.Data4Controls.Suppliers4Controls(ComboBox_SupplierCode, ComboBox_SupplierName, s => s.TypeId == SuplierTypeId ||
                                            s.TypeId == SuperMartShared.Constants.Supplier_Type.Cus_Sup.TypeId);
            NewBill();
            SetupEvent();
            SetupValidator();
        }

        Validator validator = new Validator();
        /// <summary>
        /// Commands are wired in this order: find, new, add, edit, delete, print and close. Add is
        /// enabled only in TaoMoi and edit and delete only in DieuChinh, each also needing a valid
        /// form and a chosen or typed partner. Print also needs a selected list row.
        /// </summary>
        private void SetupValidator()
        {
            validator.AddRequiredValidator(TextBox_BillNum, TextBox_MoneyPay);
            SupCusDebtCommand.InitCommand(() => FindBill(), (s, e) => e.OnCanExecute_SyncButtonVisibility(isVisible: true, isEnable: true),
                    () => NewBill(), (s, e) => e.OnCanExecute_SyncButtonVisibility(isVisible: true, isEnable: true),
                    () => AddNewSupplierDebt(), (s, e) => e.OnCanExecute_SyncButtonVisibility(isVisible: true, isEnable: ((Current_SupplierInfo != null || !string.IsNullOrEmpty(Textbox_SupplierNick.Text))) && validator.IsValid && trangthai == TrangThaiView.TaoMoi),
                    () => EditSupplierDebt(), (s, e) => e.OnCanExecute_SyncButtonVisibility(isVisible: true, isEnable: ((Current_SupplierInfo != null || !string.IsNullOrEmpty(Textbox_SupplierNick.Text))) && validator.IsValid && trangthai == TrangThaiView.DieuChinh),
                    () => DelSupplierDebt(), (s, e) => e.OnCanExecute_SyncButtonVisibility(isVisible: true, isEnable: ((Current_SupplierInfo != null || !string.IsNullOrEmpty(Textbox_SupplierNick.Text))) && validator.IsValid && trangthai == TrangThaiView.DieuChinh),
                    () => { ThuChiPrinter instance = new ThuChiPrinter(this.Current_SupplierDebt.SupplierDebtId, SuplierTypeId); ViewManager.ShowPopup(instance, WindowState.Maximized); }, (s, e) => e.OnCanExecute_SyncButtonVisibility(
                        isVisible: true,
                        isEnable: ListView_SupCusDebt.SelectedItem != null && trangthai == TrangThaiView.DieuChinh),
                    () => this.CloseFunction(), (s, e) => e.OnCanExecute_SyncButtonVisibility(true, true)
                    );
            // This button is shown only for the Customer type and enabled only for a selected row
            // whose SupplierDebtId is above 0, meaning it has been saved.
            CommandBindingHelper.AssignCondition(this, Button_UpdateOutputStock, (s, e) => UpdatePaymentOutputStock(), (s, e) => e.OnCanExecute_SyncButtonVisibility(
                         isVisible: SuplierTypeId == SuperMartShared.Constants.Supplier_Type.Customer.TypeId,
                         isEnable: Current_SupCusDebtOnList != null && Current_SupCusDebtOnList.SupplierDebtId > 0));
        }

        /// <summary>
        /// The hosting code must set this before the button is used; it receives the selected row's
        /// EntNumber and SupplierId.
        /// </summary>
        public Action<string, long> ActionWhenClickUpdatePaymentOutputStock;

        private void UpdatePaymentOutputStock()
        {
            ActionWhenClickUpdatePaymentOutputStock(this.Current_SupCusDebtOnList.EntNumber, this.Current_SupCusDebtOnList.SupplierId);
        }
        /// <summary>
        /// Each event is detached before it is attached, so repeated calls leave one handler. Each
        /// ControlQueueHelper links a source control to a next control under a condition; the two
        /// TextBox_Credit entries use flag to choose the combo or the free-text box as next.
        /// </summary>
        private void SetupEvent()
        {
            TextBox_Note.KeyDown -= new KeyEventHandler(TextBox_Note_KeyDown);
            TextBox_Note.KeyDown += new KeyEventHandler(TextBox_Note_KeyDown);
            ListView_SupCusDebt.SelectionChanged -= new Xceed.Wpf.DataGrid.DataGridSelectionChangedEventHandler(ListView_SupCusDebt_SelectionChanged);
            ListView_SupCusDebt.SelectionChanged += new Xceed.Wpf.DataGrid.DataGridSelectionChangedEventHandler(ListView_SupCusDebt_SelectionChanged);
            ComboBox_SupplierCode.SelectionChanged -= new SelectionChangedEventHandler(ComboBox_SupplierCode_SelectionChanged);
            ComboBox_SupplierCode.SelectionChanged += new SelectionChangedEventHandler(ComboBox_SupplierCode_SelectionChanged);
            new ControlQueueHelper(() => Current_SupplierInfo != null, ComboBox_SupplierCode, TextBox_Content);
            new ControlQueueHelper(() => Current_SupplierInfo != null, ComboBox_SupplierName, TextBox_Content);
            new ControlQueueHelper(TextBox_Content, TextBox_MoneyPay);
            new ControlQueueHelper(TextBox_MoneyPay, TextBox_Note);
            new ControlQueueHelper(() => this.datePicker_Date != null, this.datePicker_Date, this.TextBox_Debit);
            new ControlQueueHelper(() => !string.IsNullOrEmpty(Current_SupplierDebt.Debit), this.TextBox_Debit, this.TextBox_Credit);
            new ControlQueueHelper(() => !string.IsNullOrEmpty(Current_SupplierDebt.Credit) && flag == 0, this.TextBox_Credit, this.ComboBox_SupplierCode);
            new ControlQueueHelper(() => !string.IsNullOrEmpty(Current_SupplierDebt.Credit) && flag == 1, this.TextBox_Credit, this.Textbox_SupplierNick);
            new ControlQueueHelper(() => !(string.IsNullOrEmpty(Textbox_SupplierNick.Text)), this.Textbox_SupplierNick, this.TextBox_Content);
            // Changing the date gives the bound record a new EntNumber for that date, whether it
            // is a new record or a row loaded from the list; nothing happens while no record is
            // bound.
            datePicker_Date.SelectedDateChanged(new EventHandler((s, e) =>
            {
                if (this.Current_SupplierDebt == null)
                    return;
                 this.Current_SupplierDebt.EntNumber = SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.SupCusDebtNum(SuplierTypeId, datePicker_Date.SelectedDate.Value);
            }));
        }
        /// <summary>
        /// Fields are copied into the bound form object rather than binding the row itself, so form
        /// edits leave the row untouched until EditSupplierDebt saves them.
        /// </summary>
        void ListView_SupCusDebt_SelectionChanged(object sender, Xceed.Wpf.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            if (ListView_SupCusDebt.SelectedItem == null) return;
            trangthai = TrangThaiView.DieuChinh;
            ((SupplierDebt)ListView_SupCusDebt.SelectedItem).CopyDBMLEntityFields<SupplierDebt>(Current_SupplierDebt);
        }
        /// <summary>
        /// Clearing the selection leaves the last copied address in place.
        /// </summary>
        void ComboBox_SupplierCode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_SupplierInfo != null)
                Current_SupplierDebt.Address = Current_SupplierInfo.Address;
        }
        /// <summary>
        /// Enter in the note box saves with the same rules as the buttons: add when the add command
        /// is enabled, otherwise edit when the edit command is enabled.
        /// </summary>
        void TextBox_Note_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (SupCusDebtCommand.Button_Add_IsEnable)
                    AddNewSupplierDebt();
                else if (SupCusDebtCommand.Button_Edit_IsEnable)
                {
                    EditSupplierDebt();
                }
            }
        }
        private void AddNewSupplierDebt()
        {
            // flag == 0 with no partner picked also returns here, even if the free-text box still
            // holds text.
            if (Current_SupplierInfo == null && (flag == 0 || string.IsNullOrEmpty(Textbox_SupplierNick.Text)))
                return;
            // The form object itself is inserted; with flag 0 the code and name come from the
            // chosen partner, with flag 1 the code is emptied and the typed text becomes the name.
            var supDebt = Current_SupplierDebt;
            if (flag == 0)
            {
                supDebt.SupplierCode = Current_SupplierInfo.SupplierCode;
                supDebt.SupplierName = Current_SupplierInfo.SupplierName;
            }
            else
            {
                supDebt.SupplierCode = string.Empty;
                supDebt.SupplierName = Textbox_SupplierNick.Text;
            }
            // A record whose SupplierId is still 0 takes the configured system supplier's id when
            // one is configured.
            if (supDebt.SupplierId == 0 && SuperMartShared.Constants.ConfigSupplierSystem.SupplierSystem != null)
                supDebt.SupplierId = SuperMartShared.Constants.ConfigSupplierSystem.SupplierSystem.SupplierId;
            DataContextHelper.InsertGenericEntity(supDebt);
            // A clone goes into the list so later form edits do not change the row. Selecting it
            // raises SelectionChanged, which sets trangthai to DieuChinh and copies the clone back
            // into the form.
            var newSupDebt = CloneHelper.CloneHelper<SupplierDebt>.Clone(supDebt);
            listSupplierDebt.Add(newSupDebt);
            ListView_SupCusDebt.SelectedItem = newSupDebt;
        }
        /// <summary>
        /// The Debit/Credit pair is assigned after the setter has hooked PropertyChanged, so the
        /// handler runs and sets the mode. For example, the Supplier type gets 3311/1111, which
        /// enables the combo and sets flag to 0. A record passed in through _SupCusDebt also has
        /// its pair overwritten here.
        /// </summary>
        private void NewBill()
        {
            if (this._SupCusDebt != null)
                Current_SupplierDebt = _SupCusDebt;
            else
                Current_SupplierDebt = new SupplierDebt()
                {
                    EntDate = datePicker_Date.SelectedDate.Value,
                    Note = string.Empty,
                    EntNumber = SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.SupCusDebtNum(SuplierTypeId, datePicker_Date.SelectedDate.Value),
                    MoneyDebt = 0,
                    Content = string.Empty,
                    SupplierId = 0,
                    CompanyId = SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyId,
                    CompanyCode = SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyCode,
                    UserId = SuperMartShared.SharedData.SharedData.CurrentUser.LoginId
                };

            if (SuplierTypeId == SuperMartShared.Constants.Supplier_Type.Supplier.TypeId)
            {
                Current_SupplierDebt.Debit = "3311";
                Current_SupplierDebt.Credit = "1111";
            }
            else
            {
                Current_SupplierDebt.Debit = "1111";
                Current_SupplierDebt.Credit = "1311";
            }
            trangthai = TrangThaiView.TaoMoi;
            datePicker_Date.Focus();
        }
        /// <summary>
        /// The id and number are captured before deleting, so the failure message can still name
        /// the record. The list row is a clone, so it is found by id rather than by reference.
        /// </summary>
        private void DelSupplierDebt()
        {
            if (Current_SupplierDebt == null) return;
            if (!MessageBoxHelper.QuesionWhenDelete("hóa đơn", Current_SupplierDebt.EntNumber)) return;
            string BillNum = Current_SupplierDebt.EntNumber;
            var supDebtDeleteID = Current_SupplierDebt.SupplierDebtId;
            if (DataContextHelper.DeleteGenericEntity<SupplierDebt>(s => s.SupplierDebtId == supDebtDeleteID))
            {
                var supToDel = listSupplierDebt.FirstOrDefault(s => s.SupplierDebtId == supDebtDeleteID);
                if (supToDel != null)
                {
                    listSupplierDebt.Remove(supToDel);
                }
                ListView_SupCusDebt.SelectedItem = null;
                ListView_SupCusDebt.Items.Refresh();
                // After a successful delete the form is reset to a new record, which also sets
                // trangthai to TaoMoi.
                NewBill();
            }
            else
            {
                MessageBoxHelper.ShowMessageBox_DeleteFail(string.Format("Hóa đơn số {0}", BillNum));
            }
        }
        /// <summary>
        /// The form's values are saved by id and then copied into the selected row so the grid
        /// shows them. The copy must come before the selection is cleared, because
        /// Current_SupCusDebtOnList reads SelectedItem.
        /// </summary>
        private void EditSupplierDebt()
        {
            SupplierDebt supdebt = Current_SupplierDebt;
            if (supdebt == null) return;
            DataContextHelper.UpdateGenericEntity<SupplierDebt>(Current_SupplierDebt, true, s => s.SupplierDebtId == supdebt.SupplierDebtId);
            supdebt.CopyDBMLEntityFields<SupplierDebt>(Current_SupCusDebtOnList);
            NewBill();
            ListView_SupCusDebt.SelectedItem = null;
            ComboBox_SupplierCode.Focus();
        }
        /// <summary>
        /// The title is chosen from two fixed texts: one for the Supplier type and one for every
        /// other type.
        /// </summary>
        private void LoadDefault()
        {
            if (SuplierTypeId == SuperMartShared.Constants.Supplier_Type.Supplier.TypeId)
            {
                this.TextBlock_Title.Text = "PHIẾU CHI TIỀN";
            }
            else
            {
                this.TextBlock_Title.Text = "PHIẾU THU TIỀN";
            }
        }
        /// <summary>
        /// NewBill sets this to TaoMoi and a list selection sets it to DieuChinh; add is allowed
        /// only in the first state, and edit, delete and print only in the second.
        /// </summary>
        TrangThaiView trangthai = TrangThaiView.TaoMoi;
        /// <summary>
        /// Loads every record in the month and year of the picker date, not just that day. For the
        /// Supplier type a record must have Credit "1111", for other types Debit "1111". Assigning
        /// the new collection rebinds the grid through the listSupplierDebt setter.
        /// </summary>
        private void FindBill()
        {
            DateTime date = datePicker_Date.SelectedDate.Value.Date;
            listSupplierDebt = new ObservableCollection<SupplierDebt>(DataContextHelper.GetGenericEntitiesWithExp<SupplierDebt>(s => (SuplierTypeId == SuperMartShared.Constants.Supplier_Type.Supplier.TypeId ? s.Credit == "1111" : s.Debit == "1111") && s.EntDate.Date.Month == date.Month && s.EntDate.Date.Year == date.Year));
        }
    }
}
