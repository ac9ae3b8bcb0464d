/*
 * Wires the control into construction and initialization. The constructor, BeginInit, EndInit and
 * OnInitialized each repeat resource merging, building the grid, or both. CreatePanel builds the
 * grid only on its first run, so later calls just refresh element placement.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    public partial class MasterDetail : DockPanel
    {
        #region event

        public MasterDetail()
        {
            InitResource();
            CreatePanel();
        }

        public override void BeginInit()
        {
            base.BeginInit();
            InitResource();
        }
        void InitResource()
        {
            // Merges the control's style dictionary into Resources, skipping the merge when that
            // dictionary object is already among the merged ones.
            ResourceDictionary dic = Resources;
            if (dic == null)
                dic = new ResourceDictionary();
            ResourceDictionary emp = ((ResourceDictionary)Application.LoadComponent(
                new Uri("Infrastructure.Module;component/Controls/MasterDetail/MasterDetailStyle.xaml", UriKind.Relative)));
            if (emp != null && !dic.MergedDictionaries.Contains(emp))
            {
                dic.MergedDictionaries.Add(emp);
                Resources = dic;
            }
        }
        public override void EndInit()
        {
            base.EndInit();
            CreatePanel();
        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            return base.ArrangeOverride(arrangeSize);
        }
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            InitResource();
            CreatePanel();
        }
        #endregion

        /// <summary>
        /// Tab1Header always mirrors MasterHeader and Tab2Header always mirrors DetailHeader,
        /// whatever MasterToDetail is.
        /// </summary>
        void UpdateText()
        {
            Tab1Header = MasterHeader;
            Tab2Header = DetailHeader;

            SplitButton.UpdateText();
        }
    }
}
