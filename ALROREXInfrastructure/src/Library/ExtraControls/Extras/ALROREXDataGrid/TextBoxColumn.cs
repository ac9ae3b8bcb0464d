/*
 * Defines a grid column that shows values as text in a text block and edits them in an
 * auto-selecting text box, with a text statistic chosen from TextStatisticEnum and a text filter
 * editor. The template hooks store the content and edit factories, and the binding hooks then set
 * the column's content and editor bindings on those stored factories. StatisticMode and
 * StatisticCreator feed each other: the mode picks a creator, and choosing an item in that
 * creator's combo box writes the mode back.
 */
using ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters;
using ALROREX.Infrastructure.Module.Utilities;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.Controls;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Markup;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class TextBoxColumn : CustomizeColumn
    {
        #region Constructors
        public TextBoxColumn() { }

        public TextBoxColumn(ALROREXDataGrid parent)
            : base(parent)
        { }

        public TextBoxColumn(string fieldName, object title, BindingBase displayMemberBinding)
            : base(fieldName, title, displayMemberBinding)
        { }
        #endregion

        #region Overrides
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Every TextStatisticEnum value is offered, and this array is handed to each creator
            // in the StatisticCreator setter.
            ConfigItems = Enum.GetValues(typeof(TextStatisticEnum));
            // Called directly because StatisticMode already defaults to None, and WPF does not run
            // a property-changed callback for a default value, so without this call no creator
            // would be set until the mode changed.
            this.OnStatisticModeChanged(TextStatisticEnum.None);
        }

        protected override void OnContentTemplateInitialized()
        {
            base.CellContentTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;
            // OnBindingContentCell sets its text binding on this factory, so that hook relies on
            // this one having stored it first.
            this._FactoryContentTemplate = this.CellContentTemplate.VisualTree;
        }

        protected override void OnEditTemplateInitialized()
        {
            // A new editor is built instead of using the stock text box editor, and that editor's
            // activation gestures are copied over so the same keys still start editing.
            base.CellEditor = new CellEditor();
            foreach (ActivationGesture ag in CellEditor.TextBoxEditor.ActivationGestures)
            {
                base.CellEditor.ActivationGestures.Add(ag);
            }
            base.CellEditor.EditTemplate = ALROREXPrecomposedTemplate.AutoSelectTextBoxTemplate;
            // Kept for OnBindingEditorCell, which sets the TextBox.TextProperty binding on this
            // same factory.
            this._FactoryEditTemplate = this.CellEditor.EditTemplate.VisualTree;

            //set the autoselect and automove properties
            this._FactoryEditTemplate.SetBinding(AutoSelectTextBox.AutoMoveFocusProperty,
                new Binding(AutoMoveFocusProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            // Both bindings use this column as their source and are two-way, so every editor built
            // from the template follows the column's AutoMoveFocus and AutoSelectBehavior values
            // and writes changes back to the column.
            this._FactoryEditTemplate.SetBinding(AutoSelectTextBox.AutoSelectBehaviorProperty,
                new Binding(AutoSelectBehaviorProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
        }

        /// <summary>
        /// Override this method to bind cell content template
        /// </summary>
        protected override void OnBindingContentCell()
        {
            //set content text binding
            this._FactoryContentTemplate.SetBinding(TextBlock.TextProperty, this._ContentBinding);
        }

        /// <summary>
        /// Override this method to bind cell editor template
        /// </summary>
        protected override void OnBindingEditorCell()
        {
            //Set edit text binding
            this._FactoryEditTemplate.SetBinding(TextBox.TextProperty, this._CellEditorBinding);
        }

        protected override void OnCreateDataGridItem()
        {
            // The base call comes first because it creates DataGridItem, which is then cast to
            // DataGridItemPropertyBase; the distinct values collected for this column are then
            // compared with StringEqualityComparer instead of default equality.
            base.OnCreateDataGridItem();
            //Let the comparison of StringEqualityComparer to be more intelligent
            ((DataGridItemPropertyBase)this.DataGridItem).DistinctValuesEqualityComparer = new StringEqualityComparer();
        }

        #endregion

        /// <summary>
        /// Get and set whether to auto move focus to next cell in case of user input max chars
        /// </summary>
        [Category("TextBoxColumn")]
        public bool AutoMoveFocus
        {
            get { return (bool)GetValue(AutoMoveFocusProperty); }
            set { SetValue(AutoMoveFocusProperty, value); }
        }

        /// <summary>
        /// Get and set how to select text when user input max chars
        /// </summary>
        [Category("TextBoxColumn")]
        public AutoSelectBehavior AutoSelectBehavior
        {
            get { return (AutoSelectBehavior)GetValue(AutoSelectBehaviorProperty); }
            set { SetValue(AutoSelectBehaviorProperty, value); }
        }

        /// <summary>
        /// Changing this value runs the callback registered with StatisticModeProperty, which
        /// replaces StatisticCreator; selecting an item in a creator's combo box also sets it.
        /// </summary>
        public TextStatisticEnum StatisticMode
        {
            get { return (TextStatisticEnum)GetValue(StatisticModeProperty); }
            set { SetValue(StatisticModeProperty, value); }
        }

        /// <summary>
        /// Construct statistic mode Creator
        /// </summary>
        /// <param name="textStatisticEnum"></param>
        private void OnStatisticModeChanged(TextStatisticEnum textStatisticEnum)
        {
            // The creator for the given value comes from AttributeHelper and is assigned through
            // the overridden setter below, so it receives ConfigItems and the selection handler.
            StatisticCreator = AttributeHelper.GetStatisticCreator(textStatisticEnum);
        }

        public override StatisticCreatorAttribute StatisticCreator
        {
            get { return base.StatisticCreator; }
            set
            {
                // Assigning the same creator again returns here, so a second selection handler is
                // not attached to it.
                if (base.StatisticCreator == value)
                    return;

                base.StatisticCreator = value;
                if (StatisticCreator != null)
                {
                    // Hands over the full TextStatisticEnum list that OnInitialize stored.
                    this.StatisticCreator.ConfigItems = ConfigItems;
                    this.StatisticCreator.SelectedConfigChanged += (sender, e) =>
                    {
                        // The sender must be a ComboBox whose selected item is a
                        // TextStatisticEnum, or the casts throw. Setting StatisticMode fires the
                        // property callback, which fetches the creator for the new mode and
                        // assigns it back through this setter.
                        StatisticMode = (TextStatisticEnum)((ComboBox)sender).SelectedItem;
                    };
                }
            }
        }

        /// <summary>
        /// <see cref="TextBoxColumn.AutoMoveFocus"/> dependency property
        /// </summary>
        public static readonly DependencyProperty AutoMoveFocusProperty =
            DependencyProperty.Register("AutoMoveFocus", typeof(bool),
            typeof(TextBoxColumn), new UIPropertyMetadata(true));

        /// <summary>
        /// <see cref="TextBoxColumn.AutoSelectBehavior"/> dependency property
        /// </summary>
        public static readonly DependencyProperty AutoSelectBehaviorProperty =
            DependencyProperty.Register("AutoSelectBehavior", typeof(AutoSelectBehavior),
            typeof(TextBoxColumn), new UIPropertyMetadata(AutoSelectBehavior.OnFocus));

        /// <summary>
        /// <see cref="TextBoxColumn.StatisticMode"/> statistic dependency property
        /// </summary>
        public static readonly DependencyProperty StatisticModeProperty =
            DependencyProperty.Register("StatisticMode", typeof(TextStatisticEnum),
            typeof(TextBoxColumn), new UIPropertyMetadata(TextStatisticEnum.None,
                (sender, e) =>
                {
                    // Runs only when the value actually changes, and the new value picks the
                    // creator.
                    TextBoxColumn c = (TextBoxColumn)sender;
                    c.OnStatisticModeChanged((TextStatisticEnum)e.NewValue);
                }));

        #region Override FilterEditor
        /// <summary>
        /// Builds the filter template in code: a single TextFilterEditor with a right padding of
        /// -2.
        /// </summary>
        protected override DataTemplate OnCreateFilterEditorTemplate()
        {
            FrameworkElementFactory fe = new FrameworkElementFactory(typeof(TextFilterEditor));
            fe.SetValue(TextFilterEditor.PaddingProperty, new Thickness(0, 0, -2, 0));

            // The CellEditorBinding markup extension is called directly with no service provider,
            // and its result is cast to Binding, so a different binding type would throw; that
            // binding drives FilterCriterion.
            fe.SetBinding(TextFilterEditor.FilterCriterionProperty, (Binding)(new CellEditorBindingExtension()).ProvideValue(null));

            DataTemplate template = new DataTemplate();
            template.VisualTree = fe;

            return template;
        }
        #endregion
    }
}
