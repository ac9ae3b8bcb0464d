/*
 * User control that loads its XAML, applies Vietnamese text only when that is the current
 * language, and asks ViewManager to close it when the exit button is clicked.
 */
using System.Windows;
using System.Windows.Controls;

using MultiLangHelper;

namespace Viewer.UserControls
{
    public partial class View_Command_4 : UserControl, IView
    {
        public View_Command_4()
        {
            InitializeComponent();
            var currentLang = LangHelper.CurrentLang;
            // For any other language the text defined in the XAML is left as it is.
            if (currentLang != eLang.vi)
            {
            } else LangHelper.ChangeLang(this, eLang.vi);
            Button_Exit.Click += Button_Exit_Click;
        }

        private void Button_Exit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewManager.CloseView(this);
        }
    }
}
