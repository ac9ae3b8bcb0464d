using System.Windows.Controls;

namespace ALROREX.Infrastructure.Interface.Controls
{
    /// <summary>
    /// A tree view used to show rows (log entries) with their child rows.
    /// </summary>
    public class TreeListView : TreeView
    {
    }
}
