/*
 * Turns a string Expander header into a DockPanel that holds the header text and a status icon,
 * and keeps the icon and its tooltip in step with a StateUnit's state. The constructor builds the
 * header once from the current state and subscribes to StateChanged. Later changes only swap the
 * Image's source and tooltip, because that Image is shared.
 */
using System;
using System.Windows.Controls;
using ALROREX.Infrastructure.Interface;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Media;

namespace ALROREX.Infrastructure.Client.Utilities
{
    internal class StateUnitToImage
    {
        private Image  img = new Image();
        internal StateUnitToImage(Expander expander, StateUnit<string> StateController)
        {
            String sHeader = expander.Header as String;
            // A header that is not a string is left as it is, and no StateChanged subscription is
            // made.
            if (sHeader != null)
            {
                expander.Header = GetNewHeader(sHeader, StateController.State);
                StateController.StateChanged += StateController_StateChanged;
            }
        }

        private void StateController_StateChanged(StateUnit<string> obj)
        {
            img.Source = StateToImage(obj.State);
            img.ToolTip = StateToTooltip(obj.State);
        }

        private string StateToTooltip(string value)
        {
            if (value == null) return null;
            // "NULL" reads as editing elsewhere, "Edit" as editing here, and any other state as
            // free to edit. A null state clears the tooltip.
            switch (value)
            {
                case "NULL":
                    return "You are editing on another area";
                case "Edit":
                    return "You are editing on this area";
                default:
                    return "Now, you can edit on this area";
            }
        }
        
        private BitmapImage StateToImage(string value)
        {
            if (value == null) return null;
            string sImg;
            switch (value)
            {
                case "NULL":
                    sImg = "Status_Lock.png";
                    break;
                case "Edit":
                    sImg = "Status_Edit.png";
                    break;
                default:
                    sImg = "Status_Standby.png";
                    break;
            }
           // Loads the chosen bitmap as a pack URI resource from the Infrastructure.Client
           // assembly.
           return   new BitmapImage(new Uri("pack://application:,,,/Infrastructure.Client;component/Resources/Bitmaps/" + sImg, UriKind.RelativeOrAbsolute));
        }

        private object GetNewHeader(String sHeader, string state)
        {
            DockPanel header = new DockPanel { LastChildFill = true };
            TextBlock text = new TextBlock {Text = sHeader};
            text.SetValue(DockPanel.DockProperty, Dock.Left);
            img.SetValue(DockPanel.DockProperty, Dock.Right);
            img.Source = StateToImage(state);
            img.ToolTip = StateToTooltip(state);
            img.Height = 20;
            // Children apply in order, translate then scale, so a point (x, y) maps to (2(x − 10),
            // 2(y − 10)). The 20-high icon draws 40 high with its top-left corner at (−20, −20),
            // and RenderTransform leaves the layout space unchanged.
            var transformGroup = new TransformGroup();
            transformGroup.Children.Add(new TranslateTransform { X = -10, Y = -10 });
            transformGroup.Children.Add(new ScaleTransform { ScaleX = 2, ScaleY = 2 });
            img.RenderTransform = transformGroup;
            // The icon is added first; with LastChildFill, the text, added last, takes the
            // remaining width.
            header.Children.Add(img);
            header.Children.Add(text);
            return header;
        }
    }
}
