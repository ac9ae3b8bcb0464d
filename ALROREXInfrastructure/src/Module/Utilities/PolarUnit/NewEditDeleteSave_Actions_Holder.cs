/*
 * Bundles the callbacks of a New/Edit/Delete/Save workflow, each taking an ActionItemCell. The
 * constructor copies its nine arguments into properties that only this class or a subclass can
 * reassign. Three permission predicates stay outside the constructor and can be set by any caller.
 */
using System;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit {
    public class NewEditDeleteSave_Actions_Holder : INewEditDeleteSave_Actions_Holder {
        public Action<ActionItemCell> Action_NewPrepare{get;protected set;}
        public Action<ActionItemCell> Action_Edit{get;protected set;}
        /// <summary>
        /// The two confirmation callbacks return bool rather than acting, unlike the plain actions
        /// next to them.
        /// </summary>
        public Func<ActionItemCell,bool> Action_ConfirmSave{get;protected set;}
        public Action<ActionItemCell> Action_Save{get;protected set;}
        public Func<ActionItemCell,bool> Action_ConfirmDelete{get;protected set;}
        public Action<ActionItemCell> Action_Delete{get;protected set;}
        public Action<ActionItemCell> Action_LoadDetail{get;protected set;}
        public Action<ActionItemCell> Action_Cancel{get;protected set;}
        public Action<ActionItemCell> Action_Refresh{get;protected set;}

        public NewEditDeleteSave_Actions_Holder (
            Action<ActionItemCell> Action_NewPrepare,
            Action<ActionItemCell> Action_Edit,
            Func<ActionItemCell,bool> Action_ConfirmSave,
            Action<ActionItemCell> Action_Save,
            Func<ActionItemCell,bool> Action_ConfirmDelete,
            Action<ActionItemCell> Action_Delete,
            Action<ActionItemCell> Action_LoadDetail,
            Action<ActionItemCell> Action_Cancel,
            Action<ActionItemCell> Action_Refresh){
            // Each argument is stored as given, null included; no callback is checked or invoked
            // here.
            this.Action_NewPrepare=Action_NewPrepare;
            this.Action_Edit=Action_Edit;
            this.Action_ConfirmSave=Action_ConfirmSave;
            this.Action_Save=Action_Save;
            this.Action_Delete=Action_Delete;
            this.Action_ConfirmDelete=Action_ConfirmDelete;
            this.Action_LoadDetail=Action_LoadDetail;
            this.Action_Cancel=Action_Cancel;
            this.Action_Refresh=Action_Refresh;
        }
        /// <summary>
        /// Not set by the constructor, so these predicates stay null until a caller assigns them.
        /// </summary>
        public Func<ActionItemCell,bool> Action_CanEdit {get;set;}
        public Func<ActionItemCell,bool> Action_CanDelete {get;set;}
        public Func<ActionItemCell,bool> Action_CanSave {get;set;}
    }
}
