namespace Viewer.UserControls
{
    /// <summary>
    /// The command bar ViewCategory&lt;T, TInfo&gt; screens place; it carries the same buttons as
    /// View_Command_1.
    /// </summary>
    public class View_Command : View_Command_1
    {
    }
}
