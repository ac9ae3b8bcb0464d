/*
 * Shows the about panel with a background image chosen from the static About.AboutType and fades
 * the panel out before closing. The Close button starts an opacity animation from 1 to 0 over 500
 * units. A value-changed listener on Opacity then calls the host-supplied Close action once
 * opacity reaches 0, so the host's cleanup runs only after the fade has finished.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BelsaZo
{
    public partial class UserControl_About : UserControl
    {
        public Action Close;

        public UserControl_About()
        {
            InitializeComponent();

            var imagePath = string.Empty;
            // The type is read once, at construction, so later changes to About.AboutType do not
            // affect an existing panel; Hand_Made has no case, so imagePath stays empty and the
            // background set in XAML is kept.
            switch (About.AboutType)
            {
                case AboutType.StockSale:
                    imagePath = @"pack://application:,,,/BelsaZo;component//Images/About_StockSale.jpg";
                    break;
                case AboutType.Sale:
                    imagePath = @"pack://application:,,,/BelsaZo;component//Images/About_sale.jpg";
                    break;
            }

            if (!string.IsNullOrEmpty(imagePath))
            {
                this.Border_Main.Background = null;
                this.Border_Main.Background = new ImageBrush(new BitmapImage(new Uri(imagePath, UriKind.RelativeOrAbsolute)));
            }
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            CloseForm();
        }

        private void CloseForm()
        {
            var dpd = DependencyPropertyDescriptor.FromProperty(Window.OpacityProperty, typeof(Window));
            // The listener is attached only when closing starts, so opacity changes before that
            // point never trigger Close.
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
