/*
 * A WPF user control that lists customer records and edits them through a generic ViewCategory_1_2
 * controller, passing itself as that controller's IViewCategory_1 implementation. On the first
 * Loaded event it sets up required-field validation, creates the controller around the list,
 * detail grid and command panel, optionally adds a business-definition button, and wires the
 * filter panel. The interface methods supply the data: new records, list rows from the shared
 * supplier cache, single-entity loads, and insert, update and delete calls. Each ShowResult method
 * resets that cache after reporting, so later list reads can pick up the change.
 */
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using SuperMartCategory.View_Others;
using Viewer;
using WelviNix;
using DBMLHelper;
using Utilities.Validation;
using Viewer.UserControls;
using SuperMartShared;
using DatatCache = SuperMartShared.DatatCache;
using StringAuto;
using Utilities.CommandBinding;
using CommandBinding = Utilities.CommandBinding;
using SuperMartConfig;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Customer.xaml
    /// </summary>
    public partial class View_Customer : VMUserControls.VMUserControl, Viewer.IViewCategory_1<WelviNix.Supplier, WelviNix.SupplierInfo>
    {

        #region fields

        /// <summary>
        /// The generic controller, created once in the Loaded handler; it stays null until then.
        /// </summary>
        private Viewer.ViewCategory_1_2<WelviNix.Supplier, WelviNix.SupplierInfo> view;
        /// <summary>
        /// Guards the one-time setup, because WPF can raise Loaded more than once, for example when
        /// the control is re-added to the visual tree.
        /// </summary>
        bool bIsload = false;
        /// <summary>
        /// Shared by SetupValidator, which registers the fields, and Condition_Apply, which reads
        /// its overall result.
        /// </summary>
        Utilities.Validation.Validator validator = new Utilities.Validation.Validator();
        private WelviNix.Supplier _LastSelectedEntity;
        #endregion fields

        #region constructors
        public View_Customer()
            : base()
        {
            this.InitializeComponent();
            // Unsubscribing before subscribing keeps a single handler attached.
            this.Loaded -= new RoutedEventHandler(View_Customer_Loaded);
            this.Loaded += new RoutedEventHandler(View_Customer_Loaded);
        }
        #endregion constructors

        #region propeties
        /// <summary>
        /// Write-only: true collapses both the detail grid and the command panel, and false shows
        /// them again.
        /// </summary>
        public bool IsReadOnly
        {
            set
            {
                this.Grid_Detail.Visibility =
                    this.Command_Category_View.Visibility = value ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// A direct cast: null when nothing is selected, and an InvalidCastException if the
        /// selected item is not a SupplierInfo.
        /// </summary>
        WelviNix.SupplierInfo Current_SupplierOnList
        {
            get
            {
                return (WelviNix.SupplierInfo)this.ListView_Customer.SelectedItem;
            }
        }
        #endregion propeties

        #region events handler
        void View_Customer_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload) return;
            bIsload = true;

            SuperMartShared.Utilities.ViewerHelper.ViewLoadAction(this as FrameworkElement, () =>
            {
                this.SetupValidator();
                // Rows are keyed by SupplierId, and UI_FirstControl points the controller at the
                // code box as the first editing field.
                this.view = new Viewer.ViewCategory_1_2<Supplier, SupplierInfo>(this, this, this.ListView_Customer, this.Grid_Detail, this.Command_Category_View, s => s.SupplierId)
                {
                    UI_FirstControl = this.TextBox_SupplierCode,
                };


                // In client mode the command panel is hidden after the controller is built.
                if (SuperMartConfig.Config.Instance.IsClient)
                    this.Command_Category_View.Visibility = System.Windows.Visibility.Collapsed;

                SetupCustomer2Sale();


                // Each run rebuilds the filter: the panel's expression is compiled to a delegate,
                // or the filter is cleared when the panel returns null, and the list is then
                // refreshed.
                FilterPanel_Main.ActionFilter = () =>
                {
                    var func = this.FilterPanel_Main.GetExpressionFilter<SupplierInfo>();
                    if (func != null)
                        view.FilterCondition = func.Compile();
                    else
                        view.FilterCondition = null;

                    view.Refresh();
                };
            });

        }

        /// <summary>
        /// Code, name and debt norm must be filled in before Condition_Apply lets a save proceed.
        /// </summary>
        void SetupValidator()
        {
            validator
            .AddRequiredValidator(
                this.TextBox_SupplierCode,
                this.TextBox_SupplierName,
                 this.TextBox_DebtNorm
                );
        }

        /// <summary>
        /// Runs only when the customer config flag is set; the button's can-execute callback
        /// receives whether at least one row is selected.
        /// </summary>
        void SetupCustomer2Sale()
        {
            if (SuperMartConfig.VMConfig.CategoryCustomerConfigInstane.ShowButtonSetCustomer2Sale)
            {
                Button btn = new Button()
                {
                    Content = "Định nghĩa kinh doanh",
                    Margin = new Thickness(2),
                    ToolTip = "Hãy chọn các khách hàng cùng định nghĩa kinh doanh như nhau"
                };

                CommandBinding.CommandBindingHelper.AssignCondition(this, btn, (s, e) =>
                {
                    SetSelectedCustomer2Sale();
                }, (s, e) =>
                {
                    CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.ListView_Customer.SelectedItems.Count > 0);
                });
                this.StackPanel_OthersCommand.Children.Add(btn);

            }
        }

        void SetSelectedCustomer2Sale()
        {
            // The selected rows are copied into a new array, so the popup gets a snapshot that
            // later selection changes do not alter.
            var infos = this.ListView_Customer.SelectedItems.Cast<SupplierInfo>().ToArray();

            SuperMartCategory.View_Others.View_CustomerConfig2Sale view = new View_CustomerConfig2Sale(infos);
            ViewManager.ShowPopup(view, WindowState.Normal, WindowStartupLocation.CenterOwner);
        }

        #endregion events handler

        #region IViewCategory_1<Supplier, SupplierInfo> Members

        /// <summary>
        /// The data argument is ignored; only the state of the registered required fields decides.
        /// </summary>
        public bool Condition_Apply(WelviNix.SupplierInfo data)
        {
            return validator.IsValid;
        }

        public bool Condition_Delete(WelviNix.SupplierInfo data)
        {
            return true;
        }

        public bool Condition_Edit(WelviNix.SupplierInfo data)
        {
            return true;
        }

        /// <summary>
        /// Returns null when the user declines the delete prompt, which keeps "cancelled" apart
        /// from a false failure result.
        /// </summary>
        public bool? FuntionData_DeleteData(WelviNix.Supplier data)
        {
            if (MessageBoxHelper.QuesionWhenDelete("khách hàng", data.SupplierName) == false)
                return null;

            return DataContextHelper.DeleteGenericEntity<Supplier>(b => b.SupplierId == data.SupplierId);
        }

        public long? FuntionData_InsertData(WelviNix.Supplier data)
        {
            string sSupplierCode = this.TextBox_SupplierCode.Text;
            // The duplicate check uses the code box text rather than data.SupplierCode and counts
            // only rows with TypeId 2.
            if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc => dc.SupplierInfos.Any(b => ((b.SupplierCode == sSupplierCode) && (b.TypeId == 2)))))
            {
                MessageBoxHelper.ShowMessageBox("Code is existed");
                return null;
            }

            // The returned id is read from data after the insert call; a failed insert yields
            // null.
            return DataContextHelper.InsertGenericEntity<Supplier>(data) ? (long?)data.SupplierId : null;
        }

        public long? FuntionData_UpdateData(WelviNix.Supplier data)
        {
            return DataContextHelper.UpdateGenericEntity<Supplier>(data) ? (long?)data.SupplierId : null;
        }

        public WelviNix.Supplier Funtion_GetData(WelviNix.SupplierInfo info)
        {
            return DataContextHelper.GetGenericEntity<Supplier>(b => b.SupplierId == info.SupplierId);
        }

        public WelviNix.SupplierInfo Funtion_GetDataInfo(WelviNix.Supplier data)
        {
            return DataContextHelper.GetGenericEntity<SupplierInfo>(b => b.SupplierId == data.SupplierId);
        }

        public WelviNix.SupplierInfo[] Funtion_GetDataInfos()
        {
            // Served from the shared cache rather than the database, filtered to the customer type
            // and sorted by code.
            return SuperMartShared.DatatCache.DatatCaches.Shared_SupplierInfos
                        .Where(s => s.TypeId == SuperMartShared.Constants.Supplier_Type.Customer.TypeId)
                        .OrderBy(s => s.SupplierCode)
                        .ToArray();
        }

        public WelviNix.Supplier Funtion_GetNewData()
        {
            // The code comes from StringAutoHelper over rows with TypeId 1 or 2, with 4 as its
            // last argument; the text fields start empty rather than null, and the debt norm
            // defaults to 1000000.
            return new WelviNix.Supplier()
            {
                SupplierCode = StringAuto.StringAutoHelper.GetNewCode<WelviNix.SupplierInfo>(s => s.SupplierCode, s => s.TypeId == 1 || s.TypeId == 2, 4),
                Note = string.Empty,
                AccDebit = "1311",

                AccountBank = string.Empty,
                Address = string.Empty,
                Bank = string.Empty,
                Email = string.Empty,
                Fax = string.Empty,
                Phone = string.Empty,
                TypeId = SuperMartShared.Constants.Supplier_Type.Customer.TypeId,
                TaxCode = string.Empty,
                DebtNorm = 1000000,
                SupplierShortName = string.Empty,
                SupplierEmployerName = string.Empty
            };
        }

        public void ShowResult_DeleteData(WelviNix.Supplier data, bool result)
        {
            ViewManager.ShowResult_Delete("khách hàng", data.SupplierName, result);

            // Resetting after the message means the next Funtion_GetDataInfos call reads from a
            // reset cache.
            DatatCache.DatatCaches.ResetSuppliers();
        }

        public void ShowResult_InsertData(WelviNix.Supplier data, bool result)
        {
            ViewManager.ShowResult_Insert("khách hàng", data.SupplierName, result);
            DatatCache.DatatCaches.ResetSuppliers();
        }

        public void ShowResult_UpdateData(WelviNix.Supplier data, bool result)
        {
            ViewManager.ShowResult_Update("khách hàng", data.SupplierName, result);
            DatatCache.DatatCaches.ResetSuppliers();
        }

        #endregion


        /// <summary>
        /// When nothing has been stored yet, builds a partial Supplier from the selected row
        /// holding only the id, code, name and type, rebuilt on every read so it follows the
        /// current row.
        /// </summary>
        public WelviNix.Supplier LastSelectedEntity
        {
            get
            {
                if (_LastSelectedEntity == null)
                {
                    var info = this.ListView_Customer.SelectedItem as WelviNix.SupplierInfo;
                    if (info != null)
                    {
                        return new Supplier
                        {
                            SupplierId = info.SupplierId,
                            SupplierCode = info.SupplierCode,
                            SupplierName = info.SupplierName,
                            TypeId = info.TypeId
                        };
                    }
                }

                // Returns null when nothing is stored and the selected item is not a SupplierInfo.
                return this._LastSelectedEntity;
            }
            private set
            {
                this._LastSelectedEntity = value;
            }
        }
    }
}
