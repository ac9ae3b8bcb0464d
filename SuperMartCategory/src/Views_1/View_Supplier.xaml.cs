/*
 * A WPF control for keeping supplier records: it lists them, filters them, and creates, edits and
 * deletes them. On its first Loaded event it sets up the required-field validator and builds a
 * ViewCategory_1_2 controller. It passes itself to that controller twice, as the two callback
 * interfaces, along with the list, the detail grid and the command bar. The list is read from the
 * shared supplier cache, and writes go through DataContextHelper. Each result callback resets that
 * cache. LastSelectedEntity exposes the last inserted supplier, or else the row selected in the
 * list.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Assergs.Windows.Controls;

using DBMLHelper;

using SuperMartConfig;

using WelviNix;

using SuperMartShared;
using SuperMartShared.DatatCache;

using StringAuto;

using Utilities;
using Utilities.Validation;

using Viewer;

using VMUserControls;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Supplier.xaml
    /// </summary>
    public partial class View_Supplier :
        VMUserControl,
        IViewCategory_1<Supplier, SupplierInfo>,
        IViewSelected<Supplier>
    {
        /// <summary>
        /// Stays null until the Loaded handler runs, and the filter action reads it.
        /// </summary>
        private ViewCategory_1_2<Supplier, SupplierInfo> view = null;
        /// <summary>
        /// WPF can raise Loaded again when the control re-enters the visual tree, so this flag
        /// keeps setup to a single run.
        /// </summary>
        private bool bIsload = false;
        private Validator validator = new Validator();

        public View_Supplier()
        {
            InitializeComponent();

            // Removing the handler before adding it keeps at most one subscription attached.
            this.Loaded -= View_Supplier_Loaded;
            this.Loaded += View_Supplier_Loaded;
        }

        public bool IsReadOnly
        {
            set
            {
                // A single value hides or shows both the detail grid and the command bar. The
                // Loaded handler may collapse the command bar afterwards for clients, whatever was
                // set here.
                this.Grid_Detail.Visibility = this.Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }


        private void View_Supplier_Loaded(object sender, RoutedEventArgs e)
        {
            // Any repeat Loaded event returns here without doing anything.
            if (this.bIsload) return;
            this.bIsload = true;

            SuperMartShared.Utilities.ViewerHelper.ViewLoadAction(this,
                () =>
                {
                    SetupValidator();

                    // The key selector tells the controller to identify rows by SupplierId. The
                    // empty ControlLocker array passes no lockers.
                    this.view = new ViewCategory_1_2<Supplier, SupplierInfo>(
                        this, 
                        this, 
                        this.ListView_Supplier, 
                        this.Grid_Detail,
                        this.Command_Category_View,
                        s => s.SupplierId,
                        new ControlLocker[0]
                        )
                    {
                        UI_FirstControl = this.FilterControl_SupplierCode
                    };

                    // Nếu là client, tải dữ liệu từ server, thì tắt nút New đi
                    if (SuperMartConfig.Config.Instance.IsClient) this.Command_Category_View.Visibility = Visibility.Collapsed;

                    // Cách ExpressionFilter
                    this.FilterPanel_Main.ActionFilter = () =>
                        {
                            // A null result means the panel built no condition. In that case
                            // FilterCondition is cleared and every cached supplier is shown.
                            // Refresh runs in both branches.
                            var filter = this.FilterPanel_Main.GetExpressionFilter<SupplierInfo>();
                            if (filter != null)
                            {
                                this.view.FilterCondition = filter.Compile();
                            }
                            else
                            {
                                this.view.FilterCondition = null;
                            }
                            this.view.Refresh();
                        };
                });
        }

        private void SetupValidator()
        {
            // The code, name and debt norm boxes must be filled in. Condition_Apply reports the
            // combined state.
            this.validator.AddRequiredValidator(TextBox_SupplierCode, TextBox_SupplierName, TextBox_DebtNorm);
        }

        #region [ CLASSES ]

        #region [ IViewCategory_1 ]

        public bool Condition_Apply(SupplierInfo data)
        {
            // The data argument is ignored; validity comes only from the bound text boxes.
            return this.validator.IsValid;
        }

        public bool Condition_Delete(SupplierInfo data)
        {
            return true;
        }

        public bool Condition_Edit(SupplierInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(Supplier data)
        {
            // If the user declines, this returns null, which is kept apart from the false returned
            // when a delete fails.
            if (!MessageBoxHelper.QuesionWhenDelete("Nhà cung cấp", data == null ? string.Empty : data.SupplierName)) return null;

            return DataContextHelper.DeleteGenericEntity<Supplier>(d => d.SupplierId == data.SupplierId);
        }

        public long? FuntionData_InsertData(Supplier data)
        {
            var sSupplierCode = this.TextBox_SupplierCode.Text;
            // The duplicate check reads the code from the text box, not from data. It queries the
            // database, not the cache, and only among rows with TypeId 1.
            if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc => dc.SupplierInfos.Any(b => b.SupplierCode == sSupplierCode && b.TypeId == 1)))
            {
                MessageBoxHelper.ShowMessageBox("Mã này đã tồn tại");
                return null;
            }

            // If the insert fails, this returns null instead of an id.
            return DataContextHelper.InsertGenericEntity<Supplier>(data) ? (int)data.SupplierId : (int?)null;
        }

        public long? FuntionData_UpdateData(Supplier data)
        {
            return DataContextHelper.UpdateGenericEntity<Supplier>(data) ? (int)data.SupplierId : (int?)null;
        }

        public Supplier Funtion_GetData(SupplierInfo info)
        {
            // When info is null, the predicate is false for every row.
            return DataContextHelper.GetGenericEntity<Supplier>(s => info != null && s.SupplierId == info.SupplierId);
        }

        public SupplierInfo Funtion_GetDataInfo(Supplier data)
        {
            return DataContextHelper.GetGenericEntity<SupplierInfo>(s => data != null && s.SupplierId == data.SupplierId);
        }

        public SupplierInfo[] Funtion_GetDataInfos()
        {
            // The list comes from the shared cache, not from a database query. It holds only the
            // supplier type and is sorted by code. The cache is reset after every delete, insert
            // and update.
            return DatatCaches.Shared_SupplierInfos.Where(s => s.TypeId == SuperMartShared.Constants.Supplier_Type.Supplier.TypeId).OrderBy(s => s.SupplierCode).ToArray();
        }

        public Supplier Funtion_GetNewData()
        {
            // The new code is generated from the codes of type 1 and type 3 suppliers. Text fields
            // start as empty strings, not null.
            return new Supplier
                {
                    SupplierCode = StringAutoHelper.GetNewCode<SupplierInfo>(s => s.SupplierCode, s => s.TypeId == 1 || s.TypeId == 3, 4),
                    Note = string.Empty,
                    AccDebit = "3311",
                    AccountBank = string.Empty,
                    Address = string.Empty,
                    Bank = string.Empty,
                    Email = string.Empty,
                    Fax = string.Empty,
                    Phone = string.Empty,
                    TypeId = SuperMartShared.Constants.Supplier_Type.Supplier.TypeId,
                    TaxCode = string.Empty,
                    DebtNorm= 1000000,
                    SupplierEmployerName = string.Empty,
                    SupplierShortName = string.Empty,
                };
        }

        public void ShowResult_DeleteData(Supplier data, bool result)
        {
            ViewManager.ShowResult_Delete("Nhà cung cấp", data == null ? string.Empty : data.SupplierName, result);

            // Resetting the cache lets the next Funtion_GetDataInfos call see the change.
            DatatCaches.ResetSuppliers();
        }

        public void ShowResult_InsertData(Supplier data, bool result)
        {
            ViewManager.ShowResult_Insert("Nhà cung cấp", data == null ? string.Empty : data.SupplierName, result);

            DatatCaches.ResetSuppliers();

            // Only an insert sets this. Afterwards the getter returns this entity instead of the
            // selected grid row.
            this.LastSelectedEntity = data;
        }

        public void ShowResult_UpdateData(Supplier data, bool result)
        {
            ViewManager.ShowResult_Update("Nhà cung cấp", data == null ? string.Empty : data.SupplierName, result);

            DatatCaches.ResetSuppliers();
        }

        #endregion [ IViewCategory_1 ]

        #endregion [ CLASSES ]

        #region [ IViewSelected ]

        private Supplier _LastSelectedEntity = null;
        public Supplier LastSelectedEntity
        {
            get
            {
                // When nothing has been inserted in this view, the selected grid row is turned
                // into a minimal Supplier holding only id, code, name and type; it is rebuilt on
                // every read so it follows the current row.
                if (_LastSelectedEntity == null)
                {
                    if (this.ListView_Supplier.SelectedItem is SupplierInfo info)
                        return new Supplier { SupplierId = info.SupplierId, SupplierCode = info.SupplierCode, SupplierName = info.SupplierName, TypeId = info.TypeId };
                }

                return _LastSelectedEntity;
            }
            // Nothing shown ever sets this back to null, so after one insert the grid selection is
            // no longer used.
            private set
            {
                this._LastSelectedEntity = value;
            }
        }

        #endregion [ IViewSelected ]
    }
}
