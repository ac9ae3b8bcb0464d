/*
 * Defines a SplitButton that carries an Orientation dependency property, horizontal by default;
 * its EndInit only calls the base, so click handling and text refresh come from SplitButton.
 */
using System.Windows;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    public class SplitTab : SplitButton
    {
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(SplitTab), new UIPropertyMetadata(Orientation.Horizontal));
        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }
        public override void EndInit()
        {
            base.EndInit();
        }
    }
}
