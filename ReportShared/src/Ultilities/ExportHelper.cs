using System;
using System.Collections.Generic;
using System.Collections;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ElvaDex;
using FileFolder;
using System.Windows;
using Xceed.Wpf.DataGrid;
using XceedGrid.Columns;
using Xceed.Wpf.DataGrid.Export;

namespace ReportShared.Ultilities
{
    /// <summary>
    /// Extension and static helpers for exporting and printing. Failures reach the caller as a
    /// false return or a message box, not as exceptions, so callers must check the result.
    /// </summary>
    public static class ExportHelper
    {

        #region export to pdf

        /// <summary>
        /// Export 
        /// /*----------------.
        //| 275.Extension Method |
        //'----------------*/
        /// Require Using CrystalDecisions.CrystalReports.Engine
        /// </summary>
        /// <param name="report"></param>
        /// <param name="ExportFileName"></param>
        /// <returns></returns>
        public static bool ExportToPDF(this ReportDocument report, string ExportFileName)
        {
            // Passes runFile as true, so the PDF opens in its default program as soon as the
            // export succeeds.
            return report.ExportToPDF(ExportFileName, true);
        }

        /// <summary>
        /// Export report sang dang PDF, Hiển thị cửa sổ tìm file, va tu dong mở file neu export thanh cong
        /// </summary>
        /// <param name="report"></param>
        /// <returns>False - neu co loi xay ra. ngược lại trả về true</returns>
        public static bool ExportToPDF(this ReportDocument report)
        {
            if (report == null) return false;
            // The save dialog comes first. An empty path means the user cancelled, and that
            // returns false with no message.
            String ExportFileName = ChooseFileDialog.ChooseFile_PDF_4Save();
            if (string.IsNullOrEmpty(ExportFileName)) return false;
            return report.ExportToPDF(ExportFileName);
        }

        /// <summary>
        /// Export Report gốc sang kiểu PDF
        /// </summary>
        /// <param name="report"></param>
        /// <param name="ExportFileName">Tên file PDF cần xuất ra</param>
        /// <param name="runFile">
        /// Tự động mở file Pdf sau khi output thanh công, default = true
        /// Check value Equals (Warning: Very Impotant)
        /// </param>
        /// <returns>False - neu co loi xay ra. Nguoc lai: True</returns>
        public static bool ExportToPDF(this ReportDocument report, string ExportFileName, bool runFile)
        {
            // Delegates to ExportTo, which catches export errors, shows them and returns false.
            return report.ExportTo(ExportFormatType.PortableDocFormat, ExportFileName, runFile);
        }

        #endregion

        #region Export Excel With IList

        /// <summary>
        /// Export Dữ liệu từ một IList vào trong file excel
        /// </summary>
        /// <param name="datas">Dữ liệu cần xuất</param>
        /// <param name="sExportTemplateFileName">file excel dùng để làm file export</param>
        /// <param name="addParamater">Action add một số tham số cho file xuất excel</param>
        /// <returns>Cho biết có export successful <c>true</c> hay không <c>false</c></returns>
        public static bool ExportToExcel(IList datas, string sExportTemplateFileName, Action<ExcelExporter> addParamater)
        {
            // Always asks whether to open the file after a successful export.
            return ExportToExcel(datas, sExportTemplateFileName, addParamater, true);
        }

        /// <summary>
        /// Export Strongtype List into Gien Export File.
        /// Luôn hỏi người dùng có muốn mở file ngay sau khi export xong
        /// </summary>
        /// <typeparam name="TEntity">Type of item on List</typeparam>
        /// <param name="datas">List data will to export</param>
        /// <param name="sExportTemplateFileName">Exel file template</param>
        /// <param name="addParamater">return Excel Exporter for add more setting</param>
        /// <returns>Cho biết có export successful <c>true</c> hay không <c>false</c></returns>
        public static bool ExportToExcelWithStrongType<TEntity>(IList<TEntity> datas, string sExportTemplateFileName, Action<ExcelExporter> addParamater) where TEntity : class
        {
            // Always asks whether to open the file after a successful export.
            return ExportToExcelWithStrongType<TEntity>(datas, sExportTemplateFileName, addParamater, true);
        }


