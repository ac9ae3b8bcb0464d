using System;
using System.Linq;
using System.Diagnostics;
using System.Windows;
using DBMLHelper;
using WelviNix;
using Utilities.Validation;
using Viewer;
using SuperMartShared.Utilities;
using SuperMartConfig;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Unit.xaml
    /// </summary>
    public partial class View_Unit : VMUserControls.VMUserControl, IViewCategory_1<Unit, UnitInfo>
    {
        /// <summary>
        /// Set on the first Loaded so the validator and the category wiring run only once, even
        /// when WPF raises Loaded again after the control is re-attached.
        /// </summary>
        bool bIsload = false;
        Validator validator = new Validator();

        public View_Unit()
        {
            InitializeComponent();

            // Removing before adding leaves exactly one Loaded handler subscribed.
            this.Loaded -= View_Unit_Loaded;
            this.Loaded += View_Unit_Loaded;
        }

        public bool IsReadOnly
        {
            // One value drives both controls: true collapses the detail grid and the commands,
            // false shows them.
            set { Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible; }
        }

        void View_Unit_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload) return;
            bIsload = true;

            this.ViewLoadAction(() =>
            {
                validator.AddRequiredValidator(TextBox_Unit);

                // Items are matched by UnitId.
                var VM = new ViewCategory_1_2<Unit, UnitInfo>(this, this, ListView_Sumary, Grid_Detail, Command_Category_View, u => u.UnitId);
                VM.UI_FirstControl = TextBox_Unit;

                // Collapsed gives up the command row's layout space.
                if (Config.Instance.IsClient)
                    Command_Category_View.Visibility = Visibility.Collapsed;
            });
        }

        #region IViewCategory_1<Unit, UnitInfo> Members

        public bool Condition_Apply(UnitInfo data)
        {
            // Apply is allowed only while the required unit name is filled in.
            return validator.IsValid;
        }

        public bool Condition_Delete(UnitInfo data)
        {
            return true;
        }

        public bool Condition_Edit(UnitInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(Unit data)
        {
            // Returns null when the user declines, which keeps a cancel separate from a failed
            // delete.
            if (!MessageBoxHelper.QuesionWhenDelete("Đơn vị tính", data.UnitName))
                return null;
            return DataContextHelper.DeleteGenericEntity<Unit>(u => u.UnitId == data.UnitId);
        }

        public long? FuntionData_InsertData(Unit data)
        {
            // The duplicate check uses the typed text and an exact match. Only inserts run it.
            string sUnitName = TextBox_Unit.Text;
            if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc => dc.UnitInfos.Any(u => u.UnitName == sUnitName)))
            {
                MessageBoxHelper.ShowMessageBox("Đơn vị tính đã tồn tại");
                return null;
            }
            // Returns the new id only when the insert succeeds, otherwise null.
            return DataContextHelper.InsertGenericEntity(data) ? (long?)data.UnitId : null;
        }

        public long? FuntionData_UpdateData(Unit data)
        {
            return DataContextHelper.UpdateGenericEntity(data) ? (long?)data.UnitId : null;
        }

        public Unit Funtion_GetData(UnitInfo info)
        {
            Debug.Assert(info != null);

            long nId = info.UnitId;
            return DataContextHelper.GetGenericEntity<Unit>(u => u.UnitId == nId);
        }

        public UnitInfo Funtion_GetDataInfo(Unit data)
        {
            Debug.Assert(data != null);

            long nId = data.UnitId;
            return DataContextHelper.GetGenericEntity<UnitInfo>(u => u.UnitId == nId);
        }

        public UnitInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<UnitInfo>();
        }

        public Unit Funtion_GetNewData()
        {
            return new Unit() { UnitName = String.Empty };
        }

        public void ShowResult_DeleteData(Unit data, bool result)
        {
            ViewManager.ShowResult_Delete("Đơn vị tính", data.UnitName, result);
            // Unit combos elsewhere read the shared cache; clearing it makes them reload.
            SuperMartShared.DatatCache.DatatCaches.ResetUnit();
        }

        public void ShowResult_InsertData(Unit data, bool result)
        {
            ViewManager.ShowResult_Insert("Đơn vị tính", data.UnitName, result);
            // Clears the same shared unit cache as a delete, so other views reload the list.
            SuperMartShared.DatatCache.DatatCaches.ResetUnit();
        }

        public void ShowResult_UpdateData(Unit data, bool result)
        {
            ViewManager.ShowResult_Update("Đơn vị tính", data.UnitName, result);
            SuperMartShared.DatatCache.DatatCaches.ResetUnit();
        }

        #endregion
    }
}
