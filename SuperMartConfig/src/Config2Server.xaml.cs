/*
 * Code-behind for a popup that edits the shared Config.Instance settings. On the first Loaded it
 * fills the combo boxes with id/description lists, copies a few values into controls by hand and
 * binds the OK command. It then makes Config.Instance the DataContext, so the markup's bindings
 * read from it. OK copies the hand-filled controls back into Config.Instance and closes the popup;
 * Exit sets IsExit and closes without copying them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using VMUserControls;
using Viewer;

namespace SuperMartConfig
{
    /// <summary>
    /// Interaction logic for Config2Server.xaml
    /// </summary>
    public partial class Config2Server : VMUserControl, IView
    {
        #region Loaded
        /// <summary>
        /// Guards Config2Server_Loaded, because WPF raises Loaded again each time the control
        /// re-enters a visual tree. Without it, the lists would be rebuilt and the hand-filled
        /// controls reset over the user's edits.
        /// </summary>
        bool isload = false;
        /// <summary>
        /// Stays false when the popup closes through OK and becomes true only in Button_Exit_Click,
        /// so the code that opened the popup can tell the two apart.
        /// </summary>
        public bool IsExit = false;
        public Config2Server()
        {
            InitializeComponent();
            this.Loaded -= new RoutedEventHandler(Config2Server_Loaded);
            this.Loaded += new RoutedEventHandler(Config2Server_Loaded);
        }
        void Config2Server_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;

            // Each combo gets its own array copy of the shared instance list.
            ComboBox_POS_SearchingMaterial.ItemsSource = Enum_SearchString_Info.Intances.ToArray();
            ComboBox_IOStock_SearchingIONumber.ItemsSource = Enum_SearchString_Info.Intances.ToArray();
            #region ComboBox_WayGetWholePrice.ItemsSource
            // Custom (0) is added last, after ids 1, 2 and 3, so list order does not follow id
            // order.
            List<CDisplayObject> co = new List<CDisplayObject>();
            co.Add(new CDisplayObject { Id = (int)WayToGetPrice4OutStock.LastPriceOfOutStock, Description = "Lấy giá xuất cuối cùng" });
            co.Add(new CDisplayObject { Id = (int)WayToGetPrice4OutStock.LastPriceOfOutStockOfThisCustomer, Description = "Lấy giá xuất cuối cùng theo khách hàng" });
            co.Add(new CDisplayObject { Id = (int)WayToGetPrice4OutStock.WholePriceOfMaterial , Description = "Lấy giá xuất trong danh mục hàng hóa" });
            co.Add(new CDisplayObject { Id = (int)WayToGetPrice4OutStock.Custom, Description = "Custom" });
            ComboBox_WayGetWholePrice.ItemsSource = co;
            #endregion ComboBox_WayGetWholePrice.ItemsSource
            #region  ComboBox_BanSiBanLe.ItemsSource
            List<CDisplayObject> cs = new List<CDisplayObject>();
            cs.Add(new CDisplayObject { Id = (int)eBanSiBanLe.BanLe, Description = "Bán lẻ" });
            cs.Add(new CDisplayObject { Id = (int)eBanSiBanLe.BanSi, Description = "Bán sỉ" });
            ComboBox_BanSiBanLe.ItemsSource = cs;
            #endregion  ComboBox_BanSiBanLe.ItemsSource

            // This text box and the radio buttons below are set by hand here and read back in
            // ExecutedCommand_Ok rather than bound.
            TextBox_POS_Material_MinLenWhenFilter.Text = Config.Instance.POS_Material_MinLenWhenFilter.ToString();
            //
            SetupCommandBinding();

            // From here on, bindings in the markup resolve against Config.Instance.
            this.DataContext = Config.Instance;

            if (Config.Instance.IOStock_DistributeByValue) RadioButton_Value.IsChecked = true;
            else RadioButton_Quantity.IsChecked = true;

            if (Config.Instance.IOStock_DisplayItemCodeWhenPrint) RadioButton_DisplayItemCode.IsChecked = true;
            else RadioButton_DisplaySerialNumber.IsChecked = true;
            //

            ComboBox_POS_SearchingMaterial.Focus();
        }
        #endregion Loaded

        #region ComandBinding
        void SetupCommandBinding()
        {
            Utilities.CommandBinding.CommandBindingHelper.AssignCondition(this, Button_OK
                , ExecutedCommand_Ok, CanExecuteCommand_Ok);
        }
        #region ExecutedCommand_Ok
        void ExecutedCommand_Ok(object sender, ExecutedRoutedEventArgs e)
        {

            #region Here
            // The unboxing cast needs SelectedValue to hold an Enum_SearchString or its int value.
            // With nothing selected, SelectedValue is null and the cast throws before anything
            // below is saved.
            Config.Instance.POS_SearchingMaterial = (Enum_SearchString)ComboBox_POS_SearchingMaterial.SelectedValue;
            Config.Instance.IOStock_WayToFindIONUmber = (Enum_SearchString)ComboBox_IOStock_SearchingIONumber.SelectedValue;
            if (RadioButton_Value.IsChecked == true) Config.Instance.IOStock_DistributeByValue = true; else Config.Instance.IOStock_DistributeByValue = false;
            if (RadioButton_DisplayItemCode.IsChecked == true) Config.Instance.IOStock_DisplayItemCodeWhenPrint = true; else Config.Instance.IOStock_DisplayItemCodeWhenPrint = false;

            {
                int i;
                // Text that does not parse, such as "" or "abc", leaves the stored setting as it
                // was; "  4 " parses to 4.
                if (int.TryParse(TextBox_POS_Material_MinLenWhenFilter.Text.Trim(), out i)) Config.Instance.POS_Material_MinLenWhenFilter = i;
                
                int idecimal;
                if (int.TryParse(TextBox_NumberDecimalOfDecimal.Text.Trim(), out idecimal)) Config.Instance.NumDecimalOfDecimal = idecimal;
                
                int iMoney;
                // There is no Trim here, but int.TryParse already accepts leading and trailing
                // white space, so " 2 " still gives 2.
                if (int.TryParse(TextBox_NumberDecimalOfMoney.Text, out iMoney)) Config.Instance.NumDecimalOfMoney = iMoney;
                
            }
#endregion Here
            // Runs only after all the copies, and leaves IsExit false.
            ViewManager.ClosePopup(this);
        }
        #endregion ExecutedCommand_Ok
        #region CanExecuteCommand_Ok
        void CanExecuteCommand_Ok(object sender, CanExecuteRoutedEventArgs e)
        {
            Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true);
        }
        #endregion CanExecuteCommand_Ok

        #endregion ComandBinding


        /// <summary>
        /// Closes without copying the hand-filled controls back. Values already written to
        /// Config.Instance through markup bindings are not undone here.
        /// </summary>
        void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            IsExit = true;
            ViewManager.ClosePopup(this);
        }

        /// <summary>
        /// Has no checks and returns true on every call.
        /// </summary>
        public static bool IsCheckValidConfig()
        {
            return true;
        }
    }
}
