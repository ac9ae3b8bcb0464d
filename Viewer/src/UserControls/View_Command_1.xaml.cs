using System.Windows.Controls;

namespace Viewer.UserControls
{
    /// <summary>
    /// Command bar of the category screens. ViewCategory_1, ViewCategory_1_2 and ViewCategory_2
    /// bind their commands to its buttons.
    /// </summary>
    public partial class View_Command_1 : UserControl
    {
        public View_Command_1()
        {
            InitializeComponent();

            // Only Vietnamese triggers ChangeLang. Every other language keeps the English captions
            // from the XAML.
            MultiLangHelper.eLang lang = MultiLangHelper.LangHelper.CurrentLang;
            if (lang != MultiLangHelper.eLang.vi) return;
            MultiLangHelper.LangHelper.ChangeLang(this, MultiLangHelper.eLang.vi);
        }
    }
}
