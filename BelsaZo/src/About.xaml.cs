/*
 * Hosts the about panel as the window's content and hooks the panel's Close callback to the
 * window's own Close, so the panel's fade-out ends by closing the window.
 */
using System.Windows;
namespace BelsaZo
{
    public enum AboutType
    {
        StockSale,
        Sale,
        Hand_Made
    }

    public partial class About : Window
    {
        public static AboutType AboutType = AboutType.StockSale;
        public About()
        {
            InitializeComponent();
            var uc = new UserControl_About();
            this.Content = uc;
            uc.Close = new System.Action(Close);
        }
    }
}
