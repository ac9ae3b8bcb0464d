/*
 * Shows the materials of one group as pages of buttons and hands the items the user picks to the
 * shared Pos_Touch. Setup_Display_MenuItem must run its steps in order: it registers the paging
 * callbacks, filters the cached materials by group and refreshes the navigator, and then wires
 * select-many mode. The paging callback slices the filtered array by requestInfo and draws that
 * page, either rebuilding a FanPanel or reusing buttons in any other panel. In single mode a click
 * sends its item at once. In select-many mode clicks toggle a yellow highlight, and the picked
 * list is sent by a double-click or the input button.
 */
using WelviNix;
using SuperMartShared;
using SuperMartShared.DatatCache;
using SuperMartShared.SharedData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Utilities.Paging;
using Utilities.Shared;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using Utilities.Enumerable;
using Controls.PanelHelper;

namespace SuperMartPos {
    public partial class TouchMenuItem : UserControl {
        /// <summary>
        /// Filled on first use by Style_MenuItem and reused for every button created after that.
        /// </summary>
        public Style _Style_MenuItem = null;
        bool isload = false;
        /// <summary>
        /// Holds items picked but not yet sent. While select-many is checked, the list survives
        /// page changes and the redraw highlights its items again.
        /// </summary>
        List<MaterialInfo> listMaterialInfoWereSelectToIput = new List<MaterialInfo>();
        /// <summary>
        /// Request object shared with the navigator. PageSize stays 50 until LoadPagingInfo
        /// recomputes it from the panel size.
        /// </summary>
        RequestInfo requestInfo = new RequestInfo() { PageSize = 50 };
        /// <summary>
        /// Set by SetupPaging, so LoadPagingInfo does nothing before the navigator is initialised.
        /// </summary>
        bool bIsPagingInit = false;
        public TouchMenuItem() {
            InitializeComponent();
            // Removing the handler before adding it keeps a single subscription.
            Loaded -= TouchMenuItem_Loaded;
            Loaded += new RoutedEventHandler(TouchMenuItem_Loaded);
        }
        public Style Style_MenuItem {
            get {
                if (_Style_MenuItem == null) _Style_MenuItem = (Style)this.FindResource("Button_MenuItem");
                return _Style_MenuItem;
            }
        }
        void TouchMenuItem_Loaded(object sender, RoutedEventArgs e) {
            if (isload) return;
            isload = true;
        }
        /// <summary>
        /// Paging must be set up before DisplayMenuItem refreshes the navigator, because the
        /// refresh relies on the callbacks registered there.
        /// </summary>
        public void Setup_Display_MenuItem(Pos_Touch pos, GrpMaterialInfo grp) {
            SetupPaging();
            DisplayMenuItem(grp);
            SetupSelectMany();
        }

