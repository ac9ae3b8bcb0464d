/*
 * Runs the edit, save, cancel and reload actions of a master grid through public Action delegates
 * that a SimpleMaster_Polar parent invokes. The constructor binds each delegate to a private
 * handler, and all data access goes through the parent's EntityHandler, DataViewSource and
 * ShowMessageService. Save commits any pending grid edit, lets BeforeSave veto, saves the entity
 * collection and records success in revert2ViewAfterSave. PostSave reads that flag to decide
 * whether to reactivate the view. Cancel and Refresh both reload through the LoadMaster delegate,
 * so replacing LoadMaster changes how both reload.
 */
using System;
using System.ComponentModel;
using ALROREX.Infrastructure.Module.Interfaces;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.EntityClasses;
using Xceed.Wpf.DataGrid;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit.SimpleMasterPolar
{
    /// <summary>
    /// Handler các Actions thuộc nhóm master
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public class SimpleMaster_Actions<TEntity>
        where TEntity : ALROREXCommonEntityBase, new()
    {
        /// <summary>
        /// The parent is required, and every helper property below reads through it; Debug.Assert
        /// checks it only in debug builds.
        /// </summary>
        public SimpleMaster_Actions(SimpleMaster_Polar<TEntity> parent)
        {            
            System.Diagnostics.Debug.Assert( !(parent == null));
            
            Parent = parent;

            #region Answer: Không Validation nên validate ở control Message tự thân 

            // Default status texts shown after Save; callers can replace them through the public
            // setters.
            MessageSaveSucceed = "Save succeed!";
            MessageSaveFail = "Save fail!";
            #endregion


            // These setters are protected, so only this class or a subclass can rebind the
            // actions; BeforeSave alone is publicly settable.
            Edit = OnEdit; 
            PostEdit = OnPostEdit;
           
            Save = OnSave; 
            PostSave = OnPostSave;
            
            Cancel = OnCancel; 
            PostCancel = OnPostCancel;

            LoadMaster = OnLoadMaster; Refresh = OnRefresh;
        }
        
        
        
        /// <summary>
        /// Bắt buộc phải khai báo
        /// </summary>
        public SimpleMaster_Polar<TEntity> Parent { get; private set; }
        /// <summary>
        /// These helpers read the parent's current values on every access, so a change made on the
        /// parent takes effect here at once.
        /// </summary>
        private SimpleMaster_EntityHandler<TEntity> EntityHandler
        {
            get
            {
                System.Diagnostics.Debug.Assert(!(Parent == null));
                return Parent.EntityHandler;
            }
        }
        
        private DataGridCollectionViewSource DataViewSource 
        {
            get {
                System.Diagnostics.Debug.Assert(!(Parent == null));
                return Parent.DataViewSource; 
            }
        }
        
        /// <summary>
        /// Uses as, so in release builds a source that is not an EntityCollection&lt;TEntity&gt;
        /// yields null instead of an exception.
        /// </summary>
        private EntityCollection<TEntity> EntitiesSource
        {
            get
            {
                System.Diagnostics.Debug.Assert(!(DataViewSource == null) &&
                    DataViewSource.Source is EntityCollection<TEntity>);

                return DataViewSource.Source as EntityCollection<TEntity>;
            }
        }

        private IShowInfo ShowMessageService { get { System.Diagnostics.Debug.Assert(!(Parent == null)); return Parent.ShowMessageService; } }
                
        #region Các message
        public string MessageSaveSucceed { get; set; }
        public string MessageSaveFail { get; set; }
        
        #endregion

        #region Các delegates mapping vào từng action

        /// <summary>
        /// Bắt đầu Edit
        /// </summary>
        public Action Edit { get; protected set; }
        /// <summary>
        /// Sau khi edit
        /// </summary>
        public Action PostEdit { get; protected set; }

        /// <summary>
        /// Sự kiện xử lý trước khi Save diễn ra
        /// </summary>
        public Action<CancelEventArgs> BeforeSave { get; set; }
        /// <summary>
        /// Bắt đầu Save
        /// </summary>
        public Action Save { get; protected set;}
        /// <summary>
        ///  Sau khi Save
        /// </summary>
        public Action PostSave { get; protected set; }
        /// <summary>
        /// Bắt đầu cancel
        /// </summary>
        public Action Cancel { get; protected set; }
        /// <summary>
        /// Sau khi Cancel
        /// </summary>
        public Action PostCancel { get; protected set; }
        /// <summary>
        /// Re-Load lại dữ liệu Master
        /// </summary>
        public Action LoadMaster { get; protected set; }

        public Action Refresh { get; protected set; }

        #endregion



        #region Điều khiển công việc với các Action
        private void OnEdit()
        {
        }
        private void OnPostEdit()
        {
            System.Diagnostics.Debug.Assert(Parent != null &&
                Parent.Cells != null && Parent.Cells.View != null);
            // Calls TryDeactive after an edit; PostSave and PostCancel call TryActive.
            Parent.Cells.View.TryDeactive();
        }

        /// <summary>
        /// Carries the outcome of a Save to OnPostSave: it is set to true only after SaveData
        /// succeeds.
        /// </summary>
        Boolean revert2ViewAfterSave = false;
        private void OnSave()
        {
            System.Diagnostics.Debug.Assert(!(Parent == null) && !(Parent.UIControls == null) && !(Parent.UIControls.MasterGrid == null) &&                
                 !(EntityHandler == null) &&                 
                !(DataViewSource == null) && !(EntitiesSource == null) &&
                !(ShowMessageService == null));

            // Set inside the lambda passed to UIThreadCall and read right after that call returns.
            bool commitFailed = false;
            ActionItem.UIThreadCall(new DSubActionNoParam(() => {
                if (Parent.UIControls.MasterGrid.IsBeingEdited)
                {
                    try
                    {
                        // An edit in the insertion row is committed through that row; otherwise
                        // the grid's own current edit is ended. An exception from either EndEdit
                        // counts as a failed commit.
                        if (Parent.UIControls.MasterGrid.InsertionRow != null && Parent.UIControls.MasterGrid.InsertionRow.IsBeingEdited)
                            Parent.UIControls.MasterGrid.InsertionRow.EndEdit();
                        else
                            Parent.UIControls.MasterGrid.EndEdit();
                    }
                    catch { commitFailed = true; }
                }
            })
            );

            // A failed commit stops the save before BeforeSave or SaveData run, and it keeps
            // PostSave from reactivating the view.
            if (commitFailed)
            {
                revert2ViewAfterSave = false;
                ShowMessageService.ShowErrorStatus(MessageSaveFail);
                return;
            }

            // Cancel starts false; a BeforeSave handler sets it to true to stop the save without
            // any status message.
            System.ComponentModel.CancelEventArgs e = new CancelEventArgs(false);
            if (BeforeSave != null)
                BeforeSave(e);

            if (e.Cancel)
                return;
            // Passes the whole collection behind the view to the entity handler.
            SaveResult<TEntity> rSR = EntityHandler.SaveData(EntitiesSource);
            System.Diagnostics.Debug.Assert(!(rSR == null),"Check savedata of EntityHandler again! (try - catch)");

            // The assignment stores Succeed in the flag, and the if tests that same value.
            if (revert2ViewAfterSave = rSR.Succeed)
            {
                // On success the view is rebound to rSR.Data, the data the handler returned,
                // before the success message is shown.
                Parent.SetSourceToDataViewSource(rSR.Data);
                ShowMessageService.ShowInfoStatus(MessageSaveSucceed);
                revert2ViewAfterSave = true;
            }
            else
                ShowMessageService.ShowErrorStatus(MessageSaveFail);

            
        }
        private void OnPostSave()
        {
             System.Diagnostics.Debug.Assert(Parent != null && 
                Parent.Cells != null && Parent.Cells.View != null);

            // Only a successful save reactivates the view; after a failure the view is left as it
            // is.
            if (revert2ViewAfterSave)
                Parent.Cells.View.TryActive();
        }

        /// <summary>
        /// Discards the grid's pending edit, then replaces the source with freshly loaded data
        /// through LoadMaster.
        /// </summary>
        private void OnCancel()
        {
            System.Diagnostics.Debug.Assert( Parent != null && 
                Parent.UIControls != null && Parent.UIControls.MasterGrid != null && 
                !(LoadMaster == null));
            
            ActionItem.UIThreadCall( new DSubActionNoParam(() =>
            {
                if (Parent.UIControls.MasterGrid.IsBeingEdited)
                    Parent.UIControls.MasterGrid.CancelEdit();
            })
            );

            LoadMaster();
        }

        private void OnPostCancel()
        {
            System.Diagnostics.Debug.Assert(Parent != null &&
                Parent.Cells != null && Parent.Cells.View != null);
            
            // Unlike PostSave, this reactivates the view unconditionally.
            Parent.Cells.View.TryActive();
        }


        private void OnLoadMaster()
        {
            System.Diagnostics.Debug.Assert(!(EntityHandler == null) && 
                !(DataViewSource == null) && !(Parent == null));

            // Loads the entity collection from the handler and rebinds the view source to it.
            EntityCollection<TEntity> data = 
                EntityHandler.LoadData();

            Parent.SetSourceToDataViewSource(data);
        }

        private void OnRefresh()
        {
            System.Diagnostics.Debug.Assert(!(LoadMaster == null));
            // Goes through the delegate rather than OnLoadMaster, so a replaced LoadMaster also
            // applies here.
            LoadMaster();
        }

        #endregion
    }
}
