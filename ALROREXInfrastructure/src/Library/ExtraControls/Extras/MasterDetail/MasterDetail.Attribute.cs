/*
 * Holds the control's public header text and splitter orientation. Setting either header copies
 * both into Tab1Header and Tab2Header through UpdateText. OrientationSplitter is a dependency
 * property that only the class itself writes, from the Orientation setter.
 */
using System.Windows.Controls;
using System.Windows;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    public partial class MasterDetail
    {
        string _MasterHeader;
        public string MasterHeader
        {
            get { return _MasterHeader; }
            set
            {
                _MasterHeader = value;
                // Both headers are pushed together, so changing one refreshes both tab headers.
                UpdateText();
            }
        }
        string _DetailHeader;
        public string DetailHeader
        {
            get { return _DetailHeader; }
            set
            {
                _DetailHeader = value;
                UpdateText();
            }
        }

        /// <summary>
        /// Read-only from outside; UpdateText sets it to MasterHeader.
        /// </summary>
        public string Tab1Header
        {
            get;
            private set;
        }

        public string Tab2Header
        {
            get;
            private set;
        }

        /// <summary>
        /// Defaults to Horizontal, which agrees with the Vertical default of Orientation, because
        /// that setter stores the perpendicular value here.
        /// </summary>
        public static readonly DependencyProperty OrientationSplitterProperty =
           DependencyProperty.Register("OrientationSplitter", typeof(Orientation), typeof(MasterDetail),
           new UIPropertyMetadata(Orientation.Horizontal));
        
        public Orientation OrientationSplitter
        {
            get
            {
                return (Orientation)GetValue(OrientationSplitterProperty);
            }
            private set
            {
                SetValue(OrientationSplitterProperty, value);
            }
        }
    }
}
