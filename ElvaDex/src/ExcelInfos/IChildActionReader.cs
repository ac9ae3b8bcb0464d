/*
 * Marks a reader with a settable flag that says whether it is a child.
 */
namespace ElvaDex.ExcelInfos
{
    public interface IChildActionReader
    {
        bool IsChild
        { get; set; }
    }
}
