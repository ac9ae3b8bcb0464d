/*
 * Lets the user pick an image file, by right-clicking the image or pressing the choose button, and
 * puts the loaded bitmap into this control's DataContext.
 */
using System;

namespace Controls {
	/// <summary>
	/// Interaktionslogik für ImageViewer.xaml
	/// </summary>
	public partial class ImageViewer : System.Windows.Controls.UserControl {
		/// <summary>
		/// Constructor
		/// </summary>
		public ImageViewer() {
			InitializeComponent();
		}

		private void Image_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
			Choose_Image();
		}
		private void Button_ChooseImage_Click(object sender, System.Windows.RoutedEventArgs e) {
			Choose_Image();
		}
		private void Choose_Image() {
			Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
			dialog.Filter = "Supported Images|*.bmp;*.gif;*.ico;*.jpg;*.png;*.wdp;*.tiff";
			// The filter has a single entry, so index 1 (one-based) selects it.
			dialog.FilterIndex = 1;
			dialog.RestoreDirectory = true;

			// ShowDialog returns a nullable bool; cancelling yields false, leaving the DataContext
			// unchanged.
			if(dialog.ShowDialog() == true) {
				this.SetValue(DataContextProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(dialog.FileName)));
				// When DataContext is not bound this is null, so the push to a source is skipped.
				var bindingExpression = this.GetBindingExpression(DataContextProperty);
				if(bindingExpression != null) {
					bindingExpression.UpdateSource();
				}
			}
		}
	}
}
