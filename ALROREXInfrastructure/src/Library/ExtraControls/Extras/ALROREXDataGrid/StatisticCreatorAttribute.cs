/*
 * Attribute-based creators build two things for one source property: a statistics cell for an
 * Xceed DataGrid stat row, and the StatFunction that computes that cell's value. The public
 * three-argument CreateStatistic appends an ALROREXStatCell factory to the given row factory and
 * replaces the matching StatFunction in the caller's collection. Each concrete creator supplies
 * only NamePrefix and the one-argument CreateStatistic, and the cell and the function are both
 * given the same result name, "Prefix_Source". The cell template shows a title and a config
 * ComboBox whose visibility and items bind back to the creator instance. The converters those
 * bindings use and the custom Selection, Boolean, Sum, Average and Count functions live here too.
 */
using System.Collections.ObjectModel;
using Xceed.Wpf.DataGrid.Stats;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System;
using System.Linq;
using System.ComponentModel;
using ALROREX.Infrastructure.Module.Utilities.Dependency;
using System.Diagnostics;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    #region Statistic Creator Class!

    /// <summary>
    /// Base creator. One instance is both the attribute and the binding source of every cell it
    /// builds, so IsShowConfigs and ConfigItems set on it apply to all those cells at once. A
    /// selection made in any of their combo boxes arrives through its single SelectedConfigChanged
    /// event.
    /// </summary>
    [Serializable]
    public abstract class StatisticCreatorAttribute : Attribute, IStatisticCreator, INotifyPropertyChanged
    {
        #region Field & Event

        /// <summary>
        /// Backing value for IsShowConfigs; the constructor starts it at true, so config combo
        /// boxes can appear on hover unless a caller turns them off.
        /// </summary>
        private bool isShowConfigs;

        /// <summary>
        /// Items listed by every config ComboBox built from this creator; while null the combo
        /// boxes have nothing to list.
        /// </summary>
        private IEnumerable configItems;

        /// <summary>
        /// Backing delegate for the public event: OnSelectedConfigChanged invokes it and
        /// ClearEventHandlers sets it to null.
        /// </summary>
        private event SelectionChangedEventHandler selectedConfigChanged;

        /// <summary>
        /// 變更Selected Item
        /// </summary>
        public event SelectionChangedEventHandler SelectedConfigChanged
        {
            add { selectedConfigChanged += value; }
            remove { selectedConfigChanged -= value; }
        }

        /// <summary>
        /// PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        #region Method

        public StatisticCreatorAttribute()
        {
            // Goes through the property setter, but no PropertyChanged handler can exist yet, so
            // only the field changes.
            IsShowConfigs = true;
        }

        /// <summary>
        /// Runs before formatter serialization of this [Serializable] object. Event delegate fields
        /// are written along with the object, so clearing them first keeps the subscribers out of
        /// the serialized graph. The handlers are gone afterwards and must be attached again.
        /// </summary>
        [System.Runtime.Serialization.OnSerializing]
        public void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            ClearEventHandlers();
        }

        /// <summary>
        /// Clears event handlers.
        /// </summary>
        public void ClearEventHandlers()
        {
            // Dropping PropertyChanged also drops the handlers WPF bindings use to watch this
            // object. After this, changes to IsShowConfigs or ConfigItems no longer reach cells
            // that were already built.
            PropertyChanged = null;
            selectedConfigChanged = null;
        }

        /// <summary>
        /// 取得 統人行內容的 Name！
        /// </summary>
        /// <param name="sourcePropertyName">Source Property Name</param>
        /// <returns>統計行Name！</returns>
        protected virtual string GetResultPropertyName(string sourcePropertyName)
        {
            // Example: NamePrefix "Sum" and source "Amount" give "Sum_Amount". The same string
            // becomes both the cell's ResultPropertyName and the function's result property, so
            // every subclass builds names through this method.
            return string.Format("{0}_{1}", NamePrefix, sourcePropertyName);
        }

        #endregion
        #region Property

        /// <summary>
        /// 取得Name的Prefix
        /// </summary>
        public virtual string NamePrefix
        {
            // The base getter throws, so every concrete creator must override it. Otherwise
            // GetResultPropertyName, and with it both the cell path and the function path, throws.
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// 取或設定 ConfigItems是否要顯示！
        /// </summary>
        public bool IsShowConfigs
        {
            set
            {
                // PropertyChanged is raised only on a real change. The name passed must equal the
                // property name, because the combo box visibility binding listens for exactly that
                // path.
                if (isShowConfigs != value)
                {
                    isShowConfigs = value;
                    OnPropertyChanged(StatisticCreatorContants.IsShowConfigs);
                }
            }
            get { return isShowConfigs; }
        }

        /// <summary>
        /// 取或設定 設定Statistic Config Items！
        /// </summary>
        public IEnumerable ConfigItems
        {
            set
            {
                // Compares references, so assigning the same collection again raises nothing.
                // Changes made inside the collection reach the combo boxes only if the collection
                // reports them itself.
                if (configItems != value)
                {
                    configItems = value;
                    OnPropertyChanged(StatisticCreatorContants.ConfigItems);
                }
            }
            get { return configItems; }
        }

        #endregion
        #region Impletation for IStatisticCreator

        /// <summary>
        /// 統計的結果FunctionResult！
        /// </summary>
        /// <param name="sourcePropertyName">需要列出統計Function In Class Name！</param>
        /// <returns>統計的結果FunctionResult！</returns>
        protected abstract StatFunction CreateStatistic(string sourcePropertyName);

        /// <summary>
        /// 取得統計所需要其他的功能介面！
        /// </summary>
        /// <param name="sourcePropertyName">需要列出來的統計Function In Class Name！</param>
        /// <param name="statRowFactory">統計的最項層FrameworkElementFactory，在此為StatCell！</param>
        /// <param name="statFunctions">統計的Function內容！</param>
        /// <returns>取得統計所需要其他的功能介面！</returns>
        public virtual StatisticCreatorResult CreateStatistic(string sourcePropertyName, FrameworkElementFactory statRowFactory, ObservableCollection<StatFunction> statFunctions)
        {
            // The cell is built before the function. The row factory gains the cell even when the
            // creator yields no function, as NoneStatisticCreator does.
            FrameworkElementFactory statCellFactory = CreateStatistic(sourcePropertyName, statRowFactory);
            StatFunction statFunction = CreateStatistic(sourcePropertyName, statFunctions);

            // The result wraps the collection passed in. After the previous step it holds at most
            // one function for this source property.
            return new StatisticCreatorResult(sourcePropertyName, statCellFactory, statFunctions);
        }

        /// <summary>
        /// 建立FrameworkElementFactory
        /// </summary>
        /// <param name="sourcePropertyName">需要列出來的統計Function In Class Name！</param>
        /// <param name="statisticRowFactory"></param>
        /// <returns></returns>
        public virtual FrameworkElementFactory CreateStatistic(string sourcePropertyName, FrameworkElementFactory statisticRowFactory)
        {
            // Checked only in debug builds. In release builds a null row factory fails later, at
            // the AppendChild call near the end of this method.
            Debug.Assert(statisticRowFactory != null);
            #region Step1:StatCell Kernel

            // Kernel cell of the statistic. Its content layout is attached further down as a
            // ContentTemplate.
            FrameworkElementFactory statCellKernelFactory = new FrameworkElementFactory(typeof(ALROREXStatCell));
            statCellKernelFactory.SetValue(ALROREXStatCell.ResultPropertyNameProperty, GetResultPropertyName(sourcePropertyName));

            // FieldName2 receives the raw source property name, while ResultPropertyName above
            // receives the prefixed name.
            statCellKernelFactory.SetValue(ALROREXStatCell.FieldName2Property, sourcePropertyName);

            #endregion

            #region DataGrid Layout

            // Layout root of each cell's content: the combo box is docked right and the title
            // fills the rest.
            FrameworkElementFactory dockPanelFactory = new FrameworkElementFactory(typeof(DockPanel));

            //Configure the control
            //---------------------------------------------
            #region Title Key

            FrameworkElementFactory titleFactory = new FrameworkElementFactory(typeof(TextBlock));
            // An empty Binding takes the DataContext itself, so the title shows whatever the cell
            // passes to its ContentTemplate as content.
            titleFactory.SetBinding(TextBlock.TextProperty, new Binding());
            // The margin keeps 5 px between title and combo box. The padding bound next comes from
            // PaddingConverter: 15 px on the right while the pointer is outside the cell, and 0
            // while it is over the cell, which is when the combo box can show.
            titleFactory.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 0, 5, 0));

            //Padding Energy
            titleFactory.SetBinding(TextBlock.PaddingProperty,
                new System.Windows.Data.Binding(UIElement.IsMouseOverProperty.Name)
                {
                    RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ALROREXStatCell), 1),
                    Converter = new PaddingConverter(),
                    Mode = BindingMode.OneWay
                });

            // The Dock value has no visible effect on placement here, because LastChildFill makes
            // the title, appended last, fill the leftover space whatever its Dock.
            titleFactory.SetValue(DockPanel.DockProperty, Dock.Left); //先給予Dock.Left這個結果

            #endregion

            #region ComboboxKey

            FrameworkElementFactory comboboxFactory = new FrameworkElementFactory(typeof(ComboBox));

            comboboxFactory.SetValue(ComboBox.PaddingProperty, new Thickness(0, 0, 20, 0));
            comboboxFactory.SetValue(ComboBox.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            comboboxFactory.SetValue(ComboBox.VerticalAlignmentProperty, VerticalAlignment.Stretch);

            
            // Visibility comes from two inputs that Boolean2VisibilityMultiConverter ANDs: the
            // cell's IsMouseOver first, then this creator's IsShowConfigs. The order matters
            // because only the first input goes through the converter's optional Func parameter.
            // Example: pointer over the cell with IsShowConfigs false gives Collapsed.
            MultiBinding binding = new MultiBinding()
            {
                Converter = new Boolean2VisibilityMultiConverter()
            };

            // FindAncestor at level 1 takes the nearest enclosing ALROREXStatCell, the cell that
            // hosts this template.
            binding.Bindings.Add(new Binding(UIElement.IsMouseOverProperty.Name)
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ALROREXStatCell), 1),
                Mode = BindingMode.OneWay
            });

            // Source = this ties every combo box built from this creator to the one instance. The
            // path is the shared constant, which must match the property name.
            binding.Bindings.Add(new Binding(StatisticCreatorContants.IsShowConfigs)
            {
                Source = this
            });

            comboboxFactory.SetBinding(UIElement.VisibilityProperty, binding);

            //ItemsSource
            comboboxFactory.SetBinding(ItemsControl.ItemsSourceProperty,
               new System.Windows.Data.Binding(StatisticCreatorContants.ConfigItems)
               {
                   Source = this
               });

            // Docked right and appended first, so the DockPanel gives it its width before the
            // title takes the rest. ItemsSource above follows ConfigItems on this same creator.
            comboboxFactory.SetValue(DockPanel.DockProperty, Dock.Right);

            #endregion
            //--------------------------------------------------
            #region Combox Event

            comboboxFactory.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler((sender, e) =>
            {
                // Runs on each Loaded of every combo box built from the template, when its
                // template parts can be searched. Collapsing the TextBox and ContentPresenter that
                // FindChildControl returns keeps the selected item from being displayed in the box
                // itself.
                ComboBox comboBoxControl = sender as ComboBox;

                TextBox comboTextBoxControl = comboBoxControl.FindChildControl<TextBox>();

                // Either part may be missing from the applied template, hence the separate null
                // checks.
                if (comboTextBoxControl != null)
                    comboTextBoxControl.Visibility = Visibility.Collapsed;

                ContentPresenter comboContentPresenterControl = comboBoxControl.FindChildControl<ContentPresenter>();

                if (comboContentPresenterControl != null)
                    comboContentPresenterControl.Visibility = Visibility.Collapsed;
            }));


            comboboxFactory.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler((sender, e) =>
            {
                // Every combo box built from this factory routes its selections to this same
                // creator; sender tells which one changed.
                OnSelectedConfigChanged(sender, e.RemovedItems, e.AddedItems);
            }));

            #endregion
            #endregion
            //----------------------------------------------
            #region FrameworkElementFactory

            dockPanelFactory.SetValue(DockPanel.LastChildFillProperty, true);

            dockPanelFactory.SetValue(DockPanel.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            dockPanelFactory.SetValue(DockPanel.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);

            // Append order matters: the combo box first takes its right-docked slot, then the
            // title, as last child, fills what remains.
            dockPanelFactory.AppendChild(comboboxFactory);
            dockPanelFactory.AppendChild(titleFactory);

            #endregion
            #region DataGrid Layout

            // As the cell's ContentTemplate, the layout produces a new DockPanel, title and combo
            // box for every cell instance, all bound to this creator.
            statCellKernelFactory.SetValue(ALROREXStatCell.ContentTemplateProperty, new DataTemplate()
            {
                VisualTree = dockPanelFactory
            });

            // The cell is attached to the row factory here. The returned factory is for the
            // caller's own use, such as the StatisticCreatorResult.
            statisticRowFactory.AppendChild(statCellKernelFactory);

            #endregion
            #region Return Value

            return statCellKernelFactory;

            #endregion
        }

        /// <summary>
        /// 取得統計型態的設定！
        /// </summary>
        /// <param name="sourcePropertyName">欲統計的Source Property Name</param>
        /// <param name="statFunctions">統計的功能項目</param>
        /// <returns>統計的類型！</returns>
        public virtual StatFunction CreateStatistic(string sourcePropertyName, ObservableCollection<StatFunction> statFunctions)
        {
            StatFunction statFunction = null;
            // Matching uses case-sensitive string Equals on SourcePropertyName. Only the first
            // match is removed, which is enough while this method is the only writer, because it
            // keeps at most one function per source property.
            StatFunction existedStatFunction = statFunctions.FirstOrDefault(sf => sf.SourcePropertyName.Equals(sourcePropertyName)); //檢查是否已經有此property Name存在


            if (existedStatFunction != null)
                statFunctions.Remove(existedStatFunction); //如果存在的話將原者刪除！

            // Example: the collection holds the function for Sum_Amount. An Average creator for
            // Amount removes it and adds one for Average_Amount, so switching creators replaces
            // the function instead of stacking another.
            statFunction = CreateStatistic(sourcePropertyName);
            // A null function leaves no function at all for this property, since the old one was
            // already removed above.
            if (statFunction != null)
                statFunctions.Add(statFunction);

            return statFunction;
        }

        #endregion
        #region INotifyPropertyChanged Members

        #region Event Handler

        /// <summary>
        /// Raises the <see cref="SelectedConfigChanged"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="removedItems">The removed items.</param>
        /// <param name="addedItems">The added items.</param>
        protected virtual void OnSelectedConfigChanged(object sender, IList removedItems, IList addedItems)
        {
            // Builds fresh args tagged with Selector.SelectionChangedEvent from the combo box's
            // removed and added items. Nothing happens when there are no subscribers.
            if (selectedConfigChanged != null)
            {
                SelectionChangedEventArgs args = new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removedItems, addedItems);
                selectedConfigChanged(sender, args);
            }
        }

        #endregion
        #region Method

        /// <summary>
        /// The setters call this with the StatisticCreatorContants names, so bindings on those
        /// paths refresh.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #endregion
    }

    #endregion
    #region Boolean Converter For StatisticCreator

    /// <summary>
    /// The optional parameter, a Func&lt;bool,bool&gt;, transforms the input before the test; for
    /// example, a negation shows the element on false. The value must be a bool or the cast throws.
    /// </summary>
    public class Boolean2VisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Func<bool, bool> exceptValueFunc = parameter as Func<bool, bool>;
            return (exceptValueFunc != null ? exceptValueFunc((bool)value) : (bool)value) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion runs one way only; a binding that pushes a value back through this
            // converter throws.
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Maps the cell's IsMouseOver to the title padding: true gives zero padding, false gives 15 px
    /// on the right. Any non-bool value makes the cast throw.
    /// </summary>
    public class PaddingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (bool)value ? new Thickness(0, 0, 0, 0) : new Thickness(0, 0, 15, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Combines a hover flag and a show flag into one Visibility for the config combo box.
    /// </summary>
    public class Boolean2VisibilityMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both inputs must be resolved. While either is still DependencyProperty.UnsetValue,
            // for example before the ancestor cell is found, this returns null instead of a
            // Visibility.
            if (values.Length == 2 && values[0] != DependencyProperty.UnsetValue && values[1] != DependencyProperty.UnsetValue)
            {
                bool isValidShow = (bool)values[0];
                bool isShowConfigs = (bool)values[1];
                Func<bool, bool> exceptValueFunc = parameter as Func<bool, bool>;

                // Only the first input passes through the optional Func parameter; the second is
                // used as given.
                isValidShow = exceptValueFunc != null ? exceptValueFunc(isValidShow) : isValidShow;

                // Example: IsMouseOver true with no parameter and IsShowConfigs true gives
                // Visible; either one false gives Collapsed.
                isValidShow &= isShowConfigs;

                return isValidShow ? Visibility.Visible : Visibility.Collapsed;
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    #endregion
    #region StatisticCreator Contants

    /// <summary>
    /// 此Class為StatisticCreator常用的常數！
    /// </summary>
    public class StatisticCreatorContants
    {
        #region Field

        /// <summary>
        /// 取或設定 ConfigItems是否要顯示！
        /// </summary>
        public const string IsShowConfigs = "IsShowConfigs";

        /// <summary>
        /// 取或設定 設定Statistic Config Items！
        /// </summary>
        public const string ConfigItems = "ConfigItems";

        #endregion
    }

    #endregion
    #region StatisticCreatorType

    #region NoneStatisticCreator

    /// <summary>
    /// 當無屬性顯示時
    /// </summary>
    [Serializable]
    public class NoneStatisticCreator : StatisticCreatorAttribute
    {
        #region Constructor

        public NoneStatisticCreator()
        {
        }

        #endregion
        #region Overrides of StatisticCreatorAttribute

        public override string NamePrefix
        {
            get { return "None"; }
        }

        /// <param name="sourcePropertyName">需要列出統計Function In Class Name！</param>
        /// <param name="statFunctions">統計的Function內容！</param>
        /// <returns>統計的結果FunctionResult！</returns>
        public override StatFunction CreateStatistic(string sourcePropertyName, ObservableCollection<StatFunction> statFunctions)
        {
            // Returns null without touching the collection, so a function already present for this
            // property stays in place. The cell is still built by the base path, with the result
            // name None_<property>.
            return null;
        }

        /// <param name="sourcePropertyName">需要列出來的統計Function In Class Name！</param>
        /// <returns>統計的結果FunctionResult！</returns>
        protected override StatFunction CreateStatistic(string sourcePropertyName)
        {
            // The collection overload above is overridden and never calls this; any other caller
            // gets null.
            return null;
        }

        #endregion
    }

    #endregion
    #region SumStatisticCreator

    /// <summary>
    /// StatisticCreator Type: Sum！
    /// </summary>
    [Serializable]
    public class SumStatisticCreator : StatisticCreatorAttribute
    {
        #region Constructor

        public SumStatisticCreator()
        {

        }

        #endregion

        #region Overrides of StatisticCreatorAttribute

        /// <summary>
        /// 取得StatisticCreatorTitle(Prefix)的名稱！
        /// </summary>
        public override string NamePrefix
        {
            get { return "Sum"; }
        }

        /// <summary>
        /// 取得統計型態的設定！
        /// </summary>
        /// <param name="sourcePropertyName">欲統計的Source Property Name</param>
        /// <returns>統計的類型！</returns>
        protected override StatFunction CreateStatistic(string sourcePropertyName)
        {
            // Example: source Amount gives an ALROREXSumFunction whose result property is
            // Sum_Amount.
            return new ALROREXSumFunction(GetResultPropertyName(sourcePropertyName), sourcePropertyName);
        }

        #endregion
    }

    #endregion
    #region CountStatisticCreatorAttribute

    /// <summary>
    /// StatisticCreator Type: Count！
    /// </summary>
    [Serializable]
    public class CountStatisticCreatorAttribute : StatisticCreatorAttribute
    {
        #region Constructor

        public CountStatisticCreatorAttribute()
        {
            // Null values are excluded by default. As a public settable property of an attribute,
            // this can be set in the usage, for example IncludeNullValue = true.
            IncludeNullValue = false;
        }

        #endregion
        #region Overrides of StatisticCreatorAttribute

        /// <summary>
        /// 取得StatisticCreatorTitle(Prefix)的名稱！
        /// </summary>
        public override string NamePrefix
        {
            get { return "Count"; }
        }

        /// <summary>
        /// 是否包括空值！
        /// </summary>
        public bool IncludeNullValue { get; set; }

        /// <summary>
        /// 取得統計型態的設定！
        /// </summary>
        /// <param name="sourcePropertyName">欲統計的Source Property Name</param>
        /// <returns>統計的類型！</returns>
        protected override StatFunction CreateStatistic(string sourcePropertyName)
        {
            // The flag is passed as it stands when the function is created; changing it later does
            // not affect functions already built.
            return new ALROREXCountFunction(GetResultPropertyName(sourcePropertyName), sourcePropertyName, IncludeNullValue);
        }

        #endregion
    }
    #endregion
    #region AverageStatisticCreator

    /// <summary>
    /// StatisticCreator Type: Average！
    /// </summary>
    [Serializable]
    public class AverageStatisticCreator : StatisticCreatorAttribute
    {
        #region Constructor

        public AverageStatisticCreator()
        {

        }
        #endregion
        #region Overrides of StatisticCreatorAttribute

        /// <summary>
        /// 取得StatisticCreatorTitle(Prefix)的名稱！
        /// </summary>
        public override string NamePrefix
        {
            get { return "Average"; }
        }

        /// <summary>
        /// 取得統計型態的設定！
        /// </summary>
        /// <param name="sourcePropertyName">欲統計的Source Property Name</param>
        /// <returns>統計的類型！</returns>
        protected override StatFunction CreateStatistic(string sourcePropertyName)
        {
            // Example: source Price gives an ALROREXAverageFunction whose result property is
            // Average_Price.
            return new ALROREXAverageFunction(GetResultPropertyName(sourcePropertyName), sourcePropertyName);
        }

        #endregion
    }

    #endregion
    #region BooleanStatisticCreator

    /// <summary>
    /// The mode comes only from the constructor argument, so every usage of this attribute must
    /// name And or Or.
    /// </summary>
    [Serializable]
    public class BooleanStatisticCreator : StatisticCreatorAttribute
    {
        #region Constructor

        public BooleanStatisticCreator(ALROREXBooleanFunction.BooleanModeEnum booleanMode)
        {
            BooleanMode = booleanMode;
        }

        #endregion
        #region Overrides of StatisticCreatorAttribute

        public override string NamePrefix
        {
            // The prefix is the enum member's name; for example, And gives result names such as
            // And_IsActive.
            get { return string.Format("{0}", BooleanMode); }
        }

        public ALROREXBooleanFunction.BooleanModeEnum BooleanMode { get; protected set; }

        #endregion

        #region Overrides of StatisticCreatorAttribute

        protected override StatFunction CreateStatistic(string sourcePropertyName)
        {
            // The mode is assigned through the property setter, which also looks up the matching
            // check delegate for that mode.
            return new ALROREXBooleanFunction(GetResultPropertyName(sourcePropertyName), sourcePropertyName) { BooleanMode = BooleanMode };
        }

        #endregion
    }

    #endregion
    #region SelectionStatisticCreator

    /// <summary>
    /// The mode comes only from the constructor argument, so every usage of this attribute must
    /// name a selection mode.
    /// </summary>
    [Serializable]
    public class SelectionStatisticCreator : StatisticCreatorAttribute
    {
        #region Constructor

        public SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum selectionMode)
        {
            SelectionMode = selectionMode;
        }

        #endregion

        #region Overrides of StatisticCreatorAttribute
        public override string NamePrefix
        {
            // The prefix is the enum member's name; for example, Max gives result names such as
            // Max_Price.
            get { return string.Format("{0}", SelectionMode); }
        }

        public ALROREXSelectionFunction.SelectionModeEnum SelectionMode { get; protected set; }

        #endregion

        #region Overrides of StatisticCreatorAttribute

        protected override StatFunction CreateStatistic(string sourcePropertyName)
        {
            return new ALROREXSelectionFunction(GetResultPropertyName(sourcePropertyName), sourcePropertyName) { SelectionMode = SelectionMode };
        }

        #endregion
    }

    #endregion
    #region ConstantsStatisticCreator

    /// <summary>
    /// The mode comes only from the constructor argument; its name also becomes the prefix of the
    /// result name.
    /// </summary>
    [Serializable]
    public class ConstantsStatisticCreator : StatisticCreatorAttribute
    {
        #region Constructor

        public ConstantsStatisticCreator(ALROREXConstantsFunction.ConstantModeEnum constantMode)
        {
            ConstantMode = constantMode;
        }

        #endregion
        #region Overrides of StatisticCreatorAttribute

        public override string NamePrefix
        {
            get { return string.Format("{0}", ConstantMode); }
        }

        public ALROREXConstantsFunction.ConstantModeEnum ConstantMode { get; protected set; }

        #endregion

        #region Overrides of StatisticCreatorAttribute

        protected override StatFunction CreateStatistic(string sourcePropertyName)
        {
            // The mode is assigned through an object initializer after the two-argument
            // constructor has run.
            return new ALROREXConstantsFunction(GetResultPropertyName(sourcePropertyName), sourcePropertyName) { ConstantMode = ConstantMode };
        }

        #endregion
    }

    #endregion

    #endregion
    #region StatisticCreatorResult

    /// <summary>
    /// Plain holder returned by the three-argument CreateStatistic. Its setters are protected, so
    /// only subclasses can change it after construction.
    /// </summary>
    [Serializable]
    public class StatisticCreatorResult
    {
        #region Constructor

        public StatisticCreatorResult(string sourcePropertyName, FrameworkElementFactory statCellFactory, ObservableCollection<StatFunction> statFunctions)
        {
            SourcePropertyName = sourcePropertyName;
            StatCellFactory = statCellFactory;
            StatFunctions = statFunctions;
        }

        #endregion

        #region Parameters

        public string SourcePropertyName { get; protected set; }
        public FrameworkElementFactory StatCellFactory { get; protected set; }
        public ObservableCollection<StatFunction> StatFunctions { get; protected set; }

        #endregion
    }

    #endregion
    #region Statitics Functions Class

    #region SelectionFunction

    /// <summary>
    /// Remembers the first source value of every accumulated row and, at GetResult, picks one of
    /// them by SelectionMode. Example: the values 3, 7, 5 give First 3, Last 5, Min 3 and Max 7.
    /// </summary>
    public class ALROREXSelectionFunction : StatFunction
    {
        #region   Property & Method

        #region Constructors

        public ALROREXSelectionFunction()
        {
            // Every constructor calls Initialize, so a selector delegate is set before any
            // GetResult, and the mode defaults to First.
            Initialize();
        }

        public ALROREXSelectionFunction(string resultPropertyName, string sourcePropertyName)
            : base(resultPropertyName, sourcePropertyName)
        {
            Initialize();
        }

        public ALROREXSelectionFunction(string resultPropertyName, string sourcePropertyName, SelectionModeEnum selectionMode)
            : base(resultPropertyName, sourcePropertyName)
        {
            // Initialize runs first, so the explicit mode then overrides the First default.
            Initialize();
            SelectionMode = selectionMode;
        }

        #region Initialize

        protected virtual void Initialize()
        {
            SelectionMode = SelectionModeEnum.First;
        }

        #endregion

        #endregion
        #region ResultValue

        public SelectionModeEnum SelectionMode
        {
            get
            {
                return _SelectionMode;
            }
            set
            {
                _SelectionMode = value;
                // Looks the selector up in the shared table; a mode value outside First, Last, Min
                // and Max throws KeyNotFoundException.
                _SelectValueAction = DictionarySelectionMode_Action[_SelectionMode];
            }
        }

        /// <summary>
        /// Get the selected value
        /// </summary>
        private object ResultValue
        {
            get
            {
                // These checks exist only in debug builds; in release builds a missing delegate
                // would fail on the call itself.
                Debug.Assert(_SelectValueAction != null, "Can not get resultValue!");
                Debug.Assert(_Values != null, "Collected Values is invalid!");

                return _SelectValueAction(_Values);
            }
        }

        #endregion
        #region Selection Methods

        object SelectFirst(IList<object> values)
        {
            // A null or empty list gives null; each of the four selectors handles this the same
            // way.
            return ((values != null) && (values.Count > 0)) ? values.First() : null;
        }

        object SelectLast(IList<object> values)
        {
            return ((values != null) && (values.Count > 0)) ? values.Last() : null;
        }

        static object SelectMin(IList<object> values)
        {
            // Min and Max compare with the default comparer, so the collected values must be
            // comparable with each other, for example all numbers of one type.
            return ((values != null) && (values.Count > 0)) ? values.Min() : null;
        }

        static object SelectMax(IList<object> values)
        {
            return ((values != null) && (values.Count > 0)) ? values.Max() : null;
        }

        #endregion

        #endregion

        #region DictionarySelectionMode_Action

        /// <summary>
        /// Shared by all instances and built on first use by the property below.
        /// </summary>
        private static Dictionary<SelectionModeEnum, SelectValueAction> _DictionarySelectionMode_Action = null;

        private Dictionary<SelectionModeEnum, SelectValueAction> DictionarySelectionMode_Action
        {
            get
            {
                // SelectFirst and SelectLast are instance methods bound to whichever instance
                // builds the table. They read only their argument, so the result does not depend
                // on that instance.
                if (_DictionarySelectionMode_Action == null)
                {
                    _DictionarySelectionMode_Action = new Dictionary<SelectionModeEnum, SelectValueAction>();

                    _DictionarySelectionMode_Action.Add(SelectionModeEnum.First, SelectFirst);
                    _DictionarySelectionMode_Action.Add(SelectionModeEnum.Last, SelectLast);
                    _DictionarySelectionMode_Action.Add(SelectionModeEnum.Min, SelectMin);
                    _DictionarySelectionMode_Action.Add(SelectionModeEnum.Max, SelectMax);
                }

                return _DictionarySelectionMode_Action;
            }
        }

        #endregion

        #region StatFunction

        /// <summary>
        /// Represents the way to select a value from a list, given a selection mode
        /// </summary>
        /// <param name="values">values</param>
        /// <returns>returns the value selected by the function</returns>
        private delegate object SelectValueAction(IList<object> values);

        public enum SelectionModeEnum { First, Last, Min, Max }

        SelectionModeEnum _SelectionMode;
        SelectValueAction _SelectValueAction;

        /// <summary>
        /// Grows by one value per accumulated row until Reset. Items keep arrival order, which
        /// First and Last rely on.
        /// </summary>
        List<object> _Values = new List<object>();

        #region override method and property

        protected override void Accumulate(params object[] values)
        {
            // Only the first value is kept, which fits a function over one source property.
            _Values.Add(values[0]); //紀錄值⋯
        }

        protected override StatResult GetResult()
        {
            // Applies the current mode's selector to everything collected since the last Reset.
            return new StatResult(_SelectValueAction(_Values));
        }

        protected override void Reset()
        {
            // Clears the collected values so the next group or recalculation starts empty.
            _Values.Clear();
        }

        #endregion

        #endregion
    }

    #endregion

    #region ALROREXBooleanFunction

    /// <summary>
    /// Folds a boolean source property over the rows: And gives true only when every value is true,
    /// and Or gives true when any value is true.
    /// </summary>
    public class ALROREXBooleanFunction : StatFunction
    {
        #region Property & Method

        #region Constructors

        public ALROREXBooleanFunction()
        {

        }

        public ALROREXBooleanFunction(string resultPropertyName, string sourcePropertyName)
            : base(resultPropertyName, sourcePropertyName)
        {
        }

        public ALROREXBooleanFunction(string resultPropertyName, string sourcePropertyName, BooleanModeEnum booleanMode)
            : base(resultPropertyName, sourcePropertyName)
        {
            // The mode goes through the property setter, so the check delegate is set along with
            // it.
            BooleanMode = booleanMode;
        }

        protected override void Initialize(Type[] sourcePropertyTypes)
        {
            base.Initialize(sourcePropertyTypes);
        }

        #endregion


        #region BooleanMode

        /// <summary>
        /// 取得或設定並計結果模式
        /// </summary>
        public BooleanModeEnum BooleanMode
        {
            get
            {
                return _BooleanMode;
            }
            set
            {
                _BooleanMode = value;
                // Setting the mode also picks the matching check delegate from the shared table.
                // Accumulate below switches on BooleanMode directly.
                _BooleanCheckAction = DictionaryBoolCheckAction[_BooleanMode];
            }
        }


        /// <summary>
        /// _BooleanMode = And 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="result"></param>
        void AndCheck(bool? value, ref bool result)
        {
            // Once the result is false it cannot change again; a null value leaves it as it is.
            if (result && value.HasValue)
                result &= value.Value; //作AND Check！
        }

        /// <summary>
        /// _BooleanMode = Or 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="result"></param>
        void OrCheck(bool? value, ref bool result)
        {
            // Once the result is true it cannot change again; a null value leaves it as it is.
            if (!result && value.HasValue)
                result |= value.Value; //作Or Check！
        }

        #endregion
        #region DictionaryBoolCheckAction

        /// <summary>
        /// Shared by all instances and built on first use by the property below.
        /// </summary>
        private static Dictionary<BooleanModeEnum, BooleanCheck> _DictionaryBoolCheckAction;

        private Dictionary<BooleanModeEnum, BooleanCheck> DictionaryBoolCheckAction
        {
            get
            {
                if (_DictionaryBoolCheckAction == null)
                {
                    _DictionaryBoolCheckAction = new Dictionary<BooleanModeEnum, BooleanCheck>();

                    _DictionaryBoolCheckAction.Add(BooleanModeEnum.And, AndCheck);
                    _DictionaryBoolCheckAction.Add(BooleanModeEnum.Or, OrCheck);
                }

                return _DictionaryBoolCheckAction;
            }
        }

        #endregion

        #region StatFunction

        /// <summary>
        /// To Check and calculate Boolean value first value [First] And Second value [Second]
        /// </summary>
        /// <param name="value">New input Boolean value</param>
        /// <param name="result">Original value to be consider</param>
        private delegate void BooleanCheck(bool? value, ref bool result);

        public enum BooleanModeEnum { And = 0x0001, Or = 0x0002 }

        BooleanModeEnum _BooleanMode;
        bool _ResultValue;
        BooleanCheck _BooleanCheckAction;

        #region override value and method

        protected override void Accumulate(params object[] values)
        {
            // The as-cast gives null both for a null value and for any value that is not a bool.
            bool? booleanValue = values[0] as bool?;

            switch (BooleanMode)
            {
                case BooleanModeEnum.And:
                    // Example for And after Reset: true, null, true gives false, because null
                    // counts as false here.
                    _ResultValue &= (booleanValue != null ? booleanValue.Value : false); //先防呆
                    break;
                case BooleanModeEnum.Or:
                    // Example for Or after Reset: null, false, true gives true.
                    _ResultValue |= (booleanValue != null ? booleanValue.Value : false); //先防呆
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Not Support!");
            }
        }

        protected override StatResult GetResult()
        {
            // Returns whatever has been folded since the last Reset.
            return new StatResult(_ResultValue);
        }

        protected override void Reset()
        {
            // Seeds the accumulator for the current mode, so Reset must run before rows are
            // accumulated: And starts from true, the neutral value of AND, and Or from false.
            switch (BooleanMode)
            {
                case BooleanModeEnum.And:
                    _ResultValue = true; //先初始化否則結果永遠是False
                    break;
                case BooleanModeEnum.Or:
                    _ResultValue = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Not Support!");
            }
        }

        #endregion

        #endregion

        #endregion
    }
    #endregion
    #region SumFunction

    /// <summary>
    /// Represents the statistic function used to calculate the sum of the specified source property.
    /// </summary>
    public class ALROREXSumFunction : SumFunction
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SumFunction class.
        /// </summary>
        public ALROREXSumFunction()
        {

        }

        /// <summary>
        /// Initializes a new instance of the SumFunction class with a result property
        /// name and a source property name.
        /// </summary>
        /// <param name="resultPropertyName">The result property name.</param>
        /// <param name="sourcePropertyName">The source property name.</param>
        public ALROREXSumFunction(string resultPropertyName, string sourcePropertyName)
            : base(resultPropertyName, sourcePropertyName)
        {
        }

        #endregion

        #region Overrides of SumFunction

        /// <summary>
        /// Each override here passes its arguments to SumFunction unchanged, so the results match
        /// SumFunction's.
        /// </summary>
        protected override void Accumulate(params object[] values)
        {
            base.Accumulate(values);
        }

        protected override void AccumulateChildResult(Xceed.Wpf.DataGrid.Stats.StatResult childResult)
        {
            base.AccumulateChildResult(childResult);
        }

        protected override Xceed.Wpf.DataGrid.Stats.StatResult GetResult()
        {
            return base.GetResult();
        }

        #endregion
    }

    #endregion
    #region AverageFunction

    /// <summary>
    /// Represents the statistic function used to calculate the average of the specified source property.
    /// </summary>
    public class ALROREXAverageFunction : AverageFunction
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ALROREXAverageFunction class.
        /// </summary>
        public ALROREXAverageFunction()
        {

        }

        /// <summary>
        /// Initializes a new instance of the ALROREXAverageFunction class with a result property
        /// name and a source property name.
        /// </summary>
        /// <param name="resultPropertyName">The result property name.</param>
        /// <param name="sourcePropertyName">The source property name.</param>
        public ALROREXAverageFunction(string resultPropertyName, string sourcePropertyName)
            : base(resultPropertyName, sourcePropertyName)
        {
        }

        #endregion
    }

    #endregion
    #region CountFunction

    /// <summary>
    /// Represents the statistic function used to count the occurrences of the specified source property.
    /// </summary>
    [Serializable]
    public class ALROREXCountFunction : CountFunction
    {
        /// <summary>
        /// This class keeps its own running count, and GetResult reports it instead of the
        /// CountFunction base's result. Only Reset sets it back to 0.
        /// </summary>
        int CountResult = 0;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CountFunction class.
        /// </summary>
        public ALROREXCountFunction()
        {

        }

        /// <summary>
        /// Initializes a new instance of the CountFunction class with a result property
        /// name and a source property name.
        /// </summary>
        /// <param name="resultPropertyName">The result property name.</param>
        /// <param name="sourcePropertyName">The source property name.</param>
        public ALROREXCountFunction(string resultPropertyName, string sourcePropertyName)
            : base(resultPropertyName, sourcePropertyName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CountFunction class with a result property
        /// name, a source property name and the includeNullValues flag.
        /// </summary>
        /// <param name="resultPropertyName">The result property name.</param>
        /// <param name="sourcePropertyName">The source property name.</param>
        /// <param name="includeNullValues">
        /// true for including the null valued source property occurrences when calculating
        /// the count result, false to exclude them.
        /// </param>
        public ALROREXCountFunction(string resultPropertyName, string sourcePropertyName, bool includeNullValues)
            : base(resultPropertyName, sourcePropertyName, includeNullValues)
        {
        }

        /// <summary>
        /// With one source property, each call receives one value per row. Example: rows 5, null, 8
        /// count 3 when IncludeNullValues is true and 2 when it is false.
        /// </summary>
        protected override void Accumulate(params object[] values)
        {
            // We must include all values, even null values.

            if (IncludeNullValues)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    CountResult++;
                }
            }
            else //不包括NULL值
            {
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[0] != null)
                        CountResult++;
                }
            }
        }

        protected override StatResult GetResult()
        {
            // Reports the count gathered since the last Reset.
            return new StatResult(CountResult);
        }

        protected override void Reset()
        {
            // Clears the count so the next group or recalculation starts from zero.
            CountResult = 0;
        }

        #endregion
    }

    #endregion

    #endregion
}
