/*
 * Provides a settings popup where the user picks the branch, counter, stock, search mode and bill
 * printer, and edits a few numeric POS values. On the first Loaded event it fills the combo boxes
 * from shared caches and enum lists, copies stored values from Config.Instance into text boxes,
 * and hides fields that VMConfig.POSConfigInstane switches off. Choosing a branch narrows the
 * counter and stock lists to that branch. OK writes the selections back to Config.Instance and
 * SharedData and closes the popup, while Exit only closes it and sets IsExit.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using WelviNix;
using SuperMartShared.SharedData;
using SuperMartShared.DatatCache;

using PrinterShared;

namespace SuperMartConfig
{
    /// <summary>
    /// Interaction logic for GeneralConfig.xaml
    /// </summary>
    public partial class GeneralConfig : VMUserControls.VMUserControl, Viewer.IView
    {
        /// <summary>
        /// Set to true only by the Exit button; the OK path leaves it false, so code that opened
        /// the popup can tell a cancel from a confirmed save.
        /// </summary>
        public bool IsExit = false;
        public GeneralConfig()
        {
            InitializeComponent();
            // Removing before adding keeps the handler attached only once.
            this.Loaded -= CounterConfig_Loaded;
            this.Loaded += CounterConfig_Loaded;
        }

        bool isload = false;
        private void CounterConfig_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree; this flag limits
            // setup to the first time for this instance.
            if (isload) return;
            isload = true;

            ComboBox_Branch.ItemsSource = DatatCaches.Shared_BranchInfos;
            ComboBox_POS_SearchingMaterial.ItemsSource = Enum_SearchString_Info.Intances.ToArray();
            ComboBox_POS_RouteOfPOS.ItemsSource = POSConfigRouteInfo.Intances.ToArray();

            ComboBox_POS_POSConfigFocusWhenBeginEdit_Enter.ItemsSource = POSConfigFocusWhenBeginEdit_EnterInfo.Intances.ToArray();

            // These three text boxes are filled by hand from Config.Instance and read back by hand
            // in ExecutedCommand_Ok.
            TextBox_PercentPriceByQuay.Text = Config.Instance.PercentPriceByQuay.ToString();
            TextBox_POS_Material_MinLenWhenFilter.Text = Config.Instance.POS_Material_MinLenWhenFilter.ToString();
            TextBox_PercentDiscount4VipCard.Text = Config.Instance.Discount4VipCard.ToString();

            SetupCommandBinding();
            this.DataContext = Config.Instance;

            // Hidden, unlike Collapsed, keeps the layout space, so the rest of the form does not
            // shift. With POSConfig's built-in values, the percent-price and VIP-discount fields
            // start hidden and the stock fields visible, unless an overwrite hook changes them.
            if (!VMConfig.POSConfigInstane.IsDisplayPercentPriceWhenConfigPos)
            {
                TextBlock_PercentPrice.Visibility = System.Windows.Visibility.Hidden;
                TextBox_PercentPriceByQuay.Visibility = System.Windows.Visibility.Hidden;
            }
            if (!VMConfig.POSConfigInstane.IsDisplayStockWhenConfigPos)
            {
                TextBlock_Stock.Visibility = System.Windows.Visibility.Hidden;
                ComboBox_Stock.Visibility = System.Windows.Visibility.Hidden;
            }
            if (!VMConfig.POSConfigInstane.IsShowDiscount4VipCard)
            {
                TextBlock_PercentDiscount4VipCard.Visibility = System.Windows.Visibility.Hidden;
                TextBox_PercentDiscount4VipCard.Visibility = System.Windows.Visibility.Hidden;
            }

            var AllPrinterName = PrinterHelper.AllInstalledPrinterName.ToArray();
            Combobox_PrinterNameWhenPrintBill.ItemsSource = AllPrinterName.ToArray();
            // If the stored printer name is not among the installed printers, the combo box shows
            // no selection.
            Combobox_PrinterNameWhenPrintBill.SelectedValue = Config.Instance.PrinterNameWhenPrintBill;

            ComboBox_Branch.Focus();
        }

        private void SetupCommandBinding()
        {
            // Button_OK is tied to ExecutedCommand_Ok and CanExecuteCommand_Ok.
            Utilities.CommandBinding.CommandBindingHelper.AssignCondition(this,
                Button_OK,
                ExecutedCommand_Ok,
                CanExecuteCommand_Ok);
        }

        /// <summary>
        /// Expects a branch and a counter to be selected, because both SelectedItem values are cast
        /// and dereferenced directly.
        /// </summary>
        private void ExecutedCommand_Ok(object sender, ExecutedRoutedEventArgs e)
        {

            Config.Instance.Khu = ((BranchInfo)ComboBox_Branch.SelectedItem).BranchId;
            Config.Instance.Quay = ((CounterInfo)ComboBox_Counter.SelectedItem).CounterId;

            // Kho is written only when the stock row is shown and has a selection; otherwise it
            // keeps its earlier value.
            if (VMConfig.POSConfigInstane.IsDisplayStockWhenConfigPos && ComboBox_Stock.SelectedItem != null)
                Config.Instance.Kho = ((StockInfo)ComboBox_Stock.SelectedItem).StockId;

            Config.Instance.POS_SearchingMaterial = (Enum_SearchString)ComboBox_POS_SearchingMaterial.SelectedValue;

            // These fields are parsed only when they are visible. When visible, they must hold
            // text that decimal.Parse or int.Parse accepts.
            if (VMConfig.POSConfigInstane.IsDisplayPercentPriceWhenConfigPos)
                Config.Instance.PercentPriceByQuay = decimal.Parse(TextBox_PercentPriceByQuay.Text);

            if (VMConfig.POSConfigInstane.IsShowDiscount4VipCard)
                Config.Instance.Discount4VipCard = int.Parse(TextBox_PercentDiscount4VipCard.Text);

            int n;
            // Text that is empty or not an integer, after trimming, leaves the earlier minimum
            // length in place.
            if (int.TryParse(TextBox_POS_Material_MinLenWhenFilter.Text.Trim(), out n))
                Config.Instance.POS_Material_MinLenWhenFilter = n;

            SharedData.CurrentCounter = (CounterInfo)ComboBox_Counter.SelectedItem;
            SharedData.CurrentBranch = (BranchInfo)ComboBox_Branch.SelectedItem;
            var seletedprintname = Combobox_PrinterNameWhenPrintBill.SelectedValue as string;
            Config.Instance.PrinterNameWhenPrintBill = seletedprintname;
            Viewer.ViewManager.ClosePopup(this);
        }


        private void CanExecuteCommand_Ok(object sender, CanExecuteRoutedEventArgs e)
        {
            // The OK condition uses the stored Khu and Quay, not the current combo selections, so
            // OK is enabled only once both ids are non-zero in Config.Instance.
            Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Config.Instance.Khu != 0 && Config.Instance.Quay != 0);
        }

        private void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            IsExit = true;
            Viewer.ViewManager.ClosePopup(this);
        }

        private void ComboBox_Branch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // branch is null when nothing is selected, and the counter and stock lists then keep
            // their earlier items.
            if (branch != null)
            {
                var branchId = branch.BranchId;
                // The id is copied into a local first so the deferred Where filters keep that
                // branch even after the combo box selection changes.
                ComboBox_Counter.ItemsSource = DatatCaches.Shared_CounterInfos.Where(c => c.BranchId == branchId);
                ComboBox_Stock.ItemsSource = DatatCaches.Shared_StockInfos.Where(s => s.BranchId == branchId);
            }
        }

        /// <summary>
        /// The branch currently selected in ComboBox_Branch, or null if there is none.
        /// </summary>
        BranchInfo branch
        {
            get
            {
                return (BranchInfo)ComboBox_Branch.SelectedItem;
            }
        }

        /// <summary>
        /// Always returns true; it performs no checks.
        /// </summary>
        public static bool IsCheckValidConfig()
        {
            return true;
        }
    }
}
