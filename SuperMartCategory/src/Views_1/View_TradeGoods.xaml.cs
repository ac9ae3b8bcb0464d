/*
 * Provides the trade-goods category screen by implementing the IViewCategory_1 members for
 * TradeGood records and their TradeGoodInfo summaries. On the first Loaded event it makes the code
 * and name boxes required, then builds a ViewCategory_1 over the summary list, the detail grid and
 * the command bar. It passes this control as the implementer of those members and names
 * TradeGoodsId as the record key. Reads, lists, updates and deletes go straight to
 * DataContextHelper. An insert is refused when the typed code already exists among TradeGoodInfos.
 * Delete asks the user first, and each result is reported through ViewManager.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Assergs.Windows.Controls;
using DBMLHelper;
using WelviNix;
using SuperMartShared.Utilities;
using StringAuto;
using Utilities.Validation;
using XceedGrid;
using Viewer;
using Viewer.UserControls;
using VMUserControls;
using SuperMartConfig;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_TradeGoods.xaml
    /// </summary>
    public partial class View_TradeGoods : VMUserControl, IViewCategory_1<TradeGood, TradeGoodInfo>
    {
        /// <summary>
        /// Keeps the Loaded setup to a single run, since WPF can raise Loaded again when the
        /// control re-enters the visual tree.
        /// </summary>
        bool bIsload = false;

        public View_TradeGoods()
        {
            InitializeComponent();

            // Removing the handler before adding it leaves exactly one subscription, even if this
            // code runs twice.
            Loaded -= View_TradeGoods_Loaded;
            Loaded += View_TradeGoods_Loaded;
        }

        public bool IsReadOnly
        {
            set
            {
                // This property can only be set: true collapses both the detail grid and the
                // command bar, and false shows both.
                Grid_Detail.Visibility = Command_Category_View.Visibility = value? Visibility.Collapsed : Visibility.Visible;
            }
        }

        void View_TradeGoods_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload) return;
            bIsload = true;

            ViewerHelper.ViewLoadAction(this, () =>
            {
                SetupValidator();                
                // The last argument tells the category view which property identifies a record.
                var instance = new ViewCategory_1<TradeGood, TradeGoodInfo>(this, this, ListView_Sumary, Grid_Detail, Command_Category_View, t => t.TradeGoodsId);
                instance.UI_FirstControl = TextBox_TradeGoodsCode;

                // On a client configuration the command bar is collapsed once setup has finished.
                if (Config.Instance.IsClient) Command_Category_View.Visibility = Visibility.Collapsed;
            });
        }

        #region Validator

        readonly Validator validator = new Validator();

        void SetupValidator()
        {
            validator.AddRequiredValidator(TextBox_TradeGoodsCode, TextBox_TradeGoodsName);
        }

        #endregion //Validator

        #region IViewCategory_1<TradeGood, TradeGoodInfo> Members

        public bool Condition_Apply(TradeGoodInfo data)
        {
            // Apply depends only on the required-field validator; the passed data is not
            // inspected.
            return validator.IsValid;
        }

        public bool Condition_Delete(TradeGoodInfo data)
        {
            return true;
        }

        public bool Condition_Edit(TradeGoodInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(TradeGood data)
        {
            // Returns null when the user declines, so a cancelled delete differs from a failed
            // one, which returns false.
            if (!MessageBoxHelper.QuesionWhenDelete("Ngành hàng", data.TradeGoodsName)) return null;
            return DataContextHelper.DeleteGenericEntity<TradeGood>((b) => b.TradeGoodsId == data.TradeGoodsId);
        }

        public long? FuntionData_InsertData(TradeGood data)
        {
            String sTradeGoodsCode = TextBox_TradeGoodsCode.Text;
            // The duplicate check uses the code typed in the text box, not data.TradeGoodsCode,
            // and matches it against the TradeGoodInfos rows.
            if (DataContextHelper.ExecExpression((WelviNixDataContext dc) => dc.TradeGoodInfos.Any(b => b.TradeGoodsCode == sTradeGoodsCode)))
            {
                MessageBoxHelper.ShowMessageBox("Code is existed");
                return null;
            }
            // On success the record's id is widened to long, so id 7 gives 7L; a failed insert
            // gives null.
            return (long?) (DataContextHelper.InsertGenericEntity(data) ? ((int?) data.TradeGoodsId) : null);
        }

        public long? FuntionData_UpdateData(TradeGood data)
        {
            return (long?) (DataContextHelper.UpdateGenericEntity(data) ? ((int?) data.TradeGoodsId) : null);
        }

        public TradeGood Funtion_GetData(TradeGoodInfo info)
        {
            // The asserts only fire in debug builds; in release a null argument reaches the
            // property access.
            System.Diagnostics.Debug.Assert(info != null);
            long nId = info.TradeGoodsId;
            return DataContextHelper.GetGenericEntity<TradeGood>(b => b.TradeGoodsId == nId);
        }

        public TradeGoodInfo Funtion_GetDataInfo(TradeGood data)
        {
            System.Diagnostics.Debug.Assert(data != null);
            long nId = data.TradeGoodsId;
            return DataContextHelper.GetGenericEntity<TradeGoodInfo>(b => b.TradeGoodsId == nId);
        }

        public TradeGoodInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<TradeGoodInfo>();
        }

        public TradeGood Funtion_GetNewData()
        {
            // A new record gets the next generated code and an empty note, while other fields keep
            // their defaults.
            return new TradeGood() 
            {
                TradeGoodsCode = StringAutoHelper.GetNewCode<TradeGood>(m => m.TradeGoodsCode),
                Note = String.Empty,
            };
        }

        public void ShowResult_DeleteData(TradeGood data, bool result)
        {
            // All three result messages use the same fixed label together with the record's name.
            ViewManager.ShowResult_Delete("Ngành hàng", data.TradeGoodsName, result);
        }

        public void ShowResult_InsertData(TradeGood data, bool result)
        {
            ViewManager.ShowResult_Insert("Ngành hàng", data.TradeGoodsName, result);
        }

        public void ShowResult_UpdateData(TradeGood data, bool result)
        {
            ViewManager.ShowResult_Update("Ngành hàng", data.TradeGoodsName, result);
        }

        #endregion IViewCategory_1<TradeGood, TradeGoodInfo> Members
    }
}
