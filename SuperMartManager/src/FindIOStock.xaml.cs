/*
 * Lets the user pick a stock in/out bill number for the current stock input and passes it back to
 * that input. The constructor keeps the IStockInput and hooks Loaded. The first Loaded fills the
 * stock and type text boxes, loads the combo box and wires the events. Loading reads the date,
 * type and stock from the input. It queries matching IOStockInfo rows in the background, by month
 * or by day, and then, on the main thread, feeds them to a filtering helper over
 * ComboBox_BillNumber. Choosing a bill by button or Return calls the input's FindIOStock with its
 * IONumber and closes the popup.
 */
using Microsoft.Win32;
using WelviNix;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Assergs.Windows;
using SuperMartShared;
using SuperMartManager.StockInputs;
using SuperMartCategory;
using VMUserControls;
using Viewer;
using Controls;
using Controls.ComboBoxHelper;
using ThreadHelper;
using Shared.ControlLocker;
using DBMLHelper;

namespace SuperMartManager
{
    /// <summary>
    /// Interaction logic for FindIOStock.xaml
    /// </summary>
    public partial class FindIOStock : VMUserControl, IView
    {
        /// <summary>
        /// Supplies the date, type and stock for the query and receives the chosen IONumber; it is
        /// set once in the constructor.
        /// </summary>
        IStockInput stockInput;
        /// <summary>
        /// Set on the first Loaded so that setup runs only once, since WPF can raise Loaded again
        /// for the same control.
        /// </summary>
        bool isLoad = false;
        /// <summary>
        /// Built on the first load and reused afterwards; later loads only swap its Source.
        /// </summary>
        ComboBoxFilterSupport<IOStockInfo> ComboBoxFilterSupport_IONumber = null;

        public FindIOStock(IStockInput S)
        {
            InitializeComponent();

            stockInput = S;

            // Removing before adding keeps the handler from being attached twice.
            this.Loaded -= FindIOStock_Loaded;
            this.Loaded += FindIOStock_Loaded;
        }

        void FindIOStock_Loaded(object sender, RoutedEventArgs e)
        {
            if (isLoad) return;
            isLoad = true;

            // A null stock or type leaves the box empty instead of throwing.
            TextBox_Stock.Text = stockInput.Current_StockInfo == null ? string.Empty : stockInput.Current_StockInfo.StockName;
            TextBox_IOType.Text = stockInput.Current_IOTypeInfo == null ? string.Empty : stockInput.Current_IOTypeInfo.IOTypeName;
            
            LoadData4Combobox();

            SetupEvent();
        }

