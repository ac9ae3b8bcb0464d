/*
 * Shows a chart of accounts grouped by class and lets the user add, edit and delete system
 * accounts. On first load it fills the account-type combo with two levels, builds the display
 * list, wires the toolbar commands and starts with a blank record. Each toolbar command's
 * availability depends on the validator and on whether a list row is selected. Selecting a row
 * copies it into a new AccountSystem that becomes the form's record. Add, edit and delete each
 * write to the database, then reload the list and reset the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Utilities.CommandBinding;
using System.Windows.Input;
using Xceed.Wpf.DataGrid;
using Viewer;
using DBMLHelper;
using WelviNix;
using Utilities.Validation;
using WelviNix.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;

namespace SuperMartCategory.View_Others
{
    public partial class View_AccountSysem : UserControl, IView
    {
        #region IView
		/// <summary>
		/// Guards the Loaded handler so setup runs once per control instance, since WPF can raise
		/// Loaded again when the control re-enters the visual tree.
		/// </summary>
		Boolean isload = false;
		private List<AccountConvert2Show> listAccount2Show = new List<AccountConvert2Show>();
		/// <summary>
		/// Running row number shared by loadData, which resets it, and Convert2ViewAccount, which
		/// increments it per account row.
		/// </summary>
		private int STT;
		Validator validator = new Validator();

        public View_AccountSysem()
        {
            InitializeComponent();
			// Removing before adding keeps the handler from being attached twice.
			this.Loaded -= View_AccountSysem_Loaded;
			this.Loaded += View_AccountSysem_Loaded;
        }


        #endregion
		
		/// <summary>
		/// The record being edited exists only as the grid's DataContext, and the getter casts it
		/// back, so any other object placed there would throw InvalidCastException.
		/// </summary>
		private AccountSystem Current_AccountSystem
		{
			set { Grid_AccountSystem.DataContext = value; }
			get { return (AccountSystem)Grid_AccountSystem.DataContext; }
		}

		/// <summary>
		/// A null selection means "nothing picked"; the Add command is enabled only then, and Edit
		/// and Delete only when it is non-null.
		/// </summary>
		private AccountConvert2Show Current_AccountSystemOnList
		{
			set { ListView_AccountSystem.SelectedItem = value; }
			get { return (AccountConvert2Show)ListView_AccountSystem.SelectedItem; }
		}

		#region Event

		private void View_AccountSysem_Loaded(object sender, RoutedEventArgs e)
		{
			if (isload) return;
			isload = true;
			List<AccountType> li = new List<AccountType>();
			li.Add(new AccountType { Id = 1, Name = "Tài khoản cấp 1" });
			li.Add(new AccountType { Id = 2, Name = "Tài khoản cấp 2" });
			Cbo_AccountType.ItemsSource = li;

			
			// The list is filled before commands and events are wired, and NewAccount runs last so
			// the form starts with an empty record and no selection.
			loadData();
			SetupCommandBinding();
			SetupEvent();
			NewAccount();
		}

		private void SetupEvent()
		{
			ListView_AccountSystem.SelectionChanged -= ListView_AccountSystem_SelectionChanged;
			ListView_AccountSystem.SelectionChanged += ListView_AccountSystem_SelectionChanged;
			Cbo_AccountType.KeyUp -= Cbo_AccountType_KeyUp;
			Cbo_AccountType.KeyUp += Cbo_AccountType_KeyUp;
		}

		private void Cbo_AccountType_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// Enter performs whichever of Add or Edit is currently enabled, with Add taking
				// priority.
				if (ButtonCommand.Button_Add_IsEnable) AddAccount();
				else
					if (ButtonCommand.Button_Edit_IsEnable) EditAccount();
			}
		}


		

		private void ListView_AccountSystem_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
		{
			// Setting the selection to null in NewAccount also raises this event, and this check
			// leaves the blank record in place.
			if (Current_AccountSystemOnList != null)
			{
				Current_AccountSystem = new AccountSystem
				{
					AccountCode = Current_AccountSystemOnList.AccountCode1 == string.Empty ? Current_AccountSystemOnList.AccountCode2 : Current_AccountSystemOnList.AccountCode1,
					AccountName = Current_AccountSystemOnList.AccountName,
					AccountSystemId = Current_AccountSystemOnList.Id,
					AccountType = Current_AccountSystemOnList.AccountType,
					Note = Current_AccountSystemOnList.Note
				};
			}
		}

		#endregion

		private void SetupCommandBinding()
		{
			// Code, name and account type are required, and validator.IsValid gates Add, Edit and
			// Delete.
			validator.AddRequiredValidator(TextBox_AccountCode, TextBox_AccountName);
			validator.AddRequiredValidator(Cbo_AccountType);


			ButtonCommand.InitCommand(
				//Execute for btnRefresh
				() => loadData(),
				//CanExecute for btnRefresh
				(s, e) => { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true); },
				//Execute for btnNew
				() => NewAccount(),
				//CanExecute for btnNew
				(s, e) => { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true); },
				//Execute for btnAdd
				() => AddAccount(),
				//CanExecute for btnAdd
				(s, e) => { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, validator.IsValid && Current_AccountSystemOnList == null); },

				//Execute for btnEdit
				() => EditAccount(),
				//CanExecute for btnEdit
				(s, e) => { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, validator.IsValid&&Current_AccountSystemOnList != null); },
				//Execute for btnDelete
				() => DeleteAccount(),
				//CanExecute for btnDelete
				(s, e) => { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, validator.IsValid && Current_AccountSystemOnList != null); },
				//Execute for btnSearch
				null,
				//CanExecute for btnSearch
				(s, e) => { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true); }, 
				//Execute for btnClose
                () => ViewManager.CloseView(this),
				//CanExecute for btnClose
				(s, e) => { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true); });
		}


		#region Function

		//Xóa tài khoản hệ thống
		private void DeleteAccount()
		{
			// An Id of 0 means a class header row or an unsaved record, neither of which exists as
			// a database row.
			if (Current_AccountSystem.AccountSystemId == 0)
			{
				MessageBoxHelper.ShowMessageBox("Đây không phải là hệ thống tài khoản. Không xóa được!");
				return;
			}
			if (DataContextHelper.DeleteGenericEntity<AccountSystem>(p => p.AccountSystemId == Current_AccountSystem.AccountSystemId))
			{
				MessageBoxHelper.ShowMessageBox_DeleteSucc("Hệ thống tài khoản");
				loadData();
				NewAccount();
			}
			else
			{
				MessageBoxHelper.ShowMessageBox_DeleteFail("Hệ thống tài khoản");
			}
		}

		//Sửa tài khoản hệ thống
		private void EditAccount()
		{
			if (Current_AccountSystem.AccountSystemId == 0)
			{
				MessageBoxHelper.ShowMessageBox("Đây không phải là hệ thống tài khoản. Không xóa được!");
				return;
			}
			// The duplicate check excludes the record's own Id, so saving an unchanged code
			// succeeds.
			if (DataContextHelper.CheckExistData<AccountSystemInfo>(a => a.AccountCode == Current_AccountSystem.AccountCode && a.AccountSystemId != Current_AccountSystem.AccountSystemId))
			{
				MessageBoxHelper.ShowMessageBox("Mã tài khoản đã tồn tại");
				TextBox_AccountCode.Focus();
				return;
			}
			if (DataContextHelper.UpdateGenericEntity(Current_AccountSystem, true, p => p.AccountSystemId == Current_AccountSystem.AccountSystemId))
			{
				MessageBoxHelper.ShowMessageBox_UpdateSucc("Hệ thống tài khoản");
				loadData();
				NewAccount();
			}
			else
			{
				MessageBoxHelper.ShowMessageBox_UpdateFail("Hệ thống tài khoản");
			}
		}

		//Thêm tài khoản hệ thống
		private void AddAccount()
		{
			int accountcode;
			// The code must parse as an integer (for example "1111"); text such as "11A" is
			// rejected before any database check.
			if (!int.TryParse(TextBox_AccountCode.Text, out accountcode))
			{
				MessageBoxHelper.ShowMessageBox("Bạn nhập mã tài khoản không đúng quy định");
				TextBox_AccountCode.Focus();
				return;
			}

			// Any existing account with the same code blocks the insert, whatever its level.
			if (DataContextHelper.CheckExistData<AccountSystemInfo>(a => a.AccountCode == Current_AccountSystem.AccountCode))
			{
				MessageBoxHelper.ShowMessageBox("Mã tài khoản đã tồn tại");
				TextBox_AccountCode.Focus();
				return;
			}

			if (DataContextHelper.InsertGenericEntity<AccountSystem>(Current_AccountSystem))
			{
				MessageBoxHelper.ShowMessageBox_InsertSucc("Hệ thống tài khoản");
				loadData();
				NewAccount();
			}
		}

		//Tạo mới
		private void NewAccount()
		{
			Current_AccountSystem = new AccountSystem { AccountCode = string.Empty, AccountName = string.Empty, AccountType = 0, Note = string.Empty };
			// Clearing the selection enables Add and disables Edit and Delete through their
			// CanExecute conditions.
			Current_AccountSystemOnList = null;
			TextBox_AccountCode.Focus();
		}

		//Load du lieu
		private void loadData()
		{
			listAccount2Show = new List<AccountConvert2Show>();
			STT = 0;
			// Classes 1 through 9 are listed in order, and class 0 is appended after the loop.
			for (int i = 1; i < 10; i++)
			{
				AccountConvert2Show acc = new AccountConvert2Show { Id = 0, STT = string.Empty, AccountCode1 = string.Empty, AccountCode2 = string.Empty, AccountType = 0, Note = string.Empty };
				switch (i)
				{
					case 1:
						acc.AccountName = "LOẠI TK 1 TÀI SẢN NGẮN HẠN";
						break;
					case 2:
						acc.AccountName = "LOẠI TK 2 TÀI SẢN DÀI HẠN";
						break;
					case 3:
						acc.AccountName = "LOẠI TK 3 NỢ PHẢI TRẢ";
						break;
					case 4:
						acc.AccountName = "LOẠI TK 4 VỐN CHỦ SỞ HỮU";
						break;
					case 5:
						acc.AccountName = "LOẠI TK 5 DOANH THU";
						break;
					case 6:
						acc.AccountName = "LOẠI TK 6 CHI PHÍ SẢN XUẤT, KINH DOANH";
						break;
					case 7:
						acc.AccountName = "LOẠI TK 7 THU NHẬP KHÁC";
						break;
					case 8:
						acc.AccountName = "LOẠI TK 8 CHI PHÍ KHÁC";
						break;
					case 9:
						acc.AccountName = "LOẠI TK 9 XÁC ĐỊNH KẾT QUẢ KINH DOANH";
						break;
					default:
						break;
				}
				listAccount2Show.Add(acc);
				// Accounts whose code starts with the class digit follow each header. Ordering is
				// by string, so "111" sorts before "12". AddRange enumerates the lazy Select at
				// once, so STT numbers follow list order across all classes; for example, two
				// class-1 accounts and one class-2 account get "01", "02", "03".
				listAccount2Show.AddRange((DataContextHelper.GetGenericEntitiesWithExp<AccountSystemInfo>(a => a.AccountCode.StartsWith(i.ToString()) == true)).OrderBy(a => a.AccountCode).Select(d => Convert2ViewAccount(d)));
			}
			listAccount2Show.Add(new AccountConvert2Show { STT = string.Empty, AccountCode1 = string.Empty, AccountCode2 = string.Empty, AccountName = "LOẠI TK 0 TÀI KHOẢN NGOÀI BẢNG", AccountType = 0, Note = string.Empty });
			listAccount2Show.AddRange((DataContextHelper.GetGenericEntitiesWithExp<AccountSystemInfo>(a => a.AccountCode.StartsWith("0") == true)).OrderBy(a => a.AccountCode).Select(d => Convert2ViewAccount(d)));
			ListView_AccountSystem.ItemsSource = listAccount2Show;
			ListView_AccountSystem.Items.Refresh();
		}

		/// <summary>
		/// Header rows never pass through here, so only account rows get an STT.
		/// </summary>
		private AccountConvert2Show Convert2ViewAccount(AccountSystemInfo d)
		{
			STT++;
			return new AccountConvert2Show
			{
				Id = d.AccountSystemId,
				STT = String.Format("{0:D2}", STT),
				AccountCode1 = d.AccountType == 1 ? d.AccountCode : string.Empty,
				AccountCode2 = d.AccountType == 2 ? d.AccountCode : string.Empty,
				AccountName = d.AccountName,
				AccountType = d.AccountType,
				Note = d.Note
			};
		}

		#endregion
    }
}
