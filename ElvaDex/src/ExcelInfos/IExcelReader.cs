/*
 * A reader exposes the zone it works on and a true-or-false test of a cell's key text.
 */
namespace ElvaDex.ExcelInfos
{
    public interface IExcelReader
    {
        IZoneInfo Zone
        { get; }

        bool CheckKeyword(string keyText);
    }
}
