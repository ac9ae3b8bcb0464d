// Stand-in for Assergs.Windows (ribbon and Office-style window library) by Assergs, which no package registry here serves: only what this project calls.
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Assergs.Windows.Controls
{
    public enum TextPosition
    {
        Bottom,
    }

    public enum DropDownButtonMode
    {
        DropDown,
        SplitDropDown,
    }

    public class ImageButton : Button
    {
        public ImageSource Image { get; set; }

        public string Text { get; set; }

        public TextPosition TextPosition { get; set; }
    }

    /// <summary>A button whose DropDownMenuItem children form its menu.</summary>
    public class DropDownButton : ItemsControl
    {
        public ImageSource Image { get; set; }

        public string Text { get; set; }

        public TextPosition TextPosition { get; set; }
    }

    public class DropDownMenuItem : MenuItem
    {
        public ImageSource Image { get; set; }

        public DropDownButtonMode DropDownButtonMode { get; set; }

        public void CloseMenuItems()
        {
            IsSubmenuOpen = false;
        }
    }

    public class ReflectedButton : Button
    {
    }
}
