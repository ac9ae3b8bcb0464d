using System.Windows.Controls;

namespace Controls.PanelHelper
{
    /// <summary>
    /// The touch menu's fan layout; the till's menu tells it apart from a wrap panel by its type.
    /// </summary>
    public class FanPanel : Panel
    {
    }
}
