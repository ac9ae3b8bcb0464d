/*
 * Wires a toolbar of report commands (new, preview, exit, Excel/Word/PDF export, print and chart)
 * to actions the caller supplies. Each InitCommand overload stores its wiring as a deferred
 * closure in actionMain. That closure runs on the control's Loaded event, or at once inside
 * InitCommand if the control has already loaded, and IsSetCommand keeps it from running twice.
 * After the wiring, the static ShowHideCommandGlobal hook can adjust button visibility, and
 * Chart_Setup either hides the chart button or binds it to a popup chart fed from a grid. The
 * overloads differ in whether the source is a Crystal ReportDocument or an Xceed DataGridControl,
 * and in whether explicit export actions replace the default ExportHelper calls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MultiLangHelper;
using CrystalDecisions.CrystalReports.Engine;
using ReportShared.Ultilities;
using Xceed.Wpf.DataGrid;
using Viewer;

namespace ReportShared.UserControls
{
    /// <summary>
    /// Interaction logic for Report_Command.xaml
    /// </summary>
    public partial class Report_Command : UserControl
    {
        /// <summary>
        /// Deferred wiring closure, built by the first InitCommand call; because every overload
        /// assigns it with ??, later calls keep the first closure and their arguments are never
        /// wired.
        /// </summary>
        private Action actionMain = null;
        /// <summary>
        /// Set at the end of the closure and checked on both run paths, so handlers are attached at
        /// most once even if Loaded fires again, as WPF does when a control is re-added to the
        /// visual tree.
        /// </summary>
        private Boolean IsSetCommand = false;
        /// <summary>
        /// Records that Loaded has fired, so an InitCommand that arrives after load runs the
        /// closure immediately instead of waiting for another Loaded event that may not come.
        /// </summary>
        private Boolean WasViewLoaded = false;
        public Report_Command()
        {
            InitializeComponent();
            LangHelper.ChangeLang(this);
            // Subscribing here covers the case where the host calls InitCommand before the control
            // is loaded, for example from its own constructor.
            this.Loaded += new RoutedEventHandler(Report_Command_Loaded);
        }

        /// <summary>
        /// Runs the deferred wiring when InitCommand came before load; if InitCommand has not been
        /// called yet, only the loaded flag is set.
        /// </summary>
        void Report_Command_Loaded(object sender, RoutedEventArgs e)
        {
            if (actionMain != null && !IsSetCommand)
            {
                actionMain();
                // The hook runs here only on this path; when the closure ran inside InitCommand
                // instead, that call invoked the hook itself.
                if (ShowHideCommandGlobal != null) ShowHideCommandGlobal(this);
            }
            WasViewLoaded = true;
        }

        /// <summary>
        /// Passes null for the chart, so the chart button keeps its current visibility.
        /// </summary>
        public void ShowHideCommand(Visibility? excel, Visibility? word, Visibility? pdf)
        {
            this.ShowHideCommand(excel, word, pdf, null);
        }
        /// <summary>
        /// A null argument leaves that button unchanged; for example (Collapsed, null, null,
        /// Visible) hides Excel, shows Chart and leaves Word and PDF as they were.
        /// </summary>
        public void ShowHideCommand(Visibility? excel, Visibility? word, Visibility? pdf, Visibility? chart)
        {
            if (excel != null) this.Button_Excel.Visibility = excel.Value;
            if (word != null) this.Button_Word.Visibility = word.Value;
            if (pdf != null) this.Button_PDF.Visibility = pdf.Value;
            if (chart != null) this.Button_Chart.Visibility = chart.Value;
        }
        /// <summary>
        /// Crystal report overload: the report comes from a factory, so each click exports the
        /// report as it is at click time, not as it was when the buttons were wired.
        /// </summary>
        public void InitCommand(Action actionNew, Action actionView, Action actionExit, Func<ReportDocument> report)
        {
            actionMain = actionMain ?? (Action)(() =>
            {
                // With a report, all four output buttons get ExportHelper handlers; without one
                // they are collapsed and no handlers are attached to them.
                if (report != null)
                {
                    this.Button_Excel.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) => ExportHelper.ExportToExcel(report()));
                    this.Button_Word.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) => ExportHelper.ExportToWord(report()));
                    this.Button_PDF.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) => ExportHelper.ExportToPDF(report()));
                    this.Button_Print.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) => ExportHelper.Print(report()));
                }
                else
                {
                    this.Button_Excel.Visibility = this.Button_Word.Visibility = this.Button_PDF.Visibility = this.Button_Print.Visibility = Visibility.Collapsed;
                }

                this.Button_New.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) => actionNew());
                this.Button_PreView.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) => actionView());
                this.Button_Exit.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) => actionExit());
                IsSetCommand = true;
            });
            // Handles InitCommand being called after Loaded; before load this is skipped and
            // Report_Command_Loaded runs the closure instead.
            if (WasViewLoaded && !IsSetCommand)
            {
                actionMain();
            }
            // This hook runs on every call; when the closure runs later on Loaded, the hook runs
            // again after it, so its settings still apply.
            if (ShowHideCommandGlobal != null) ShowHideCommandGlobal(this);

            // The report overloads have no grid to chart, so passing null collapses the chart
            // button.
            this.Chart_Setup(null, null);
        }


        /// <summary>
        /// An explicit export action takes precedence over the report, and a button is visible when
        /// either its action or the report exists; for example, with exportWord null and a report
        /// given, Word still exports through ExportHelper.
        /// </summary>
        public void InitCommand(Action actionNew, Action actionView, Action actionExit, Func<ReportDocument> report, Action exportExcel, Action exportWord, Action exportPDF)
        {
            actionMain = actionMain ?? (Action)(() =>
            {
                this.Button_Excel.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (exportExcel != null) exportExcel();
                    else if (report != null) ExportHelper.ExportToExcel(report());
                });
                this.Button_Word.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (exportWord != null) exportWord();
                    else if (report != null) ExportHelper.ExportToWord(report());
                });
                this.Button_PDF.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (exportPDF != null) exportPDF();
                    else if (report != null) ExportHelper.ExportToPDF(report());
                });

                // Print has no override action in this overload, so it is wired and shown only
                // when a report is given.
                if (report != null)
                {
                    this.Button_Print.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) => ExportHelper.Print(report()));
                }

                // These visibility settings are applied inside the closure, before
                // ShowHideCommandGlobal runs, so the hook can still override them.
                this.Button_Excel.Visibility = exportExcel != null || report != null ? Visibility.Visible : Visibility.Collapsed;
                this.Button_Word.Visibility = exportWord != null || report != null ? Visibility.Visible : Visibility.Collapsed;
                this.Button_PDF.Visibility = exportPDF != null || report != null ? Visibility.Visible : Visibility.Collapsed;
                this.Button_Print.Visibility = report != null ? Visibility.Visible : Visibility.Collapsed;

                this.Button_New.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (actionNew != null) actionNew();
                });
                this.Button_PreView.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (actionView != null) actionView();
                });
                this.Button_Exit.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (actionExit != null) actionExit();
                });
                IsSetCommand = true;
            });

            if (WasViewLoaded && !IsSetCommand)
            {
                actionMain();
            }
            if (ShowHideCommandGlobal != null) ShowHideCommandGlobal(this);

            this.Chart_Setup(null, null);
        }

        /// <summary>
        /// Grid overload without a chart title; Chart_Setup then falls back to its default title.
        /// </summary>
        public void InitCommand(Action actionNew, Action actionView, Action actionExit, Func<DataGridControl> report)
        {
            this.InitCommand(actionNew, actionView, actionExit, report, null);
        }
        public void InitCommand(Action actionNew, Action actionView, Action actionExit, Func<DataGridControl> report, Func<string> sChartTitle)
        {
            actionMain = actionMain ?? (Action)(() =>
            {
                if (report != null)
                {
                    // Only Excel export is offered for a grid here, so Word, PDF and Print are
                    // collapsed while Excel keeps its current visibility.
                    this.Button_Excel.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) => ExportHelper.ExportToExcel(report()));
                    this.Button_Word.Visibility = this.Button_PDF.Visibility = this.Button_Print.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.Button_Excel.Visibility = this.Button_Word.Visibility = this.Button_PDF.Visibility = this.Button_Print.Visibility = Visibility.Collapsed;
                }

                this.Button_New.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (actionNew != null) actionNew();
                });
                this.Button_PreView.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (actionView != null) actionView();
                });
                this.Button_Exit.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (actionExit != null) actionExit();
                });
                IsSetCommand = true;
            });

            if (WasViewLoaded && !IsSetCommand)
            {
                actionMain();
            }
            if (ShowHideCommandGlobal != null) ShowHideCommandGlobal(this);

            // With no grid, Chart_Setup is not called at all, so the chart button keeps its
            // current visibility instead of being collapsed as in the report overloads.
            if (report != null) this.Chart_Setup(report, sChartTitle);
        }
        public void InitCommand(Action actionNew, Action actionView, Action actionExit, Func<DataGridControl> report, Action exportExcel, Action exportWord, Action exportPDF, Action print)
        {
            this.InitCommand(actionNew, actionView, actionExit, report, exportExcel, exportWord, exportPDF, print, null);
        }
        /// <summary>
        /// Unlike the report overload, Word, PDF and Print have no fallback to the source: each is
        /// visible and active only when its own action is given, and only Excel falls back to
        /// exporting the grid.
        /// </summary>
        public void InitCommand(Action actionNew, Action actionView, Action actionExit, Func<DataGridControl> report, Action exportExcel, Action exportWord, Action exportPDF, Action print, Func<string> sChartTitle)
        {
            actionMain = actionMain ?? (Action)(() =>
            {
                this.Button_Excel.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (exportExcel != null) exportExcel();
                    else if (report != null) ExportHelper.ExportToExcel(report());
                });
                this.Button_Word.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (exportWord != null) exportWord();
                });
                this.Button_PDF.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (exportPDF != null) exportPDF();
                });
                this.Button_Print.Click += new RoutedEventHandler((System.Object s, RoutedEventArgs e) =>
                {
                    if (print != null) print();
                });

                this.Button_New.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (actionNew != null) actionNew();
                });
                this.Button_PreView.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (actionView != null) actionView();
                });
                this.Button_Exit.Click += new RoutedEventHandler((object sender, RoutedEventArgs e) =>
                {
                    if (actionExit != null) actionExit();
                });

                // Visibility is set after the handlers, so a button with no action stays collapsed
                // even though a handler that does nothing is attached to it.
                this.Button_Excel.Visibility = exportExcel != null || report != null ? Visibility.Visible : Visibility.Collapsed;
                this.Button_Word.Visibility = exportWord != null ? Visibility.Visible : Visibility.Collapsed;
                this.Button_PDF.Visibility = exportPDF != null ? Visibility.Visible : Visibility.Collapsed;
                this.Button_Print.Visibility = print != null ? Visibility.Visible : Visibility.Collapsed;
                IsSetCommand = true;
            });

            if (WasViewLoaded && !IsSetCommand)
            {
                actionMain();
            }
            if (ShowHideCommandGlobal != null) ShowHideCommandGlobal(this);

            if (report != null) this.Chart_Setup(report, sChartTitle);
        }
        /// <summary>
        /// Static and shared by every instance; it is invoked after each InitCommand call and after
        /// wiring that runs on Loaded, so it sees the buttons as the closure left them.
        /// </summary>
        public static Action<Report_Command> ShowHideCommandGlobal = null;

        /// <summary>
        /// Called from every InitCommand that reaches it; a null grid factory collapses the chart
        /// button, otherwise a click handler is added that resolves the grid at click time.
        /// </summary>
        private void Chart_Setup(Func<DataGridControl> fgrid, Func<string> fTitle)
        {
            if (fgrid == null) this.Button_Chart.Visibility = Visibility.Collapsed;
            else this.Button_Chart.Click += new RoutedEventHandler((s, e) =>
            {
                if (fgrid == null) return;
                var grid = fgrid();
                // The factory may return null, for example before the grid exists, and the click
                // then does nothing.
                if (grid == null) return;
                // An empty grid opens no chart, so the click does nothing.
                if (grid.Items.Count > 0)
                {
                    ChartHelper.View_VMChart view = new ChartHelper.View_VMChart();
                    view.SetDataSource(grid);
                    // Without a title factory a fixed default title is used; the chart popup opens
                    // maximized and centered on its owner.
                    var sTitle = fTitle == null ? "Biểu đồ" : fTitle();
                    ViewManager.ShowPopup(view, sTitle, System.Windows.WindowState.Maximized, WindowStartupLocation.CenterOwner, false);
                }
            });
        }
    }
}