        /// <summary>
        /// Materials of the current group. While this is null, the paging callback hides every
        /// button and reports a count of 0.
        /// </summary>
        MaterialInfo[] listMaterialInfo;
        private void DisplayMenuItem(GrpMaterialInfo group) {
            // The group's own list only gates the call. When it is null, listMaterialInfo keeps
            // the previous group's items and nothing is redrawn.
            if (group.MaterialInfos == null)
                return;
            // Items come from the shared cache, matched by GrpMaterialId, not from
            // group.MaterialInfos.
            listMaterialInfo = DatatCaches.Shared_MaterialInfos.Where(m => m.GrpMaterialId == group.GrpMaterialId).ToArray();
            PagingNavigator_MenuItem.Refresh(true);
        }
        private void DisplayMenuItem(MaterialInfo[] menuItems) {
            DisplayMenuItem_UI(menuItems);
        }
        void DisplayMenuItem_UI(MaterialInfo[] menuItems) {
            // A null page collapses the existing buttons instead of removing them, so they can be
            // reused later.
            if (menuItems == null) {
                foreach (FrameworkElement e in Panel_MenuItem.Children)
                    e.Visibility = Visibility.Collapsed;
            }
            else if (Panel_MenuItem.GetType() == typeof(FanPanel)) {
                if (menuItems == null)
                    return;
                Style style = Style_MenuItem;
                Panel_MenuItem.Children.Clear();
                foreach (MaterialInfo m in menuItems) {
                    var btn = new Button() { Style = style, DataContext = m };
                    btn.Click -= btn_Click;
                    btn.Click += new RoutedEventHandler(btn_Click);
                    Panel_MenuItem.Children.Add(btn);
                }
            }
            else {
                // Any other panel reuses its buttons. With 30 old buttons and a 12-item page,
                // buttons 12–29 are collapsed and 0–11 are rebound and shown. With a 40-item page,
                // 10 new buttons are added.
                int count = menuItems.Length;
                int old_count = Panel_MenuItem.Children.Count;
                if (count > old_count) {
                    Style style = Style_MenuItem;
                    for (int i = old_count; i < count; i++) {
                        var btn = new Button() { Style = style, DataContext = menuItems[i] };
                        btn.Click -= btn_Click;
                        btn.Click += new RoutedEventHandler(btn_Click);
                        btn.MouseDoubleClick -= btn_MouseDoubleClick;
                        btn.MouseDoubleClick += new MouseButtonEventHandler(btn_MouseDoubleClick);
                        Panel_MenuItem.Children.Add(btn);
                    }
                }
                else if (count < old_count) {
                    for (int i = count; i < old_count; i++) {
                        Panel_MenuItem.Children[i].Visibility = Visibility.Collapsed;
                    }
                }
                for (int i = 0; i < count; i++) {
                    var frameworkElement = Panel_MenuItem.Children[i] as FrameworkElement;
                    if (frameworkElement != null && frameworkElement.DataContext != menuItems[i]) {
                        frameworkElement.DataContext = null;
                        frameworkElement.DataContext = menuItems[i];
                    }
                    Panel_MenuItem.Children[i].Visibility = Visibility.Visible;
                }
                // Forces layout so the new buttons have their template visuals before the Border
                // lookup below.
                Panel_MenuItem.UpdateLayout();
                // In single mode each redraw drops any picks. In select-many mode they carry over
                // to the new page.
                if (CheckBox_SelectMany.IsChecked == false) {
                    listMaterialInfoWereSelectToIput.Clear();
                }
                Clear_Select_Items();
                // Contains uses MaterialInfo's Equals to find picks that appear on this page and
                // paint them yellow again.
                for (int i = 0; i < count; i++) {
                    if (listMaterialInfoWereSelectToIput.Contains(menuItems[i])) {
                        var border = (((Button)Panel_MenuItem.Children[i]).GetVisualOfType<Border>()).FirstOrDefault( );
                        if (border != null)
                            border.Background = Brushes.Yellow;
                    }
                }
            }
        }
        private void btn_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            if (CheckBox_SelectMany.IsChecked == true)
                SendListMaterialInfoWereSelectToIput();
        }
        void DisplayMenuItem_DataContext(MaterialInfo[] menuItems) {
            var count = Panel_MenuItem.Children.Count;
            for (int i = 0; i < count; i++) {
                ((Button)Panel_MenuItem.Children[i]).DataContext = menuItems[i];
            }
        }
        /// <summary>
        /// Clears the highlight on every child, collapsed ones included. The cast assumes the panel
        /// holds only Buttons.
        /// </summary>
        void Clear_Select_Items() {
            var count = Panel_MenuItem.Children.Count;
            for (int j = 0; j < count; j++) {
                var border = (((Button)Panel_MenuItem.Children[j]).GetVisualOfType<Border>()).FirstOrDefault( );
                if (border != null)
                    border.Background = Brushes.Transparent;
            }
        }
        private void btn_Click(object sender, RoutedEventArgs e) {
            var item = (MaterialInfo)((Button)sender).DataContext;
            // The Border background is both the display and the toggle state, compared against the
            // shared Brushes.Yellow instance. If the template has no Border, the click does
            // nothing in this mode.
            if (IsSelectMany) {//连续点击
                var border = (((Button)sender).GetVisualOfType<Border>()).FirstOrDefault( );
                if (border != null) {
                    if (border.Background != Brushes.Yellow) {
                        border.Background = Brushes.Yellow;
                        listMaterialInfoWereSelectToIput.Add(item);
                    }
                    else {
                        border.Background = Brushes.Transparent;
                        listMaterialInfoWereSelectToIput.Remove(item);
                    }
                }
            }
            else {//单点点击
                // The item is added and sent at once, so the list is empty again after the call.
                listMaterialInfoWereSelectToIput.Add(item);
                SendListMaterialInfoWereSelectToIput();
            }
        }
        void SendListMaterialInfoWereSelectToIput() {
            if (listMaterialInfoWereSelectToIput == null || listMaterialInfoWereSelectToIput.Count == 0) return;
            // Copies the list into an array before clearing it, so Pos_Touch receives its own
            // snapshot while the list and the highlights are reset.
            MaterialInfo[] items = listMaterialInfoWereSelectToIput.Select(s => s).ToArray();
            listMaterialInfoWereSelectToIput.Clear();
            Clear_Select_Items();
            GlobalInstance.Pos_Touch.ListView_Items.Visibility = Visibility.Visible;
            GlobalInstance.Pos_Touch.TouchMenuItem_Click(items);
        }
        void LoadPagingInfo() {
            if (!bIsPagingInit) return;
            int remainder = 0;
            // Columns = width / 115 and rows = height / 60, with remainders dropped. A 600×250
            // panel gives 5 × 4 = PageSize 20. A panel not yet laid out has size 0, which gives
            // PageSize 0.
            int _col = Math.DivRem(Convert.ToInt32(Math.Round(Panel_MenuItem.ActualWidth)), 115, out remainder);
            int _row = Math.DivRem(Convert.ToInt32(Math.Round(Panel_MenuItem.ActualHeight)), 60, out  remainder);
            requestInfo.PageSize = _col * _row;
            // The page index comes from the shared SharedData.PagingInfo, not from this control.
            requestInfo.PageIndex = SharedData.PagingInfo.CurrentPageIndex;
        }
        void SetupPaging() {
            // The first callback draws the current page. The second reports the item count, using
            // 0 when there is no list.
            PagingNavigator_MenuItem.InitPagingNavigator(requestInfo, () => {
                if(listMaterialInfo!=null)
                DisplayMenuItem(EnumerableHelper.GetData(requestInfo, listMaterialInfo, t => t.MaterialName).ToArray());
                else
                    DisplayMenuItem((MaterialInfo[])null);
            }, () => PagingNavigator.UpdateNumOfEntities(PagingNavigator_MenuItem, listMaterialInfo == null ? 0 : listMaterialInfo.Length));
            bIsPagingInit = true;
            LoadPagingInfo();
        }

