/*
 * Abstract base for grid columns whose display and edit templates are built by subclasses.
 * OnInitialize first calls the abstract hooks that must assign _FactoryContentTemplate and
 * _FactoryEditTemplate, then hooks Loaded on each factory so every element built from a template
 * raises ContentElementLoaded or EditElementLoaded. When the display member binding changes, a
 * plain Binding is turned into fresh cell bindings handed to the OnBindingContentCell and
 * OnBindingEditorCell hooks, while a MultiBinding swaps in a TextBlock template bound directly.
 * Assigning DisplayConverter after a binding exists rebuilds the content template and reruns that
 * binding step so the converter takes effect.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Markup;
using System.Diagnostics;
using System;

namespace XceedGrid.Columns
{
    public abstract class CustomizeColumn : BColumn
    {
        public CustomizeColumn()
        {

        }
        public CustomizeColumn(XceedDataGrid parent)
            : base(parent)
        {
        }
        public CustomizeColumn(string fieldName, object title, BindingBase displayMemberBinding)
            : base(fieldName, title, displayMemberBinding)
        {
        }


        /// <summary>
        /// Root of the display template's visual tree; the content hook must set it before
        /// OnContentTemplateCreated runs, or AddHandler fails on null.
        /// </summary>
        protected FrameworkElementFactory _FactoryContentTemplate;
        protected abstract void OnContentTemplateInitialized();
        protected FrameworkElementFactory _FactoryEditTemplate;
        protected abstract void OnEditTemplateInitialized();
        /// <summary>
        /// Built in OnDisplayMemberBindingChanged just before the matching OnBinding hook is
        /// called, so subclasses read them there.
        /// </summary>
        protected Binding _ContentBinding = null;
        protected Binding _CellEditorBinding = null;

        /// <summary>
        /// Order matters: each Initialized hook must create its factory before the Created step
        /// attaches the Loaded handler to it.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            //内容模板
            OnContentTemplateInitialized();
            OnContentTemplateCreated();

            //编辑模板
            OnEditTemplateInitialized();
            OnEditTemplateCreated();

            // Only a non-empty field name that does not begin with AutoFieldNameConstant leads to
            // a DataGridItemProperty with distinct-value calculation switched on.
            if (!string.IsNullOrEmpty(this.FieldName)
                && (!this.FieldName.StartsWith(AutoFieldNameConstant)))
            {
                var ditem = new DataGridItemProperty();
                ditem.Name = this.FieldName; //FieldName
                ditem.CalculateDistinctValues = true;
            }
        }

        #region ContentTemplateCreated

        /// <summary>
        /// The handler sits on the factory, so each element the template instantiates raises it; a
        /// sender that is not a FrameworkElement arrives as null.
        /// </summary>
        protected virtual void OnContentTemplateCreated()
        {
            _FactoryContentTemplate.AddHandler(FrameworkElement.LoadedEvent,
                                               new RoutedEventHandler((sender, e) =>
                                                 {
                                                     OnContentElementLoaded(sender as FrameworkElement);
                                                 })
                );
        }

        public event EventHandler<ElementLoadedArgs<FrameworkElement>> ContentElementLoaded;
        protected virtual void OnContentElementLoaded(FrameworkElement element)
        {
            if (ContentElementLoaded != null)
                ContentElementLoaded(this, new ElementLoadedArgs<FrameworkElement>(element));
        }

        #endregion

        #region EditTemplateCreated

        /// <summary>
        /// Mirrors OnContentTemplateCreated for the edit template factory.
        /// </summary>
        protected virtual void OnEditTemplateCreated()
        {
            this._FactoryEditTemplate.AddHandler(FrameworkElement.LoadedEvent,
                                                 new RoutedEventHandler((sender, e) => 
                                                     {
                                                         OnEditElementLoaded(sender as FrameworkElement);
                                                     })
                );
        }
        public event EventHandler<ElementLoadedArgs<FrameworkElement>> EditElementLoaded;
        protected virtual void OnEditElementLoaded(FrameworkElement element)
        {
            if (this.EditElementLoaded != null)
                this.EditElementLoaded(this, new ElementLoadedArgs<FrameworkElement>(element));
        }

        #endregion

        #region DisplayConvert
        protected abstract void OnBindingContentCell();
        protected abstract void OnBindingEditorCell();
        /// <summary>
        /// Mode is copied from the display binding, but a DisplayConverter overrides it: a TwoWay
        /// display binding with a converter yields a OneWay content binding. The editor binding
        /// copies the mode and never gets the converter.
        /// </summary>
        protected override void OnDisplayMemberBindingChanged()
        {
            Debug.Assert(DisplayMemberBinding != null);
            
            if (DisplayMemberBinding is Binding)
            {
                var binding = DisplayMemberBinding as Binding;
                var cellEditorBindingExtension = new CellEditorBindingExtension();
                _ContentBinding = cellEditorBindingExtension.ProvideValue(null) as Binding;
                if(binding != null)
                    _ContentBinding.Mode = binding.Mode;

                if (DisplayConverter != null)
                {
                    _ContentBinding.Converter = DisplayConverter;
                    _ContentBinding.Mode = BindingMode.OneWay;
                }

                OnBindingContentCell();

                cellEditorBindingExtension = new CellEditorBindingExtension();
                _CellEditorBinding = cellEditorBindingExtension.ProvideValue(null) as Binding;

                if (binding != null)
                    _CellEditorBinding.Mode = binding.Mode;

                OnBindingEditorCell();
            } 
            else if (DisplayMemberBinding is MultiBinding)
            {
                // In the MultiBinding case the subclass hooks are skipped and the multi-binding
                // drives TextBlock.Text unchanged.
                CellContentTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;
                _FactoryContentTemplate = CellContentTemplate.VisualTree;
                _FactoryContentTemplate.SetBinding(TextBlock.TextProperty, this.DisplayMemberBinding);
            }

            base.OnDisplayMemberBindingChanged();
        }
        #endregion

        private IValueConverter _DisplayConverter;
        /// <summary>
        /// Without a DisplayMemberBinding the converter is only stored and is used on the next
        /// binding change. Otherwise the content template is rebuilt, its Loaded handler reattached
        /// and the bindings redone.
        /// </summary>
        public IValueConverter DisplayConverter
        {
            get { return _DisplayConverter; }
            set 
            { 
                _DisplayConverter = value;
                if (DisplayMemberBinding != null)
                {
                    OnContentTemplateInitialized();
                    OnContentTemplateCreated();
                    OnDisplayMemberBindingChanged();
                }

            }
        }

    }
}
