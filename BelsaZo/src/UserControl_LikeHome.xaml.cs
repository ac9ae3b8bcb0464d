/*
 * Offers the same fade-out close as the about panel, without any background logic. Clicking Close
 * animates opacity from 1 to 0, and a listener on Opacity calls the host-supplied Close action
 * once opacity reaches 0.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace BelsaZo
{
    public partial class UserControl_LikeHome : UserControl
    {
        /// <summary>
        /// The host sets this; if it stays null, the panel only fades to invisible and nothing is
        /// closed.
        /// </summary>
        public Action Close;

        public UserControl_LikeHome()
        {
            InitializeComponent();
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            CloseForm();
        }

        private void CloseForm()
        {
            var dpd = DependencyPropertyDescriptor.FromProperty(Window.OpacityProperty, typeof(Window));
            dpd.AddValueChanged(this, OpacityChanged);

            var doubleAnimation = AnimationHelper.AnimationHelper.GetDoubleAnimation(1, 0, 500);
            this.BeginAnimation(OpacityProperty, doubleAnimation);
        }
        private void OpacityChanged(object sender, EventArgs e)
        {
            if (this.Opacity == 0)
            {
                if (Close != null)
                    Close();
            }
        }

        public bool IsShowButtonClose
        {
            set { this.Button_Close.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }
    }
}
