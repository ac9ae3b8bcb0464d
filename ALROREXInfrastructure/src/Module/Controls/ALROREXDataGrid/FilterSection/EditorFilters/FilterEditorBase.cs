/*
 * Base control for the grid's filter editors. It holds a two-way bindable FilterCriterion and
 * moves values between it and the editor's own fields through three abstract hooks. A subclass
 * edits its fields and calls UpdateFilterCriterion, which runs OnUpdateFilterCriterion to build a
 * new criterion. A criterion set from outside instead runs OnFilterCriterionChanged or
 * OnClearFilterCriterion to refresh the fields. The shared m_updating flag stops each direction
 * from echoing back into the other.
 */
using Xceed.Wpf.DataGrid.FilterCriteria;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    public abstract class FilterEditorBase : System.Windows.Controls.UserControl
    {
        public FilterEditorBase() : base()
        {

        }


        #region FilterCriterion Property

        /// <summary>
        /// The filter creteriom to which is attached the element.
        /// </summary>
        public FilterCriterion FilterCriterion
        {
            get { return (FilterCriterion)this.GetValue(FilterCriterionProperty); }
            set { this.SetValue(FilterCriterionProperty, value); }
        }

        /// <summary>
        /// Binds two-way by default, so a binding receives the criterion the editor writes. Only a
        /// NumericFilterCriterion is copied into the fields; null or any other criterion type
        /// clears them instead.
        /// </summary>
        public static readonly System.Windows.DependencyProperty FilterCriterionProperty =
            System.Windows.DependencyProperty.Register("FilterCriterion", typeof(Xceed.Wpf.DataGrid.FilterCriteria.FilterCriterion),
            typeof(FilterEditorBase), new System.Windows.FrameworkPropertyMetadata(default(FilterCriterion),
            System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
            (sender, e) =>
            {
                var filter = sender as FilterEditorBase;
                var me = (FilterEditorBase)sender;
                // Skips the hooks while this editor is writing the criterion itself, so its own
                // assignment is not read back into the fields.
                if (me.m_updating)
                    return;
                me.m_updating = true;
                try
                {
                    var valueFilter = e.NewValue as NumericFilterCriterion;
                    if (valueFilter != null)
                    {
                        filter.OnFilterCriterionChanged(sender, e);
                    }
                    else
                    {
                        filter.OnClearFilterCriterion();
                    }
                }
                finally
                {
                    me.m_updating = false;
                }
            }));

        #endregion FilterCriterion Property

        /// <summary>
        /// Re-entry guard shared by the property callback and UpdateFilterCriterion; the finally
        /// blocks reset it even when a hook throws.
        /// </summary>
        private bool m_updating = false;
        

        #region Update Operations

        /// <summary>
        /// Force eventual changes in the fields to be taken into account and written to the
        /// filter creteria.
        /// </summary>
        public virtual void UpdateFilterCriterion()
        {
            // Subclass field setters call this when the callback copies a criterion into them;
            // returning here keeps that copy from rebuilding the criterion.
            if (m_updating) return;
            m_updating = true;
            try
            {
                OnUpdateFilterCriterion();
            }
            finally
            {
                m_updating = false;
            }
        }

        protected abstract void OnUpdateFilterCriterion();
        protected abstract void OnFilterCriterionChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e);
        protected abstract void OnClearFilterCriterion();

        #endregion
    }
}
