/*
 * Sets up the control's filter area once, the first time it loads: a date range from the first of
 * the current month through today, plus checkbox lists of branches and counters filled from shared
 * cached data.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SupermartChart
{
    /// <summary>
    /// Interaction logic for Chart_DoanhThu.xaml
    /// </summary>
    public partial class Chart_DoanhThu : UserControl
    {
        public Chart_DoanhThu()
        {
            InitializeComponent();
            // WPF can raise Loaded more than once, so the handler relies on a flag to do setup
            // only once.
            Loaded += Chart_DoanhThu_Loaded;
        }

        private bool bIsViewLoaded = false;
        private void Chart_DoanhThu_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsViewLoaded)
            {
                return;
            }
            bIsViewLoaded = true;
            LoadData4Filter();
        }

        private void LoadData4Filter()
        {
            // For example, on 15 March the range runs from 1 March to 15 March.
            Filter_Date.FromValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Filter_Date.ToValue = DateTime.Today;
            // Each helper binds a XAML WrapPanel to its entries, using DisplayData to pick each
            // item's shown text.
            Controls.WrapPanelCheckBox.WrapPanelCheckBox<WelviNix.BranchInfo> wrapBranch = new Controls.WrapPanelCheckBox.WrapPanelCheckBox<WelviNix.BranchInfo>()
            {
                WrapPanel = WrapPanel_Branch,
                Entiries = SuperMartShared.DatatCache.DatatCaches.Shared_BranchInfos,
                DisplayData = (b) => b.BranchName,
            };
            // Removing before adding ensures the handler is attached only once.
            wrapBranch.CheckChanged -= wrapBranch_CheckChanged;
            wrapBranch.CheckChanged += wrapBranch_CheckChanged;

            Controls.WrapPanelCheckBox.WrapPanelCheckBox<WelviNix.CounterInfo> wrapCounter = new Controls.WrapPanelCheckBox.WrapPanelCheckBox<WelviNix.CounterInfo>()
            {
                WrapPanel = WrapPanel_Counter,
                DisplayData = (b) => b.CounterName,
                Entiries = SuperMartShared.DatatCache.DatatCaches.Shared_CounterInfos,
            };
        }

        void wrapBranch_CheckChanged(object sender, Controls.WrapPanelCheckBox.WrapPanelCheckBox<WelviNix.BranchInfo>.CheckEventArgs e)
        {
        }
    }
}
