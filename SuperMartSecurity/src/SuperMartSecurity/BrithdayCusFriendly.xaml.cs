/*
 * Shows a list of birthday results in a grid popup: callers fill the public listData list, and on
 * the first Loaded event the control wraps it in a DataGridCollectionViewSource bound to
 * ListView_Sumary and wires Button_Exit to close the popup through ViewManager.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WelviNix.Data;
using Viewer;
using Xceed.Wpf.DataGrid;

namespace SuperMartSecurity {
	/// <summary>
	/// Interaction logic for Views_BrithdayCusFriendly.xaml
	/// </summary>
	public partial class Views_BrithdayCusFriendly : UserControl, IView {
		/// <summary>
		/// Guards against Loaded firing again, for example when the control is re-added to the
		/// visual tree, so the binding and the click handler are attached only once.
		/// </summary>
		private bool bIsload = false;
		public List<sp_GetBrithdayCusFriendlyResult> listData = new List<sp_GetBrithdayCusFriendlyResult>();

		public Views_BrithdayCusFriendly() {
			InitializeComponent();
			Loaded -= Views_BrithdayCusFriendly_Loaded;
			Loaded += Views_BrithdayCusFriendly_Loaded;
		}

		private void Views_BrithdayCusFriendly_Loaded(object sender, RoutedEventArgs e) {
			if (bIsload) {
				return;
			}
			this.bIsload = true;
			
			var tempListInforCat = new DataGridCollectionViewSource {Source = listData};
			ListView_Sumary.SetBinding(ItemsControl.ItemsSourceProperty, new Binding {Source = tempListInforCat});
			
			Button_Exit.Click += (s1, e1) => ViewManager.ClosePopup(this);
		}
	}
}
