using System.Windows;
using System.Windows.Controls;
using Viewer;

namespace SupermarkNetworkClient.Views
{
    /// <summary>
    /// "Lấy dữ liệu từ Server": lists the kinds of data the shop pulls, lets the user tick which
    /// ones, and runs one pull at once on a background thread.
    /// </summary>
    public partial class View_Categories : UserControl, IView
    {
        public View_Categories()
        {
            InitializeComponent();
            ListView_Categories.ItemsSource = SupermartEntity.Categories;
        }

        void Button_GetData_Click(object sender, RoutedEventArgs e)
        {
            // A pass of the engine may be running already; its statuses show here as they come.
            if (GetDataCategoryEngine.IsWorking) return;
            Services.RunBackground(() =>
            {
                GetDataCategoryEngine.IsWorking = true;
                try
                {
                    GetDataCategoryEngine.GetData();
                }
                finally
                {
                    GetDataCategoryEngine.IsWorking = false;
                }
            });
        }
    }
}
