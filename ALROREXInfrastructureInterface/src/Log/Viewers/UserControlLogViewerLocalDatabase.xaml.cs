using System.Windows.Controls;
using ALROREX.Infrastructure.LogDAL.EntityClasses;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
    /// <summary>
    /// Shows the entries of the local log database.
    /// </summary>
    public partial class UserControlLogViewerLocalDatabase : UserControl
    {
        public UserControlLogViewerLocalDatabase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the entries, with conditions joined by combiner, and shows them; the viewer's
        /// Refresh reads them again.
        /// </summary>
        public void Setup(IBinaryCombineExpression<LogEntryEntity> combiner)
        {
            LogViewerDatabaseSource source = new LogViewerDatabaseSource(combiner);
            source.RefreshSource();
            EntriesViewer.BindLogViewer(source);
            EntriesViewer.EnableRefreshButton();
        }
    }
}
