/*
 * An Expander that wraps the filter inputs declared as its content together with a bar of Filter
 * and Clear buttons, and gathers each IFilterControl inside into its own FilterContainer. EndInit
 * does the setup after XAML has set Content: the original content is docked at the top of a new
 * DockPanel, the button bar at the bottom, and the tree is then walked for filter controls. The
 * panel does not query data itself. The Filter button, the Enter key and Clear all end in the
 * host-supplied ActionFilter delegate, and the host reads the current conditions back through
 * GetExpressionFilter<TEntity>. The button clicks also raise FilerFill and FilerClear.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Diagnostics;

namespace PagingFilter.Filter
{
    public class FilterPanel : Expander
    {
        /// <summary>
        /// In EndInit this becomes the Expander's Content, holding the original content and the
        /// button bar.
        /// </summary>
        readonly DockPanel panel = new DockPanel();
        readonly FilterContainer filterContainer = new FilterContainer();

        private Button Button_Filter;
        private Button Button_Clear;

        /// <summary>
        /// Filter_Fill and Filter_Clear invoke this. When it is null, Fill does nothing and Clear
        /// only empties the controls.
        /// </summary>
        public Action ActionFilter;

        public override void BeginInit()
        {
            base.BeginInit();
        }

        public override void EndInit()
        {
            // base.EndInit runs first so that Content already holds what XAML set. That content
            // must be a non-null UIElement, or the cast or the SetValue below throws.
            base.EndInit();
            var elementOld = (UIElement)this.Content;
            this.Content = panel;
            CreatePanel();
            elementOld.SetValue(DockPanel.DockProperty, Dock.Top);
            panel.Children.Add(elementOld);
            // When no style is set, a style based on the application's Expander style resource is
            // used.
            if (this.Style == null)
                this.Style = new Style(typeof(FilterPanel), (Style)Application.Current.Resources[typeof(Expander)]);
            if (this.Header == null)
                this.Header = "Lọc dữ liệu";
            // The walk starts at the new DockPanel, so the button bar is searched too, though it
            // holds no filter controls.
            GetChildFilterControl(panel);
            var pnlFilter = Content as Panel;
            if (pnlFilter != null)
            {
                // Removing the handler before adding it keeps a single handler if EndInit runs
                // more than once. KeyUp bubbles, so releasing Enter in any input inside the panel
                // reaches the handler.
                pnlFilter.KeyUp -= pnlFilter_KeyUp;
                pnlFilter.KeyUp += pnlFilter_KeyUp;
            }
        }

        private void pnlFilter_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // Enter is ignored while the Filter button is disabled, the same as a click.
                if (Button_Filter.IsEnabled)
                    Filter_Fill();
            }
        }

        #region panel
        private void CreatePanel()
        {
            // This local StackPanel is the button bar. The field with the same name is reached
            // through this.panel at the end.
            var panel = new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
            };
            var imgFilter = new Image() { Source = new BitmapImage(new Uri("pack://application:,,,/PagingFiler;component/Filter/ICons/filter.png", UriKind.RelativeOrAbsolute)), Margin = new Thickness(1) };
            var imgNoFilter = new Image() { Source = new BitmapImage(new Uri("pack://application:,,,/PagingFiler;component/Filter/ICons/no-filter.png", UriKind.RelativeOrAbsolute)), Margin = new Thickness(1) };

            var filter = new DockPanel() { LastChildFill = true };
            filter.Children.Add(imgFilter);
            filter.Children.Add(new TextBlock() { Text = "Lọc", Margin = new Thickness(1), VerticalAlignment = VerticalAlignment.Center });

            var clear = new DockPanel() { LastChildFill = true };
            clear.Children.Add(imgNoFilter);
            clear.Children.Add(new TextBlock() { Text = "Bỏ lọc", Margin = new Thickness(1), VerticalAlignment = VerticalAlignment.Center });

            Button_Filter = new Button() { Content = filter, Margin = new Thickness(2), Height = 27 };
            Button_Clear = new Button() { Content = clear, Margin = new Thickness(2), Height = 27 };
            // SetupEvent attaches its Click handlers before the ones below, so FilerFill and
            // FilerClear run before Filter_Fill and Filter_Clear.
            SetupEvent();
            Button_Filter.Click += (sender, e) =>
            {
                Filter_Fill();
            };
            Button_Clear.Click += (sender, e) =>
            {
                Filter_Clear();
            };
            panel.Children.Add(Button_Filter);
            panel.Children.Add(Button_Clear);
            // The bar is docked at the bottom, and EndInit docks the original content at the top.
            panel.SetValue(DockPanel.DockProperty, Dock.Bottom);
            this.panel.Children.Add(panel);
        }

        public void Filter_Fill()
        {
            if (ActionFilter != null)
                ActionFilter();
        }

        public void Filter_Clear()
        {
            // Every collected control is emptied before ActionFilter runs, so the host queries
            // again with no conditions.
            filterContainer.ClearFilter();
            if (ActionFilter != null)
                ActionFilter();
        }
        #endregion

        /// <summary>
        /// This is the same depth-first walk as FilterContainerHelper.GetChildFilterControl, but it
        /// fills this panel's own container. A filter control that is a Panel is taken whole.
        /// </summary>
        private void GetChildFilterControl(Panel panel)
        {
            Debug.Assert(panel != null);
            if (panel != null)
            {
                if (panel.Children == null || panel.Children.Count == 0) return;
                IFilterControl f;
                Panel p;
                foreach (UIElement ctl in panel.Children)
                {
                    f = ctl as IFilterControl;
                    if (f != null)
                    {
                        filterContainer.AddChildFilter(f);
                        continue;
                    }
                    p = ctl as Panel;
                    if (p != null)
                    {
                        GetChildFilterControl(p);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Get lamda Expression để where cho đối tượng TEntity từ các IFilterControl
        /// </summary>
        public static Expression<Func<TEntity, Boolean>> GetExpressionFilter<TEntity>(params IFilterControl[] filters) where TEntity : class
        {
            // Null is returned when no controls are given. Otherwise each control adds its lambda
            // to one FilterRequest and the combined client expression is returned.
            if (filters != null && filters.Length > 0)
            {
                var queryFilter = new Shared.Filter.FilterRequest<TEntity>();
                foreach (var i in filters)
                {
                    i.AddExpressionFilter(queryFilter);
                }
                return queryFilter.GetClientExpression();
            }
            return null;
        }

        public Expression<Func<TEntity, Boolean>> GetExpressionFilter<TEntity>() where TEntity : class
        {
            // This uses the controls gathered in EndInit, so it only has controls to use after
            // initialization.
            return GetExpressionFilter<TEntity>(filterContainer.ListFilter);
        }

        #region Event
        public event RoutedEventHandler FilerFill;

        public event RoutedEventHandler FilerClear;

        /// <summary>
        /// Each event is raised with the panel as sender and the button's RoutedEventArgs.
        /// </summary>
        private void SetupEvent()
        {
            Button_Filter.Click += (sender, e) =>
            {
                if (FilerFill != null)
                    FilerFill(this, e);
            };
            Button_Clear.Click += (sender, e) =>
            {
                if (FilerClear != null)
                    FilerClear(this, e);
            };
        }
        #endregion
    }
}
