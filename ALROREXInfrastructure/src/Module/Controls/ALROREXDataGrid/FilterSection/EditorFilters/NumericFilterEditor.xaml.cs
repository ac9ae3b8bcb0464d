using System;
using System.Windows;
using System.Windows.Controls;
using ALROREX.Infrastructure.Module.Utilities.Dependency;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// Filter element for numeric values: one or two numbers of the column's value type and the
    /// filter mode, written to the filter row as a NumericFilterCriterion.
    /// </summary>
    public partial class NumericFilterEditor : FilterEditorBase
    {
        /// <summary>
        /// First number of the filter.
        /// </summary>
        public static readonly DependencyProperty Number1Property =
            DependencyProperty.Register("Number1", typeof(IComparable), typeof(NumericFilterEditor),
            new UIPropertyMetadata(null, (sender, e) => ((NumericFilterEditor)sender).UpdateFilterCriterion()));

        /// <summary>
        /// Second number of the filter.
        /// </summary>
        public static readonly DependencyProperty Number2Property =
            DependencyProperty.Register("Number2", typeof(IComparable), typeof(NumericFilterEditor),
            new UIPropertyMetadata(null, (sender, e) => ((NumericFilterEditor)sender).UpdateFilterCriterion()));

        /// <summary>
        /// The kind of filter to perform with the numbers.
        /// </summary>
        public static readonly DependencyProperty FilterModeProperty =
            DependencyProperty.Register("FilterMode", typeof(NumericFilterType), typeof(NumericFilterEditor),
            new UIPropertyMetadata(NumericFilterType.Equal));

        /// <summary>
        /// The data type of the numbers (the column's value type).
        /// </summary>
        public static readonly DependencyProperty ValueDataTypeProperty =
            DependencyProperty.Register("ValueDataType", typeof(Type), typeof(NumericFilterEditor),
            new UIPropertyMetadata(default(Type)));

        /// <summary>
        /// Loaded can fire again whenever the editor re-enters the visual tree, so the combo setup
        /// below runs only once.
        /// </summary>
        private bool IsFirstLoaded = false;

        // Keeps showing the filter mode while this element is highlighted.
        private PropertyChangeNotifier Notifier_ComboBoxVisibility;

        public NumericFilterEditor() : base()
        {
            InitializeComponent();
            Loaded += NumericFilterEditor_Loaded;
        }

        void NumericFilterEditor_Loaded(object sender, RoutedEventArgs e)
        {
            FilterEditorHelper.ShowToggle(ComboBox_FilterMode);
            if (!IsFirstLoaded)
            {
                IsFirstLoaded = true;
                ComboBox_FilterMode.ItemsSource = Enum.GetValues(typeof(NumericFilterType));
                // Preselects the current mode, which is Equal by default.
                ComboBox_FilterMode.SelectedItem = FilterMode;
                // The mode combo is visible only while the mouse is over the editor and is
                // collapsed otherwise.
                ComboBox_FilterMode.SetBinding(VisibilityProperty, new System.Windows.Data.Binding(IsMouseOverProperty.Name) { Source = this, Converter = new BooleanToVisibilityConverter() });
                Notifier_ComboBoxVisibility = new PropertyChangeNotifier(ComboBox_FilterMode, VisibilityProperty, (senderx, ex) => { FilterEditorHelper.ShowToggle((ComboBox)senderx); });
            }
        }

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

        public NumericFilterType FilterMode
        {
            get { return (NumericFilterType)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }

        public Type ValueDataType
        {
            get { return (Type)GetValue(ValueDataTypeProperty); }
            set { SetValue(ValueDataTypeProperty, value); }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Without a selection there is nothing to apply, and unboxing null to the enum would
            // throw.
            if (ComboBox_FilterMode.SelectedValue == null) return;
            FilterMode = (NumericFilterType)ComboBox_FilterMode.SelectedValue;
            // FilterMode has no change callback, so the criterion is rebuilt explicitly.
            UpdateFilterCriterion();
        }

        protected override void OnUpdateFilterCriterion()
        {
            // Passing through null first means a change is raised even if the new criterion equals
            // the old one.
            FilterCriterion = null;
            // FilterMode in the initializer runs after the constructor has ordered the bounds, and
            // it picks the compare function.
            FilterCriterion = new NumericFilterCriterion(Number1, Number2)
            {
                FilterMode = FilterMode
            };
        }

        protected override void OnFilterCriterionChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var filterCriterion = e.NewValue as NumericFilterCriterion;
            if (filterCriterion != null)
            {
                // Each number that differs from the editor's fires its callback and rebuilds the
                // criterion.
                Number1 = filterCriterion.Number1;
                Number2 = filterCriterion.Number2;
                FilterMode = filterCriterion.FilterMode;
            }
        }

        protected override void OnClearFilterCriterion()
        {
            // Both assignments fire callbacks, so clearing ends with a criterion whose bounds are
            // both null.
            Number1 = null;
            Number2 = null;
        }
    }
}
