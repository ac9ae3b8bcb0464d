// Stand-in for Crystal Reports by SAP, which no package registry here serves: only what this project calls.
namespace CrystalDecisions.Shared
{
    /// <summary>File formats a report can be exported to.</summary>
    public enum ExportFormatType
    {
        PortableDocFormat,
        Excel,
        WordForWindows,
    }

    /// <summary>Where an export goes.</summary>
    public enum ExportDestinationType
    {
        DiskFile,
    }

    /// <summary>Printer paper trays.</summary>
    public enum PaperSource
    {
        Manual,
    }

    /// <summary>What an export writes and where.</summary>
    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object FormatOptions { get; set; }
        public object DestinationOptions { get; set; }
    }

    /// <summary>The file an export to disk writes.</summary>
    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    /// <summary>A request made to a cached report.</summary>
    public class RequestContext
    {
    }
}
