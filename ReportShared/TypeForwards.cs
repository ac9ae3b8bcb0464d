using System.Runtime.CompilerServices;

// ReportShared's classes (src/) compile into the Viewer assembly together with Viewer's own, because
// the two folders use each other's classes. This assembly keeps the ReportShared name and forwards
// its public types there.
[assembly: TypeForwardedTo(typeof(ReportShared.Ultilities.ExportHelper))]
[assembly: TypeForwardedTo(typeof(ReportShared.UserControls.ReportViewer))]
[assembly: TypeForwardedTo(typeof(ReportShared.UserControls.Report_Command))]
[assembly: TypeForwardedTo(typeof(ReportShared.UserControls.Report_Command2List))]
