/*
 * Gathers the controls of a new, edit, delete and save screen into one object: invoker elements,
 * the item list, paging navigator, filter panel, master-detail elements and lockers. The two
 * constructors differ only in taking one master-detail element or an array of them. The object
 * also carries the list's selected index across a reload: Save stores it and clears the selection,
 * Restore puts it back once and then forgets it, and Remove forgets it without restoring. Access
 * to the list view runs through ActionItem.UIThreadCall.
 */
namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit {
	using ALROREX.Infrastructure.Interface;
	using ALROREX.Infrastructure.Library.Controls;
	using ALROREX.Infrastructure.Module.Utilities.Filter;
	using ALROREX.Infrastructure.Module.Utilities.Paging;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;

	public class NewEditDeleteSave_UIControls_Holder : INewEditDeleteSave_UIControls_Holder {
		/// <summary>Gets the parent.</summary>
		public ALROREX_UserControl Parent { get; protected set; }

		/// <summary>Gets the disabled display.</summary>
		public Visibility? DisabledDisplay { get; protected set; }

		#region Invokers: New, Edit, Save, Cancel, Delete

		/// <summary>Gets the new invoker.</summary>
		public FrameworkElement NewInvoker { get; protected set; }

		/// <summary>Gets the edit invoker.</summary>
		public FrameworkElement EditInvoker { get; protected set; }

		/// <summary>Gets the save invoker.</summary>
		public FrameworkElement SaveInvoker { get; protected set; }

		/// <summary>Gets the delete invoker.</summary>
		public FrameworkElement DeleteInvoker { get; protected set; }

		/// <summary>Gets the cancel invoker.</summary>
		public FrameworkElement CancelInvoker { get; protected set; }

		/// <summary>Gets the refresh invoker.</summary>
		public FrameworkElement RefreshInvoker { get; protected set; }
		#endregion

		/// <summary>Gets the list view_ items.</summary>
		public ListView ListView_Items { get; protected set; }

		#region UILocker
		public ControlLocker UILocker_EntityListView { get; protected set; }
		/// <summary>
		/// Never null after construction, though it may be empty.
		/// </summary>
		public List<ControlLocker> UILockers_EntityMasterDetail { get; protected set; }
		#endregion

		#region EntityForm
		public PagingNavigator2 EntityPagingNavigator { get; protected set; }

		public FilterPanel EntityFilter { get; protected set; }

		/// <summary>
		/// Stays null when the first constructor receives no element; the second constructor stores
		/// a copy of the given array.
		/// </summary>
		public FrameworkElement[] EntityMasterDetails { get; protected set; }

		public object EntityMasterDetailsDataContext {
			get {
				// The first element's DataContext stands for the whole set; null when there are no
				// elements.
				return (EntityMasterDetails != null && EntityMasterDetails.Length > 0) ? EntityMasterDetails[0].DataContext : null;
			}
			set {
				if (EntityMasterDetails != null) {
					// Setting assigns the same value to every element and does nothing when the
					// array is null.
					foreach (FrameworkElement master in EntityMasterDetails) {
						master.DataContext = value;
					}
				}
			}
		}
		#endregion EntityForm

		/// <summary>
		/// Unlike the other members it has a public setter; nothing in this class reads it.
		/// </summary>
		public bool PagingInitialRefreshed { get; set; }

		/// <summary>
		/// Holds a value only between SaveListViewLastSelectedIndex and a Restore or Remove call.
		/// </summary>
		public int? ListViewLastSelectedIndex { get; protected set; }

		public NewEditDeleteSave_UIControls_Holder(
			ALROREX_UserControl Parent,
			Visibility? DisabledDisplay,
			FrameworkElement NewInvoker,
			FrameworkElement EditInvoker,
			FrameworkElement SaveInvoker,
			FrameworkElement DeleteInvoker,
			FrameworkElement CancelInvoker,
			FrameworkElement RefreshInvoker,
			PagingNavigator2 EntityPagingNavigator,
			FilterPanel EntityFilter,
			ListView ListView_Items,
			ControlLocker UILocker_EntityListView,
			FrameworkElement EntityMasterDetail,
			params ControlLocker[] UILockers_EntityMasterDetail
			) {
			this.Parent = Parent;
			this.DisabledDisplay = DisabledDisplay;
			this.NewInvoker = NewInvoker;
			this.EditInvoker = EditInvoker;
			this.SaveInvoker = SaveInvoker;
			this.DeleteInvoker = DeleteInvoker;
			this.CancelInvoker = CancelInvoker;
			this.RefreshInvoker = RefreshInvoker;
			this.EntityPagingNavigator = EntityPagingNavigator;
			this.EntityFilter = EntityFilter;
			// A null element leaves EntityMasterDetails null rather than making a one-element
			// array holding null.
			if (EntityMasterDetail != null) {
				EntityMasterDetails = new FrameworkElement[] { EntityMasterDetail };
			}
			this.ListView_Items = ListView_Items;
			this.UILocker_EntityListView = UILocker_EntityListView;
			this.UILockers_EntityMasterDetail = new List<ControlLocker>();
			// When no lockers are passed, params supplies an empty array and the list stays empty.
			this.UILockers_EntityMasterDetail.AddRange(UILockers_EntityMasterDetail);
		}

		public NewEditDeleteSave_UIControls_Holder(
			ALROREX_UserControl Parent,
			Visibility? DisabledDisplay,
			FrameworkElement NewInvoker,
			FrameworkElement EditInvoker,
			FrameworkElement SaveInvoker,
			FrameworkElement DeleteInvoker,
			FrameworkElement CancelInvoker,
			FrameworkElement RefreshInvoker,
			PagingNavigator2 EntityPagingNavigator,
			FilterPanel EntityFilter,
			ListView ListView_Items,
			ControlLocker UILocker_EntityListView,
			FrameworkElement[] EntityMasterDetails,
			params ControlLocker[] UILockers_EntityMasterDetail
			) {
			this.Parent = Parent;
			this.DisabledDisplay = DisabledDisplay;
			this.NewInvoker = NewInvoker;
			this.EditInvoker = EditInvoker;
			this.SaveInvoker = SaveInvoker;
			this.DeleteInvoker = DeleteInvoker;
			this.CancelInvoker = CancelInvoker;
			this.RefreshInvoker = RefreshInvoker;
			this.EntityPagingNavigator = EntityPagingNavigator;
			this.EntityFilter = EntityFilter;
			// The array must not be null, since Clone is called on it directly.
			this.EntityMasterDetails = (FrameworkElement[])EntityMasterDetails.Clone();
			this.ListView_Items = ListView_Items;
			this.UILocker_EntityListView = UILocker_EntityListView;
			this.UILockers_EntityMasterDetail = new List<ControlLocker>();
			// An explicitly passed null array leaves the locker list empty.
			if (UILockers_EntityMasterDetail != null)
				this.UILockers_EntityMasterDetail.AddRange(UILockers_EntityMasterDetail);
		}

		public void SaveListViewLastSelectedIndex() {
			ActionItem.UIThreadCall(() => {
				// Stores the current index, which is -1 when nothing was selected, then clears the
				// selection.
				ListViewLastSelectedIndex = ListView_Items.SelectedIndex;
				ListView_Items.SelectedIndex = -1;
			});
		}

		public void RestoreListViewLastSelectedIndex() {
			if (!ListViewLastSelectedIndex.HasValue)
				return;
			ActionItem.UIThreadCall(() => { ListView_Items.SelectedIndex = ListViewLastSelectedIndex.Value; });
			// Cleared after restoring, so a second Restore call does nothing.
			ListViewLastSelectedIndex = null;
		}

		public void RemoveListViewLastSelectedIndex() {
			// Drops the saved index, so a later Restore leaves the selection as it is.
			ListViewLastSelectedIndex = null;
		}
	}
}
