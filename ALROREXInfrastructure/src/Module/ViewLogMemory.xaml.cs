using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using System.Windows;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module {
    /// <summary>
    /// The log entries kept in memory, shown by the interface's memory log viewer.
    /// </summary>
    [SmartPart]
    public partial class ViewLogMemory : ALROREX_UserControl
    {
        private ViewLogMemoryPresenter _presenter;

        /// <summary>
        /// [CreateNew] makes ObjectBuilder build a fresh presenter for this view; the setter links
        /// it back so the presenter can reach the view.
        /// </summary>
        [CreateNew]
        public ViewLogMemoryPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public ViewLogMemory()
        {
            InitializeComponent();
        }

        public override void OnLoaded(object sender, RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);
            // The memory log viewer is set up only after the base load handling has run.
            UserControlLogViewerMemory.Setup();
        }
    }
}
