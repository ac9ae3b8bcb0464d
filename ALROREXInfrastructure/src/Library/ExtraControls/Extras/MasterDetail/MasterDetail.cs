/*
 * Holds the control's core state: lazily built DockPanels for the two cells, the public Master,
 * Details and Shared slots, and the Orientation, MasterToDetail and FullOnePanel settings. Every
 * setter stores its value and then calls the layout methods, so assigning any of them re-lays out
 * the control at once. FullOnePanel decides whether both cells are shown or one fills the grid,
 * and its setter also moves the Shared panel and refreshes the splitter's direction image. The
 * converter maps orientation, fill state and order to an arrow bitmap.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Data;
using System.Globalization;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    #region something
    public partial class MasterDetail : DockPanel
    {
        #region control

        /// <summary>
        /// The constructor's CreatePanel creates _Panel_Master and _Panel_Detail through the
        /// getters below, so later code may use these fields directly.
        /// </summary>
        DockPanel _Panel_Master;
        ContentControl _Scroll_Detail;
        DockPanel _Panel_Detail;

        DockPanel Panel_Master
        {
            get
            {
                if (_Panel_Master == null)
                    _Panel_Master = new DockPanel() { LastChildFill = true };
                return _Panel_Master;
            }
        }
        /// <summary>
        /// The detail DockPanel is hosted inside this ContentControl; the host, not Panel_Detail,
        /// is the element that is placed in the grid and hidden or shown.
        /// </summary>
        ContentControl Scroll_Detail
        {
            get
            {
                //Đừng phạm sai lầm ngu ngốc dùng Scrollviewer ở đây
                //Scroll_Detail sẽ chứa nhiều control bên trong nó, nó phải chiếm hết ô tronng và hiểu thị full
                //(các control bên trong nhưng khi control đó chứa scrollbar thì sẽ tự hiển thị)
                //còn cho Scrollview thì thôi khỏi nói vì nó luôn không fill ô
                //nó luôn nhỏ hơn ô
                if (_Scroll_Detail == null)
                {
                    _Scroll_Detail = new ContentControl();
                    _Scroll_Detail.Content = Panel_Detail;
                }
                return _Scroll_Detail;
            }
        }
        DockPanel Panel_Detail
        {
            get
            {
                if (_Panel_Detail == null)
                    _Panel_Detail = new DockPanel() { LastChildFill = true };
                return _Panel_Detail;
            }
        }

        FrameworkElement _Master;
        /// <summary>
        /// Adds the value to the master DockPanel unless it is already there, resets the weights
        /// and layout, and picks the fill state from which slots are filled. The splitter is shown
        /// only when both Master and Details exist.
        /// </summary>
        public FrameworkElement Master
        {
            get { return _Master; }
            set
            {
                _Master = value;
                if (!Panel_Master.Children.Contains(Master)
                    && Master != null)
                    _Panel_Master.Children.Add(Master);

                UpdateGridLength();
                UpdateFullOnePanelOnInit();
                Splitter.Visibility = Master != null && Details != null ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        FrameworkElement _Detail;
        /// <summary>
        /// Mirrors Master for the detail slot. For example, setting Master alone gives
        /// FullOnePanel.Master with rows at 1* and 0*. Setting Details then passes CurrentDirect,
        /// which sees the 0* row, resolves to NotSet, and restores a 1:1 split.
        /// </summary>
        public FrameworkElement Details
        {
            get { return _Detail; }
            set
            {
                _Detail = value;
                if (!Panel_Detail.Children.Contains(Details)
                    && Details != null)
                    _Panel_Detail.Children.Add(_Detail);

                UpdateGridLength();
                UpdateFullOnePanelOnInit();
                Splitter.Visibility = Master != null && Details != null ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        Panel _Shared;
        /// <summary>
        /// Setting Shared docks it immediately according to the current fill state and orientation.
        /// </summary>
        public Panel Shared
        {
            get { return _Shared; }
            set
            {
                _Shared = value;
                UpdateSharedLocation();
            }
        }

        #endregion

        #region Size và location

        /// <summary>
        /// The grid that holds both cells and the splitter; CreatePanel builds its rows and
        /// columns.
        /// </summary>
        Grid panel = new Grid();
        /// <summary>
        /// Các thông số trên ArrGridLength sẽ cập nhật lại khi add 2 panel
        /// </summary>
        double[] ArrGridLength = new double[4];
        /// <summary>
        /// ArrGridLength holds star weights: indexes 0 and 1 for the rows, 2 and 3 for the columns.
        /// Filling either slot sets the first row and first column to 1. Filling both also sets the
        /// second pair to 1, giving a 1:1 split; with only one slot filled, the second pair keeps
        /// its old value. The weights reach the grid only through UpdateGridSize, and only while
        /// FullOnePanel is NotSet.
        /// </summary>
        void UpdateGridLength()
        {
            double d;
            if (Master != null || Details != null)
                ArrGridLength[0] = ArrGridLength[2] = d = 1;
            if (Master != null && Details != null)
                ArrGridLength[1] = ArrGridLength[3] = d = 1;

            UpdateUILocation();
            UpdateGridInfo();
            UpdateGridSize();
        }

        /// <summary>
        /// With both slots filled this passes CurrentDirect, which the FullOnePanel setter resolves
        /// from the current grid; with both slots empty, FullOnePanel is left unchanged.
        /// </summary>
        void UpdateFullOnePanelOnInit()
        {
            if (Master != null && Details == null)
                FullOnePanel = FullOnePanel.Master;
            else if (Master == null && Details != null)
                FullOnePanel = FullOnePanel.Details;
            else if (Master != null && Details != null)
                FullOnePanel = FullOnePanel.CurrentDirect;
        }


        Orientation _Orientation = Orientation.Vertical;
        /// <summary>
        /// Vertical stacks the two cells in rows and Horizontal puts them in columns.
        /// OrientationSplitter gets the perpendicular value, which is the direction the splitter
        /// bar runs. FullOnePanel is reset to NotSet first, restoring the remembered split, before
        /// the elements are repositioned.
        /// </summary>
        public Orientation Orientation
        {
            get { return _Orientation; }
            set
            {
                _Orientation = value;
                Orientation org = value == Orientation.Vertical ? Orientation.Horizontal : Orientation.Vertical;
                SetValue(OrientationSplitterProperty, org);
                FullOnePanel = FullOnePanel.NotSet;
                UpdateUILocation();
                UpdateGridInfo();
                UpdateImage();
            }
        }

        bool _MasterToDetail = true;
        /// <summary>
        /// Changing the order while one panel fills the grid re-evaluates which panel that is. With
        /// Master full and the value set to false, the detail host moves to the first cell while
        /// the second cell is still 0, so UpdateFullOnePanel picks Details and the flip shows the
        /// other panel.
        /// </summary>
        public bool MasterToDetail
        {
            get { return _MasterToDetail; }
            set
            {
                bool org = _MasterToDetail;
                _MasterToDetail = value;
                UpdateUILocation();
                UpdateGridInfo();
                UpdateText();
                if (org != value)
                    if (FullOnePanel == FullOnePanel.Master || FullOnePanel == FullOnePanel.Details)
                        UpdateFullOnePanel();

                UpdateImage();
            }
        }

        /// <summary>
        /// Sets the arrow on the splitter's direction button. It forces templates to apply when the
        /// visual tree is not built yet, and it relies on the splitter template having a DockPanel
        /// root containing a SplitButton named Button_Direction whose Content is an Image. When one
        /// of these is null, the method returns without changing anything.
        /// </summary>
        void UpdateImage()
        {
            if (Splitter == null)
                return;
            if (VisualTreeHelper.GetChildrenCount(Splitter) == 0)
                Splitter.ApplyTemplate();
            DockPanel panel = (DockPanel)VisualTreeHelper.GetChild(Splitter, 0);
            if (panel == null
                || VisualTreeHelper.GetChildrenCount(panel) == 0)
                return;
            SplitButton button = (SplitButton)panel.FindName("Button_Direction");
            if (button == null)
                return;
            if (VisualTreeHelper.GetChildrenCount(button) == 0)
                button.ApplyTemplate();
            Image image = (Image)button.Content;
            if (image == null)
                return;
            image.Source = FullOnePanelAndOrientationToImageSource.GetImageSource(_Orientation, _FullOnePanel,
                _MasterToDetail);
        }

        FullOnePanel _FullOnePanel;
        /// <summary>
        /// CurrentDirect acts as a toggle and is never stored. If either cell in the current
        /// direction is 0, it becomes NotSet and both cells are shown; otherwise the panel in the
        /// first cell fills the grid. Whatever the value, the setter then resizes the grid, moves
        /// Shared and updates the arrow.
        /// </summary>
        public FullOnePanel FullOnePanel
        {
            get { return _FullOnePanel; }
            set
            {
                if (value == FullOnePanel.CurrentDirect)
                {
                    double _M_T = panel.RowDefinitions[0].Height.Value;
                    double _M_D = panel.RowDefinitions[1].Height.Value;
                    double _M_L = panel.ColumnDefinitions[0].Width.Value;
                    double _M_R = panel.ColumnDefinitions[1].Width.Value;
                    if (Orientation == Orientation.Vertical && (_M_T == 0 || _M_D == 0)
                        || Orientation == Orientation.Horizontal && (_M_L == 0 || _M_R == 0)
                        )
                    {
                        _FullOnePanel = FullOnePanel.NotSet;
                    }
                    else
                        _FullOnePanel = MasterToDetail ? FullOnePanel.Master : FullOnePanel.Details;
                }
                else
                {
                    _FullOnePanel = value;
                }
                UpdateGridSize();
                UpdateSharedLocation();
                UpdateImage();
            }
        }
        #endregion
    }
    /// <summary>
    /// Multi-binding form of GetImageSource: it takes the first Orientation, FullOnePanel and bool
    /// found among the values, in any order, defaulting to Horizontal, CurrentDirect and true.
    /// </summary>
    public class FullOnePanelAndOrientationToImageSource : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
                return null;
            Orientation org = Orientation.Horizontal;
            FullOnePanel full = FullOnePanel.CurrentDirect;
            bool mTd = true;
            if (values.OfType<Orientation>().Count() > 0)
                org = values.OfType<Orientation>().FirstOrDefault();
            if (values.OfType<FullOnePanel>().Count() > 0)
                full = values.OfType<FullOnePanel>().FirstOrDefault();
            if (values.OfType<bool>().Count() > 0)
                mTd = values.OfType<bool>().FirstOrDefault();
            return GetImageSource(org, full, mTd);
        }

        /// <summary>
        /// Vertical layouts get down or up arrows, and horizontal layouts get right or left. With
        /// MasterToDetail true the arrow is down or right, except in the Master state, where it is
        /// reversed; for example, Vertical, Master and true give up.png. A new BitmapImage is
        /// created on every call.
        /// </summary>
        public static BitmapImage GetImageSource(Orientation org, FullOnePanel full, bool masterToDetail)
        {
            Uri uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/left.png");

            if (org == Orientation.Vertical)
            {
                switch (full)
                {
                    case FullOnePanel.CurrentDirect:
                        if (masterToDetail)
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/down.png");
                        else
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/up.png");
                        break;
                    case FullOnePanel.Details:
                        if (masterToDetail)
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/down.png");
                        else
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/up.png");
                        break;
                    case FullOnePanel.Master:
                        if (masterToDetail)
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/up.png");
                        else
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/down.png");
                        break;
                    case FullOnePanel.NotSet:
                        if (masterToDetail)
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/down.png");
                        else
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/up.png");
                        break;
                }
            }
            else
            {
                switch (full)
                {
                    case FullOnePanel.CurrentDirect:
                        if (masterToDetail)
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/right.png");
                        else
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/left.png");
                        break;
                    case FullOnePanel.Details:
                        if (masterToDetail)
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/right.png");
                        else
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/left.png");
                        break;
                    case FullOnePanel.Master:
                        if (masterToDetail)
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/left.png");
                        else
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/right.png");
                        break;
                    case FullOnePanel.NotSet:
                        if (masterToDetail)
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/right.png");
                        else
                            uri = new Uri("pack://application:,,,/Infrastructure.Module;component/Resources/Bitmaps/MasterDetail/left.png");
                        break;
                }
            }
            return new BitmapImage(uri);
        }

        /// <summary>
        /// The converter works one way only.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion
}
