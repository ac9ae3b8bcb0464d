using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;
using ALROREX.Infrastructure.Module.Utilities.Paging;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    /// <summary>
    /// Expander holding a screen's filter controls with a "Lọc" and a "Bỏ lọc" button. Once tied to
    /// a paging request and its navigator (SetupFilter), filtering puts the controls' expressions
    /// into the request, after the filter the request had at setup, and refreshes the navigator.
    /// </summary>
    public class FilterPanel : Expander
    {
        readonly DockPanel panel = new DockPanel();
        readonly FilterContainer filterContainer = new FilterContainer();

        private Button Button_Filter;
        private Button Button_Clear;

        private Action actionFilter;
        private PagingNavigator2 pagingNavigator;

        /// <summary>
        /// Moves the XAML content under an internal DockPanel, adds the button bar at the bottom,
        /// then collects the filter controls of the whole content.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            var elementOld = (UIElement)this.Content;
            this.Content = panel;
            CreatePanel();
            if (elementOld != null)
            {
                elementOld.SetValue(DockPanel.DockProperty, Dock.Top);
                panel.Children.Add(elementOld);
            }
            if (this.Header == null)
                this.Header = "Lọc dữ liệu";
            GetChildFilterControl(panel);
            panel.KeyUp -= panel_KeyUp;
            panel.KeyUp += panel_KeyUp;
        }

        private void panel_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter filters only when the filter button is enabled, as a click would.
            if (e.Key == System.Windows.Input.Key.Return && Button_Filter.IsEnabled)
                Filter_Fill();
        }

        private void CreatePanel()
        {
            var buttons = new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
            };
            Button_Filter = new Button() { Content = "Lọc", Margin = new Thickness(2), MinWidth = 60 };
            Button_Clear = new Button() { Content = "Bỏ lọc", Margin = new Thickness(2), MinWidth = 60 };
            buttons.Children.Add(Button_Filter);
            buttons.Children.Add(Button_Clear);
            buttons.SetValue(DockPanel.DockProperty, Dock.Bottom);
            this.panel.Children.Add(buttons);
        }

        private void GetChildFilterControl(DependencyObject element)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(element))
            {
                var filter = child as IFilterControl;
                if (filter != null)
                {
                    filterContainer.AddChildFilter(filter);
                    continue;
                }
                if (child is DependencyObject)
                    GetChildFilterControl((DependencyObject)child);
            }
        }

        private Filter_PolarUnit _Filter_PolarUnit;
        /// <summary>
        /// The buttons' state unit, made on first use for the ALROREX_UserControl holding the panel.
        /// </summary>
        public Filter_PolarUnit Filter_PolarUnit
        {
            get
            {
                if (_Filter_PolarUnit == null)
                {
                    ALROREX_UserControl parent = FindParentView(this) ?? pagingNavigator;
                    Debug.Assert(parent != null, "FilterPanel must stand inside an ALROREX_UserControl");
                    _Filter_PolarUnit = new Filter_PolarUnit(
                        new Filter_UIControls_Holder(parent, Button_Filter, Button_Clear),
                        new Filter_Actions_Holder(Caller => Filter_Fill(), Caller => Filter_Clear()));
                }
                return _Filter_PolarUnit;
            }
        }

        private static ALROREX_UserControl FindParentView(DependencyObject element)
        {
            while (element != null && !(element is ALROREX_UserControl))
                element = LogicalTreeHelper.GetParent(element) ?? (element is Visual ? VisualTreeHelper.GetParent(element) : null);
            return element as ALROREX_UserControl;
        }

        /// <summary>
        /// Ties the panel to a paging request and its navigator: the request keeps the filter it
        /// has now and gets the controls' filters after it at each filtering.
        /// </summary>
        public void SetupFilter<TEntity>(LLBLGetTableRequest<TEntity> request, PagingNavigator2 navigator) where TEntity : EntityBase2
        {
            Debug.Assert(request != null && navigator != null);
            var fixedFilter = request.Filter == null ? null : request.Filter.GetClientExpression();
            pagingNavigator = navigator;
            navigator.FilterPanel = this;
            actionFilter = () =>
            {
                ActionItem.UIThreadCall(() =>
                {
                    if (request.Filter == null) request.Filter = new FilterRequest<TEntity>();
                    else request.Filter.Clear();
                    if (fixedFilter != null) request.Filter.Add(fixedFilter);
                    filterContainer.SetupFilter(request);
                });
                navigator.Refresh(true);
            };
            _ = Filter_PolarUnit;
        }

        /// <summary>
        /// Filters with what the controls hold; nothing happens while an input is invalid.
        /// </summary>
        public void Filter_Fill()
        {
            bool valid = true;
            ActionItem.UIThreadCall(() => valid = filterContainer.IsInputValid);
            if (valid && actionFilter != null)
                actionFilter();
        }

        /// <summary>
        /// Empties the controls, then filters again.
        /// </summary>
        public void Filter_Clear()
        {
            ActionItem.UIThreadCall(() => filterContainer.ClearFilter());
            if (actionFilter != null)
                actionFilter();
        }

        /// <summary>
        /// Filter and Clear can run only while <paramref name="cell"/> is in the state <paramref name="value"/>.
        /// </summary>
        public void SetFilterConstraint(ICell cell, bool value, bool AutoGarbageCollected)
        {
            new CellConstraint(this, Filter_PolarUnit.Cells.Filter, true, cell, value, AutoGarbageCollected);
            new CellConstraint(this, Filter_PolarUnit.Cells.Clear, true, cell, value, AutoGarbageCollected);
        }
    }
}
