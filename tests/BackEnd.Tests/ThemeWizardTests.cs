using System.Reflection;
using Microsoft.VisualStudio.TemplateWizard;
using Xceed.Wpf.DataGrid.ThemeWizard;
using Xunit;

namespace BackEnd.Tests
{
    // ThemeWizard: which template files an item template keeps, and the language check that
    // aborts the template. RunStarted shows a WPF window after that check, so the view choices are
    // put on the wizard the way RunStarted stores them.
    public class ThemeWizardTests
    {
        private static IWizard ItemModeWizard(bool table, bool card, bool compactCard, bool cardflow3D)
        {
            var wizard = new Wizard();
            void Set(string field, bool value) =>
                typeof(Wizard).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wizard, value);
            Set("m_bItemMode", true);
            Set("m_bShouldIncludeTableView", table);
            Set("m_bShouldIncludeCardView", card);
            Set("m_bShouldIncludeCompactCardView", compactCard);
            Set("m_bShouldIncludeCardflowView3D", cardflow3D);
            return wizard;
        }

        [Fact]
        public void ProjectTemplate_KeepsEveryFile()
        {
            IWizard wizard = new Wizard();
            Assert.True(wizard.ShouldAddProjectItem("CardView.Basic.xaml"));
        }

        [Theory]
        // CardView graphics stay while either card view is chosen.
        [InlineData("CardView.Basic.Graphics.xaml", false, false, true, false, true)]
        [InlineData("CardView.Basic.Graphics.xaml", true, false, false, false, false)]
        [InlineData("CardView.Basic.xaml", true, false, true, false, false)]
        [InlineData("TableView.Basic.Graphics.xaml", false, true, true, true, false)]
        [InlineData("TableView.Basic.xaml", true, false, false, false, true)]
        [InlineData("CompactCardView.Basic.xaml", true, true, false, true, false)]
        [InlineData("CardflowView3D.Basic.Graphics.xaml", true, true, true, false, false)]
        // The basic theme class is dropped only when CardflowView3D is chosen.
        [InlineData("BasicTheme.cs", true, false, false, true, false)]
        [InlineData("BasicTheme.vb", true, false, false, false, true)]
        // Other files and other letter cases are always kept.
        [InlineData("tableview.basic.xaml", false, false, false, false, true)]
        [InlineData("Themes.xaml", false, false, false, false, true)]
        public void ItemTemplate_KeepsOnlyFilesOfChosenViews(string file, bool table, bool card, bool compactCard, bool cardflow3D, bool kept)
        {
            Assert.Equal(kept, ItemModeWizard(table, card, compactCard, cardflow3D).ShouldAddProjectItem(file));
        }

        // RunStarted reads "$Language$" first; it opens a WPF window right after, so the check is
        // called on its own here.
        private static object ProjectType(string language)
        {
            var check = typeof(Wizard).GetMethod("GetProjectTypeFromString", BindingFlags.NonPublic | BindingFlags.Instance);
            try { return check.Invoke(new Wizard(), new object[] { language }).ToString(); }
            catch (TargetInvocationException ex) { return ex.InnerException; }
        }

        [Theory]
        [InlineData("VisualBasic", "VisualBasic")]
        [InlineData("CSharp", "CSharp")]
        [InlineData("", "CSharp")]
        [InlineData(null, "CSharp")]
        public void Language_ChoosesGeneratedSyntax(string language, string expected)
        {
            Assert.Equal(expected, ProjectType(language));
        }

        [Theory]
        [InlineData("visualbasic")]
        [InlineData("FSharp")]
        public void Language_Unknown_BacksOutOfTemplate(string language)
        {
            var ex = Assert.IsType<WizardBackoutException>(ProjectType(language));
            Assert.Equal("Unknown project type : \"" + language + "\"", ex.Message);
        }
    }
}
