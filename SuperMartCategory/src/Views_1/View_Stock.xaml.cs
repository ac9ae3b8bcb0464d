using BarCodeHelper;
using DBMLHelper;
using Microsoft.Win32;
using SuperMartCategory.Views_Others;
using SuperMartConfig;
using WelviNix;
using SuperMartShared;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using VMUserControls;
using Viewer;
using Viewer.UserControls;
using XceedGrid;
using ExpressionHelper;
using Utilities.Validation;
using Controls.DateTimeControls;
using ThreadHelper;
using Xceed.Wpf.DataGrid;
using StringAuto;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Stock.xaml
    /// </summary>
    public partial class View_Stock : VMUserControl, IViewCategory_1<Stock, StockInfo>
    {
        /// <summary>
        /// Makes the Loaded setup run once even if the control is loaded again.
        /// </summary>
        bool bIsload = false;

        public View_Stock()
        {
            InitializeComponent();
            // Detaching first keeps the handler attached exactly once.
            Loaded -= View_Stock_Loaded;
            Loaded += View_Stock_Loaded;
        }

        public bool IsReadOnly
        {
            set
            {
                Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;

            }
        }

        private void View_Stock_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload)
                return;

            bIsload = true;

            ViewerHelper.ViewLoadAction(this, delegate {

                SetupValidator();

                // Branches are read directly from the database once per load, not from the shared
                // cache, so ones added later appear only after the view is loaded again.
                ComboBox_Branch.ItemsSource = DataContextHelper.GetGenericEntities<BranchInfo>();

                // The key selector maps a null record to 0 so the generic view can still compute a
                // key.
                ViewCategory_1_2<Stock, StockInfo>
                    viewMonth2 = new ViewCategory_1_2<Stock, StockInfo>(this, this,                    // this
                            ListView_Sumary,    // SumaryView
                            Grid_Detail,    // DetailView
                            Command_Category_View, g => g == null ? 0L : g.StockId);

                viewMonth2.UI_FirstControl = ComboBox_Branch;

                if (SuperMartConfig.Config.Instance.IsClient)
                    Command_Category_View.Visibility = Visibility.Collapsed;
            });
        }
 
        #region IViewCategory_1<Stock,StockInfo> Members

        Validator validator = new Validator();
        void SetupValidator()
        {
            // Code, name and branch must all be filled before Condition_Apply lets an insert or
            // update go ahead.
            validator.AddRequiredValidator(TextBox_StockCode, TextBox_StockName);
            validator.AddRequiredValidator(ComboBox_Branch);
        }

        public bool Condition_Apply(StockInfo data)
        {
            return validator.IsValid;
        }

        public bool Condition_Delete(StockInfo data)
        {
            return true;
        }

        public bool Condition_Edit(StockInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(Stock data)
        {
            if (!MessageBoxHelper.QuesionWhenDelete("Kho", data == null ? string.Empty : data.StockName))
                return null;

            return DataContextHelper.DeleteGenericEntity<Stock>(b => b.StockId == data.StockId);
        }

        public long? FuntionData_InsertData(Stock data)
        {
            // The code is taken from the text box, not from data, and compared exactly against
            // every stored StockCode.
            string sStockCode = TextBox_StockCode.Text;

            bool bIsExist = DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc =>
                (dc.StockInfos.Any(b => b.StockCode == sStockCode)));

            if (bIsExist)
            {
                MessageBoxHelper.ShowMessageBox("Code is existed");
                return null;
            }

            return (long?)(DataContextHelper.InsertGenericEntity<Stock>(data) ? (int?)data.StockId : null);
        }

        /// <summary>
        /// Update saves without the code uniqueness check, so it can set a code already used by
        /// another stock.
        /// </summary>
        public long? FuntionData_UpdateData(Stock data)
        {
            return (long?)(DataContextHelper.UpdateGenericEntity<Stock>(data) ? (int?)data.StockId : null);
        }

        public Stock Funtion_GetData(StockInfo info)
        {
            // A null info becomes id 0, so the query returns whatever record matches id 0 rather
            // than throwing.
            long nId = info == null ? 0L : info.StockId;
            return DataContextHelper.GetGenericEntity<Stock>(b => b.StockId == nId);
        }

        public StockInfo Funtion_GetDataInfo(Stock data)
        {
            long nId = data == null ? 0L : data.StockId;
            return DataContextHelper.GetGenericEntity<StockInfo>(b => b.StockId == nId);
        }

        public StockInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<StockInfo>();
        }

        public Stock Funtion_GetNewData()
        {

            // StringAutoHelper derives the next code from the existing StockInfo codes, with null
            // rows counted as empty strings.
            return new Stock()
            {
                StockCode = StringAutoHelper.GetNewCode<StockInfo>(m => m == null ? string.Empty : m.StockCode),
                Note = string.Empty
            };
        }

        public void ShowResult_DeleteData(Stock data, bool result)
        {
            // The stock name is shown in the message, with an empty string when data is null.
            ViewManager.ShowResult_Delete("Kho", data == null ? string.Empty : data.StockName, result);
        }

        public void ShowResult_InsertData(Stock data, bool result)
        {
            ViewManager.ShowResult_Insert("Kho", data == null ? string.Empty : data.StockName, result);
        }

        public void ShowResult_UpdateData(Stock data, bool result)
        {
            ViewManager.ShowResult_Update("Kho", data == null ? string.Empty : data.StockName, result);
        }
        #endregion
    }
}
