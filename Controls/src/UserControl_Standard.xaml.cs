using System.Windows;

namespace Controls {
	/// <summary>
	/// Interaktionslogik für UserControl_Standard.xaml
	/// </summary>
	public partial class UserControl_Standard : System.Windows.Controls.UserControl {
		/// <summary>
		/// Constructor
		/// </summary>
		public UserControl_Standard() {
			// Loads the empty grid from the XAML; the control has no other logic.
			InitializeComponent();
		}
	}
}
