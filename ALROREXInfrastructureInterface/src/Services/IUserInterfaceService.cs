/*
 * Contract for a WPF shell helper that exposes the root WorkItem, the shell object, the shared
 * resources and the icon size, and that builds menus, toolbar items, navigation commands and
 * windows. Most builder methods take a WorkItem and a command name. They return a
 * FrameworkElement, so the result of one call can be passed as a params child of another.
 */
using Microsoft.Practices.CompositeUI;
using System.Windows;
using System.Windows.Controls;
using SCSFContrib.CompositeUI.WPF.Workspaces;

namespace ALROREX.Infrastructure.Interface.Services
{
    public interface IUserInterfaceService
    {
        int IconSize
        {
            get;
            set;
        }

        ResourceDictionary Resources
        {
            get;
            set;
        }

        WorkItem RootWorkItem
        {
            get;
            set;
        }

        object Shell
        {
            get;
            set;
        }

        FrameworkElement RootShellUIElement { get; }
        Menu RootMenu { get; }
        FrameworkElement RootCommandExplorer { get; }

        Image ScaleImage(Image image);
        
        Image ImageFromUri(string imageUri);

        /// <summary>
        /// Builds a string from an assembly name and a file name; the result fits the imageUri
        /// arguments of ImageFromUri and the builder methods.
        /// </summary>
        string MakeImageUri(string assembly, string filename);
        /// <summary>
        /// The params array may be empty, which gives a menu with no sub items; results of
        /// CreateMenuItem or AddMenu can be passed as children.
        /// </summary>
        FrameworkElement AddMenu(string header, params FrameworkElement[] SubMenuItems);
        FrameworkElement AddMenu(WorkItem _workItem, string header, string commandName, params FrameworkElement[] SubMenuItems);

        FrameworkElement CreateMenuItem(WorkItem _workItem, string imageUri, string header, string commandName, string inputGestureText, params FrameworkElement[] SubMenuItems);

        void AddToolBarItem(WorkItem _workItem, string imageResourceName, string commandName);

        FrameworkElement AddNavigationPaneHolderItem(WorkItem _workItem, string imageUri, string text, string commandName, FrameworkElement navigationUserControl);
        FrameworkElement CreateRootNavigationCommandStack(params FrameworkElement[] Items);
        FrameworkElement CreateNavigationCommandExpander(WorkItem _workItem, string imageUri, string text, string commandName, params FrameworkElement[] Items);
        /// <summary>
        /// This overload takes no WorkItem or command name, unlike the one above.
        /// </summary>
        FrameworkElement CreateNavigationCommandExpander(string imageUri, string text, params FrameworkElement[] Items);
        FrameworkElement CreateNavigationCommand(WorkItem _workItem, string imageUri, string text, string commandName);

        /// <summary>
        /// Both show methods take a view and its window info, which CreateWindowSmartPartInfo can
        /// build.
        /// </summary>
        void ShowPopupWindows(UserControl view, WindowSmartPartInfo smartPartInfo);
        void ShowWindowedWindows(UserControl view, WindowSmartPartInfo smartPartInfo);
        void LoadStyleResource();

        ITabWorkspace MainTabWorkspace
        {
            get;
        }
        WindowSmartPartInfo CreateWindowSmartPartInfo(string Title, string ImageURI);
        /// <summary>
        /// The longer overload also takes the window's startup location and its owner Window.
        /// </summary>
        WindowSmartPartInfo CreateWindowSmartPartInfo(string Title, string ImageURI, WindowStartupLocation StartLocation, Window Owner);
        void SetShellTitle(string Title, string ImageURI);
        StackPanel MenuExtender { get; }
    }
}
