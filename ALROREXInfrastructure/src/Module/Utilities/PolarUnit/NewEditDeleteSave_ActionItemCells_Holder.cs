/*
 * Builds the eight action cells of an entity editor (Standby, New, Edit, Save, Delete, Cancel,
 * LoadItem and Refresh) from the matching cells of a NewEditDeleteSave_Cells_Holder. Standby, New
 * and Edit are linked to their source cells through synchronizers, while the other five take the
 * source cell directly. Save, Delete and LoadItem lock the master-detail controls and the entity
 * list view while they run. A handler block watches every action's ExceptionThrown cell and sends
 * each failure to OnAnyAICException, which reports it on the UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ALROREX.Infrastructure.Interface;
using System.Windows;
using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit
{
    public class NewEditDeleteSave_ActionItemCells_Holder<TEntity> : INewEditDeleteSave_ActionItemCells_Holder
                    where TEntity : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2, new()
    {
        /// <summary>
        /// Receives the failing cell and its exception. When it is null, a message box is shown
        /// instead.
        /// </summary>
        private Action<ActionItemCell, Exception> OnActionItemCellException;
  
        public ALROREX_UserControl Parent { get; private set; }

        private NewEditDeleteSave_UIControls_Holder UIControls_Holder;
        
        public ActionItemCell Standby { get; private set; }
        public ActionItemCell New { get; private set; }    
        public ActionItemCell Edit { get; private set; }    
        public ActionItemCell Save { get; private set; }    
        public ActionItemCell Delete { get; private set; }
        public ActionItemCell Cancel { get; private set; }

        public ActionItemCell LoadItem { get; private set; }
        public ActionItemCell Refresh { get; private set; }
        
        public NewEditDeleteSave_ActionItemCells_Holder(object Owner, ALROREX_UserControl Parent
            , NewEditDeleteSave_Cells_Holder<TEntity> NEDS_CH
            , NewEditDeleteSave_UIControls_Holder UIControls_Holder, Action<ActionItemCell, Exception> OnActionItemCellException)
        {
            this.Parent = Parent;
            this.UIControls_Holder = UIControls_Holder;
            this.OnActionItemCellException = OnActionItemCellException;

            this.Standby = new ActionItemCell (Owner, Parent);
            this.New = new ActionItemCell(Owner, Parent);
            this.Edit = new ActionItemCell(Owner, Parent);
            // Standby, New and Edit are built without a source cell. Each gets a CellSynchronizer
            // from the matching NEDS_CH cell to its own RunCell, and the three synchronizers are
            // held only in locals.
            CellSynchronizer Standby_RunCell = new CellSynchronizer(this, NEDS_CH.Cells.Standby , true, Standby.RunCell);
            CellSynchronizer New_RunCell = new CellSynchronizer(this, NEDS_CH.Cells.New, true, New.RunCell);
            CellSynchronizer Edit_RunCell = new CellSynchronizer(this, NEDS_CH.Cells.Edit, true, Edit.RunCell);
            // The remaining five actions take their NEDS_CH cell directly in the constructor.
            this.Save = new ActionItemCell(Owner, Parent, NEDS_CH.Cells.Save);
            this.Delete = new ActionItemCell(Owner, Parent, NEDS_CH.Cells.Delete);
            this.Cancel = new ActionItemCell(Owner, Parent, NEDS_CH.Cells.Cancel);
            this.LoadItem = new ActionItemCell(Owner, Parent, NEDS_CH.Cells.LoadItem);
            this.Refresh = new ActionItemCell(Owner, Parent, NEDS_CH.Cells.Refresh);

            // ToArray copies the master-detail lockers as they are now, so lockers added to that
            // collection later are not included.
            this.LoadItem.UILocks.AddRange(UIControls_Holder.UILockers_EntityMasterDetail.ToArray());
            this.LoadItem.UILocks.Add(UIControls_Holder.UILocker_EntityListView);
            
            this.Delete.UILocks.AddRange(UIControls_Holder.UILockers_EntityMasterDetail.ToArray());
            this.Delete.UILocks.Add(UIControls_Holder.UILocker_EntityListView);
            
            this.Save.UILocks.AddRange(UIControls_Holder.UILockers_EntityMasterDetail.ToArray());
            this.Save.UILocks.Add(UIControls_Holder.UILocker_EntityListView);

            Standby.Name = "Standby";
            New.Name = "New";
            Edit.Name = "Edit";
            Save.Name = "Save";
            Delete.Name = "Delete";
            Cancel.Name = "Cancel";
            LoadItem.Name = "LoadItem";
            Standby_RunCell.Name = "Standby_RunCell";
            New_RunCell.Name = "New_RunCell";
            Edit_RunCell.Name = "Edit_RunCell";

            // This holder owns the block, which watches each action's ExceptionThrown cell,
            // Refresh's included.
            CellHandlerBlockSlim CHB_Self = new CellHandlerBlockSlim((object)this, null, OnAnyAICException, null, null, passCellRemovingApproval:true);

            // Each action is cast to Multipolar to reach its Cells.ExceptionThrown, and all eight
            // cells are registered as owner cells of the block.
            CHB_Self.AddOwnerCells(((Multipolar<ActionItemCell_CellsHolder, IActionItemCell_CellList>)this.Standby).Cells.ExceptionThrown
                , ((Multipolar<ActionItemCell_CellsHolder, IActionItemCell_CellList>)this.New).Cells.ExceptionThrown
                , ((Multipolar<ActionItemCell_CellsHolder, IActionItemCell_CellList>)this.Edit).Cells.ExceptionThrown
                , ((Multipolar<ActionItemCell_CellsHolder, IActionItemCell_CellList>)this.Save).Cells.ExceptionThrown
                , ((Multipolar<ActionItemCell_CellsHolder, IActionItemCell_CellList>)this.Delete).Cells.ExceptionThrown
                , ((Multipolar<ActionItemCell_CellsHolder, IActionItemCell_CellList>)this.Cancel).Cells.ExceptionThrown
                , ((Multipolar<ActionItemCell_CellsHolder, IActionItemCell_CellList>)this.LoadItem).Cells.ExceptionThrown
                , ((Multipolar<ActionItemCell_CellsHolder, IActionItemCell_CellList>)this.Refresh).Cells.ExceptionThrown);
        }

        /// <summary>
        /// Reads the exception from the AICE state layer and the failing cell from the FAIC layer
        /// of C, with shareUp set. All reporting runs inside ActionItem.UIThreadCall, and the
        /// method always returns null.
        /// </summary>
        public virtual PostStateChanged OnAnyAICException(ICell C, CellPath SenderLog)
        {
            ActionItem.UIThreadCall(()=>
            {
                if (OnActionItemCellException != null)
                {
                    // These are direct casts, so a value of another type throws
                    // InvalidCastException, while null passes through.
                    Exception exception = (Exception)C.GetStateData(shareUp: true, dataLayer: "AICE");
                    ActionItemCell failed_item_exception = (ActionItemCell)C.GetStateData(shareUp: true, dataLayer: "FAIC");


                    OnActionItemCellException(failed_item_exception, exception);
                }
                else
                {
                    ActionItemCell failed_item = C.GetStateData(shareUp: true, dataLayer: "FAIC") as ActionItemCell;
                    Exception exception = (Exception)C.GetStateData(shareUp: true, dataLayer: "AICE");

                    // A message box appears only when the failing cell's
                    // ExceptionDebugNotification is false. If the exception is null, the prefix is
                    // shown with no message after it.
                    if (!failed_item.ExceptionDebugNotification)
                        MessageBox.Show("Exception in ActioItemCell:" + (exception == null ? string.Empty : exception.Message));
                }

            });
            return null;
        }
    }
}
