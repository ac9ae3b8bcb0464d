/*
 * Hosts a log viewer fed by an in-memory log source created with the control. Setup starts the
 * source observing and then binds it to the entries viewer, and CleanUp stops the observing.
 */
using System.Windows;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
    /// <summary>
    /// Interaction logic for UserControlLogViewerMemory.xaml
    /// </summary>
    public partial class UserControlLogViewerMemory : UserControl
    {
        LogViewerMemorySource ms = new LogViewerMemorySource();
        public UserControlLogViewerMemory()
        {
            InitializeComponent();
        }

        public void Setup()
        {
            ms.StartObserving();
            EntriesViewer.BindLogViewer(ms);
        }
        public void CleanUp()
        {
            ms.StopObserving();
        }
    }
}
