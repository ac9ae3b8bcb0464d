// Stand-in for Assergs.Windows (ribbon and Office-style window library) by Assergs, which no package registry here serves: only what this project calls.
using System.Windows.Controls;
using System.Windows.Markup;

namespace Assergs.Windows.Controls
{
    /// <summary>The ribbon: a row of RibbonTabItem tabs.</summary>
    public class Ribbon : TabControl
    {
    }

    /// <summary>A ribbon tab; the elements written inside it go into the panel that is its Content.</summary>
    [ContentProperty("Children")]
    public class RibbonTabItem : TabItem
    {
        public RibbonTabItem()
        {
            Content = new StackPanel { Orientation = Orientation.Horizontal };
        }

        public UIElementCollection Children { get { return ((Panel)Content).Children; } }
    }

    /// <summary>A titled group of buttons in a tab; the buttons go into the panel that is its Content.</summary>
    [ContentProperty("Children")]
    public class RibbonPanel : HeaderedContentControl
    {
        public RibbonPanel()
        {
            Content = new StackPanel { Orientation = Orientation.Horizontal };
        }

        public UIElementCollection Children { get { return ((Panel)Content).Children; } }
    }
}
