/*
 * Builds WPF DataTemplates in code with FrameworkElementFactory, one per cell editor or grid
 * header part, for the ALROREXDataGrid. Each property getter creates a new factory and a new
 * template on every read, so callers get separate instances that share no state. Most editor
 * getters pass their factory through a chain of private helpers: the TextBox helper calls the
 * Control helper, which calls the FrameworkElement helper, and each adds its own default values. A
 * getter then sets its own values after the helper. A property set twice keeps the later value,
 * because the factory holds one value per property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection;
using ALROREX.Infrastructure.Library.Controls;
using Xceed.Wpf.Controls;
namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class ALROREXPrecomposedTemplate
    {
        static private Thickness DefaultPaddingThickness = new Thickness(-2, 0, 0, 0);

        static public DataTemplate TextBlockTemplate
        {
            get
            {
                // TextBlock is not a Control, so it gets only the FrameworkElement defaults,
                // Stretch in both directions, before the overrides below.
                var controlFactory = new FrameworkElementFactory(typeof(TextBlock));
                SetDefaultPropertiesToFrameworkElement(controlFactory);

                // special value
                controlFactory.Name = "FactoryTextBlock";
                // This replaces the Stretch set by the helper, since the last SetValue for a
                // property wins, so the text sits in the vertical middle of the cell.
                controlFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
                // NaN is WPF's Auto width, so the TextBlock sizes to its content instead of a
                // fixed width.
                controlFactory.SetValue(FrameworkElement.WidthProperty, double.NaN);

                // With no DataType, implicit type lookup cannot pick up this template; it applies
                // only where it is assigned directly.
                var dataTemplate = new DataTemplate();
                dataTemplate.VisualTree = controlFactory;

                return dataTemplate;
            }
        }
        static public DataTemplate TextBlockTemplate4Number
        {
            get
            {
                var controlFactory = new FrameworkElementFactory(typeof(TextBlock));
                SetDefaultPropertiesToFrameworkElement(controlFactory);

                // special value
                controlFactory.Name = "FactoryTextBlock";
                controlFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
                // Right alignment overrides the helper's Stretch, and with the Auto width below
                // the numbers sit against the right edge of the cell. For example, 7 and 1250 line
                // up on their last digit.
                controlFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Right);
                controlFactory.SetValue(FrameworkElement.WidthProperty, double.NaN);

                var dataTemplate = new DataTemplate();
                dataTemplate.VisualTree = controlFactory;

                return dataTemplate;
            }
        }

        static public DataTemplate AutoSelectTextBoxTemplate
        {
            get
            {
                var controlFactory = new FrameworkElementFactory(typeof(AutoSelectTextBox));
                // AutoSelectTextBox gets the full TextBox chain: Stretch alignment, centred
                // content, no border, a left padding of -2 and AutoWordSelection on.
                SetDefaultPropertiesToTextBox(controlFactory);
                // special value
                controlFactory.Name = "FactoryTextBox";

                // Unlike the TextBlock and numeric templates, this one names its control type as
                // the template's DataType.
                var dataTemplate = new DataTemplate(typeof(AutoSelectTextBox));
                dataTemplate.VisualTree = controlFactory;
                return dataTemplate;
            }
        }
        static public DataTemplate MaskedTextBoxTemplate
        {
            get
            {
                var controlFactory = new FrameworkElementFactory(typeof(MaskedTextBox));
                // Only the Control defaults apply here, so AutoWordSelection is not set for
                // MaskedTextBox.
                SetDefaultPropertiesToControl(controlFactory);
                // special value
                controlFactory.Name = "FactoryMaskedTextBox";

                var dataTemplate = new DataTemplate(typeof(MaskedTextBox));
                dataTemplate.VisualTree = controlFactory;
                return dataTemplate;
            }
        }
        static public DataTemplate WatermarkedTextBoxTemplate
        {
            get
            {
                var controlFactory = new FrameworkElementFactory(typeof(WatermarkedTextBox));
                SetDefaultPropertiesToTextBox(controlFactory);
                // special value
                controlFactory.Name = "FactoryMaskedTextBox";

                var dataTemplate = new DataTemplate(typeof(WatermarkedTextBox));
                dataTemplate.VisualTree = controlFactory;
                return dataTemplate;
            }
        }
        static public DataTemplate DateTimeTextBoxTemplate
        {
            get
            {
                var controlFactory = new FrameworkElementFactory(typeof(DateTimeTextBox));
                SetDefaultPropertiesToTextBox(controlFactory);
                // special value
                controlFactory.Name = "FactoryDateTimeTextBox";

                var dataTemplate = new DataTemplate(typeof(DateTimeTextBox));
                dataTemplate.VisualTree = controlFactory;
                return dataTemplate;
            }
        }
        static public DataTemplate NumericTextBoxTemplate
        {
            get
            {
                var controlFactory = new FrameworkElementFactory(typeof(NumericTextBox));
                SetDefaultPropertiesToTextBox(controlFactory);
                // special value
                controlFactory.Name = "FactoryNumericTextBox";

                // As with the TextBlock templates, no DataType is given here.
                var dataTemplate = new DataTemplate();
                dataTemplate.VisualTree = controlFactory;
                return dataTemplate;
            }
        }

        static public DataTemplate ComboBoxTemplate
        {
            get
            {
                var controlFactory = new FrameworkElementFactory(typeof(ComboBox));
                // The Control defaults remove the combo box border and shift its content 2 pixels
                // left, so the editor fits flush in the cell.
                SetDefaultPropertiesToControl(controlFactory);
                // special value
                controlFactory.Name = "FactoryComboBox";

                var dataTemplate = new DataTemplate(typeof(ComboBox));
                dataTemplate.VisualTree = controlFactory;
                return dataTemplate;
            }
        }
        static public DataTemplate WaterMarkedComboBoxTemplate
        {
            get
            {
                var controlFactory = new FrameworkElementFactory(typeof(WatermarkedComboBox));
                SetDefaultPropertiesToControl(controlFactory);
                // special value
                controlFactory.Name = "FactoryWaterMarkedComboBox";

                var dataTemplate = new DataTemplate(typeof(WatermarkedComboBox));
                dataTemplate.VisualTree = controlFactory;
                return dataTemplate;
            }
        }
        static public DataTemplate CheckBox4StateTemplate
        {
            get
            {
                var controlFactory = new FrameworkElementFactory(typeof(CheckBox4State));
                SetDefaultPropertiesToControl(controlFactory);
                // special value
                controlFactory.Name = "FactoryCheck4State";

                var dataTemplate = new DataTemplate();
                dataTemplate.VisualTree = controlFactory;
                return dataTemplate;
            }
        }
        static public DataTemplate CheckBoxTemplate
        {
            get
            {
                var controlFactory = new FrameworkElementFactory(typeof(CheckBox));
                SetDefaultPropertiesToControl(controlFactory);
                // special value
                controlFactory.Name = "FactoryCheckBox";
                // This centres the check box itself in the row; the Control helper only centred
                // its content, and the box kept the Stretch set by the FrameworkElement helper.
                controlFactory.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);


                var dataTemplate = new DataTemplate(typeof(CheckBox));
                dataTemplate.VisualTree = controlFactory;
                return dataTemplate;
            }
        }

        static public DataTemplate DatePickerTemplate
        {
            get
            {
                // System.Windows.Controls also declares a DatePicker, so the full name selects the
                // Xceed control.
                var controlFactory = new FrameworkElementFactory(typeof(Xceed.Wpf.Controls.DatePicker));
                SetDefaultPropertiesToControl(controlFactory);
                // special value
                controlFactory.Name = "FactoryDatePicker";

                var dataTemplate = new DataTemplate(typeof(Xceed.Wpf.Controls.DatePicker));
                dataTemplate.VisualTree = controlFactory;
                return dataTemplate;
            }
        }

        /// <summary>
        /// Instantiates a new DataTemplate for TableView's FixedHeader including 2 parts: GroupByControl and ALROREXColumnManagerRow.
        /// </summary>
        static public DataTemplate DefaultTableViewFixedHeaderTemplate
        {
            get
            {
                var factoryDockPanel = new FrameworkElementFactory(typeof(DockPanel));
                factoryDockPanel.Name = "FactoryDockPanel";
                // With LastChildFill true, the last child appended, ALROREXColumnManagerRow, fills
                // the space left below the GroupByControl, whatever its own Dock value.
                factoryDockPanel.SetValue(DockPanel.LastChildFillProperty, true);

                // add top dock: GroupBy 
                var factoryGroupByControl = new FrameworkElementFactory(typeof(Xceed.Wpf.DataGrid.GroupByControl));
                // Children are laid out in the order they are appended, so this child takes the
                // top edge first.
                factoryGroupByControl.SetValue(DockPanel.DockProperty, Dock.Top);
                factoryDockPanel.AppendChild(factoryGroupByControl);

                // add dockc top 2: ALROREXColumnManagerRow
                var factoryALROREXColumnManagerRow = new FrameworkElementFactory(typeof(ALROREXColumnManagerRow));
                factoryALROREXColumnManagerRow.SetValue(DockPanel.DockProperty, Dock.Top);
                factoryDockPanel.AppendChild(factoryALROREXColumnManagerRow);

                // create template
                var dataTemplate = new DataTemplate();
                dataTemplate.VisualTree = factoryDockPanel;

                return dataTemplate;
            }
        }
        static public DataTemplate InsertRowTemplate
        {
            get
            {
                // Each read builds a new template whose row is named InsertRow.
                return ALROREXPrecomposedTemplate.CreateInsertRowTemplate("InsertRow");
            }
        }
        /// <summary>
        /// The name goes both on the factory, so the row can be found by name inside the template,
        /// and into the Name property of the row that is created.
        /// </summary>
        static public DataTemplate CreateInsertRowTemplate(string name)
        {
            var factoryALROREXInsertRow = new FrameworkElementFactory(typeof(ALROREXInsertionRow));
            factoryALROREXInsertRow.Name = name;
            factoryALROREXInsertRow.SetValue(FrameworkElement.NameProperty, name);
            // Dock is an attached property; it affects layout only when the row is placed as a
            // child of a DockPanel.
            factoryALROREXInsertRow.SetValue(DockPanel.DockProperty, Dock.Top);

            var dataTemplate = new DataTemplate(typeof(ALROREXInsertionRow));
            dataTemplate.VisualTree = factoryALROREXInsertRow;

            return dataTemplate;
        }

        static public DataTemplate FilterRowTemplate
        {
            get
            {
                // This template carries only the FilterRow DataType and has no visual tree, unlike
                // the other templates here.
                return new DataTemplate(typeof(Xceed.Wpf.DataGrid.FilterRow));
            }
        }

        /// <summary>
        /// Sets Stretch in both directions as a base that later SetValue calls may replace. It
        /// returns the same factory it was given.
        /// </summary>
        static private FrameworkElementFactory SetDefaultPropertiesToFrameworkElement(FrameworkElementFactory factory)
        {
            System.Diagnostics.Debug.Assert(!factory.Type.IsAssignableFrom(typeof(FrameworkElementFactory)), "Type must be FrameworkElement!");

            factory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            factory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch);

            return factory;
        }
        /// <summary>
        /// Applies the FrameworkElement defaults first, then the Control-only ones: vertically
        /// centred content, a zero border and padding of -2 on the left, which moves the content 2
        /// pixels past the left edge.
        /// </summary>
        static private FrameworkElementFactory SetDefaultPropertiesToControl(FrameworkElementFactory factory)
        {
            System.Diagnostics.Debug.Assert(!factory.Type.IsAssignableFrom(typeof(Control)), "Type must be Control!");

            SetDefaultPropertiesToFrameworkElement(factory);

            factory.SetValue(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center);
            factory.SetValue(Control.BorderThicknessProperty, new Thickness(0));
            factory.SetValue(Control.PaddingProperty, new Thickness(-2, 0, 0, 0));

            return factory;
        }
        /// <summary>
        /// Applies the Control and FrameworkElement defaults, then turns on AutoWordSelection. With
        /// it on, selecting text with the mouse extends the selection by whole words.
        /// </summary>
        static private FrameworkElementFactory SetDefaultPropertiesToTextBox(FrameworkElementFactory factory)
        {
            System.Diagnostics.Debug.Assert(!factory.Type.IsAssignableFrom(typeof(TextBox)), "Type must be Control!");

            SetDefaultPropertiesToControl(factory);

            factory.SetValue(TextBoxBase.AutoWordSelectionProperty, true);

            return factory;
        }



    }
}