        private void LoadData4Combobox()
        {
            var date = stockInput.Current_Date;
            var loaiNX = stockInput.Current_LoaiNX;
            // 0 stands for no stock, and the query's stockId == 0 branch then matches rows from
            // every stock.
            var stockId = stockInput.Current_StockInfo == null ? 0 : stockInput.Current_StockInfo.StockId;
            
            List<IOStockInfo> listIOStock = new List<IOStockInfo>();
            // The radio states are read here on the UI thread because the background lambda must
            // not touch WPF controls.
            bool? isFindByMonth = RadioButton_FindByMonth.IsChecked.Value;
            bool? isFindByDay = RadioButton_FindByDay.IsChecked.Value;

            // If neither radio is checked, listIOStock stays empty and the combo box gets no
            // items.
            Runner.RunInBackground(() =>
                                {
                                    if (isFindByMonth != null
                                         && (bool)isFindByMonth)
                                    {
                                        // Month search: if the current date is in month 5, every
                                        // entry dated in month 5 of that same year with the
                                        // matching IOType qualifies, newest first.
                                        listIOStock = DataContextHelper.GetGenericEntitiesWithExp<IOStockInfo>(i => i.EntDate.Date.Month == date.Month
                                                                                                                     && i.EntDate.Date.Year == date.Year
                                                                                                                     && i.IOType == loaiNX
                                                                                                                     && (i.StockId == stockId || stockId == 0))
                                                                                                                     .OrderByDescending(o => o.EntDate)
                                                                                                                     .ToList();
                                    }
                                    else if (isFindByDay != null
                                             && (bool)isFindByDay)
                                    {
                                        // Day search compares only the date part, so an entry at
                                        // any time on the current date matches.
                                        listIOStock = DataContextHelper.GetGenericEntitiesWithExp<IOStockInfo>(i => i.EntDate.Date == date.Date
                                                                                                                    && i.IOType == loaiNX
                                                                                                                    && (i.StockId == stockId || stockId == 0))
                                                                                                                    .OrderByDescending(o => o.EntDate)
                                                                                                                    .ToList();
                                    }

                                    // The rest runs back on the main thread because the combo box
                                    // and its filter helper are UI objects.
                                    Runner.RunInMainThread(() =>
                                                        {
                                                            // Contains is the fallback when the configured
                                                            // search way matches no case below.
                                                            var enumFilterType = Enum_ComboBoxFilterType.Contains;
                                                            switch (SuperMartConfig.VMConfig.IOStockConfigInstane.WayToFindIONUmber)
                                                            {
                                                                case SuperMartConfig.Enum_SearchString.StartWith:
                                                                    enumFilterType = Enum_ComboBoxFilterType.StartWith;
                                                                    break;
                                                                case SuperMartConfig.Enum_SearchString.Contain:
                                                                    enumFilterType = Enum_ComboBoxFilterType.Contains;
                                                                    break;
                                                                case SuperMartConfig.Enum_SearchString.EndWith:
                                                                    enumFilterType = Enum_ComboBoxFilterType.EndWith;
                                                                    break;
                                                            }

                                                            // The filter type is passed only when the helper is
                                                            // first built; reloads only replace its Source.
                                                            if (ComboBoxFilterSupport_IONumber == null)
                                                                ComboBoxFilterSupport_IONumber = new ComboBoxFilterSupport<IOStockInfo>(ComboBox_BillNumber, listIOStock, i => i.IONumber, null, "IONumber", enumFilterType);
                                                            else
                                                                ComboBoxFilterSupport_IONumber.Source = listIOStock;

                                                            // Focus goes to the bill box so the user can type
                                                            // and press Return right away.
                                                            ComboBox_BillNumber.Focus();
                                                        });
                                }, ControlLocker_FindIOStock);
        }

        private void SetupEvent()
        {
            ComboBox_BillNumber.KeyDown -= ComboBox_BillNumber_KeyDown;
            ComboBox_BillNumber.KeyDown += ComboBox_BillNumber_KeyDown;
            Button_Exit.Click -= (s, e) => ViewManager.ClosePopup(this);
            Button_Exit.Click += (s, e) => ViewManager.ClosePopup(this);
            Button_FindBill.Click += (s, e) => FindBill();
            // Both radios share one handler, so checking either one reruns the query in the new
            // mode.
            RadioButton_FindByDay.Checked += RadioButton_FindByDay_Checked;
            RadioButton_FindByMonth.Checked += RadioButton_FindByDay_Checked;
        }

        void RadioButton_FindByDay_Checked(object sender, RoutedEventArgs e)
        {
            LoadData4Combobox();
        }

        private IOStockInfo Current_IOStock
        {
            get
            {
                // Null when nothing is selected; FindBill checks for that before using it.
                return (IOStockInfo)ComboBox_BillNumber.SelectedItem;
            }
        }

        private void FindBill()
        {
            // With no selection, it shows a prompt and refocuses the box instead of calling the
            // input.
            if (Current_IOStock == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải chọn số phiếu!");
                ComboBox_BillNumber.Focus();
                return;
            }

            // The input performs the lookup by IONumber, and the popup closes after that call
            // returns.
            stockInput.FindIOStock(Current_IOStock.IONumber);
            ViewManager.ClosePopup(this);
        }

        private void ComboBox_BillNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return in the bill box acts like the Find button.
            if (e.Key == Key.Return)
                FindBill();
        }
    }
}
