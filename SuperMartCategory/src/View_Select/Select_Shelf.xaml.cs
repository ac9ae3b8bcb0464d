using System;
using System.Windows;
using DBMLHelper;
using WelviNix;
using Viewer;
using VMUserControls;

namespace SuperMartCategory.View_Select
{
    /// <summary>
    /// Interaction logic for Select_Shelf.xaml
    /// </summary>
    public partial class Select_Shelf : VMUserControl, IView
    {
        bool bIsload = false;

        /// <summary>
        /// Shelf chosen with Button_Select; stays null when the popup is left with Button_Exit or
        /// closed.
        /// </summary>
        ShelfInfo selectedShelf = null;

        /// <summary>
        /// Limits the shelves offered; null offers every shelf.
        /// </summary>
        public Func<ShelfInfo, bool> Condition_GetData;

        public Select_Shelf()
        {
            InitializeComponent();

            Loaded -= Select_Shelf_Loaded;
            Loaded += Select_Shelf_Loaded;
        }

        void Select_Shelf_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload) return;
            bIsload = true;

            ListView_Shelf.ItemsSource = Condition_GetData == null
                ? DataContextHelper.GetGenericEntities<ShelfInfo>()
                : DataContextHelper.GetGenericEntities<ShelfInfo>(Condition_GetData);

            Button_Select.Click -= Button_Select_Click;
            Button_Select.Click += Button_Select_Click;

            Button_Exit.Click -= Button_Exit_Click;
            Button_Exit.Click += Button_Exit_Click;
        }

        /// <summary>
        /// Shows the shelves in a modal popup and returns the one chosen, or null.
        /// </summary>
        public ShelfInfo ShowAndGetSelectedShelf()
        {
            selectedShelf = null;
            ViewManager.ShowPopup(this, "Chọn kệ", WindowState.Normal, WindowStartupLocation.CenterOwner, true);
            return selectedShelf;
        }

        void Button_Select_Click(object sender, RoutedEventArgs e)
        {
            selectedShelf = ListView_Shelf.SelectedItem as ShelfInfo;
            ViewManager.ClosePopup(this);
        }

        void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            selectedShelf = null;
            ViewManager.ClosePopup(this);
        }
    }
}
