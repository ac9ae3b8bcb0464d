/*
 * Loads the command-bar control from its XAML and, only when MultiLangHelper's current language is
 * eLang.vi, passes the control to LangHelper.ChangeLang for that language.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Viewer.UserControls
{
    /// <summary>
    /// Interaction logic for View_Command_3.xaml
    /// </summary>
    public partial class View_Command_3 : UserControl
    {
        public View_Command_3()
        {
            InitializeComponent();

            MultiLangHelper.eLang lang = MultiLangHelper.LangHelper.CurrentLang;
            if (lang != MultiLangHelper.eLang.vi) return;
            MultiLangHelper.LangHelper.ChangeLang(this, MultiLangHelper.eLang.vi);
        }
    }
}
