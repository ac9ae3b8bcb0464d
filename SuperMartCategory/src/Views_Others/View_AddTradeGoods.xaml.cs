using System;
using System.Linq;
using System.Windows;
using DBMLHelper;
using WelviNix;
using StringAuto;
using Viewer;
using VMUserControls;

namespace SuperMartCategory.Views_Others
{
    /// <summary>
    /// Interaction logic for View_AddTradeGoods.xaml
    /// </summary>
    public partial class View_AddTradeGoods : VMUserControl, IView
    {
        /// <summary>
        /// Set on the first Loaded so the new code is generated only once.
        /// </summary>
        bool bIsload = false;

        public View_AddTradeGoods()
        {
            InitializeComponent();

            Loaded -= View_AddTradeGoods_Loaded;
            Loaded += View_AddTradeGoods_Loaded;
        }

        TradeGood CurrentTradeGood
        {
            // The cast throws if DataContext holds anything other than a TradeGood. Before Loaded
            // it is null.
            get { return (TradeGood)Grid_Detail.DataContext; }
            set { Grid_Detail.DataContext = value; }
        }

        void View_AddTradeGoods_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload) return;
            bIsload = true;

            // The suggested code comes from existing codes, and the user may overwrite it.
            CurrentTradeGood = new TradeGood()
                {
                    TradeGoodsCode = StringAutoHelper.GetNewCode<TradeGood>(m => m.TradeGoodsCode),
                    TradeGoodsName = String.Empty,
                    Note = String.Empty,
                };

            Button_Exit.Click -= Button_Exit_Click;
            Button_Exit.Click += Button_Exit_Click;

            Button_Add.Click -= Button_Add_Click;
            Button_Add.Click += Button_Add_Click;

            TextBox_TradeGoodsCode.Focus();
        }

        void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            TradeGood instance = CurrentTradeGood;
            // Copied to a local so the query captures a plain string.
            String sTradeGoodsCode = instance.TradeGoodsCode;
            // The checks run in order. The first one that fails shows a message and focuses its
            // field.
            if (String.IsNullOrEmpty(instance.TradeGoodsCode))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập mã ngành hàng");
                TextBox_TradeGoodsCode.Focus();
            }
            else if (String.IsNullOrEmpty(instance.TradeGoodsName))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập tên ngành hàng");
                TextBox_TradeGoodsName.Focus();
            }
            else if (DataContextHelper.ExecExpression((WelviNixDataContext dc) => dc.TradeGoodInfos.Any(b => b.TradeGoodsCode == sTradeGoodsCode)))
            {
                MessageBoxHelper.ShowMessageBox("Mã ngành hàng đã tồn tại");
                TextBox_TradeGoodsCode.Focus();
            }
            else if (DataContextHelper.InsertGenericEntity(instance))
            {
                // ActionWhenClose must be set before the popup is used; invoking it while null
                // throws.
                ActionWhenClose(true);
                ViewManager.ClosePopup(this);
            }
        }

        void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            ActionWhenClose(false);
            ViewManager.ClosePopup(this);
        }

        #region ActionWhenClose
        /// <summary>
        /// Receives true after a successful insert and false on exit.
        /// </summary>
        public Action<bool> ActionWhenClose;
        #endregion // ActionWhenClose
    }
}
