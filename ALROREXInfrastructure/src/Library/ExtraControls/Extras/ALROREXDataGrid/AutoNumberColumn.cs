/*
 * Grid column that shows each row's 1-based position in the parent grid's Items instead of a field
 * value. Initialization fixes the title, turns off sorting, grouping and filtering, and pins the
 * column first. The display and edit templates are both a centered TextBlock whose Loaded handler
 * writes the number. Once a parent is known, the column also rewrites the number each time the
 * grid prepares a row container. Both paths compute IndexOf(item) + 1, so the third item shows 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class AutoNumberColumn : CustomizeColumn
    {
        #region Private Fields

        private Module.Utilities.Dependency.PropertyChangeNotifier sourceNotifier;
        
        #endregion

        #region Protected Fields

        bool SourceIsDirty = false;
        object oldSource = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Khởi tạo lớp
        /// </summary>
        public AutoNumberColumn() : base() { }

        public AutoNumberColumn(ALROREXDataGrid parent) : base(parent) { }

        public AutoNumberColumn(string fieldName, object title, System.Windows.Data.BindingBase displayMemberBinding) : base(fieldName, title, displayMemberBinding) { }

        #endregion

        #region Public Methods
        /// <summary>
        /// Initialize
        /// </summary>
        protected override void OnInitialize()
        {
            // Title is set before base.OnInitialize; the settings after it override whatever the
            // base assigns to those same properties.
            Title = DefaultAutoNumberTitle;
            base.OnInitialize();
            AllowSort = false;
            AllowGroup = false;
            AllowAutoFilter = false;
            // Position 0 keeps the numbering column leftmost.
            VisiblePosition = 0;
            IsAutoFittedWidth = true;
        }  
        /// <summary>
        /// Guards the PrepareContainer subscription so that it happens at most once per column.
        /// </summary>
        private bool first = false;
        private void Parent_PrepareContainer(object sender, PrepareContainerEventArgs e)
        {

            // Containers that are not DataRows are skipped.
            var row = Parent.GetContainerFromItem(e.Item) as DataRow;
            if (row != null)
            {
                // Only the first AutoNumberColumn cell in the row is updated.
                var cell = row.Cells.FirstOrDefault(c => c.ParentColumn is AutoNumberColumn);

                var textBlock = Module.Utilities.Dependency.DependencyHelper.GetVisualOfType<TextBlock>(cell).FirstOrDefault();
                // An item missing from Items gives IndexOf -1, so the text reads 0.
                if (textBlock != null)
                    textBlock.Text = (Parent.Items.IndexOf(e.Item) + 1).ToString();
            }
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Reacts only to the property named by ParentConstant; the first flag means later
            // parent changes do not subscribe again.
            if (e.PropertyName.Equals(ParentConstant))
            {
                if (!first)
                {
                    first = true;
                    Parent.PrepareContainer += new EventHandler<PrepareContainerEventArgs>(Parent_PrepareContainer);
                }

            }

        }
        /// <summary>
        /// Shared by every AutoNumberColumn; OnInitialize reads DefaultAutoNumberTitle, so changing
        /// it affects columns initialized afterwards.
        /// </summary>
        private static string defaultAutoNumberTitle = "STT";

        
        public static string DefaultAutoNumberTitle
        {
            get { return defaultAutoNumberTitle; }
            set { defaultAutoNumberTitle = value; }
        }

        protected override void OnContentTemplateInitialized()
        {
            CellContentTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;

            // The template's VisualTree factory is changed in place: centered text plus a Loaded
            // handler that writes the row number.
            _FactoryContentTemplate = CellContentTemplate.VisualTree;
            _FactoryContentTemplate.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            _FactoryContentTemplate.AddHandler(TextBlock.LoadedEvent, new RoutedEventHandler(TextBlock_Loaded));
        }

        protected override void OnEditTemplateInitialized()
        {
            CellEditor = new Xceed.Wpf.DataGrid.CellEditor();
            CellEditor.EditTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;

            _FactoryEditTemplate = CellEditor.EditTemplate.VisualTree;
            _FactoryEditTemplate.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            _FactoryEditTemplate.AddHandler(TextBlock.LoadedEvent, new RoutedEventHandler(TextBlock_Loaded));
        }

        private void TextBlock_Loaded(object sender, RoutedEventArgs e)
        {
            var textBlock = (TextBlock)sender;
            if (Parent != null)
            {
                // Items is cast to IList to use IndexOf, and the row item is taken from the
                // TextBlock's DataContext; a null DataContext leaves the text unchanged.
                var data = (System.Collections.IList)Parent.Items;
                if (data != null && textBlock.DataContext != null)
                    textBlock.Text = (data.IndexOf(textBlock.DataContext) + 1).ToString();
            }
        }

        #endregion

        #region Protected Method
        /// <summary>
        ///  Bind content
        /// </summary>
        protected override void OnBindingContentCell()
        {
            // Binding to "." makes the whole row item the cell content, and so the TextBlock's
            // DataContext, which TextBlock_Loaded then looks up in Parent.Items.
            DisplayMemberBinding = new Binding(".");
        }



        /// <summary>
        /// Bind edit
        /// </summary>
        protected override void OnBindingEditorCell()
        {
            // Same whole-item binding for the editor, so the edit template numbers rows the same
            // way.
            DisplayMemberBinding = new System.Windows.Data.Binding(".");
        }
        #endregion
    }
}
