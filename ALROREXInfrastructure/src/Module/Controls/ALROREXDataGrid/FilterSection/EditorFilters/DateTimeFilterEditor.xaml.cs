using System;
using System.Windows;
using ALROREX.Infrastructure.Module.Utilities.Dependency;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// Filter element for date values.
    /// </summary>
    public partial class DateTimeFilterEditor : FilterEditorBase
    {
        #region [---DependecyProperty------

        /// <summary>
        /// First number of the filter.
        /// </summary>
        public static readonly DependencyProperty Number1Property =
            DependencyProperty.Register("Number1", typeof(IComparable), typeof(DateTimeFilterEditor),
            new UIPropertyMetadata(null, new PropertyChangedCallback(
                (sender, e) =>
                {
                    ((DateTimeFilterEditor)sender).UpdateFilterCriterion();
                })));

        /// <summary>
        /// Second number of the filter.
        /// </summary>
        public static readonly DependencyProperty Number2Property =
            DependencyProperty.Register("Number2", typeof(IComparable), typeof(DateTimeFilterEditor),
            new UIPropertyMetadata(null, new PropertyChangedCallback(
                (sender, e) =>
                {
                    ((DateTimeFilterEditor)sender).UpdateFilterCriterion();
                })));

        #endregion

        public DateTimeFilterEditor(): base()
        {
            // Loaded can fire each time the control enters the visual tree again, so one-time
            // setup is guarded below.
            InitializeComponent();
            Loaded += DateTimeFilterEditor_Loaded;
        }

        bool IsFirstLoaded = false;

        void DateTimeFilterEditor_Loaded(object sender, RoutedEventArgs e)
        {
            // The toggle runs on every load, not only the first one.
            FilterEditorHelper.ShowToggle(ComboBox_FilterMode);
          
            // Without this flag, each reload would reassign ItemsSource and add another binding
            // and notifier.
            if (!IsFirstLoaded)
            {
                IsFirstLoaded = true;
                // The modes offered are every value of NumericFilterType, taken from the runtime
                // type of FilterMode.
                ComboBox_FilterMode.ItemsSource = Enum.GetValues(FilterMode.GetType());
                // The mode ComboBox is visible only while the mouse is over this editor.
                ComboBox_FilterMode.SetBinding(VisibilityProperty, new System.Windows.Data.Binding(IsMouseOverProperty.Name) { Source = this, Converter = new System.Windows.Controls.BooleanToVisibilityConverter() });
                // Kept in a field so the ComboBox's visibility keeps triggering ShowToggle for the
                // life of the editor.
                Notifier_ComboBoxVisibility = new PropertyChangeNotifier(ComboBox_FilterMode, VisibilityProperty, (senderx, ex) => { FilterEditorHelper.ShowToggle((ComboBox)senderx); });
            }
        }

        // The notifier used to force showing the filter mode when this element is highlighted.
        PropertyChangeNotifier Notifier_ComboBoxVisibility;



        public IComparable Number1
        {
            get { return (IComparable)GetValue(Number1Property); }
            set { SetValue(Number1Property, value); }
        }

        public IComparable Number2
        {
            get { return (IComparable)GetValue(Number2Property); }
            set { SetValue(Number2Property, value); }
        }

        #region FilterMode Property

        /// <summary>
        /// The kind of filter to perform with the value.
        /// </summary>
        /// <remarks>
        /// Using a dependency property, we are able to allow each numeric editor element
        /// to define only the filter modes valid for this numeric editor and not the others.
        /// 
        /// This way, for an unsigned type, it is irrelevant to be able to filter with values
        /// smaller than zero and we can hide this choice from the user.
        /// </remarks>
        public static readonly DependencyProperty FilterModeProperty =
            DependencyProperty.Register("FilterMode", typeof(NumericFilterType), typeof(DateTimeFilterEditor),
            new UIPropertyMetadata(NumericFilterType.Equal));

        /// <summary>
        /// The kind of filter to perform with the value.
        /// </summary>
        /// <remarks>
        /// Using a dependency property, we are able to allow each numeric editor element
        /// to define only the filter modes valid for this numeric editor and not the others.
        /// 
        /// This way, for an unsigned type, it is irrelevant to be able to filter with values
        /// smaller than zero and we can hide this choice from the user.
        /// </remarks>
        public NumericFilterType FilterMode
        {
            get { return (NumericFilterType)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }

        #endregion FilterMode Property

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changing the mode rebuilds the criterion at once with the current two dates.
            FilterMode =(NumericFilterType)(ComboBox_FilterMode.SelectedValue);
            UpdateFilterCriterion();
        }

        /// <summary>
        /// The data type for the values to consider for this element.
        /// </summary>
        public Type ValueDataType
        {
            get { return (Type)GetValue(ValueDataTypeProperty); }
            set { SetValue(ValueDataTypeProperty, value); }
        }

        public static readonly DependencyProperty ValueDataTypeProperty =
            DependencyProperty.Register("ValueDataType", typeof(Type), typeof(DateTimeFilterEditor),
            new UIPropertyMetadata(default(Type)));



        protected override void OnUpdateFilterCriterion()
        {
            // Clearing first means listeners see two changes, null and then the new criterion. The
            // base callback ignores both because m_updating is already true.
            FilterCriterion = null;
            FilterCriterion = new NumericFilterCriterion(
                Number1,
                Number2)
            {
                FilterMode = FilterMode
            };
        }

        protected override void OnFilterCriterionChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var filterCriterion = e.NewValue as NumericFilterCriterion;
            if (filterCriterion != null)
            {
                // Setting Number1 and Number2 runs their change callbacks, but
                // UpdateFilterCriterion returns early because the base has set m_updating.
                Number1 = filterCriterion.Number1;
                Number2 = filterCriterion.Number2;
            }
        }

        protected override void OnClearFilterCriterion()
        {
            // Clearing both dates does not rebuild a criterion, because the guard is active while
            // this runs.
            Number1 = null;
            Number2 = null;
        }
    }
}
