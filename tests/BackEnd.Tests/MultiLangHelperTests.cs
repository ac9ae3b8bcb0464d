using System.IO;
using FileFolder;
using MultiLangHelper;
using XMLDataSerializer;
using Xunit;

namespace BackEnd.Tests
{
    public class MultiLangHelperTests
    {
        [Fact]
        public void LangsDataIsLookedUpByItsDefaultText()
        {
            string path = AppInfo.AppDirectory + "Langs.data";
            try
            {
                XMLData<Lang>.SaveAllEntities(path,
                    new Lang { Default = "Lưu", English = "Save", Chinesse = "保存" },
                    new Lang { Default = "Thoát", English = "Exit", Chinesse = "退出" });
                // Clearing the cached list makes DicLangs load again from the file just written
                // instead of reusing an earlier load.
                Lang._Langs = null;

                // Entries are keyed by Default, so the two saved rows give two keys.
                Assert.Equal(2, Lang.DicLangs.Count);
                Assert.Equal("Exit", Lang.DicLangs["Thoát"].English);
                Assert.Equal("保存", Lang.DicLangs["Lưu"].Chinesse);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
