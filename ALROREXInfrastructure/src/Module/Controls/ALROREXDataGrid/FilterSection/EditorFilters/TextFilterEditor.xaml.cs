/*
 * Provides a text filter editor for the grid's filter section and the criterion it produces. Each
 * change to Text, and each pick in the mode combo box, makes the editor build a new
 * TextFilterCriterion from Text and FilterMode. Setting FilterMode on that criterion looks up a
 * compare function, which IsMatch then runs on each cell value. The TextFilterAttribute subclasses
 * at the end each supply one case-insensitive string test that treats a null cell text as no
 * match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Converters;
using Xceed.Wpf.DataGrid.Markup;
using Xceed.Wpf.DataGrid.Export;
using ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection;
using ALROREX.Infrastructure.Module.Utilities.Dependency;
using alrorex = ALROREX.Infrastructure.Module;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// Extra FilterEditorControl for String FilterType allowing several FilterMode
    /// </summary>
    public partial class TextFilterEditor : FilterEditorBase
    {
        /// <summary>
        /// Text defaults to the empty string. The callback rebuilds the criterion on each change,
        /// and WPF does not call it when the new value equals the old one.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextFilterEditor), new UIPropertyMetadata(string.Empty, (sender, e) =>
        {
            ((TextFilterEditor)sender).UpdateFilterCriterion();
        }));
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// FilterMode is registered without a change callback, so changing it alone does not
        /// rebuild the criterion; ComboBox_SelectionChanged calls UpdateFilterCriterion itself.
        /// </summary>
        public static readonly DependencyProperty FilterModeProperty = DependencyProperty.Register("FilterMode", typeof(TextFilterType), typeof(TextFilterEditor), new UIPropertyMetadata(TextFilterType.Contains));
        public TextFilterType FilterMode
        {
            get { return (TextFilterType)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }

        private PropertyChangeNotifier Notifier_ComboBoxVisibility;

        public TextFilterEditor()
        {
            this.InitializeComponent();
            this.Loaded += TextFilter_Loaded;
        }

        /// <summary>
        /// Guards the one-time setup, because Loaded can fire again each time the editor is put
        /// back into the visual tree.
        /// </summary>
        private bool IsFirstLoaded = false; 
        private void TextFilter_Loaded(object sender, RoutedEventArgs e)
        {
            // This call sits outside the guard, so it runs on every Loaded.
            FilterEditorHelper.ShowToggle(this.ComboBox_FilterMode);

            if (!IsFirstLoaded)
            {
                IsFirstLoaded = true;

                // Fills the combo box with every TextFilterType value, taken from the runtime type
                // of the current FilterMode.
                this.ComboBox_FilterMode.ItemsSource = Enum.GetValues(this.FilterMode.GetType());
                // The combo box is Visible while the mouse is over the editor and Collapsed
                // otherwise.
                this.ComboBox_FilterMode.SetBinding(ComboBox.VisibilityProperty,
                    new System.Windows.Data.Binding() { Source = this, Path = new PropertyPath(UIElement.IsMouseOverProperty.Name), Converter = new System.Windows.Controls.BooleanToVisibilityConverter() });

                // The notifier is kept in a field so the editor keeps it referenced. Its callback
                // runs ShowToggle on the combo box again each time the combo box's Visibility
                // changes.
                Notifier_ComboBoxVisibility = new PropertyChangeNotifier(this.ComboBox_FilterMode, ComboBox.VisibilityProperty, (senderx, ex) =>
                {
                    FilterEditorHelper.ShowToggle((System.Windows.Controls.ComboBox)senderx);
                });
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue holds the enum value itself, because ItemsSource is the array of enum
            // values. For example, picking Contains sets FilterMode to Contains.
            this.FilterMode = (TextFilterType)ComboBox_FilterMode.SelectedValue;
            this.UpdateFilterCriterion();
        }

        protected override void OnUpdateFilterCriterion()
        {
            // The object initializer sets FilterMode after the constructor has run, and that
            // setter picks the compare function. For example, Text abc with Contains gives a
            // criterion that matches abcd and XABC.
            this.FilterCriterion = new TextFilterCriterion(Text) { FilterMode = FilterMode };
        }

        protected override void OnFilterCriterionChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A criterion built by this editor carries the current Text. Writing its value back
            // leaves Text unchanged, so the Text callback does not fire again and the rebuild does
            // not repeat.
            TextFilterCriterion filterCriterion = e.NewValue as TextFilterCriterion;
            if (filterCriterion != null && filterCriterion.Value is string)
                this.Text = (string)filterCriterion.Value;
        }

        protected override void OnClearFilterCriterion()
        {
            // Clearing goes through the Text callback, which builds a criterion with an empty
            // Value, and IsMatch accepts every value for it.
            this.Text = string.Empty;
        }
    }

    /// <summary>
    /// Criterion of Text Filter which implementing special comparison
    /// </summary>
    public class TextFilterCriterion : ALROREXRelationalFilterCriterion
    {
        // FIELDs
        // ==================================================
        //
        //
        private IDictionary<TextFilterType, System.Func<string, string, bool>> compareFuncDictionary;

        //
        //
        // End of FIELDs.

        // PROPERTYs
        // ==================================================
        //
        //
        private TextFilterType filterMode;
        /// <summary>
        /// Each assignment, even of the same value, selects CurrentFunction again through
        /// OnFilterModeChanged. CurrentFunction stays null until FilterMode is first assigned.
        /// </summary>
        public TextFilterType FilterMode
        {
            get
            {
                return filterMode;
            }
            set
            {
                TextFilterType oldValue = filterMode;
                filterMode = value;
                this.OnFilterModeChanged(oldValue, this.filterMode);
            }
        }

        public IDictionary<TextFilterType, System.Func<string, string, bool>> CompareFuncDictionary
        {
            get
            {
                if (compareFuncDictionary == null)
                {
                    // The dictionary is built once, on the first read, and reused for later mode
                    // changes. The FilterMode passed here is the one current at that first read.
                    compareFuncDictionary = CreateDictionary<TextFilterType, System.Func<string, string, bool>>(FilterMode);
                }
                return compareFuncDictionary;
            }
        }

        private System.Func<string, string, bool> currentFunction;
        /// <summary>
        /// Only the FilterMode setter assigns this. IsMatch calls it with the cell text first and
        /// the filter text second.
        /// </summary>
        public System.Func<string, string, bool> CurrentFunction
        {
            get
            {
                return currentFunction;
            }
            protected set
            {
                currentFunction = value;
            }
        }

        //
        //
        // End of PROPERTYs.

        // CONSTRUCTORs
        // ==================================================
        //
        //
        public TextFilterCriterion() : base() { }
        public TextFilterCriterion(object value) : base(value) { }

        //
        //
        // End of CONSTRUCTORs.

        // METHODs
        // ==================================================
        //
        //
        protected override void InitializeFrom(object[] parameters, Type defaultComparisonFilterCriterionType)
        {
            base.InitializeFrom(parameters, defaultComparisonFilterCriterionType);
        }

        public override bool IsMatch(object value)
        {
            // A null or empty filter text matches every value. Otherwise a null cell value never
            // matches, and any other value goes to CurrentFunction. For example, Value ab with the
            // NotContains test rejects Cabin and null and accepts xyz.
            return string.IsNullOrEmpty((string)Value) || (value != null && (this.CurrentFunction.Invoke((string)value, (string)Value)));
        }

        private void OnReCheckFunction(TextFilterType filterType)
        {
            // If the dictionary has no entry for the type, the indexer throws
            // KeyNotFoundException.
            this.CurrentFunction = this.CompareFuncDictionary[filterType];
        }
        /// <summary>
        /// Subclasses can override this. An override that does not call the base method leaves
        /// CurrentFunction on the old function.
        /// </summary>
        protected virtual void OnFilterModeChanged(TextFilterType oldValue, TextFilterType newValue)
        {
            this.OnReCheckFunction(newValue);
        }

        //
        //
        // End of METHODs.
    }  
    /// <summary>
    /// Base for the compare-function attributes. Each subclass returns a function of cell text and
    /// filter text that tells whether the cell passes.
    /// </summary>
    public abstract class TextFilterAttribute : FilterAttribute, IFilterAttribute<Func<string, string, bool>>
    {
        public abstract Func<string, string, bool> GetCompareFunction();
    }

    // FilterAttribute...
    public class ExactlyTextFilterAttribute : TextFilterAttribute
    {
        public override Func<string, string, bool> GetCompareFunction()
        {
            return (str1, str2) => {
                // ToLower uses the current culture, and string.Format turns a null filter text
                // into an empty one. A null cell text never matches. For example, ABC against abc
                // counts as equal.
                return str1 == null ? false : str1.ToLower().Equals(string.Format("{0}", str2).ToLower());
            };
        }
    }
    public class NotEqualFilterAttribute : TextFilterAttribute
    {
        public override Func<string, string, bool> GetCompareFunction()
        {
            return (str1, str2) => {
                // A null cell text is still no match, even though this test is a negation.
                return str1 == null ? false : !str1.ToLower().Equals(string.Format("{0}", str2).ToLower());
            };
        }
    }
    public class ContainsFilterAttribute : TextFilterAttribute
    {
        public override Func<string, string, bool> GetCompareFunction()
        {
            return (str1, str2) => {
                // For example, Hello World against wor passes. An empty filter text is contained
                // in any non-null cell text.
                return str1 == null ? false : str1.ToLower().Contains(string.Format("{0}", str2).ToLower());
            };
        }
    }
    public class NotContainsFilterAttribute : TextFilterAttribute
    {
        public override Func<string, string, bool> GetCompareFunction()
        {
            return (str1, str2) => {
                return str1 == null ? false : !str1.ToLower().Contains(string.Format("{0}", str2).ToLower());                
            };
        }
    }
    public class StartsWithFilterAttribute : TextFilterAttribute
    {
        public override Func<string, string, bool> GetCompareFunction()
        {
            return (str1, str2) => {
                // An empty filter text is a prefix of every non-null cell text, so such cells
                // pass.
                return str1 == null ? false : str1.ToLower().StartsWith(string.Format("{0}", str2).ToLower());
            };
        }
    }
    public class NotStartsWithFilterAttribute : TextFilterAttribute
    {
        public override Func<string, string, bool> GetCompareFunction()
        {
            return (str1, str2) => {
                return str1 == null ? false : !str1.ToLower().StartsWith(string.Format("{0}", str2).ToLower());
            };
        }
    }
    public class EndsWithFilterAttribute : TextFilterAttribute
    {
        public override Func<string, string, bool> GetCompareFunction()
        {
            return (str1, str2) => {
                // For example, report.PDF against .pdf passes, because both sides are lower-cased.
                return str1 == null ? false : str1.ToLower().EndsWith(string.Format("{0}", str2).ToLower());
            };
        }
    }
    public class NotEndsWithFilterAttribute : TextFilterAttribute
    {
        public override Func<string, string, bool> GetCompareFunction()
        {
            return (str1, str2) => {
                // As with the other negated tests, a null cell text gives false, not true.
                return str1 == null ? false : !str1.ToLower().EndsWith(string.Format("{0}", str2).ToLower());
            };
        }
    }
}
