using Xceed.Wpf.DataGrid.Views;

namespace Xceed.Wpf.DataGrid.ThemePack
{
	/// <summary>
	/// Office 2007 blue theme for the table, card and compact card views; ALROREXInfrastructure loads it by name
	/// ("Xceed.Wpf.DataGrid.ThemePack.Office2007BlueTheme") and XceedHelper lists it with the other themes.
	/// </summary>
	[TargetView( typeof( TableView ) )]
	[TargetView( typeof( CardView ) )]
	[TargetView( typeof( CompactCardView ) )]
	public class Office2007BlueTheme : Theme
	{
		public Office2007BlueTheme()
		{
		}
	}
}
