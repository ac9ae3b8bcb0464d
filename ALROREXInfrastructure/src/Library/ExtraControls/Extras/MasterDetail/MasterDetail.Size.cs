/*
 * Builds and maintains the two-by-two Grid that holds the master cell, the detail cell and a
 * GridSplitter, all wrapped in a ScrollViewer. UpdateUILocation picks the first element from
 * MasterToDetail. UpdateGridInfo places the elements and the splitter in rows or columns according
 * to Orientation. UpdateGridSize sets star weights and visibility from FullOnePanel. ArrGridLength
 * keeps the remembered split: a finished splitter drag saves it and may switch FullOnePanel when
 * one side is dragged shut. The Shared panel is moved between the master and detail DockPanels
 * whenever this layout state changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    public partial class MasterDetail
    {
        /// <summary>
        /// The empty-definitions test makes only the first of the repeated init calls build the
        /// grid. The star weights read from ArrGridLength here are provisional, because
        /// UpdateGridSize rewrites them once Master or Details is set.
        /// </summary>
        void CreatePanel()
        {
            if (panel.RowDefinitions.Count == 0
                && panel.ColumnDefinitions.Count == 0)
            {
                panel.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(ArrGridLength[0], GridUnitType.Star) });
                panel.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(ArrGridLength[1], GridUnitType.Star) });
                panel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(ArrGridLength[2], GridUnitType.Star) });
                panel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(ArrGridLength[3], GridUnitType.Star) });
                panel.Children.Add(Panel_Master);
                panel.Children.Add(Scroll_Detail);
                panel.Children.Add(Splitter);
                panel.VerticalAlignment = VerticalAlignment.Stretch;
                // The grid sits in an auto-scrolling ScrollViewer, which becomes a child of this
                // DockPanel itself.
                Children.Add(new ScrollViewer() { Content = panel, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
            }
            UpdateGridInfo();
        }

        GridSplitter Splitter = new GridSplitter();
        /// <summary>
        /// Serves both as the splitter's thickness and as the margin on the first element, so the
        /// first element's content ends where the 25-unit splitter starts.
        /// </summary>
        int _SpliterDistance = 25;
        void UpdateGridInfo()
        {
            // uiFirst and uiSecond are null until UpdateUILocation has run; if they are still null
            // afterwards, nothing is placed.
            if (uiFirst == null || uiSecond == null)
                UpdateUILocation();
            if (uiFirst == null || uiSecond == null)
                return;
            //đầu tiên là thay đổi view main vs detail
            if (Orientation == Orientation.Vertical)
            {
                // Vertical: the first element and the splitter share row 0 across both columns,
                // with the splitter lying along the bottom edge of that row. The second element
                // fills row 1.
                SetGridInfo(uiFirst,
                    0, 0, 1, 2);
                SetGridInfo(Splitter,
                    0, 0, 1, 2);
                SetGridInfo(uiSecond,
                    1, 0, 1, 2);
                uiFirst.Margin = new Thickness(0, 0, 0, _SpliterDistance);
                uiSecond.Margin = new Thickness(0, 0, 0, 0);

                Splitter.SetValue(FrameworkElement.HeightProperty, (double)_SpliterDistance);
                Splitter.SetValue(FrameworkElement.WidthProperty, double.NaN);
                Splitter.SetValue(GridSplitter.ResizeDirectionProperty, GridResizeDirection.Rows);
                Splitter.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Bottom);
                Splitter.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            }
            else if (Orientation == Orientation.Horizontal)
            {
                // Horizontal: the same arrangement turned sideways. Elements span both rows, the
                // splitter runs down the right edge of column 0, and the second element sits in
                // column 1.
                SetGridInfo(uiFirst,
                    0, 0, 2, 1);
                SetGridInfo(Splitter,
                    0, 0, 2, 1);
                SetGridInfo(uiSecond,
                    0, 1, 2, 1);
                uiFirst.Margin = new Thickness(0, 0, _SpliterDistance, 0);
                uiSecond.Margin = new Thickness(0, 0, 0, 0);

                Splitter.SetValue(FrameworkElement.HeightProperty, double.NaN);
                Splitter.SetValue(FrameworkElement.WidthProperty, (double)_SpliterDistance);
                Splitter.SetValue(GridSplitter.ResizeDirectionProperty, GridResizeDirection.Columns);
                Splitter.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch);
                Splitter.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Right);
            }
            // UpdateGridInfo runs many times, so removing the handler before adding it keeps
            // exactly one DragCompleted subscription.
            Splitter.DragCompleted -= Splitter_DragCompleted;
            Splitter.DragCompleted += Splitter_DragCompleted;

            UpdateSharedLocation();
        }

        /// <summary>
        /// Reads the definitions as the splitter left them. When both cells in the current
        /// direction are non-zero, all four values are saved together, which also rewrites the
        /// perpendicular pair with its current values.
        /// </summary>
        void Splitter_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            double _M_T = panel.RowDefinitions[0].Height.Value;
            double _M_D = panel.RowDefinitions[1].Height.Value;
            double _M_L = panel.ColumnDefinitions[0].Width.Value;
            double _M_R = panel.ColumnDefinitions[1].Width.Value;

            if (Orientation == Orientation.Vertical && _M_T != 0 && _M_D != 0
                || Orientation == Orientation.Horizontal && (_M_L != 0 && _M_R != 0))
            {
                ArrGridLength[0] = _M_T;
                ArrGridLength[1] = _M_D;
                ArrGridLength[2] = _M_L;
                ArrGridLength[3] = _M_R;
            }
            else
            {
                //khi mà một trong 2 thằng chia là 0 thì ko nên lưu lại 
                //vì khi mà 0 thì chả có gì để mà đè lên nó cả
            }
            // FullOnePanel may change afterwards: for example, a vertical drag that leaves the
            // rows at 1.3* and 0* makes the first element fill the grid.
            UpdateFullOnePanel();
        }

        /// <summary>
        /// Only the second cell is tested. When it is 0 in the current direction, FullOnePanel
        /// names whichever element uiFirst is. Any other case, including a zero first cell, sets
        /// NotSet, and the FullOnePanel setter then restores ArrGridLength.
        /// </summary>
        void UpdateFullOnePanel()
        {
            double _M_T = panel.RowDefinitions[0].Height.Value;
            double _M_D = panel.RowDefinitions[1].Height.Value;
            double _M_L = panel.ColumnDefinitions[0].Width.Value;
            double _M_R = panel.ColumnDefinitions[1].Width.Value;

            if (_M_D == 0 && Orientation == Orientation.Vertical
                || _M_R == 0 && Orientation == Orientation.Horizontal)
            {
                FullOnePanel = uiFirst == Panel_Master ? FullOnePanel.Master : FullOnePanel.Details;
            }
            else
            {
                FullOnePanel = FullOnePanel.NotSet;
            }
        }

        FrameworkElement uiFirst;
        FrameworkElement uiSecond;
        /// <summary>
        /// MasterToDetail true puts Panel_Master in the first cell (row or column 0) and the detail
        /// host in the second; false swaps them.
        /// </summary>
        void UpdateUILocation()
        {
            if (MasterToDetail)
            {
                uiFirst = Panel_Master;
                uiSecond = Scroll_Detail;
            }
            else if (!MasterToDetail)
            {
                uiFirst = Scroll_Detail;
                uiSecond = Panel_Master;
            }
            UpdateSharedLocation();
        }

        /// <summary>
        /// Detaches Shared from both DockPanels so it can be inserted again, because a WPF element
        /// can have only one parent panel at a time.
        /// </summary>
        void RemoveSharedFromUI()
        {
            if (Shared == null)
                return;
            if (_Panel_Master.Children.Contains(Shared))
                _Panel_Master.Children.Remove(Shared);
            if (_Panel_Detail.Children.Contains(Shared))
                _Panel_Detail.Children.Remove(Shared);
        }

        /// <summary>
        /// Inserting at index 0 keeps Shared ahead of the Master or Details element. As the last
        /// child of a LastChildFill DockPanel, that element then takes the remaining space.
        /// </summary>
        void UpdateSharedLocation()
        {
            if (Shared == null)
                return;

            RemoveSharedFromUI();

            if (FullOnePanel == FullOnePanel.NotSet)
            {
                // When both cells are visible and stacked, Shared goes into the detail panel on
                // the edge next to the splitter: the top when the detail host is in row 1, the
                // bottom when it is in row 0.
                if (Orientation == Orientation.Vertical)
                {
                    _Panel_Detail.Children.Insert(0, Shared);
                    if (Scroll_Detail != null && Grid.GetRow(Scroll_Detail) == 1)
                        DockPanel.SetDock(Shared, Dock.Top);
                    else if (Scroll_Detail != null && Grid.GetRow(Scroll_Detail) == 0)
                        DockPanel.SetDock(Shared, Dock.Bottom);
                }
                else
                {
                    // When the cells sit side by side, Shared always goes to the bottom of the
                    // master panel, whichever column that panel is in.
                    _Panel_Master.Children.Insert(0, Shared);
                    DockPanel.SetDock(Shared, Dock.Bottom);
                }
            }
            else if (FullOnePanel == FullOnePanel.Master)
            {
                // When one panel fills the grid, Shared docks at the bottom of that visible panel.
                _Panel_Master.Children.Insert(0, Shared);
                DockPanel.SetDock(Shared, Dock.Bottom);
            }
            else if (FullOnePanel == FullOnePanel.Details)
            {
                _Panel_Detail.Children.Insert(0, Shared);
                DockPanel.SetDock(Shared, Dock.Bottom);
            }
        }

        void UpdateGridSize()
        {
            if (panel.RowDefinitions.Count < 2 || panel.ColumnDefinitions.Count < 2)
                return;

            switch (FullOnePanel)
            {
                // NotSet restores the remembered split from ArrGridLength and shows both cells.
                case FullOnePanel.NotSet:
                    panel.RowDefinitions[0].Height = new GridLength(ArrGridLength[0], GridUnitType.Star);
                    panel.RowDefinitions[1].Height = new GridLength(ArrGridLength[1], GridUnitType.Star);
                    panel.ColumnDefinitions[0].Width = new GridLength(ArrGridLength[2], GridUnitType.Star);
                    panel.ColumnDefinitions[1].Width = new GridLength(ArrGridLength[3], GridUnitType.Star);
                    Panel_Master.Visibility = Visibility.Visible;
                    Scroll_Detail.Visibility = Visibility.Visible;
                    // Stacked vertically the rows carry the saved split, so, as the columns side
                    // by side, they keep the star weights just restored.
                    if (Orientation == Orientation.Horizontal)
                        UpdateGridSize_Ext();
                    break;
                case FullOnePanel.Master:
                    Panel_Master.Visibility = Visibility.Visible;
                    Scroll_Detail.Visibility = Visibility.Collapsed;
                    // Setting MasterToDetail first moves the visible panel into the first cell.
                    // Then row 0 and column 0 get 1* and the others get 0*, so that cell fills the
                    // grid. For Details, the same steps run with MasterToDetail false, which puts
                    // the detail host in row or column 0.
                    MasterToDetail = true;

                    panel.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
                    panel.RowDefinitions[1].Height = new GridLength(0, GridUnitType.Star);
                    panel.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                    panel.ColumnDefinitions[1].Width = new GridLength(0, GridUnitType.Star);
                    break;
                case FullOnePanel.Details:
                    Panel_Master.Visibility = Visibility.Collapsed;
                    Scroll_Detail.Visibility = Visibility.Visible;
                    MasterToDetail = false;

                    panel.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
                    panel.RowDefinitions[1].Height = new GridLength(0, GridUnitType.Star);
                    panel.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                    panel.ColumnDefinitions[1].Width = new GridLength(0, GridUnitType.Star);
                    break;
            }
        }

        /// <summary>
        /// The detail host's row becomes Auto. The master's row is then fixed at its measured
        /// height unless it is already pixel-sized, falling back to 200 while ActualHeight is still
        /// 0 before layout. Once UpdateGridInfo has placed both side by side, they share row 0, so
        /// the pixel height wins there: a row measured at 480 becomes 480 pixels, while row 1 keeps
        /// its star weight.
        /// </summary>
        void UpdateGridSize_Ext()
        {
            if (FullOnePanel == FullOnePanel.NotSet)
            {
                panel.RowDefinitions[Grid.GetRow(Scroll_Detail)].Height = new GridLength(1, GridUnitType.Auto);
                int index = Grid.GetRow(Panel_Master);
                if (panel.RowDefinitions[index].Height.GridUnitType != GridUnitType.Pixel)
                {
                    double m_Height = panel.RowDefinitions[index].ActualHeight;
                    if (m_Height == 0)
                        m_Height = 200;
                    panel.RowDefinitions[index].Height = new GridLength(m_Height, GridUnitType.Pixel);
                }
            }
        }
        void SetGridInfo(FrameworkElement ui,
            int rowIndex, int colIndex, int rowSpan, int colSpan)
        {
            Grid.SetColumn(ui, colIndex);
            Grid.SetRow(ui, rowIndex);
            Grid.SetColumnSpan(ui, colSpan);
            Grid.SetRowSpan(ui, rowSpan);
        }
    }
}
