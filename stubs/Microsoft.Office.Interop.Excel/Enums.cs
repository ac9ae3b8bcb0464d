// Stand-in for Excel's interop assembly by Microsoft, which no package registry here serves: only what this project calls.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Platform of a text file being opened.</summary>
    public enum XlPlatform
    {
        xlWindows = 2,
    }

    /// <summary>Which way cells move to make room for inserted ones.</summary>
    public enum XlInsertShiftDirection
    {
        xlShiftDown = -4121,
    }

    /// <summary>Which way cells move to fill the room of deleted ones.</summary>
    public enum XlDeleteShiftDirection
    {
        xlShiftUp = -4162,
    }
}
