/*
 * A WPF view for listing, filtering and paging user accounts, editing one user's details and
 * changing the roles assigned to that user. The presenter set through Presenter fetches data, and
 * the results come back through the Show_* methods. Those methods fill the paged user list, the
 * detail grid and the domain and role lists, report insert, update and delete outcomes, and then
 * reload the current page. OnLoaded wires paging so that the count query and the page query share
 * request and Filter_User. The role ids being edited live in isRoleOfUser, which is also the
 * converter that ticks the role checkboxes.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Client.Utilities.Converters;
using Microsoft.Practices.CompositeUI.SmartParts;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using ALROREX.Infrastructure.Module.Utilities.LogicUnits;
using Microsoft.Practices.ObjectBuilder;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Client.Utilities.MessageBoxHelper;
using System.Text;
using System.Windows.Data;
using ALROREX.Infrastructure.Module.Utilities.Validation;
using System.Windows;
using ALROREX.Infrastructure.Module.Utilities.Controls;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.Module.Utilities.ViewHelper;

namespace ALROREX.Infrastructure.Client
{
	[SmartPart]
	public partial class ACL_UserManagement_2 : ALROREX_UserControl
	{
		/// <summary>
		/// User id to reselect after the next reload; 0 or less means fall back to nIndexWillFocus.
		/// The insert and update handlers set it.
		/// </summary>
		int nUserIdWillFocus = 0;
		/// <summary>
		/// Fallback row index, clamped into range by Show_Users each time it is used.
		/// </summary>
		internal int nIndexWillFocus = 0;
		/// <summary>
		/// Holds the role ids of the user being edited and acts as the converter for each role
		/// checkbox's IsChecked binding.
		/// </summary>
		internal IsRoleOfUser isRoleOfUser = new IsRoleOfUser();
		/// <summary>
		/// Shared paging state with a page size of 15, handed to both PagingNavigator_User and
		/// GetUsers.
		/// </summary>
		internal PagingRequest request = new PagingRequest { nPageSize = 15 };
		internal UserEntity Filter_User = new UserEntity();
		private PagingRequest Request = new PagingRequest();

		public ACL_UserManagement_2()
		{
			InitializeComponent();
		}

		public override void OnLoaded(object sender, RoutedEventArgs e)
		{
			base.OnLoaded(sender, e);
			ListViewHelper.ShowSeletecdItemWhenResize(ListView_User);
			// The checkbox state is read each time the page loader runs, so toggling it takes
			// effect on the next refresh.
			PagingNavigator_User.Setup(request
				, () => _presenter.GetUsers_Count(Filter_User, nCount => PagingNavigator_User.UpdateNumOfPage(nCount)).Run()
				, () => _presenter.GetUsers(CheckBox_Filter_Disable.IsChecked, Filter_User, request).Run());
			SetupUI_RolesOfUser();
		}

		public override void OnShowup(object sender, RoutedEventArgs e)
		{
			SetupPagingFilter();
			// TextBox_Name is left out of the detail locker because its editability is switched
			// through IsReadOnly instead.
			UILocker_Detail.ExcludeObjects.Add(TextBox_Name);
			RefreshUI();
			SetupRolesOfUser_Command();
			SetupSetPassword();
			base.OnShowup(sender, e);
		}

		protected override bool SCF_LoadDefaultData(ActionItemCell Caller)
		{
			return true;
		}

		protected override bool SCF_CanRefresh(ActionItemCell Caller)
		{
			// While a user is new or being edited, a refresh asks for confirmation, and answering
			// No cancels it.
			if (_presenter.NewEditDelete_Users.StateController.IsInState(StateEnum_NewEditDeleteSave.Edit, StateEnum_NewEditDeleteSave.New))
				return MessageBox.Show("This will refresh all current editing information. Do you want to refresh?", "Lending Desk", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
			return true;
		}

		public override void OnUnloaded(object sender, RoutedEventArgs e)
		{
			base.OnUnloaded(sender, e);
		}

		Validator _validator_NewMode;
		/// <summary>
		/// Created lazily on first use; there is one validator per mode and both are bound to this
		/// view.
		/// </summary>
		internal Validator validator_NewMode
		{
			get
			{
				if (_validator_NewMode == null)
					_validator_NewMode = new Validator(this);
				return _validator_NewMode;
			}
		}

		Validator _validator_EditMode;
		internal Validator validator_EditMode
		{
			get
			{
				if (_validator_EditMode == null)
					_validator_EditMode = new Validator(this);
				return _validator_EditMode;
			}
		}

		internal void RemoveValidation()
		{
			validator_NewMode.RemoveAll();
			validator_EditMode.RemoveAll();
		}

		/// <summary>
		/// Switches the detail form to new-user layout: it shows the password and secret fields,
		/// hides Disable and unlocks the name. Because RemoveValidation clears both validators
		/// first, only one mode's rules are active at a time.
		/// </summary>
		internal void SetupValidation_New()
		{
			RemoveValidation();

			SetVisibility(Visibility.Visible
				, TextBox_Password
				, TextBox_Password_Re
				, TextBox_SecretAnswer
				, TextBox_SecretQuestion
				
				, TextBlock_Password
				, TextBlock_Password_Re
				, TextBlock_SecretAnswer
				, TextBlock_SecretQuestion
				);
			SetVisibility(Visibility.Collapsed
				, CheckBox_Disable
				, TextBlock_Disable
				);

			TextBox_Name.IsReadOnly = false;
			validator_NewMode.AddTheSamePasswordValidator(TextBox_Password, TextBox_Password_Re, "Please retype the password");

			// Add Validator
			// 1. Simple Required Validation
			validator_NewMode.AddRequiredValidator<TextBox>
				(TextBox_Description
				, TextBox_Name
				, TextBox_SecretAnswer
				, TextBox_SecretQuestion
				, TextBox_DisplayName
				, TextBox_Email
				);

			// 2. Not Allowed-Value Validation
			validator_NewMode.AddValueValidator<TextBox>(new string[] { "admin" }
				, new Condition { Property = TextBox.IsReadOnlyProperty, Value = false }
				, TextBox_Name);
			// Checks the email format in addition to the required rule above.
			validator_NewMode.AddEmailValidator<TextBox>(TextBox_Email);
		}

		/// <summary>
		/// Password and secret fields are not required here. This method changes neither visibility
		/// nor the name's read-only state; RefreshUI does that.
		/// </summary>
		internal void SetupValidation_Edit()
		{
			RemoveValidation();

			// Add Validator
			// 1. Simple Required Validation
			validator_EditMode.AddRequiredValidator<TextBox>
				(TextBox_Description
				, TextBox_Name
				, TextBox_DisplayName
				, TextBox_Email
				);

			// 2. Not Allowed-Value Validation
			validator_EditMode.AddValueValidator<TextBox>(new string[] { "admin" }
				, new Condition { Property = TextBox.IsReadOnlyProperty, Value = false }
				, TextBox_Name);
			validator_EditMode.AddEmailValidator<TextBox>(TextBox_Email);
		}

		/// <summary>
		/// Restores the view/edit layout. With the name read-only, the "admin" value rule, which is
		/// conditioned on IsReadOnly being false, no longer applies.
		/// </summary>
		internal void RefreshUI()
		{
			SetVisibility(Visibility.Collapsed
				, TextBox_Password
				, TextBox_Password_Re
				, TextBox_SecretAnswer
				, TextBox_SecretQuestion

				, TextBlock_Password
				, TextBlock_Password_Re
				, TextBlock_SecretAnswer
				, TextBlock_SecretQuestion
				);
			SetVisibility(Visibility.Visible
				, CheckBox_Disable
				, TextBlock_Disable
				);

			TextBox_Name.IsReadOnly = true;
		}

		private void SetVisibility(Visibility visibility, params UIElement[] UIs)
		{
			foreach (var element in UIs)
				element.Visibility = visibility;
		}

		/// <summary>
		/// Starts the domain and role queries, then reloads the user page through the paging
		/// navigator.
		/// </summary>
		internal void LoadDataFirst()
		{
			_presenter.GetDomains().Run();
			_presenter.GetRoles().Run();
			Filer_Fill_Users();
		}

		/// <summary>
		/// The container injects a fresh presenter, and the setter links it back to this view.
		/// </summary>
		[CreateNew]
		public ACL_UserManagement_2Presenter Presenter
		{
			set 
			{ 
				_presenter = value;
				_presenter.View = this;
			}
		}
		ACL_UserManagement_2Presenter _presenter;
		public override IPresenter Untyped_Presenter
		{
			get
			{
				return _presenter;
			}
			set
			{
				_presenter = (ACL_UserManagement_2Presenter)value;
			}
		}

		#region User Show Hander
		/// <summary>
		/// Reselection example: if nUserIdWillFocus is 42 and user 42 is on the page, that user is
		/// selected. Otherwise the index is used: with 10 rows and an index of 12, it is clamped to
		/// 9. With no rows it becomes -1, meaning nothing is selected. The clamped index is kept
		/// for later loads.
		/// </summary>
		public void Show_Users(UserEntity[] userEntities)
		{
			ListView_User.ItemsSource = userEntities;
			ListView_User.Items.Refresh();

			if (userEntities != null)
			{
				// Clearing the selection first ensures a stale selection does not survive when the
				// id is not found.
				ListView_User.SelectedItem = null;
				if (nUserIdWillFocus > 0)
					ListView_User.SelectedItem = userEntities.FirstOrDefault(u => u.UserId == nUserIdWillFocus);

				if (nUserIdWillFocus <= 0 || ListView_User.SelectedItem == null)
				{
					if (nIndexWillFocus < 0)
						nIndexWillFocus = 0;
					if (ListView_User.Items.Count <= nIndexWillFocus)
						nIndexWillFocus = ListView_User.Items.Count - 1;
					ListView_User.SelectedIndex = nIndexWillFocus;
				}
				if (ListView_User.SelectedItem != null)
					ListView_User.ScrollIntoView(ListView_User.SelectedItem);
			}
		}

		public void Show_User(UserEntity userEntity)
		{
			Grid_Detail.DataContext = userEntity;
			// Going through the RolesOfUser setter copies the ids and may move the domain combo.
			// The available-role list is then refiltered for the selected domain.
			RolesOfUser = (userEntity == null) ? null : userEntity.ParentRoleIds;

			ComboBox_Domain_RefreshItem();
		}

		/// <summary>
		/// The message is always shown. The id-to-name cache is updated only on success, and the
		/// list reloads either way.
		/// </summary>
		public void Show_DeleteUser(int nUserId, bool bResult, string sError)
		{
			ACLMessage.ShowDelete("User", sError);

			if (bResult)
			{
				ACLUserIdToName_2.RemoveUserEntities(nUserId);
			}
			Filer_Fill_Users();
		}

		/// <summary>
		/// On success the new id is remembered and the navigator jumps to newPageIndex + 1 (index 2
		/// becomes 3). On failure the current page is reloaded.
		/// </summary>
		public void Show_InsertUser(int? nResult, int newPageIndex, string sError)
		{
			ACLMessage.ShowInsert("User", sError);
			nUserIdWillFocus = (nResult == null) ? 0 : nResult.Value;
			if (nResult != null)
				PagingNavigator_User.Goto(newPageIndex + 1);
			else
				Filer_Fill_Users();
		}

		public void Show_UpdateUser(int nUserId, bool bResult, string sError)
		{
			ACLMessage.ShowUpdate("User", sError);
			nUserIdWillFocus = nUserId;
			Filer_Fill_Users();
		}

		public void Show_UpdateUserRole(int nUserId, List<bool> arrResult, List<string> arrError)
		{
			StringBuilder sBuilder = new StringBuilder();
			// Error strings are trimmed and joined with no separator, and whitespace-only entries
			// add nothing.
			foreach (string s in arrError)
				sBuilder.Append(String.IsNullOrEmpty(s.Trim()) ? String.Empty : s.Trim());

			string sErrorMsg = sBuilder.ToString();
			ACLMessage.ShowAssign("Assign Role to User", sErrorMsg);

			nUserIdWillFocus = nUserId;
			Filer_Fill_Users();
		}
		#endregion
		#region User Roles Show Hander
		public void Show_Domains(DomainEntity[] DomainEntities)
		{
			// An "All Domain" entry with id 0 is appended last; Display_RolesOfDomain treats id 0
			// as "no domain filter".
			var All = new DomainEntity { DomainId = 0, DomainName = "All Domain" };

			var lstDomain = new List<DomainEntity>();
			if (DomainEntities != null)
				lstDomain.AddRange(DomainEntities);
			lstDomain.Add(All);
			ComboBox_Domain.ItemsSource = lstDomain;

			ACLDomainIdToName_2.Domains = lstDomain.ToArray();
		}	

		public void Show_Roles(RoleEntity[] RolesEntities)
		{
			// Kept for domain filtering, and also given to the role lookup that the RolesOfUser
			// setter uses to find a role's domain.
			Roles = RolesEntities;
			ACLRoleIdToName_2.Roles = RolesEntities;
		}	
	
		RoleEntity[] Roles;

		public void Show_RolesOfDomain(RoleEntity[] RolesEntities)
		{
			ListView_RoleOfDomain.ItemsSource = RolesEntities;
		}
		private void Display_RolesOfDomain(int? nDomainId)
		{
			// With no domain selected, or no roles loaded yet, the list is empty. Id 0 shows every
			// role; any other id shows only that domain's roles.
			ListView_RoleOfDomain.ItemsSource 
				= nDomainId == null ? null 
				: Roles == null ? null
				: Roles.Where(r => r.DomainId == nDomainId || nDomainId == 0);
		}	
	
		private void ListView_Domain_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}

		private void ComboBox_Domain_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ComboBox_Domain_RefreshItem();

			var De = (DomainEntity)ComboBox_Domain.SelectedItem;
			// When a specific domain is chosen, every row shares that domain, so the domain column
			// is collapsed to zero width.
			if (De != null && De.DomainId > 0)
			{
				Column_DomainOfRole.Width = 0;
			}
			else
			{
				// A concrete width is assigned before NaN (auto) so the property changes even if
				// it was already NaN, forcing the column to size itself again.
				Column_DomainOfRole.Width = Column_DomainOfRole.ActualWidth;
				Column_DomainOfRole.Width = double.NaN;
			}
		}
		private void ComboBox_Domain_RefreshItem()
		{
			var De = (DomainEntity)ComboBox_Domain.SelectedItem;
			Display_RolesOfDomain(De == null ? default(int?) : De.DomainId);
		}
		#endregion
		#region Roles of User
		private void SetupUI_RolesOfUser()
		{
			UILocker_UserRole.ExcludeObjects.Add(PanelMain_RoleOfUsers);
		}

		#region setting of RolesOfUser
		/// <summary>
		/// Each checkbox in the role list is wired when its template instance loads.
		/// </summary>
		private void CheckBox_RoleOfUser_Loaded(object sender, RoutedEventArgs e)
		{
			CheckBox chk = (CheckBox)sender;
			RoleOfUser_SetCheckConverter(chk);
		}
		private void RoleOfUser_SetCheckConverter(CheckBox chk)
		{
			// IsChecked is bound one-way, so clicks do not write back through the binding.
			// Instead, the command action reads the role id from Tag and adds it to or removes it
			// from isRoleOfUser.
			chk.SetBinding(ToggleButton.IsCheckedProperty,
				new Binding
				{
					Mode = BindingMode.OneWay,
					Path = new PropertyPath("RoleId"),
					Converter = isRoleOfUser
				});

			chk.SetBinding(CheckBox.TagProperty, new Binding("RoleId"));
			RoleOfUser_SetCommandBinding(chk, (btn) =>
			{
				var chk0 = btn as CheckBox;
				if (chk0 != null)
				{
					int nRoleId = (int)chk.Tag;
					Boolean? IsRoleOfUser = chk0.IsChecked;
					if (IsRoleOfUser == true)
						AddNewRoleOfUser = nRoleId;
					else
						RemoveRoleOfUser = nRoleId;
				}
			}, null);
		}

		private void RoleOfUser_SetCommandBinding(ButtonBase command, Action<ButtonBase> action, Func<bool> condition)
		{
			// The button is enabled only when a user is loaded, the save/cancel controller is in
			// Standby or Edit, no action is running and the optional condition holds. The
			// synchronizer ties the button's True state to that controller's Edit state.
			var button = new StateUnitIntergratedButton(this, command
				, () =>
				{
					return (_presenter.userEditing != null)
						&& _presenter.SaveCancel_ChildUsersOfRole.StateController.IsInState(StateEnum_SaveCancel.Standby, StateEnum_SaveCancel.Edit)
						&& !HasActionItemsRunning
						&& (condition == null || condition());
				},
				() =>
				{
					if (action != null)
						action(command);
				})
			{ AutoUnholdAfterClick = true };
			new StateUnitSynchronizer(button.StateController, BooleanStateUnit.BooleanEnum.True,
				_presenter.SaveCancel_ChildUsersOfRole.StateController, StateEnum_SaveCancel.Edit);
		}

		/// <summary>
		/// These are set-only properties used as actions. Adding an id already present or removing
		/// one that is absent changes nothing, and the assigned list is refreshed in both cases.
		/// </summary>
		internal int AddNewRoleOfUser { set {
			
			if (!isRoleOfUser.RoleOfUser.Any(r => r == value))
				isRoleOfUser.RoleOfUser.Add(value);
			Refresh_RolesOfUser();
		} }
		internal int RemoveRoleOfUser { set {
			
			if (isRoleOfUser.RoleOfUser.Any(r => r == value))
				isRoleOfUser.RoleOfUser.Remove(value);
			Refresh_RolesOfUser();
		} }
		internal IEnumerable<int> RemoveRolesOfUser
		{
			set {
				if (value == null) return;
				// ToArray takes a snapshot first, because the caller passes the ListView's
				// selected items, which can change once ids are removed from its source.
				foreach (int n in value.ToArray())
					isRoleOfUser.RoleOfUser.Remove(n);
				Refresh_RolesOfUser();
			}
		}

		internal IEnumerable<int> RolesOfUser { get {
			return isRoleOfUser.RoleOfUser;
		} set {
			// ToList copies the incoming ids, so later adds and removes do not touch the caller's
			// collection.
			isRoleOfUser.RoleOfUser = (value == null) ? null : value.ToList();
			Refresh_RolesOfUser();

			if (isRoleOfUser.RoleOfUser != null)
			{
				if (isRoleOfUser.RoleOfUser.Count > 0)
				{
					// Make Domain be selected to the domain of the first role
					int nRoleId = isRoleOfUser.RoleOfUser[0];
					var r = ACLRoleIdToName_2.Roles.FirstOrDefault(rt => rt.RoleId == nRoleId);
					if (r != null)
					{
						// Setting the combo to the first role's domain fires
						// ComboBox_Domain_SelectionChanged, which refilters the available roles.
						ComboBox_Domain.SelectedValue = r.DomainId;
					}
				}
			}
		} }
		
		private void Refresh_RolesOfUser()
		{
			if (ListView_RolesOfUser != null)
			{
				// The same List instance is reassigned after in-place edits, and a List raises no
				// change events, so Items.Refresh is needed to redraw.
				ListView_RolesOfUser.ItemsSource = isRoleOfUser.RoleOfUser;	
				ListView_RolesOfUser.Items.Refresh();
			}
		}

		private void SetupRolesOfUser_Command()
		{
			RoleOfUser_SetCommandBinding(Button_RolesOfUser_Remove
				, (btn) =>
				{
					// The selected items are role ids. After removing them, the domain role list
					// is redisplayed.
					IEnumerable<int> lstnRoleId = ListView_RolesOfUser.SelectedItems.Cast<int>();
					RemoveRolesOfUser = lstnRoleId;
					ComboBox_Domain_RefreshItem();
				}
				, () => { return ListView_RolesOfUser.SelectedItem != null; });
		}
		#endregion
		#endregion
		#region Set Password for new user
		private void SetupSetPassword()
		{
			// Set Password is enabled only when a user is loaded and the user controller is in
			// Standby rather than New or Edit. It opens a modal window for that user.
			var button = new StateUnitIntergratedButton(this, Button_SetPassword,
				() =>
				{
					return (_presenter.userEditing != null)
						&& _presenter.NewEditDelete_Users.StateController.IsInState(StateEnum_NewEditDeleteSave.Standby)
						&& !HasActionItemsRunning;
				},
				() =>
				{
					var viewHelper =
						new ViewHelper<SetPassword>(IC_ModuleController.Instance, "ACL_SetPassword", "alrorex_ModalWindows");
					viewHelper.ViewInstance.UserResetPassword = _presenter.userEditing;
					viewHelper.ShowView("Set Password");
				})
			{
				AutoUnholdAfterClick = true
			};
		}
		#endregion
		#region
		private void SetupPagingFilter()
		{
			Grid_User_Filter.DataContext = Filter_User;

			// Local helper: the filter buttons are enabled only while the master panel is unlocked
			// and no action is running.
			Action<ButtonBase, Action> SetupButton = (command, action) =>
			{
				var button = new StateUnitIntergratedButton(this, command
					, () =>
					{ return UILocker_Master.ChildrenIsEnabled && !HasActionItemsRunning; }
					, () => { if (action != null) action(); })
					{ AutoUnholdAfterClick = true };
			};
			SetupButton(Button_User_Filter, Filer_Fill_Users);
			SetupButton(Button_User_Clear, Filter_Clear_Users);
		}

		private void Filer_Fill_Users()
		{
			// Reruns the count and page callbacks registered in OnLoaded, so the current
			// Filter_User and checkbox state apply.
			PagingNavigator_User.RefreshPaging();
		}

		private void Filter_Clear_Users()
		{
			Filter_User.Description = String.Empty;
			Filter_User.UserName = String.Empty;
			Filter_User.DomainUserName = String.Empty;
			Filter_User.DisplayName = String.Empty;
			Filter_User.Disabled = false;
			Filter_User.Email = String.Empty;
			// Resetting DataContext to null and back makes the bindings re-read the cleared
			// fields; assigning the same instance alone would not notify them.
			Grid_User_Filter.DataContext = null; Grid_User_Filter.DataContext = Filter_User ;
			Filer_Fill_Users();
		}
		#endregion
	}
}
