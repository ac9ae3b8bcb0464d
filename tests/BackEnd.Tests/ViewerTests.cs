using System.Reflection;
using Viewer;
using Xunit;

namespace BackEnd.Tests
{
    // ViewManager, ViewerHelper and the ViewCategory controllers host WPF windows and controls,
    // which Mono cannot load; what is tested here is the wording MessageBoxHelper shows.
    public class ViewerTests
    {
        /// <summary>
        /// The texts come from private static methods, which reflection reaches without showing a
        /// message box. A renamed method makes GetMethod return null and the test fail.
        /// </summary>
        static string Text(string method, params object[] args)
        {
            return (string)typeof(MessageBoxHelper)
                .GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, args);
        }

        [Theory]
        [InlineData("Thêm mới", true, "Thêm mới Kho chính thành công")]
        [InlineData("Cập nhật", false, "Cập nhật Kho chính thất bại")]
        [InlineData("Xóa", true, "Xóa Kho chính thành công")]
        public void ResultMessageNamesTheActionTheRecordAndTheOutcome(string action, bool success, string expected)
        {
            // The record name carries a space on each side, and the expected text has single
            // spaces around it.
            Assert.Equal(expected, Text("Text_Result", action, " Kho chính ", success));
        }

        [Fact]
        public void DeleteQuestionNamesTheRecordOnlyWhenGiven()
        {
            Assert.Equal("Bạn có chắc là muốn xóa Kho \"Kho chính\" không?", Text("Text_QuesionWhenDelete", "Kho", "Kho chính"));
            // An empty record name leaves out the quoted part.
            Assert.Equal("Bạn có chắc là muốn xóa Chiết khấu khách hàng bán sỉ không?", Text("Text_QuesionWhenDelete", "Chiết khấu khách hàng bán sỉ", ""));
        }
    }
}