        /// <summary>
        /// Export Dữ liệu từ một IList vào trong file excel
        /// </summary>
        /// <param name="datas">Dữ liệu cần xuất ra IList</param>
        /// <param name="sExportTemplateFileName">file excel dùng để làm file export</param>
        /// <param name="addParamater">Action add một số tham số cho file xuất excel</param>
        /// <param name="AskQuentionOpenFileWhenFinish">
        /// Có hỏi người dùng có muốn mở file ngay sau khi export xong ko <c>true</c> hay không hỏi <c>false</c>
        /// </param>
        /// <returns>Cho biết có export successful <c>true</c> hay không <c>false</c></returns>
        public static bool ExportToExcel(IList datas, string sExportTemplateFileName, Action<ExcelExporter> addParamater, Boolean AskQuentionOpenFileWhenFinish)
        {
            // An empty list is refused before any dialog, so the user is not asked for a file name
            // that would never be written.
            if (datas == null || datas.Count == 0)
            {
                System.Windows.MessageBox.Show("Không có dữ liệu để xuất");
                return false;
            }

            // The user picks the output file before the template is looked up. A missing template
            // is therefore only reported after the save dialog.
            String ExportFileName = ChooseFileDialog.ChooseFile_Excel_4Save();
            if (string.IsNullOrEmpty(ExportFileName)) return false;


            // A template name that does not exist as given is tried again with
            // AppInfo.AppDirectory prepended by plain string concatenation. No separator is
            // inserted, so a relative name is joined exactly as passed.
            if (!System.IO.File.Exists(sExportTemplateFileName))
                sExportTemplateFileName = AppInfo.AppDirectory + sExportTemplateFileName;

            if (!System.IO.File.Exists(sExportTemplateFileName))
            {
                System.Windows.MessageBox.Show("Không tìm thấy file" + sExportTemplateFileName + ". Xin xem lại");
                return false;
            }
            try
            {
                // The template is set before the callback runs, so the callback can still override
                // TemplateFileName or add other settings before Export.
                ExcelExporter exporter = new ExcelExporter(ExportFileName);
                exporter.TemplateFileName = sExportTemplateFileName;

                if (addParamater != null)
                    addParamater(exporter);

                // A false from Export returns false without any message to the user.
                if (exporter.Export(datas))
                {
                    if (AskQuentionOpenFileWhenFinish)
                    {
                        // The default button is Yes, so pressing Enter opens the file.
                        if (MessageBox.Show("Đã xuất xong. Bạn có muốn mở file lên ngay không?", "Thanh Lam thông báo", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                        {
                            FileFolder.RunFileHelper.RunFile(ExportFileName);
                        }
                    }
                    return true;
                }
                else return false;

            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return false;
            }
        }


        /// <summary>
        /// Export Dữ liệu từ một IEnumerable vào trong file excel
        /// </summary>
        /// <param name="datas">Dữ liệu cần xuất</param>
        /// <param name="sExportTemplateFileName">file excel dùng để làm file export</param>
        /// <param name="addParamater">Action add một số tham số cho file xuất excel</param>
        /// <param name="AskQuentionOpenFileWhenFinish">
        /// Có hỏi người dùng có muốn mở file ngay sau khi export xong ko <c>true</c> hay không hỏi <c>false</c>
        /// </param>
        /// <returns>Cho biết có export successful <c>true</c> hay không <c>false</c></returns>
        public static bool ExportToExcelWithIEnumerable(IEnumerable datas, string sExportTemplateFileName, Action<ExcelExporter> addParamater, Boolean AskQuentionOpenFileWhenFinish)
        {
            // Only inputs that are also IList are exported. Any other IEnumerable, such as an
            // unmaterialised query, returns false with no message.
            if (datas == null) return false;
            IList list = datas as IList;
            if (list != null) return ExportToExcel(list, sExportTemplateFileName, addParamater, AskQuentionOpenFileWhenFinish);
            return false;
        }

        /// <summary>
        /// Export Dữ liệu từ một IEnumerable vào trong file excel
        /// </summary>
        /// <param name="datas">Dữ liệu cần xuất</param>
        /// <param name="sExportTemplateFileName">file excel dùng để làm file export</param>
        /// <param name="addParamater">Action add một số tham số cho file xuất excel</param>
        /// <returns>Cho biết có export successful <c>true</c> hay không <c>false</c></returns>
        public static bool ExportToExcelWithIEnumerable(IEnumerable datas, string sExportTemplateFileName, Action<ExcelExporter> addParamater)
        {
            // Only inputs that are also IList are exported. Any other IEnumerable returns false
            // with no message.
            if (datas == null) return false;
            IList list = datas as IList;
            if (list != null) return ExportToExcel(list, sExportTemplateFileName, addParamater, true);
            return false;
        }

        /// <summary>
        /// Export Strongtype List into Gien Export File.
        /// </summary>
        /// <typeparam name="TEntity">Type of item on List</typeparam>
        /// <param name="datas">List data will to export</param>
        /// <param name="sExportTemplateFileName">Exel file template</param>
        /// <param name="addParamater">return Excel Exporter for add more setting</param>
        /// <param name="AskQuentionOpenFileWhenFinish">Ask open file when finish</param>
        /// <returns></returns>
        public static bool ExportToExcelWithStrongType<TEntity>(IList<TEntity> datas, string sExportTemplateFileName, Action<ExcelExporter> addParamater, Boolean AskQuentionOpenFileWhenFinish) where TEntity : class
        {
            // Same flow as the IList overload, but Export is called with the element type so the
            // exporter can work from TEntity rather than the runtime item type.
            if (datas == null || datas.Count == 0)
            {
                System.Windows.MessageBox.Show("Không có dữ liệu để xuất");
                return false;
            }

            String ExportFileName = ChooseFileDialog.ChooseFile_Excel_4Save();
            if (string.IsNullOrEmpty(ExportFileName)) return false;


            // Same fallback as the IList overload: AppInfo.AppDirectory is concatenated directly
            // in front of the name.
            if (!System.IO.File.Exists(sExportTemplateFileName))
                sExportTemplateFileName = AppInfo.AppDirectory + sExportTemplateFileName;

            if (!System.IO.File.Exists(sExportTemplateFileName))
            {
                System.Windows.MessageBox.Show("Không tìm thấy file" + sExportTemplateFileName + ". Xin xem lại");
                return false;
            }
            try
            {
                ExcelExporter exporter = new ExcelExporter(ExportFileName);
                exporter.TemplateFileName = sExportTemplateFileName;

                if (addParamater != null)
                    addParamater(exporter);

                if (exporter.Export<TEntity>(datas))
                {
                    if (AskQuentionOpenFileWhenFinish)
                    {
                        if (MessageBox.Show("Đã xuất xong. Bạn có muốn mở file lên ngay không?", "Thanh Lam thông báo", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                        {
                            FileFolder.RunFileHelper.RunFile(ExportFileName);
                        }
                    }
                    return true;
                }
                else return false;

            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return false;
            }
        }

        #endregion

        #region Print By Excel

        /// <summary>
        /// In ấn trực tiếp bằng Excel. Áp dụng cho mọi Data.
        /// Có nghĩa là Dữ liệu được xuất ra Excel rồi mở bằng Excel và in trực tiếp
        /// </summary>
        /// <param name="datas">Dữ liệu in</param>
        /// <param name="sExportTemplateFileName">File excel dùng làm nguồn đổ dữ liệu</param>
        /// <param name="addParamater">Định dạng file excel</param>
        /// <returns>Có thông báo là in xong hay không <c>true/c> hoặc <c>false</c></returns>
        public static bool PrintByExcel(IList datas, string sExportTemplateFileName, Action<ExcelExporter> addParamater)
        {
            if (datas == null || datas.Count == 0)
            {
                MessageBox.Show("Không có dữ liệu để xuất");
                return false;
            }

            // Output goes to a temporary file instead of a path the user picks, because the file
            // only exists to be printed through Excel.
            String ExportFileName = FileFolder.FileHelper.GetTempFilePath();


            if (!System.IO.File.Exists(sExportTemplateFileName))
                sExportTemplateFileName = AppInfo.AppDirectory + sExportTemplateFileName;

            if (!System.IO.File.Exists(sExportTemplateFileName))
            {
                MessageBox.Show("Không tìm thấy file" + sExportTemplateFileName + ". Xin xem lại");
                return false;
            }

            try
            {
                // AutoFitHeight is set before the callback, so the callback can turn it off again.
                ExcelExporter exporter = new ExcelExporter(ExportFileName) { AutoFitHeight = true };
                exporter.TemplateFileName = sExportTemplateFileName;

                if (addParamater != null)
                    addParamater(exporter);

                if (exporter.Export(datas))
                {
                    PrintExcel.PrintExcelHelper.Print(ExportFileName);
                }
                else
                {
                    MessageBox.Show("Xin lỗi. Thao tác in thất bại");
                }

                exporter.Dispose();

                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// In ấn trực tiếp bằng Excel. Áp dụng cho mọi Data.
        /// Có nghĩa là Dữ liệu được xuất ra Excel rồi mở bằng Excel và in trực tiếp
        /// </summary>
        /// <param name="datas">Dữ liệu in</param>
        /// <param name="sExportTemplateFileName">File excel dùng làm nguồn đổ dữ liệu</param>
        /// <param name="addParamater">Định dạng file excel</param>
        /// <returns>Có thông báo là in xong hay không <c>true/c> hoặc <c>false</c></returns>
        public static bool PrintByExcelWithIEnumerable(IEnumerable datas, string sExportTemplateFileName, Action<ExcelExporter> addParamater)
        {
            // Only IList inputs are printed. Any other IEnumerable returns false with no message.
            if (datas == null) return false;

            IList list = datas as IList;

            if (list != null) return PrintByExcel(list, sExportTemplateFileName, addParamater);

            return false;
        }


        #endregion



        #region Export Excel

        /// <summary>
        /// 275.Extension Method
        /// Export Report ra định dạng Excel
        /// require NameSpace
        /// using CrystalDecisions.CrystalReports.Engine;
        /// using System.Windows;
        /// </summary>
        /// <param name="report">report cần export</param>
        /// <returns>False - neu co loi xay ra. Nguoc lai: True</returns>
        public static bool ExportToExcel(this ReportDocument report)
        {
            if (report == null) return false;
            String ExportFileName = ChooseFileDialog.ChooseFile_Excel_4Save();
            if (string.IsNullOrEmpty(ExportFileName)) return false;
            return report.ExportToExcel(ExportFileName);
        }

        /// <summary>
        /// 275.Extension Method
        /// Export Report ra dạng Excel
        /// </summary>
        /// <param name="report">Report Cần export</param>
        /// <param name="ExportFileName">Tên file Excel ra</param>
        /// <returns>False - neu co loi xay ra. Nguoc lai: True</returns>
        public static bool ExportToExcel(this ReportDocument report, string ExportFileName)
        {
            return report.ExportToExcel(ExportFileName, true);
        }
        /// <summary>
        /// Asks whether to open the file afterwards.
        /// </summary>
        public static bool ExportToExcel(this DataGridControl datagrid)
        {
            return datagrid.ExportToExcel(true);
        }

        /// <summary>
        /// Export dữ liệu từ dataGrid ra Excel.
        /// </summary>
        /// <param name="datagrid">DataGrid cần in</param>
        /// <param name="AskQuestionOpenFilwWhenFinish">Có hỏi hay không. Nếu false thì không hỏi mới file Vừa tạo</param>
        /// <returns>True hoặc false</returns>
        public static bool ExportToExcel(this DataGridControl datagrid, Boolean AskQuestionOpenFilwWhenFinish)
        {
            // A null grid returns false before any dialog is shown.
            if (datagrid == null) return false;
            String ExportFileName = ChooseFileDialog.ChooseFile_Excel_4Save();
            if (string.IsNullOrEmpty(ExportFileName)) return false;


            //Get all auto number column
            List<AutoNumberColumn> sttColumn = new List<AutoNumberColumn>();
            // AutoNumberColumn columns are hidden during the export so the generated row numbers
            // are not written to the file.
            foreach (var columnBase in datagrid.Columns)
            {
                if (columnBase is AutoNumberColumn)
                {
                    sttColumn.Add((AutoNumberColumn)columnBase);
                    columnBase.Visible = false;
                }
            }


            #region Export Excel

            try
            {
                datagrid.ExportToExcel(ExportFileName);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return false;
            }
            finally
            {
                //Visible All auto number column
                foreach (var columnBase in sttColumn)
                {
                    columnBase.Visible = true;
                }
            }

            #endregion

            
            if (AskQuestionOpenFilwWhenFinish)
            {
                if (MessageBox.Show("Đã xuất xong. Bạn có muốn mở file lên ngay không?", "Thanh Lam thông báo", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    FileFolder.RunFileHelper.RunFile(ExportFileName);
                }
            }
            // Reaching this point always returns true, whether or not the user opens the file.
            return true;
        }

        #endregion


        /// <summary>
        /// Export Report sang Excel
        /// </summary>
        /// <param name="report">CrystalReport muốn xuất ra file excel</param>
        /// <param name="ExportFileName">đường dẫn file</param>
        /// <param name="runFile">có tự động mở file lên theo Default chương trình tương ứng hay không.bref: true</param>
        /// <returns>False - neu co loi xay ra. ngược lại trả về true</returns>
        public static bool ExportToExcel(this ReportDocument report, string ExportFileName, Boolean runFile)
        {
            // Uses ExportFormatType.Excel, not the data-only Excel format, so the output follows
            // the report layout.
            return report.ExportTo(ExportFormatType.Excel, ExportFileName, runFile);
        }

        #region Export to word

        /// <summary>
        /// Export Report ra dạng word
        /// </summary>
        /// <param name="report">Report Cần export</param>
        /// <param name="ExportFileName">Tên file word ra</param>
        /// <returns>False - neu co loi xay ra. Nguoc lai: True</returns>
        public static bool ExportToWord(this ReportDocument report, string ExportFileName)
        {
            // Passes runFile as true, so Word opens the file after a successful export.
            return report.ExportToWord(ExportFileName, true);
        }

        /// <summary>
        /// Export Report ra dạng word
        /// </summary>
        /// <param name="report">Report cần export</param>
        /// <returns>False - neu co loi xay ra. Nguoc lai: True</returns>
        public static bool ExportToWord(this ReportDocument report)
        {
            if (report == null) return false;
            // An empty path means the user cancelled, and that returns false with no message.
            String ExportFileName = ChooseFileDialog.ChooseFile_Word_4Save();
            if (string.IsNullOrEmpty(ExportFileName)) return false;
            return report.ExportToWord(ExportFileName);
        }

        /// <summary>
        /// Exprot Report gốc sang kiểu Word
        /// </summary>
        /// <param name="report"></param>
        /// <param name="ExportFileName"></param>
        /// <param name="runFile">
        /// Tự động mở file Word sau khi output thanh công, default = true
        /// Check value Equals (Warning: Very Impotant)
        /// </param>
        /// <returns>False - neu co loi xay ra. Nguoc lai: True</returns>
        public static bool ExportToWord(this ReportDocument report, string ExportFileName, Boolean runFile)
        {
            return report.ExportTo(ExportFormatType.WordForWindows, ExportFileName, runFile);
        }
        #endregion


        /// <summary>
        /// Xuất Report ra dạng file mà mình thích
        /// </summary>
        /// <param name="report">Report cần xuất file excel</param>
        /// <param name="exportType">
        /// --> Nếu bạn muốn xuất PDF hay Word,Excel,? thì bạn nên dùng file: ExportHelper.cs đã có 
        /// --> Trường hợp Bạn muốn Dùng hàm này thì Kiểu xuất file là: CrystalDecisions.Shared.ExportFormatType
        /// </param>
        /// <param name="ExportFileName">đường dẫn file</param>
        /// <param name="runFile">có tự động mở file lên theo Default chương trình tương ứng hay không.b</param>
        /// <returns>False - neu co loi xay ra. ngược lại trả về true</returns>
        public static bool ExportTo(this ReportDocument report, ExportFormatType exportType, string ExportFileName, Boolean runFile)
        {
            try
            {
                // A null report returns false without showing anything.
                if (report != null)
                {
                    DiskFileDestinationOptions crDestination = new DiskFileDestinationOptions();
                    ExportOptions crExportOptions = new ExportOptions();

                    // The report is written straight to the path given, with no prompt of its own.
                    crExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    // No format-specific options are passed, so the export uses the engine
                    // defaults for the chosen format.
                    crExportOptions.FormatOptions = null;

                    crDestination.DiskFileName = ExportFileName;

                    crExportOptions.ExportFormatType = exportType;
                    crExportOptions.DestinationOptions = crDestination;

                    report.Export(crExportOptions);
                    // The file is opened only after Export returns, so a failed export never tries
                    // to open it.
                    if (runFile) FileFolder.RunFileHelper.RunFile(ExportFileName);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.Message, "Error Export", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return false;
            }

        }


        #region Print

        /// <summary>
        /// In ấn Report với PaperSource Manual ra máy in mặc định
        /// </summary>
        /// <param name="report">Report Cần Printf</param>
        public static void Print(this ReportDocument report)
        {
            if (report == null) return;

            // Paper source is set to Manual before the printer is chosen. This applies only to
            // this default-printer path, not to the printer-dialog path.
            report.PrintOptions.PaperSource = PaperSource.Manual;

            // This is kept in its own try block so that a failure to set the printer still lets
            // printing run, using the printer name already on the report.
            try
            {
                report.PrintOptions.PrinterName = PrinterShared.PrinterHelper.DefaultPrinterName;
            }
            catch (Exception exception)
            {
                System.Windows.MessageBox.Show(exception.Message, "Error Printer", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            try
            {
                // One collated copy. A start and end page of 0 and 0 tell Crystal Reports to print
                // every page.
                report.PrintToPrinter(1, true, 0, 0);
            }
            catch (Exception exception)
            {
                System.Windows.MessageBox.Show(exception.Message, "Error Printer", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }

        }

        /// <summary>
        /// In ấn Report, có thể chọn máy in
        /// </summary>
        /// <param name="crReportDocument">CrystalReport Need Print</param>
        /// <param name="ChoosePrinter">Có muốn chọn Máy in hay không. True/False</param>
        public static void Print(this ReportDocument crReportDocument, Boolean ChoosePrinter)
        {
            // Without a dialog, this falls back to the default-printer path, including its Manual
            // paper source.
            if (!ChoosePrinter)
            {
                Print(crReportDocument);
            }
            else
            {
                System.Windows.Forms.PrintDialog PrintDialog = new System.Windows.Forms.PrintDialog();
                // Page-range selection is not enabled on the dialog, so FromPage and ToPage
                // normally stay 0. That passes 0 and 0 below, which prints the whole report.
                System.Windows.Forms.DialogResult confirmResult = PrintDialog.ShowDialog(); 

                if (confirmResult == System.Windows.Forms.DialogResult.OK)
                {
                    int copy = PrintDialog.PrinterSettings.Copies;
                    int fromPage = PrintDialog.PrinterSettings.FromPage;
                    int toPage = PrintDialog.PrinterSettings.ToPage;
                    var printerName = PrintDialog.PrinterSettings.PrinterName;
                    // A printer name that comes back empty stops the method without printing or
                    // any message.
                    if (string.IsNullOrEmpty(printerName)) return;

                    try
                    {

                        crReportDocument.PrintOptions.PrinterName = printerName;
                        // Copies come from the dialog and are printed uncollated. For example, 3
                        // copies of a 2-page report print page 1 three times, then page 2 three
                        // times.
                        crReportDocument.PrintToPrinter(copy, false, fromPage, toPage);
                    }
                    catch (Exception exception)
                    {
                        System.Diagnostics.Debug.WriteLine(exception.Message);
                    }
                }
            }
        }
        #endregion
    }
}
