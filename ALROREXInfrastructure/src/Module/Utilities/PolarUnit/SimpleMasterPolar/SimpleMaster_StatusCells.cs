/*
 * Creates the named status cells for one SimpleMaster instance. There are six plain Cell objects
 * for the view, edit, save, cancel, load-master and refresh actions. There are also ten
 * BindableCell objects for the can, show, UI-locker, grid read-only and validator flags. The
 * constructor builds all sixteen, passing each this instance and a name made of
 * SimpleMaster_Status_ plus a suffix. It then stores each in a property with a public getter and a
 * protected setter.
 */
namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit.SimpleMasterPolar
{
    /// <summary>
    /// SimpleMaster's physics Cells.
    /// </summary>
    public class SimpleMaster_StatusCells
    {
        /// <summary>
        /// Fills every cell property before the object is returned, so none is null after
        /// construction unless a subclass replaces it through a protected setter.
        /// </summary>
        public SimpleMaster_StatusCells()
        {
            // Passes this instance to the Cell constructor; the same pattern repeats for all
            // sixteen cells.
            ALROREX.Infrastructure.Interface.LogicalState.Cell o_View = new ALROREX.Infrastructure.Interface.LogicalState.Cell(this);
            // Names are SimpleMaster_Status_ plus the property name, so each action cell can be
            // told apart by name alone; for example, the Edit cell is named
            // SimpleMaster_Status_Edit.
            o_View.Name = "SimpleMaster_Status_View";
            this.View = o_View;

            ALROREX.Infrastructure.Interface.LogicalState.Cell o_Edit = new ALROREX.Infrastructure.Interface.LogicalState.Cell(this);
            o_Edit.Name = "SimpleMaster_Status_Edit";
            this.Edit = o_Edit;

            ALROREX.Infrastructure.Interface.LogicalState.Cell o_Save = new ALROREX.Infrastructure.Interface.LogicalState.Cell(this);
            o_Save.Name = "SimpleMaster_Status_Save";
            this.Save = o_Save;

            ALROREX.Infrastructure.Interface.LogicalState.Cell o_Cancel = new ALROREX.Infrastructure.Interface.LogicalState.Cell(this);
            o_Cancel.Name = "SimpleMaster_Status_Cancel";
            this.Cancel = o_Cancel;

            // LoadMaster and Refresh follow the same pattern as the four action cells above; only
            // the name differs.
            ALROREX.Infrastructure.Interface.LogicalState.Cell o_LoadMaster = new ALROREX.Infrastructure.Interface.LogicalState.Cell(this);
            o_LoadMaster.Name = "SimpleMaster_Status_LoadMaster";
            this.LoadMaster = o_LoadMaster;

            ALROREX.Infrastructure.Interface.LogicalState.Cell o_Refresh = new ALROREX.Infrastructure.Interface.LogicalState.Cell(this);
            o_Refresh.Name = "SimpleMaster_Status_Refresh";
            this.Refresh = o_Refresh;

            // From here on the cells are BindableCell rather than Cell, created the same way with
            // this instance and a name starting SimpleMaster_Status_B.
            ALROREX.Infrastructure.Interface.LogicalState.BindableCell o_BCanView = new ALROREX.Infrastructure.Interface.LogicalState.BindableCell(this);
            o_BCanView.Name = "SimpleMaster_Status_BCanView";
            this.BCanView = o_BCanView;

            ALROREX.Infrastructure.Interface.LogicalState.BindableCell o_BCanEdit = new ALROREX.Infrastructure.Interface.LogicalState.BindableCell(this);
            o_BCanEdit.Name = "SimpleMaster_Status_BCanEdit";
            this.BCanEdit = o_BCanEdit;

            // The local variable and the name say Apply while the property is BCanSave, so code
            // that finds this cell by name must look for SimpleMaster_Status_BCanApply, not
            // BCanSave.
            ALROREX.Infrastructure.Interface.LogicalState.BindableCell o_BCanApply = new ALROREX.Infrastructure.Interface.LogicalState.BindableCell(this);
            o_BCanApply.Name = "SimpleMaster_Status_BCanApply";
            this.BCanSave = o_BCanApply;

            ALROREX.Infrastructure.Interface.LogicalState.BindableCell o_BCanCancel = new ALROREX.Infrastructure.Interface.LogicalState.BindableCell(this);
            o_BCanCancel.Name = "SimpleMaster_Status_BCanCancel";
            this.BCanCancel = o_BCanCancel;

            ALROREX.Infrastructure.Interface.LogicalState.BindableCell o_BShowEdit = new ALROREX.Infrastructure.Interface.LogicalState.BindableCell(this);
            o_BShowEdit.Name = "SimpleMaster_Status_BShowEdit";
            this.BShowEdit = o_BShowEdit;

            // As with BCanSave, the name uses Apply: the BShowSave property holds the cell named
            // SimpleMaster_Status_BShowApply.
            ALROREX.Infrastructure.Interface.LogicalState.BindableCell o_BShowApply = new ALROREX.Infrastructure.Interface.LogicalState.BindableCell(this);
            o_BShowApply.Name = "SimpleMaster_Status_BShowApply";
            this.BShowSave = o_BShowApply;

            ALROREX.Infrastructure.Interface.LogicalState.BindableCell o_BShowCancel = new ALROREX.Infrastructure.Interface.LogicalState.BindableCell(this);
            o_BShowCancel.Name = "SimpleMaster_Status_BShowCancel";
            this.BShowCancel = o_BShowCancel;

            // The name keeps the full property name, inner underscore included:
            // SimpleMaster_Status_BUILockerMaster_EnabledChildren.
            ALROREX.Infrastructure.Interface.LogicalState.BindableCell o_BUILockerMaster_EnabledChildren = new ALROREX.Infrastructure.Interface.LogicalState.BindableCell(this);
            o_BUILockerMaster_EnabledChildren.Name = "SimpleMaster_Status_BUILockerMaster_EnabledChildren";
            this.BUILockerMaster_EnabledChildren = o_BUILockerMaster_EnabledChildren;

            ALROREX.Infrastructure.Interface.LogicalState.BindableCell o_BMasterGrid_ReadOnly = new ALROREX.Infrastructure.Interface.LogicalState.BindableCell(this);
            o_BMasterGrid_ReadOnly.Name = "SimpleMaster_Status_BMasterGrid_ReadOnly";
            this.BMasterGrid_ReadOnly = o_BMasterGrid_ReadOnly;

            // Last cell built; once this assignment runs, all six Cell and ten BindableCell
            // properties hold new objects.
            ALROREX.Infrastructure.Interface.LogicalState.BindableCell o_BValidatorIsValid = new ALROREX.Infrastructure.Interface.LogicalState.BindableCell(this);
            o_BValidatorIsValid.Name = "SimpleMaster_Status_BValidatorIsValid";
            this.BValidatorIsValid = o_BValidatorIsValid;
        }

        #region Physical Status Cell
        /// <summary>
        /// 显示单元格.
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.Cell View
        {
            get;
            // Outside code can read the cell but not replace it; only this class or a subclass can
            // swap in another instance, and that instance then carries whatever name the subclass
            // gives it.
            protected set;
        }

        /// <summary>
        /// 编辑单元格.
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.Cell Edit
        {
            get;
            protected set;
        }

        /// <summary>
        /// 保存单元格.
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.Cell Save
        {
            get;
            protected set;
        }

        /// <summary>
        /// 取消单元格.
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.Cell Cancel
        {
            get;
            protected set;
        }

        /// <summary>
        /// 装入主档单元格. 
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.Cell LoadMaster
        {
            get;
            protected set;
        }

        /// <summary>
        /// 刷新单元格.
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.Cell Refresh
        {
            get;
            protected set;
        }

        #endregion

        #region Bindable Status Cell

        /// <summary>
        /// 可以查看单元格.
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.BindableCell BCanView
        {
            get;
            // The bindable cells use the same public getter and protected setter as the action
            // cells above.
            protected set;
        }

        /// <summary>
        /// 可以编辑单元格
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.BindableCell BCanEdit
        {
            get;
            protected set;
        }

        /// <summary>
        /// 可以保存单元格.
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.BindableCell BCanSave
        {
            get;
            protected set;
        }

        /// <summary>
        /// 可以取消
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.BindableCell BCanCancel
        {
            get;
            protected set;
        }

        /// <summary>
        /// BShowEdit, BShowSave and BShowCancel sit beside BCanEdit, BCanSave and BCanCancel as
        /// separate BindableCell objects. This class keeps no link between a show cell and its can
        /// cell, so setting one leaves the other as it was.
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.BindableCell BShowEdit
        {
            get;
            protected set;
        }

        public ALROREX.Infrastructure.Interface.LogicalState.BindableCell BShowSave
        {
            get;
            protected set;
        }

        public ALROREX.Infrastructure.Interface.LogicalState.BindableCell BShowCancel
        {
            get;
            protected set;
        }

        public ALROREX.Infrastructure.Interface.LogicalState.BindableCell BUILockerMaster_EnabledChildren
        {
            get;
            protected set;
        }

        /// <summary>
        /// Built right after BUILockerMaster_EnabledChildren, but this class sets no relation
        /// between the two cells.
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.BindableCell BMasterGrid_ReadOnly
        {
            get;
            protected set;
        }

        /// <summary>
        /// BValidatorIsValid is the last cell set up in the constructor; like the others, it gets
        /// no value here beyond what the BindableCell constructor gives it.
        /// </summary>
        public ALROREX.Infrastructure.Interface.LogicalState.BindableCell BValidatorIsValid
        {
            get;
            protected set;
        }
        #endregion
    }
}
