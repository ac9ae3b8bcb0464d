/*
 * Defines a stack panel that docks itself in a parent DockPanel according to its orientation and
 * LeftOrTop: a horizontal panel docks Left or Right, and a vertical one docks Top or Bottom.
 */
using System.Windows;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    public class SplitPanel : StackPanel
    {
        private bool _LeftOrTop;
        /// <summary>
        /// Read only when Orientation changes, so it must be set before Orientation; changing it
        /// later leaves the dock as it was.
        /// </summary>
        public bool LeftOrTop
        {
            get { return _LeftOrTop; }
            set { _LeftOrTop = value; }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == StackPanel.OrientationProperty)
            {
                Orientation orientation = (Orientation)e.NewValue;

                if (orientation == Orientation.Horizontal)
                {
                    this.SetValue(DockPanel.DockProperty, LeftOrTop ? Dock.Left : Dock.Right);
                }
                else if (orientation == Orientation.Vertical)
                {
                    this.SetValue(DockPanel.DockProperty, LeftOrTop ? Dock.Top : Dock.Bottom);
                }
            }
            base.OnPropertyChanged(e);
        }
    }
}
