using System.Windows;

namespace CommitData2Server
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // Builds the window from Window1.xaml, which holds only an empty grid.
            InitializeComponent();
            // The program's work: the background pass that sends this shop's pending records.
            CommitData2ServerEngine.StartEngine();
        }
    }
}