        private void Button_Exit_Click(object sender, RoutedEventArgs e) {
            // Only shows Pos_Touch's item list again. Picks and highlights are left as they are.
            GlobalInstance.Pos_Touch.ListView_Items.Visibility = Visibility.Visible;
        }
        #region 连续输入
        /// <summary>
        /// Written from the checkbox through a OneWayToSource binding, so setting IsSelectMany in
        /// code does not tick the box.
        /// </summary>
        bool isSelectMany;
        public bool IsSelectMany {
            get { return isSelectMany; }
            set { isSelectMany = value; }
        }
        void SetupSelectMany() {
            listMaterialInfoWereSelectToIput.Clear();
            Clear_Select_Items();
            // Setup runs for each group shown, so handlers are removed before being added to avoid
            // duplicate calls.
            CheckBox_SelectMany.Click -= new RoutedEventHandler(CheckBox_SelectMany_Click);
            CheckBox_SelectMany.Click += new RoutedEventHandler(CheckBox_SelectMany_Click);
            // The old binding is cleared before the new one is set, so each setup leaves a single
            // binding.
            BindingOperations.ClearBinding(CheckBox_SelectMany, ToggleButton.IsCheckedProperty);
            CheckBox_SelectMany.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsSelectMany") { Source = this, Mode = BindingMode.OneWayToSource });

            Button_InputNum.Click -= Button_InputNum_Click;
            Button_InputNum.Click += new RoutedEventHandler(Button_InputNum_Click);
        }

        private void Button_InputNum_Click(object sender, RoutedEventArgs e) {
            SendListMaterialInfoWereSelectToIput();
        }
        private void CheckBox_SelectMany_Click(object sender, RoutedEventArgs e) {
            // Unchecking the box discards the pending picks and their highlights. Marking the
            // event handled stops it bubbling further.
            if (CheckBox_SelectMany.IsChecked == false) {
                listMaterialInfoWereSelectToIput.Clear();
                Clear_Select_Items();
            }
            e.Handled = true;
        }
        #endregion

    }
}
