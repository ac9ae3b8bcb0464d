/*
 * Declares an empty glass theme that table, card and compact card views can use.
 */
using Xceed.Wpf.DataGrid.Views;

namespace Xceed.Wpf.DataGrid.ThemePack
{
	[TargetView( typeof( TableView ) )]
	[TargetView( typeof( CardView ) )]
	[TargetView( typeof( CompactCardView ) )]
	public class GlassTheme : Theme
	{
		public GlassTheme()
		{
		}
	}
}
