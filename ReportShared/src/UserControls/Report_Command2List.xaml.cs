/*
 * Provides a report command bar with summary and detail export buttons (Excel, Word, PDF), print,
 * chart, new, preview and exit. Callers configure it through one of the InitCommand overloads;
 * some forward to another. Each building overload stores a deferred setup delegate in actionMain
 * that attaches the click handlers and sets button visibility. The delegate runs at once if the
 * control has already loaded; otherwise the Loaded handler runs it. Two flags make this wiring
 * happen once per instance. After setup, the static ShowHideCommandGlobal hook can adjust buttons,
 * and ShowHideCommand lets callers override single buttons.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CrystalDecisions.CrystalReports.Engine;
using MultiLangHelper;
using Viewer;

using ReportShared.Ultilities;
using Xceed.Wpf.DataGrid;
using XceedGrid;
using ChartHelper;

namespace ReportShared.UserControls
{
    /// <summary>
    /// Interaction logic for Report_Command2List.xaml
    /// </summary>
    public partial class Report_Command2List : UserControl
    {
        /// <summary>
        /// Static, so one hook assigned here applies to every instance; it receives the control
        /// being set up. It runs after InitCommand and again after deferred setup on Loaded, and
        /// because it runs after the wiring, its visibility changes win over those made by
        /// actionMain.
        /// </summary>
        public static Action<Report_Command2List> ShowHideCommandGlobal;

        public Report_Command2List()
        {
            InitializeComponent();
            LangHelper.ChangeLang(this);

            this.Loaded += Report_Command2List_Loaded;
        }

        #region Private Members
        /// <summary>
        /// Setup delegate built by the first InitCommand call. It stays null until then, so a
        /// Loaded event before any InitCommand call does nothing.
        /// </summary>
        Action actionMain = null;
        /// <summary>
        /// Set true at the end of actionMain. It keeps the wiring from running twice, which would
        /// attach a second handler to each button and run each command twice per click.
        /// </summary>
        bool IsSetCommand = false;
        /// <summary>
        /// Records that Loaded has fired, so InitCommand knows it can run actionMain immediately
        /// instead of waiting for Loaded.
        /// </summary>
        bool WasViewLoaded = false;
        #endregion

        #region Private Events
        private void Report_Command2List_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs deferred setup when InitCommand was called before the control loaded. Loaded
            // can fire again when the control is re-added to the visual tree; IsSetCommand then
            // keeps the handlers from being attached again, and the hook is not called again
            // either.
            if (actionMain != null && !IsSetCommand)
            {
                actionMain();
                if (ShowHideCommandGlobal != null)
                    ShowHideCommandGlobal(this);
            }
            WasViewLoaded = true;
        }
        #endregion

        public void ShowHideCommand(Visibility? excel, Visibility? word, Visibility? pdf,
            Visibility? exceldetail, Visibility? worddetail, Visibility? pdfdetail)
        {
            // Passes null for the chart, so this overload leaves Button_Chart as it is.
            ShowHideCommand(excel, word, pdf, null, exceldetail, worddetail, pdfdetail);
        }
        public void ShowHideCommand(Visibility? excel, Visibility? word, Visibility? pdf,
            Visibility? chart,
            Visibility? exceldetail, Visibility? worddetail, Visibility? pdfdetail)
        {
            // A null argument leaves that button's current visibility unchanged; neither overload
            // touches the print buttons.
            if (excel != null) Button_ExcelSumary.Visibility = excel.Value;
            if (word != null) Button_WordSumary.Visibility = word.Value;
            if (pdf != null) Button_PDFSumary.Visibility = pdf.Value;

            if (chart != null) Button_Chart.Visibility = chart.Value;

            if (exceldetail != null) Button_ExcelDetail.Visibility = exceldetail.Value;
            if (worddetail != null) Button_WordDetail.Visibility = worddetail.Value;
            if (pdfdetail != null) Button_PDFDetail.Visibility = pdfdetail.Value;
        }
        public void InitCommand(Action actionNew, Action actionView, Action actionExit,
            Func<ReportDocument> report)
        {
            // Only the first InitCommand call on an instance defines the wiring. Later calls keep
            // the earlier delegate and their button arguments are ignored, though they still run
            // the hook and the chart setup below.
            if (actionMain == null)
            actionMain = () =>
            {
                if (report != null)
                {
                    // report is invoked on every click, so each export gets the document as it is
                    // at that moment rather than at setup time.
                    this.Button_ExcelSumary.Click += (sender, e) => ExportHelper.ExportToExcel(report());
                    this.Button_WordSumary.Click += (sender, e) => ExportHelper.ExportToWord(report());
                    this.Button_PDFSumary.Click += (sender, e) => ExportHelper.ExportToPDF(report());
                    this.Button_PrintSumary.Click += (sender, e) => ExportHelper.Print(report());

                    this.Button_ExcelDetail.Click += (sender, e) => ExportHelper.ExportToExcel(report());
                    this.Button_WordDetail.Click += (sender, e) => ExportHelper.ExportToWord(report());
                    this.Button_PDFDetail.Click += (sender, e) => ExportHelper.ExportToPDF(report());
                    this.Button_PrintDetail.Click += (sender, e) => ExportHelper.Print(report());
                }
                else
                {
                    // Without a report there is nothing to export or print, so all eight export
                    // and print buttons are hidden; New, Preview and Exit remain.
                    Button_ExcelSumary.Visibility = Button_ExcelDetail.Visibility =
                    Button_WordSumary.Visibility = Button_PDFSumary.Visibility = 
                    Button_PrintSumary.Visibility =
                    Button_WordDetail.Visibility =Button_PDFDetail.Visibility = 
                    Button_PrintDetail.Visibility =
                        Visibility.Collapsed;
                }

                //Common commands
                Button_New.Click += (sender, e) => actionNew();
                Button_PreView.Click += (sender, e) => actionView();
                Button_Exit.Click += (sender, e) => actionExit();

                IsSetCommand = true;
            };

            // Already loaded means Loaded will not run the delegate, so it runs here; before
            // loading, the Loaded handler runs it later.
            if (WasViewLoaded && !IsSetCommand)
            {
                actionMain();
            }

            // If the view is not loaded yet, actionMain runs after this hook on Loaded. Loaded
            // then runs the hook again, so its settings still apply.
            if (ShowHideCommandGlobal != null)
                ShowHideCommandGlobal(this);
            // A ReportDocument gives no grid, so this always collapses the chart button. It runs
            // after the hook, so it overrides any chart visibility the hook set at this point.
            Chart_Setup(null, null);
        }
        public void InitCommand(Action actionNew, Action actionView, Action actionExit,
            Func<ReportDocument> report,
            Action exportExcel, Action exportWord, Action exportPDF,
            Action exportExcelDetail, Action exportWordDetail, Action exportPDFDetail)
        {
            if (actionMain == null)
            actionMain = () =>
            {
                // A custom exporter takes priority and the report's generic export is the
                // fallback. With neither, the click does nothing, and the button is collapsed
                // below.
                this.Button_ExcelSumary.Click += (sender, e) =>
                {
                    if (exportExcel != null)
                        exportExcel();
                    else if (report != null)
                        ExportHelper.ExportToExcel(report());
                };
                this.Button_WordSumary.Click += (sender, e) =>
                {
                    if (exportWord != null)
                        exportWord();
                    else if (report != null)
                        ExportHelper.ExportToWord(report());
                };
                this.Button_PDFSumary.Click += (sender, e) =>
                {
                    if (exportPDF != null)
                        exportPDF();
                    else if (report != null)
                        ExportHelper.ExportToPDF(report());
                };
                // This overload has no custom print action, so printing is only wired when a
                // report exists.
                if (report != null)
                    this.Button_PrintSumary.Click += (sender, e) => ExportHelper.Print(report());

                this.Button_ExcelDetail.Click += (sender, e) =>
                    {
                        if (exportExcelDetail != null)
                            exportExcelDetail();
                        else if (report != null)
                            ExportHelper.ExportToExcel(report());
                    };
                this.Button_WordDetail.Click += (sender, e) =>
                    {
                        if (exportWordDetail != null)
                            exportWordDetail();
                        else if (report != null)
                            ExportHelper.ExportToWord(report());
                    };
                this.Button_PDFDetail.Click += (sender, e) =>
                    {
                        if (exportPDFDetail != null)
                            exportPDFDetail();
                        else if (report != null)
                            ExportHelper.ExportToPDF(report());
                    };
                if (report != null)
                    this.Button_PrintDetail.Click += (sender, e) => ExportHelper.Print(report());

                // Visible when either path can handle the click: exportExcel null with report set
                // gives Visible, and both null gives Collapsed. Each print button uses the PDF
                // condition of its own row.
                Button_ExcelSumary.Visibility = exportExcel == null && report == null ? Visibility.Collapsed : Visibility.Visible;
                Button_WordSumary.Visibility = exportWord == null && report == null ? Visibility.Collapsed : Visibility.Visible;
                Button_PDFSumary.Visibility = exportPDF == null && report == null ? Visibility.Collapsed : Visibility.Visible;
                Button_PrintSumary.Visibility = exportPDF == null && report == null ? Visibility.Collapsed : Visibility.Visible;

                Button_ExcelDetail.Visibility = exportExcelDetail == null && report == null ? Visibility.Collapsed : Visibility.Visible;
                Button_WordDetail.Visibility = exportWordDetail == null && report == null ? Visibility.Collapsed : Visibility.Visible;
                Button_PDFDetail.Visibility = exportPDFDetail == null && report == null ? Visibility.Collapsed : Visibility.Visible;
                Button_PrintDetail.Visibility = exportPDFDetail == null && report == null ? Visibility.Collapsed : Visibility.Visible;

                //Common commands
                Button_New.Click += (sender, e) => { if (actionNew != null) actionNew(); };
                // Null common actions are tolerated here: the click simply does nothing.
                Button_PreView.Click += (sender, e) => { if (actionView != null) actionView(); };
                Button_Exit.Click += (sender, e) => { if (actionExit != null) actionExit(); };

                IsSetCommand = true;
            };

            if (WasViewLoaded && !IsSetCommand)
            {
                actionMain();
            }

            if (ShowHideCommandGlobal != null)
                ShowHideCommandGlobal(this);
            Chart_Setup(null, null);
        }
        public void InitCommand(Action actionNew, Action actionView, Action actionExit,
            Func<XceedDataGrid> report)
        {
            // Forwards with no title factory, so the chart popup falls back to its default title.
            InitCommand(actionNew, actionView, actionExit, report, null);
        }
        public void InitCommand(Action actionNew, Action actionView, Action actionExit,
            Func<XceedDataGrid> report, Func<string> sChartTitle)
        {
            if (actionMain == null)
            actionMain = () =>
            {
                // Only Excel export through ExportHelper is wired for a grid, so the Word, PDF and
                // print buttons are hidden. The two Excel buttons keep their current visibility.
                if (report != null)
                {
                    this.Button_ExcelSumary.Click += (sender, e) => ExportHelper.ExportToExcel(report());
                    this.Button_ExcelDetail.Click += (sender, e) => ExportHelper.ExportToExcel(report());

                    //Visibility
                    Button_WordSumary.Visibility = Button_PDFSumary.Visibility = Button_PrintSumary.Visibility =
                        Button_WordDetail.Visibility = Button_PDFDetail.Visibility = Button_PrintDetail.Visibility =
                        Visibility.Collapsed;
                }
                else
                {
                    Button_ExcelSumary.Visibility = Button_ExcelDetail.Visibility =
                    Button_WordSumary.Visibility = Button_PDFSumary.Visibility =
                    Button_PrintSumary.Visibility =
                    Button_WordDetail.Visibility = Button_PDFDetail.Visibility =
                    Button_PrintDetail.Visibility =
                        Visibility.Collapsed;
                }

                //Common commands
                Button_New.Click += (sender, e) => { if (actionNew != null) actionNew(); };
                Button_PreView.Click += (sender, e) => { if (actionView != null) actionView(); };
                Button_Exit.Click += (sender, e) => { if (actionExit != null) actionExit(); };

                IsSetCommand = true;
            };

            if (WasViewLoaded && !IsSetCommand)
            {
                actionMain();
            }

            if (ShowHideCommandGlobal != null)
                ShowHideCommandGlobal(this);
            // Chart setup only happens with a grid. When report is null, the chart button keeps
            // whatever visibility it had, including any the hook set.
            if (report != null)
                Chart_Setup(report, sChartTitle);
        }
        public void InitCommand(Action actionNew, Action actionView, Action actionExit,
            Func<XceedDataGrid> report,
            Action exportExcel, Action exportWord, Action exportPDF, Action print,
            Action exportExcelDetail, Action exportWordDetail, Action exportPDFDetail, Action printDetail)
        {
            // Forwards with a null chart title, so the popup uses its default title.
            InitCommand(actionNew, actionView, actionExit, report,
                exportExcel, exportWord, exportPDF, print,
                exportExcelDetail, exportWordDetail, exportPDFDetail, printDetail, null);
        }
        public void InitCommand(Action actionNew, Action actionView, Action actionExit,
            Func<XceedDataGrid> report,
            Action exportExcel, Action exportWord, Action exportPDF, Action print,
            Action exportExcelDetail, Action exportWordDetail, Action exportPDFDetail, Action printDetail,
            Func<string> sChartTitle)
        {
            if (actionMain == null)
            actionMain = () =>
            {
                this.Button_ExcelSumary.Click += (sender, e) =>
                {
                    if (exportExcel != null)
                        exportExcel();
                    else if (report != null)
                        ExportHelper.ExportToExcel(report());
                };
                // Word, PDF and print have no grid fallback, so they act only through the supplied
                // actions and are hidden below when those actions are null.
                this.Button_WordSumary.Click += (sender, e) => { if (exportWord != null) exportWord(); };
                this.Button_PDFSumary.Click += (sender, e) => { if (exportPDF != null) exportPDF(); };
                this.Button_WordDetail.Click += (sender, e) => { if (exportWordDetail != null) exportWordDetail(); };
                this.Button_PDFDetail.Click += (sender, e) => { if (exportPDFDetail != null) exportPDFDetail(); };
                this.Button_PrintSumary.Click += (s, e) =>
                {
                    if (print != null)
                        print();
                };
                this.Button_ExcelDetail.Click += (sender, e) =>
                {
                    if (exportExcelDetail != null)
                        exportExcelDetail();
                    else if (report != null)
                        ExportHelper.ExportToExcel(report());
                };
                this.Button_PrintDetail.Click += (s, e) =>
                {
                    if (printDetail != null)
                        printDetail();
                };

                this.Button_New.Click += (sender, e) => { if (actionNew != null) actionNew(); };
                this.Button_PreView.Click += (sender, e) => { if (actionView != null) actionView(); };
                this.Button_Exit.Click += (sender, e) => { if (actionExit != null) actionExit(); };
                
                // The Excel buttons stay visible if either a custom exporter or the grid fallback
                // exists; every other button depends only on its own action.
                Button_ExcelSumary.Visibility = exportExcel == null && report == null ? Visibility.Collapsed : Visibility.Visible;
                Button_WordSumary.Visibility = exportWord == null ? Visibility.Collapsed : Visibility.Visible;
                Button_PDFSumary.Visibility = exportPDF == null ? Visibility.Collapsed : Visibility.Visible;
                Button_PrintSumary.Visibility = print == null ? Visibility.Collapsed : Visibility.Visible;

                Button_ExcelDetail.Visibility = exportExcelDetail == null && report == null ? Visibility.Collapsed : Visibility.Visible;
                Button_WordDetail.Visibility = exportWordDetail == null ? Visibility.Collapsed : Visibility.Visible;
                Button_PDFDetail.Visibility = exportPDFDetail == null ? Visibility.Collapsed : Visibility.Visible;
                Button_PrintDetail.Visibility = printDetail == null ? Visibility.Collapsed : Visibility.Visible;

                IsSetCommand = true;
            };

            if (WasViewLoaded && !IsSetCommand)
            {
                actionMain();
            }

            if (ShowHideCommandGlobal != null)
                ShowHideCommandGlobal(this);
            // As in the shorter grid overload, a null grid skips chart setup and leaves the chart
            // button's visibility as it was.
            if (report != null)
                Chart_Setup(report, sChartTitle);
        }

        #region Private Methods
        private void Chart_Setup(Func<XceedDataGrid> fgrid, Func<string> fTitle)
        {
            // A null grid factory means there is no chart source, so the button is hidden and no
            // handler is attached.
            if (fgrid == null) { Button_Chart.Visibility = Visibility.Collapsed; return; }
            this.Button_Chart.Click += (s, e) =>
                {
                    if (fgrid == null) return;
                    // The grid is fetched at click time, so the chart reflects the rows the grid
                    // holds when the button is pressed.
                    XceedDataGrid grid = fgrid();

                    if (grid == null) return;
                    // An empty grid opens nothing and gives no message.
                    if (grid.Items.Count > 0)
                    {
                        var vMChart = new View_VMChart();
                        vMChart.SetDataSource(grid);
                        // With no title factory, a fixed default title is used; otherwise the
                        // title is fetched at click time.
                        string sTitle = fTitle == null ? "Biểu đồ" : fTitle();
                        ViewManager.ShowPopup(vMChart, sTitle, WindowState.Maximized, WindowStartupLocation.CenterOwner, false);
                    }
                };
        }
        #endregion

    }

}
