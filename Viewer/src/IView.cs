namespace Viewer
{
    /// <summary>
    /// Marks a screen that ViewManager and ViewerHelper can host: opened as a tool window in the
    /// main window's dock panel or as a popup, and closed again by the screen itself.
    /// </summary>
    public interface IView
    {
    }

    /// <summary>
    /// State of an input screen: creating a new record or adjusting the one on screen.
    /// </summary>
    public enum TrangThaiView
    {
        TaoMoi,
        DieuChinh
    }
}
