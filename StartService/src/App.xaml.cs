using System.Windows;

namespace StartService {
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App:Application {
    }
}
