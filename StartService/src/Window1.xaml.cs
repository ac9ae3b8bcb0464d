/*
 * Main window whose button starts SQL Server through ServiceHelper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.ServiceProcess;

namespace StartService {
    /// <summary>
    /// Window1.xaml の相互作用ロジック
    /// </summary>
    public partial class Window1:Window {
        public Window1() {
            InitializeComponent();            
        }

        private void Button_StartSQLEXPRESS_Click(object sender,RoutedEventArgs e) {
            // The returned error text is discarded; failures surface only through the message
            // boxes Start shows.
            ServiceHelper.StartSQLEXPRESS();
        }
    }
}
