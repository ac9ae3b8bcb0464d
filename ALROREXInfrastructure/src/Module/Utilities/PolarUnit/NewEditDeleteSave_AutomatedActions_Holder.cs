/*
 * Supplies default handlers for the new, edit, save, delete, load, cancel and refresh actions of a
 * list-plus-detail entity editor and exposes each one as a delegate. Persistence goes through
 * EntityHandler outside the UI thread. Reads and writes of the parent unit's controls are wrapped
 * in ActionItem.UIThreadCall, and values assigned inside those calls are read right after them.
 * NewEntityCreated is shared state: new-prepare sets it, save reads it to decide how to track and
 * restore the selection, and save and cancel clear it. ParentPolarUnit is not set by the
 * constructor, and every handler dereferences it, so it must be assigned before any action runs.
 */
using System;
using System.Linq;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Interface;
using System.Windows;

using ALROREX.Infrastructure.Module.Interfaces;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit
{
	public class NewEditDeleteSave_AutomatedActions_Holder< TEntity > : INewEditDeleteSave_Actions_Holder
		where TEntity : EntityBase2 , new ()
	{

		#region Externals

		Func<TEntity, string> _EntityIdentity = null;

		bool NewEntityCreated = false;

		public Action<ALROREX.Infrastructure.Interface.ActionItemCell> Action_NewPrepare
		{
			get
			{
				// Each read wraps the protected handler in a new delegate bound to this instance.
				return new Action<ActionItemCell>(AutomatedAction__New_Entity_Preparation);
			}
		}

		public Action<ALROREX.Infrastructure.Interface.ActionItemCell> Action_Edit
		{
			get
			{
				return new Action<ActionItemCell>(AutomatedAction__Edit_Selected_Entity);
			}
		}

		public Func<ALROREX.Infrastructure.Interface.ActionItemCell, bool > Action_ConfirmSave
		{
			get
			{
				return new Func<ActionItemCell, bool>(AutomatedAction__ConfirmSave_Entity);
			}
		}

		public Action<ALROREX.Infrastructure.Interface.ActionItemCell> Action_Save
		{
			get
			{
				return new Action<ActionItemCell>(AutomatedAction__Save_Editing_Entity);
			}
		}

		public Func<ALROREX.Infrastructure.Interface.ActionItemCell, bool > Action_ConfirmDelete
		{
			get
			{
				return new Func<ActionItemCell, bool>(AutomatedAction__ConfirmDelete_Selected_Entity);
			}
		}

		public Action<ALROREX.Infrastructure.Interface.ActionItemCell> Action_Delete
		{
			get
			{
				return new Action<ActionItemCell>(AutomatedAction__Delete_Selected_Entity);
			}
		}

		public Action<ALROREX.Infrastructure.Interface.ActionItemCell> Action_LoadDetail
		{
			get
			{
				return new Action<ActionItemCell>(AutomatedAction__Load_Entity);
			}
		}

		public Action<ALROREX.Infrastructure.Interface.ActionItemCell> Action_Cancel
		{
			get
			{
				return new Action<ActionItemCell>(AutomatedAction__Cancel);
			}
		}


		public Action<ALROREX.Infrastructure.Interface.ActionItemCell> Action_Refresh
		{
			get
			{
				return new Action<ActionItemCell>(AutomatedAction__Refresh);
			}
		}

		public Action< TEntity > Action_OnEntityLoaded
		{
			get;
			protected set;
		}

		public Func<ActionItemCell, bool > Action_CanEdit
		{
			get;
			set;
		}

		public Func<ActionItemCell, bool> Action_CanDelete
		{
			get;
			set;
		}

		public Func<ActionItemCell, bool> Action_CanSave
		{
			get;
			set;
		}

		public ILLBLGen_EntityHandler< TEntity > EntityHandler
		{
			get;
			private set;
		}

		public string EntityIdentity(TEntity Entity)
		{
			// Without an identity function the type name is used, so an entity of class
			// OrderEntity is shown as OrderEntity in the confirm prompts.
			if (_EntityIdentity != null)
			{
				return _EntityIdentity(Entity);
			}
			else
			{
				return typeof(TEntity).Name;
			}
		}

		private Action< ActionItemCell, TEntity > CustomAction_NewPrepare//whatever special need to do
		{
			get;
			set;
		}

		private Action<ActionItemCell, TEntity> CustomAction_Edit//whatever special need to do
		{
			get;
			set;
		}

		public NewEditDeleteSave_PolarUnit< TEntity > ParentPolarUnit
		{
			get;
			set;
		}

		#endregion

		#region Implement

		public Boolean ConfirmBeforeDelete = false;

		public NewEditDeleteSave_AutomatedActions_Holder
		(
			ILLBLGen_EntityHandler< TEntity > EntityHandler,
			Action< ActionItemCell, TEntity > Action_NewPrepare,
			Action<ActionItemCell, TEntity> Action_Edit,
			Action< TEntity > Action_OnEntityLoaded,
			Func<TEntity, string> EntityUniqueStringIdentity
		)
		{
			// The custom hooks may be null; the handlers check for null before calling them.
			CustomAction_NewPrepare = Action_NewPrepare;
			CustomAction_Edit = Action_Edit;

			_EntityIdentity = EntityUniqueStringIdentity;

			this.EntityHandler = EntityHandler;
			this.Action_OnEntityLoaded = Action_OnEntityLoaded;
		}

		protected void AutomatedAction__New_Entity_Preparation(ActionItemCell Caller)
		{
			// Set before the entity exists so that a later save knows it is storing a new record
			// rather than an edit.
			NewEntityCreated = true;
			TEntity Entity = EntityHandler.NewEntity();

			ActionItem.UIThreadCall
			(
				delegate()
				{
					// The new entity is bound to the detail view before the custom hook runs, so
					// the hook sees it already in place.
					ParentPolarUnit.UIControls_Holder.EntityMasterDetailsDataContext = Entity;

					if (CustomAction_NewPrepare != null)
					{
						CustomAction_NewPrepare(Caller, Entity);
					}
				}
			);
		}

		protected void AutomatedAction__Edit_Selected_Entity(ActionItemCell Caller)
		{
			ActionItem.UIThreadCall
			(
				delegate()
				{
					// Edit reloads nothing; it hands the entity already bound to the detail view
					// to the custom hook.
					TEntity Entity = (TEntity) ParentPolarUnit.UIControls_Holder.EntityMasterDetailsDataContext;
					if (CustomAction_Edit != null)
					{
						CustomAction_Edit(Caller, Entity);
					}
				}
			);
		}


		protected bool AutomatedAction__ConfirmSave_Entity(ActionItemCell Caller)
		{
			// Save asks for confirmation only when ConfirmBeforeDelete is set. That field defaults
			// to false, so by default this returns true with no prompt.
			if (!ConfirmBeforeDelete)
			{
				return true;
			}
			else
			{
				MessageBoxResult ConfirmResult = MessageBoxResult.Yes;

				TEntity EntityToSave = null;

				ActionItem.UIThreadCall
				(
					delegate()
					{
						EntityToSave = (TEntity)ParentPolarUnit.UIControls_Holder.EntityMasterDetailsDataContext;

						ConfirmResult = System.Windows.MessageBox.Show
						(
							String.Format
								(
									"Are you sure to save {0}?", EntityIdentity(EntityToSave)
								),
							"Save entity",
							MessageBoxButton.YesNo,
							MessageBoxImage.Question
						);
					}
				);

				if (ConfirmResult == MessageBoxResult.Yes)
					return true;
				else
					return false;
			}
		}

		protected void AutomatedAction__Save_Editing_Entity(ActionItemCell Caller)
		{
			TEntity SavedAndReloadedEntity = null;

			TEntity Entity = null;

			ActionItem.UIThreadCall
			(
				delegate()
				{
					// The list selection is saved only when editing an existing entity, so that
					// cancel can restore it later.
					Entity = (TEntity) ParentPolarUnit.UIControls_Holder.EntityMasterDetailsDataContext;

					if (!NewEntityCreated)
					{
						ParentPolarUnit.UIControls_Holder.SaveListViewLastSelectedIndex();
					}
				}
			);

			var result = EntityHandler.SaveEntity(Entity);

			// The result is stored on the parent unit for other code to inspect.
			ParentPolarUnit.ResultOfLastSaveAction = result;

			// A null result leaves the reloaded entity null, and the key lookup below is then
			// skipped.
			SavedAndReloadedEntity = result == null ? default(TEntity) : result.result;

			System.Diagnostics.Debug.Assert(SavedAndReloadedEntity != null, "Please set entity for result");

			ActionItem.UIThreadCall
			(
				delegate()
				{
					string InfoToShow = string.Empty;

					// On success the text goes only to the status display. On failure a message
					// box also appears before that.
					if (result != null && result.bSuccess)
					{
						InfoToShow = "Saved succeed!";
					}
					else
					{
						InfoToShow = "Saved failed!";

						MessageBox.Show(InfoToShow);
					}

					// Walks up the parent controls to the nearest one that has a presenter. If
					// none has one, no status text is shown at all.
					ALROREX_UserControl alrorex_user_control = ParentPolarUnit.UIControls_Holder.Parent;
					IPresenter presenter = null;

					while (alrorex_user_control != null)
					{
						presenter = alrorex_user_control.Untyped_Presenter;
						if (presenter != null)
							break;
						else
							alrorex_user_control = alrorex_user_control.Parent_ALROREX_UserControl;
					}

					if (presenter != null)
					{
						// A presenter that implements IShowInfo gets the status text; any other
						// presenter falls back to a message box.
						var entity_presenter = presenter as IShowInfo;
						if(entity_presenter != null)
							entity_presenter.ShowInfoStatus(InfoToShow);
						else
						{
							System.Diagnostics.Debug.WriteLine("I<YourDomain>Presenter should be inherit from IShowInfo to use ShowInfoStatus better");
							System.Windows.MessageBox.Show(InfoToShow, "ContosoApps", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
						}
					}
				}
			);

			// Without a paging navigator, the list is neither refreshed nor reselected; only the
			// flag is cleared at the end.
			if (ParentPolarUnit.UIControls_Holder.EntityPagingNavigator != null)
			{
				ActionItem.UIThreadCall
				(
					delegate()
					{
						ParentPolarUnit.UIControls_Holder.EntityPagingNavigator.Refresh(true);
					}
				);

				// Waits for the refresh to finish so that ItemsSource holds the reloaded page
				// before it is searched.
				ParentPolarUnit.UIControls_Holder.EntityPagingNavigator.WaitTillFinish();

				// An edit of an existing entity ends here, with its selection left as the refresh
				// produced it.
				if (!NewEntityCreated)
				{
					return;
				}

				DSubActionNoParam todo_ChangeMasterDetails = null;

				// Matches rows to the saved entity by its primary-key property through reflection.
				// This requires ItemsSource to be a TEntity array and the key to be an int. For
				// example, a saved key of 42 among rows with keys 40, 41, 42 gives index 2; an
				// absent key or a null saved entity gives -1.
				int nSelectedIndex = SavedAndReloadedEntity == null ? -1 : Array.FindIndex
				(
					(TEntity[]) ParentPolarUnit.UIControls_Holder.ListView_Items.ItemsSource,
					delegate(TEntity fEntity)
					{
						System.Reflection.PropertyInfo PropInfo = typeof(TEntity).GetProperty(EntityHandler.PrimaryKeyName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
						int CurrentKey = (int) PropInfo.GetValue(fEntity, null);
						int SavedKey = (int) PropInfo.GetValue(SavedAndReloadedEntity, null);
						return CurrentKey == SavedKey;
					}
				);

				// The saved entity is reselected and rebound to the detail view only when it is on
				// the current page.
				if (nSelectedIndex >= 0)
				{
					todo_ChangeMasterDetails =
						delegate()
						{
							ParentPolarUnit.UIControls_Holder.ListView_Items.SelectedIndex = nSelectedIndex;
							ParentPolarUnit.UIControls_Holder.EntityMasterDetailsDataContext = result.result;
						};

					ActionItem.UIThreadCall(todo_ChangeMasterDetails);
				}
			}

			NewEntityCreated = false;
		}

		protected bool AutomatedAction__ConfirmDelete_Selected_Entity(ActionItemCell Caller)
		{
			// Unlike save, delete always asks for confirmation.
			MessageBoxResult ConfirmResult = MessageBoxResult.Yes;

			TEntity EntityToDelete = null;

			ActionItem.UIThreadCall
			(
				delegate()
				{
					EntityToDelete = (TEntity) ParentPolarUnit.UIControls_Holder.EntityMasterDetailsDataContext;

					ConfirmResult = System.Windows.MessageBox.Show
					(
						String.Format
							(
								"Are you sure to delete {0}?", EntityIdentity(EntityToDelete)
							),
						"Delete entity",
						MessageBoxButton.YesNo,
						MessageBoxImage.Question
					);
				}
			);

			if (ConfirmResult == MessageBoxResult.Yes)
				return true;
			else
				return false;
		}

		protected void AutomatedAction__Delete_Selected_Entity(ActionItemCell Caller)
		{
			TEntity EntityToDelete = null;
			ActionItem.UIThreadCall
			(
				delegate()
				{
					EntityToDelete = (TEntity) ParentPolarUnit.UIControls_Holder.EntityMasterDetailsDataContext;
				}
			);

			// The delete runs outside the UI thread, and its outcome is stored on the parent unit.
			bool ResultOfDelete = EntityHandler.DeleteEntity(EntityToDelete);

			ParentPolarUnit.ResultOfLastDeleteAction = ResultOfDelete;

			// A failed delete only shows an error. A successful one refreshes the list when a
			// paging navigator exists.
			if (!ResultOfDelete)
			{
				ActionItem.UIThreadCall
				(
					delegate()
					{
						MessageBox.Show("Error: Could not delete this entity !");
						
					}
				);
			}
			else if (ParentPolarUnit.UIControls_Holder.EntityPagingNavigator != null)
			{
				ActionItem.UIThreadCall
				(
				    delegate()
				    {
						ParentPolarUnit.UIControls_Holder.EntityPagingNavigator.Refresh(true);
				    }
				);

				ParentPolarUnit.UIControls_Holder.EntityPagingNavigator.WaitTillFinish();
			}
		}

		protected void AutomatedAction__Load_Entity(ActionItemCell Caller)
		{
			TEntity Entity = null;

			ActionItem.UIThreadCall
			(
				delegate()
				{
					// The detail view is cleared before loading, so it stays blank until the
					// reloaded entity is bound.
					Entity = ParentPolarUnit.GetSelectedEntity();
					ParentPolarUnit.UIControls_Holder.EntityMasterDetailsDataContext = null;
				}
			);

			if (Entity != null)
			{
				// The reloaded entity replaces the selected one. The loaded hook runs before the
				// detail view is rebound to it.
				Entity = EntityHandler.LoadEntity(Entity);
				if (Action_OnEntityLoaded != null)
				{
					ActionItem.UIThreadCall
					(
						delegate()
						{
							Action_OnEntityLoaded(Entity);
						}
					);
				}

				ActionItem.UIThreadCall
				(
					delegate()
					{
						ParentPolarUnit.UIControls_Holder.EntityMasterDetailsDataContext = Entity;
					}
				);
			}
			else
			{
				// With nothing selected, the hook is still called, and its argument is null.
				if (Action_OnEntityLoaded != null)
				{
					ActionItem.UIThreadCall
					(
						delegate()
						{
							Action_OnEntityLoaded(Entity);
						}
					);
				}
			}
		}

		protected void AutomatedAction__Cancel(ActionItemCell Caller)
		{
			NewEntityCreated = false;

			// With no saved selection, the load-item cell is triggered, and this call waits for it
			// and for its child actions.
			if (!ParentPolarUnit.UIControls_Holder.ListViewLastSelectedIndex.HasValue)
			{
				ParentPolarUnit.Cells_Holder.LoadItem.Active(new ALROREX.Infrastructure.Interface.LogicalState.CellPath(Caller, "Reload after Edit-Cancel action"));
				Caller.WaitOnFinish(ParentPolarUnit.ActionItemCells_Holder.LoadItem, 0);
				Caller.WaitForChildActionItems();
			}
			else
			{
				// A saved index of -1 means nothing was selected, so the detail view is cleared
				// instead of restoring a selection.
				if (ParentPolarUnit.UIControls_Holder.ListViewLastSelectedIndex.Value == -1)
				{
					ActionItem.UIThreadCall
					(
						delegate()
						{
							ParentPolarUnit.UIControls_Holder.EntityMasterDetailsDataContext = null;
						}
					);
				}
				else
					ParentPolarUnit.UIControls_Holder.RestoreListViewLastSelectedIndex();
			}
		}

		protected void AutomatedAction__Refresh(ActionItemCell Caller)
		{
			// Refresh does nothing without a paging navigator. Otherwise it saves the selection,
			// reloads the page, restores the selection and then reruns load-item to rebind the
			// detail view.
			if (ParentPolarUnit.UIControls_Holder.EntityPagingNavigator != null)
			{
				ParentPolarUnit.UIControls_Holder.SaveListViewLastSelectedIndex();

				ActionItem.UIThreadCall
				(
					delegate()
					{
						ParentPolarUnit.UIControls_Holder.EntityPagingNavigator.Refresh(true);
					}
				);

				ParentPolarUnit.UIControls_Holder.EntityPagingNavigator.WaitTillFinish();

				ParentPolarUnit.UIControls_Holder.RestoreListViewLastSelectedIndex();


				ParentPolarUnit.Cells_Holder.LoadItem.Active(new ALROREX.Infrastructure.Interface.LogicalState.CellPath(Caller, "Reload item after Refresh"));
				Caller.WaitOnFinish(ParentPolarUnit.ActionItemCells_Holder.LoadItem, 0);
			}
		}

		static DSubActionNoParam todo_QuickSaveAndRefresh;

		#endregion
	}
}
