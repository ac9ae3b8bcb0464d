/*
 * Fills an Excel workbook from a template and a list of entities through Excel interop. Export
 * first loads an XML settings file named after the template, then opens the template and reads
 * every non-empty cell of its used range into FactoryLoadConfig, whose Zone supplies fixed, repeat
 * and action cells. After marking some action cells, it opens the target workbook, writes fixed
 * cells, grows the repeating block to one copy per entity, and fills it in one bulk write. It then
 * runs the action cells in order, may shrink the font to meet a page-break target, and either
 * saves and closes or shows Excel. The thread culture is switched to en-US for the whole run and
 * restored afterwards.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Windows;
using System.ComponentModel;
using System.IO;
using ElvaDex.ExcelInfos;
using System.Threading;
using System.Globalization;
using Microsoft.Office.Interop;
using System.Linq;
using ElvaDex.Utilities;

namespace ElvaDex
{
    /// <summary>
    /// Exporter that reads its layout from the template workbook itself, so callers only set
    /// TemplateFileName, FileName and the sheet through the base constructors. A single instance
    /// keeps state between exports in SaveFileAfterExporting, FactoryLoadConfig and the open
    /// workbook, so calls on one instance must not overlap.
    /// </summary>
    public class ExcelExporter : ExcelExporterBase, IAutoLoadConfigExcelExporter
    {
        /// <summary>
        /// Cleared by OnExporting when the template is an .xlt or .xltx file; nothing here sets it
        /// back to true, so every later export on the same instance skips saving and shows Excel
        /// instead.
        /// </summary>
        private bool SaveFileAfterExporting = true;
        public ExcelExporter()
            : base()
        {
        }

        /// <summary>
        /// Exports into the first sheet of fileName.
        /// </summary>
        public ExcelExporter(string fileName)
            : base(fileName, 1)
        {
        }

        /// <summary>
        /// sheetIndex is passed to the base class unchanged; the single-argument constructor passes
        /// 1 for the first sheet.
        /// </summary>
        public ExcelExporter(string fileName, int sheetIndex)
            : base(fileName, sheetIndex)
        {
        }

        /// <summary>
        /// When true, the rows of the exported sheet get their height fitted to their text before
        /// the workbook is saved or shown.
        /// </summary>
        public bool AutoFitHeight { get; set; }

        public ExcelExporter(string fileName, string sheetName)
            : base(fileName, sheetName)
        {
        }

        private string templateFileName;
        public string TemplateFileName
        {
            get { return templateFileName; }
            set { templateFileName = value;}
        }
        /// <summary>
        /// Built by appending ".config" to the whole template name, so "report.xlsx" gives
        /// "report.xlsx.config"; it is read only by OnLoadConfigFromConfigFile.
        /// </summary>
        public string ConfigFileName
        {
            get
            {
                return string.Format("{0}{1}", this.TemplateFileName, ".config");
            }
        }
        /// <summary>
        /// Created lazily by OnLoadConfig with the current Zone when still null;
        /// Export&lt;TEntity&gt; replaces it with a typed instance before exporting.
        /// </summary>
        private FactoryLoadConfig factoryLoadConfig;

        public FactoryLoadConfig FactoryLoadConfig
        {
            get { return factoryLoadConfig; }
            set { factoryLoadConfig = value; }
        }
        /// <summary>
        /// Requires a workbook to be open already, because it parses ActiveWorksheet without
        /// opening anything itself.
        /// </summary>
        public void LoadConfig()
        {
            Debug.Assert(ActiveWorksheet != null);
            OnLoadConfig(ActiveWorksheet);
        }

        /// <summary>
        /// Sends each non-empty cell of the worksheet's used range to FactoryLoadConfig.CreateCell
        /// as a row, a column and the cell's text. It returns true when reading finishes, and any
        /// exception passes on to the caller.
        /// </summary>
        protected virtual bool OnLoadConfig(Worksheet worksheet)
        {
            try
            {
                if (this.FactoryLoadConfig == null) this.FactoryLoadConfig = new FactoryLoadConfig(Zone);
                object[,] cachedData;
                // Value2 of a multi-cell range is a 1-based two-dimensional array, but for a
                // one-cell range it is a single scalar, so the cast yields null in that case.
                cachedData = worksheet.UsedRange.Value2 as object[,];
                if (cachedData == null)
                {
                    // One-cell used range: the absolute sheet row and column of that cell are
                    // passed, and the text is not trimmed.
                    object objectValue = worksheet.UsedRange.Value2;
                    if (objectValue != null)
                    {
                        int row = worksheet.UsedRange.Row;
                        int column = worksheet.UsedRange.Column;
                        this.FactoryLoadConfig.CreateCell(row, column, objectValue.ToString());
                    }
                }
                else
                {
                    // Row and column here count from 1 inside the used range, not from the top of
                    // the sheet; for example, a used range starting at B3 gives B3 the position
                    // (1, 1).
                    int rows = cachedData.GetLength(0);
                    int columns = cachedData.GetLength(1);
                    IDictionary<string, ZoneInfo> tempRecords = new Dictionary<string, ZoneInfo>();
                    IZoneInfo usingZone = this.Zone;
                    for (int row = 1; row <= rows; row++)
                    {
                        for (int column = 1; column <= columns; column++)
                        {
                            object objectValue = cachedData[row, column];
                            if (objectValue != null)
                            {
                                string stringValue = objectValue == null ? string.Empty : objectValue.ToString().Trim();
                                this.FactoryLoadConfig.CreateCell(row, column, stringValue);
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the exporter settings, such as the page-break target and font size, from the XML
        /// file named by ConfigFileName. Export skips the font fitting when this returns null.
        /// </summary>
        protected virtual ExcelExporterConfig OnLoadConfigFromConfigFile()
        {
            SettingSerializer<ExcelExporterConfig> settingSerializer = new XmlSettingSerializer<ExcelExporterConfig>(this.ConfigFileName);
            return settingSerializer.Deserialize();
        }
        /// <summary>
        /// Export at AutoLoadConfigExcelExporter
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public override bool Export(IList entities)
        {
            // default return value
            bool returnValue = true;

            // check the file template is ready at file opening.
            bool fileIsReady = FileIsReady(TemplateFileName, FileMode.Open);
            // Cancel starts as true when the template cannot be opened. A FileIsNotReady handler
            // must set it to false to let the export go on anyway; otherwise Export returns false
            // before touching Excel.
            CancelEventArgs eventArgs = new CancelEventArgs(!fileIsReady);
            if (!fileIsReady)
            {
                eventArgs = OnFileNotReady(eventArgs);
                if (eventArgs.Cancel) return false;
            }

            // Save the old Culture for restore at finnaly
            CultureInfo oldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            // The interop calls below run under en-US so that Excel receives numbers and dates in
            // a fixed format whatever the user's regional settings.
            try
            {
                //Check the English area for excel invariant
                if (!Thread.CurrentThread.CurrentCulture.Name.Equals(enUS))
                {
                    CultureInfo newEnglishCulture = new CultureInfo(enUS);
                    if (newEnglishCulture == null)
                        MessageBox.Show(
                            "There is no English(United Stated) Leaguage!!!\n" +
                            "Supported Links:\n" +
                            "  http://msdn.microsoft.com/en-us/library/4f9sc85k%28VS.80%29.aspx\n" +
                            "  http://www.microsoft.com/downloads/details.aspx?FamilyID=941b3470-3ae9-4aee-8f43-c6bb74cd1466&displayLang=en");
                    // The culture is changed only when it differs from en-US, which is why both
                    // restore paths below compare the saved culture with enUS first.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(enUS);
                }
                
                // load the exporter config from the config file
                ExcelExporterConfig exporterConfig = OnLoadConfigFromConfigFile();

                // Open and read the template file for get the config of excel template
                returnValue &= OpenWorkbook(TemplateFileName, false);
                // Template parsing happens only when the template opened. The template is closed
                // without saving once its layout is read, so it stays unchanged.
                if (returnValue)
                {
                    returnValue &= OnLoadConfig(ActiveWorksheet);
                    
                    if (returnValue)
                        ActiveWorkbook.Close(false, Missing.Value, Missing.Value);
                }
                
                // Runs even when opening or parsing the template failed, so it must cope with a
                // Zone that is empty or only partly filled.
                OnNormalizeConfig();

                // Export
                if (returnValue)
                {
                    // OnExporting opens the target workbook, so ActiveWorksheet from here on is
                    // the output sheet rather than the template.
                    OnExporting();
                    returnValue &= OnExport(ActiveWorksheet, entities);
                    // Font fitting runs only when a settings file was read, and it runs whether or
                    // not OnExport succeeded.
                    if (exporterConfig != null) OnFitFontSizeToBreakPages(exporterConfig.BreakPages, exporterConfig.Font.Size, this.ActiveWorksheet);
                    // Decides whether the result is saved and closed or left open in a visible
                    // Excel window.
                    OnExported();
                }
            }
            catch
            {
                // On failure the open workbook is closed and the culture restored before the
                // exception is rethrown; the finally block then restores the culture a second
                // time.
                CloseWorkbook();
                // restore Culture
                if (!oldCulture.Name.Equals(enUS))
                    Thread.CurrentThread.CurrentCulture = oldCulture;
                throw;
            }
            finally
            {
                // restore  Culture
                if (!oldCulture.Name.Equals(enUS))
                    Thread.CurrentThread.CurrentCulture = oldCulture;
            }

            // False when opening, parsing or filling failed, or when OnExport caught an exception.
            return returnValue;
        }

        /// <summary>
        /// The typed FactoryLoadConfig is set first because OnLoadConfig only creates its untyped
        /// default when the property is null.
        /// </summary>
        public bool Export<TEntity>(IList<TEntity> entities)
            where TEntity : class
        {
            this.FactoryLoadConfig = new FactoryLoadConfig<TEntity>(this.Zone);
            return this.Export((IList)entities);
        }
        /// <summary>
        /// Writes fixed-part cells straight into the used range. It then stretches the repeat-part
        /// rows to one copy per entity, fills them through an array read from Range.Formula and
        /// written back in one call, and finally runs the action cells. Any exception is written to
        /// the console and turns into a false result.
        /// </summary>
        protected virtual bool OnExport(Worksheet worksheet, IList entities)
        {
            Debug.Assert(worksheet != null && entities != null);
            int entitiesCount;
            try
            {
                //clone the FixedPart to ExcelSheet
                entitiesCount = entities.Count;
                // Fixed cells get GetValue(null, null), meaning no entity list and no entity, and
                // are written at their template positions relative to the used range.
                if (Zone.FixedPart.Cells.Count > 0)
                {
                    foreach (IDataCellInfo cell in Zone.FixedPart.Cells)
                    {
                        object val = cell.GetValue(null, null);
                        bool flag = SetValueToExcel(
                            worksheet.UsedRange,
                            cell.RelativeRowIndex,
                            cell.ColumnIndex,
                            val);
                        Debug.WriteLineIf(!flag, string.Format("Set value to Cell fail! Row: {0} --- Column: {1} --- Value: {2}", cell.RelativeRowIndex, cell.ColumnIndex, val));
                    }
                }
                // With no repeat cells the export ends here and the action part is never run.
                if (Zone.RepeatPart.Cells.Count == 0) return true;
                // minRowIndex and maxRowIndex mark the first and last template rows of the
                // repeating block; equal values mean a single-row block.
                int minRowIndex = Zone.RepeatPart.Cells.Min((c) => { return c.RelativeRowIndex; });
                int maxRowIndex = Zone.RepeatPart.Cells.Max((c) => { return c.RelativeRowIndex; });
                Microsoft.Office.Interop.Excel.Range excelRangeForBasePart = worksheet.UsedRange;
                object[,] cache = excelRangeForBasePart.Value2 as object[,];
                if (cache == null)
                {
                    Debug.Assert(false);
                }
                // The copy and fill ranges span this many columns, counted from the first column
                // of the used range.
                int cachedRecolumns = cache.GetLength(1);
                if (entitiesCount > 0)
                {
                    if (minRowIndex == maxRowIndex)
                    {
                        // Single-row block: the whole row is copied and entitiesCount - 1 copies
                        // are inserted below it. For example, with the row at 5 and 3 entities,
                        // rows 6 to 7 are inserted, giving rows 5, 6 and 7.
                        int copyBeginRow = minRowIndex;
                        Microsoft.Office.Interop.Excel.Range rangeForCopy1 = (Microsoft.Office.Interop.Excel.Range)excelRangeForBasePart.Cells[copyBeginRow, 1];
                        Microsoft.Office.Interop.Excel.Range rangeForCopy2 = (Microsoft.Office.Interop.Excel.Range)excelRangeForBasePart.Cells[copyBeginRow, cachedRecolumns];
                        Microsoft.Office.Interop.Excel.Range rangeForCopy = worksheet.get_Range(rangeForCopy1, rangeForCopy2);
                        rangeForCopy.Select();
                        rangeForCopy.Copy(Missing.Value);


                        Microsoft.Office.Interop.Excel.Range insertBeginCell = (Microsoft.Office.Interop.Excel.Range)excelRangeForBasePart.Cells[copyBeginRow + 1, 1];
                        Microsoft.Office.Interop.Excel.Range insertEndCell = (Microsoft.Office.Interop.Excel.Range)excelRangeForBasePart.Cells[copyBeginRow + 1 + entitiesCount - 2, cachedRecolumns];
                        // With one entity the end row (copyBeginRow) is above the begin row
                        // (copyBeginRow + 1), so nothing is inserted and the template row alone
                        // holds the entity.
                        if (insertBeginCell.Row <= insertEndCell.Row)
                        {
                            Microsoft.Office.Interop.Excel.Range rangeForInsert = worksheet.get_Range(insertBeginCell, insertEndCell);
                            rangeForInsert.Select();
                            rangeForInsert.Insert(XlInsertShiftDirection.xlShiftDown, true);
                        }
                    }
                    else //( minRowIndex != maxRowIndex)
                    {
                        // Multi-row block: each repeat cell is copied and inserted separately,
                        // shifting only its own column down by entitiesCount - 1 cells, so cells
                        // beside the block in other columns stay in place.
                        foreach (var repeatPartCell in Zone.RepeatPart.Cells)
                        {
                            Microsoft.Office.Interop.Excel.Range rangeForCopy = (Microsoft.Office.Interop.Excel.Range)excelRangeForBasePart.Cells[repeatPartCell.RelativeRowIndex, repeatPartCell.ColumnIndex];
                            rangeForCopy.Select();
                            rangeForCopy.Copy(Missing.Value);

                            Microsoft.Office.Interop.Excel.Range insertBeginCell = (Microsoft.Office.Interop.Excel.Range)excelRangeForBasePart.Cells[repeatPartCell.RelativeRowIndex + 1, repeatPartCell.ColumnIndex];
                            Microsoft.Office.Interop.Excel.Range insertEndCell = (Microsoft.Office.Interop.Excel.Range)excelRangeForBasePart.Cells[repeatPartCell.RelativeRowIndex + 1 + entitiesCount - 2, repeatPartCell.ColumnIndex];
                            if (insertBeginCell.Row <= insertEndCell.Row)
                            {
                                Microsoft.Office.Interop.Excel.Range rangeForInsert = worksheet.get_Range(insertBeginCell, insertEndCell);
                                rangeForInsert.Select();
                                rangeForInsert.Insert(XlInsertShiftDirection.xlShiftDown, true);
                            }
                        }
                    }
                }
                // The fill range starts at the first repeat row in column 1 and ends maxRowIndex +
                // entitiesCount rows down. For example, rows 5 to 5 with 3 entities give rows 5 to
                // 8, so array row 1 maps to sheet row 5.
                Microsoft.Office.Interop.Excel.Range excelRangeForFillData1 = (Microsoft.Office.Interop.Excel.Range)excelRangeForBasePart.Cells[minRowIndex, 1];
                Microsoft.Office.Interop.Excel.Range excelRangeForFillData2 = (Microsoft.Office.Interop.Excel.Range)excelRangeForBasePart.Cells[maxRowIndex + 1 + entitiesCount - 1, cachedRecolumns];
                Microsoft.Office.Interop.Excel.Range excelRangeForFillData = worksheet.get_Range(excelRangeForFillData1, excelRangeForFillData2);
                excelRangeForFillData.Select();
                // Formula is read rather than Value2 so that formulas already in the block survive
                // the write-back; cells not set by OnFillData keep what they had.
                object[,] cachedData = (object[,])excelRangeForFillData.Formula;
                // assign value to excel activesheet
                OnFillData(entities, Zone, ref cachedData);
                // One bulk assignment writes the whole array to Excel, instead of one interop call
                // per cell.
                excelRangeForFillData.Formula = cachedData;

                // Action cells are flattened and ordered first, so that a multi-action cell runs
                // each of its children.
                IList<IActionCellInfo> actionCellInfos = this.ReArrangeActionCellInfo(this.Zone.ActionPart.Cells);
                foreach (IActionCellInfo actionCellInfo in actionCellInfos)
                {
                    // Each action gets the used range of the sheet as it was read before the rows
                    // were inserted, plus the full entity list.
                    actionCellInfo.Action(excelRangeForBasePart, entities, null);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Picks the output workbook and opens it. A template-type file (.xlt or .xltx) is opened
        /// directly and the result is later shown rather than saved. Any other file is first copied
        /// over FileName, overwriting an existing file, so the export never changes the template.
        /// </summary>
        protected virtual void OnExporting()
        {
            try
            {
                string fileName = FileName;
                if (CheckTemplateExcelFile(TemplateFileName))
                {
                    fileName = TemplateFileName;
                    SaveFileAfterExporting = false;
                }
                else
                {
                    fileName = FileName;
                    File.Copy(TemplateFileName, fileName, true);
                }
                this.OpenWorkbook(fileName,false);
            }
            catch (IOException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected virtual void OnExported()
        {
            CancelEventArgs eventArgs = new CancelEventArgs();
            eventArgs.Cancel = false;
            // A handler can set Cancel to true to skip row fitting, saving, closing and showing
            // entirely, leaving the workbook open as it is.
            if (this.Exported != null) Exported(this, eventArgs);
            if (!eventArgs.Cancel)
            {
                // Runs before Save, so the fitted row heights are stored in the saved file.
                if (AutoFitHeight) ActiveWorksheet.UsedRange.Rows.AutoFit();
                if (this.SaveFileAfterExporting)
                {
                    ActiveWorkbook.Save();
                    CloseWorkbook();
                }
                else ActiveWorkbook.Application.Visible =true;
            }
        }

        public event EventHandler<CancelEventArgs> Exported;

        /// <summary>
        /// Marks action cells that must act on the repeating block. It gathers the
        /// AutoFitAfterExportCellInfo cells of the action part and adds the flattened children of
        /// each MultiActionExportCellInfo to the same list. It then sets IsRepeatZone on every
        /// AutoFitAfterExportCellInfo at or below the first row of the repeat part's data cells.
        /// </summary>
        protected virtual void OnNormalizeConfig()
        {
            if (this.Zone != null && this.Zone.ActionPart != null && this.Zone.RepeatPart != null)
            {
                var integratingActionCellInfos = (from c in this.Zone.ActionPart.Cells where c is AutoFitAfterExportCellInfo select c).Cast<IActionCellInfo>().ToList();
                var multiActionExportCellInfos = (from c in this.Zone.ActionPart.Cells where c is MultiActionExportCellInfo select c).Cast<IActionCellInfo>().ToArray();
                (from rc in this.Zone.RepeatPart.Cells where rc is AutoFitAfterExportCellInfo select rc).Cast<IActionCellInfo>().ToList();

                // The children found here are added to integratingActionCellInfos; any that are
                // not AutoFitAfterExportCellInfo are skipped by the cast in the loop below.
                foreach (var actionCeellInfo in multiActionExportCellInfos)
                {
                    GetActionCellInfo(integratingActionCellInfos, actionCeellInfo);
                }
                var repeatPartDataCellInfos = new List<IDataCellInfo>(CellInfoHelper.GetDataCellInfos(Zone.RepeatPart.Cells));
                if (repeatPartDataCellInfos.Count > 0)
                {
                    // For example, with repeat data cells on rows 5 and 6, an auto-fit cell on row
                    // 5 or lower down is marked, and one on row 4 is not.
                    var minRepeatRowIndex = repeatPartDataCellInfos.Min((c) => { return c.RelativeRowIndex; });
                    for (int i = 0; i < integratingActionCellInfos.Count; i++)
                    {
                        AutoFitAfterExportCellInfo integratingActionCellInfo = integratingActionCellInfos[i] as AutoFitAfterExportCellInfo;
                        if (integratingActionCellInfo != null && integratingActionCellInfo.RelativeRowIndex >= minRepeatRowIndex)
                            integratingActionCellInfo.IsRepeatZone = true;
                    }
                }
            }
        }

        /// <summary>
        /// get IActionCellInfo from cellInfos;if any IActionCellInfos is IMultiActionInfo, get all children IActionCellInfo of the IMultiActionInfo; 
        /// </summary>
        /// <param name="cellInfos"></param>
        /// <param name="actionCellInfo"></param>
        /// <returns></returns>
        private IList<IActionCellInfo> GetActionCellInfo(IList<IActionCellInfo> cellInfos, IActionCellInfo actionCellInfo)
        {
            // Plain action cells are added as they are. A MultiActionExportCellInfo is replaced by
            // its children, recursively to any depth. Null, and any other IMultiActionInfo, adds
            // nothing. The same list is returned so callers can chain results.
            if (actionCellInfo != null && !(actionCellInfo is IMultiActionInfo))
                cellInfos.Add(actionCellInfo);
            else if (actionCellInfo is MultiActionExportCellInfo)
            {
                MultiActionExportCellInfo multiActionCellInfo = (MultiActionExportCellInfo)actionCellInfo;
                foreach (var itemActionCellInfo in multiActionCellInfo.ChildrenActionCellInfo)
                {
                    GetActionCellInfo(cellInfos, itemActionCellInfo);
                }
            }
            return cellInfos;
        }
        /// <summary>
        /// Starts a fresh list for one cell so that each top-level action cell is flattened on its
        /// own.
        /// </summary>
        private IList<IActionCellInfo> GetActionCellInfo(IActionCellInfo actionCellInfo)
        {
            IList<IActionCellInfo> cellInfos = new List<IActionCellInfo>();
            return GetActionCellInfo(cellInfos, actionCellInfo);
        }
        /// <summary>
        /// Flattens every action cell and sorts the result by template row. Within a row, higher
        /// Revision runs first, because LINQ OrderBy is stable and keeps the earlier Revision
        /// ordering for equal rows.
        /// </summary>
        private IList<IActionCellInfo> ReArrangeActionCellInfo(IList<IActionCellInfo> actionCellInfos)
        {
            List<IActionCellInfo> list = new List<IActionCellInfo>();
            foreach (IActionCellInfo cellInfo in actionCellInfos)
            {
                IList<IActionCellInfo> rs = this.GetActionCellInfo(cellInfo);
                list.AddRange(rs);
            }
            list = (from c in (from c in list orderby c.Revision descending select c) orderby c.RelativeRowIndex select c).ToList();
            return list;
        }

        /// <summary>
        /// Stores each entity's repeat-cell values in cachedData, whose row 1 is the first repeat
        /// row of the sheet, and raises CellExported after every cell. offset moves down one array
        /// row per entity; for example, a cell on template row 5 with minRepeatRowIndex 5 lands in
        /// rows 1, 2 and 3 for three entities.
        /// </summary>
        protected virtual void OnFillData(IList entities, IZoneInfo zone, ref object[,] cachedData)
        {
            int offset = 1;
            // Min over an empty sequence throws, so this relies on OnExport having already
            // returned when the repeat part has no cells.
            int minRepeatRowIndex = this.Zone.RepeatPart.Cells.Min((c) => { return c.RelativeRowIndex; });
            // With no entities every repeat cell is written as null at its template position once,
            // clearing the placeholder row, and the event carries a null Entity.
            if (entities.Count == 0)
            {
                foreach (var repeatPartCellInfo in zone.RepeatPart.Cells)
                {
                    object val = null;
                    int row = repeatPartCellInfo.RelativeRowIndex + offset - minRepeatRowIndex;
                    int column = repeatPartCellInfo.ColumnIndex;
                    int rowIndexInUsedRange = repeatPartCellInfo.RelativeRowIndex + offset - 1;
                    int columnIndexInUsedRange = repeatPartCellInfo.ColumnIndex;
                    bool flag = SetValueToExcel(cachedData, row, column, val);
                    Debug.WriteLineIf(!flag, string.Format("Set value to Cell fail! Row: {0} --- Column: {1} --- Value: {2}", repeatPartCellInfo.RelativeRowIndex, repeatPartCellInfo.ColumnIndex, val));
                    OnCellExported(new CellExportedEventArgs()
                    {
                        ActiveSheet = ActiveWorksheet,
                        Cell = repeatPartCellInfo,
                        ColumnIndex = column,
                        RowIndex = row,
                        ColumnIndexUsedInRange = columnIndexInUsedRange,
                        RowIndexInUsedRange = rowIndexInUsedRange,
                        Value = val,
                        Values = cachedData,
                        Zone = Zone,
                        Entities = entities,
                        Entity = null,
                    });
                }
            }
            else
            {
                foreach (object entity in entities)
                {
                    foreach (var repeatPartCellInfo in zone.RepeatPart.Cells)
                    {
                        object val = repeatPartCellInfo.GetValue(entities, entity);
                        // Template row minus the block's first row gives the offset inside the
                        // block; adding offset places it under the right entity. Columns need no
                        // shift because the fill range starts at column 1 of the used range.
                        int row = repeatPartCellInfo.RelativeRowIndex + offset - minRepeatRowIndex;
                        int column = repeatPartCellInfo.ColumnIndex;
                        // Position within the original used range, for handlers: template row 5
                        // gives 5 for the first entity and 6 for the second.
                        int rowIndexInUsedRange = repeatPartCellInfo.RelativeRowIndex + offset - 1;
                        int columnIndexInUsedRange = repeatPartCellInfo.ColumnIndex;
                        bool flag = SetValueToExcel(cachedData, row, column, val);
                        Debug.WriteLineIf(!flag, string.Format("Set value to Cell fail! Row: {0} --- Column: {1} --- Value: {2}", repeatPartCellInfo.RelativeRowIndex, repeatPartCellInfo.ColumnIndex, val));
                        // Values is the same array that is later written to Excel, so a handler
                        // that changes it changes the output.
                        OnCellExported(new CellExportedEventArgs()
                        {
                            ActiveSheet = ActiveWorksheet,
                            Cell = repeatPartCellInfo,
                            ColumnIndex = column,
                            RowIndex = row,
                            ColumnIndexUsedInRange = columnIndexInUsedRange,
                            RowIndexInUsedRange = rowIndexInUsedRange,
                            Value = val,
                            Values = cachedData,
                            Zone = Zone,
                            Entities = entities,
                            Entity = entity,
                        });
                    }
                    // Advances exactly one row per entity, whatever the number of template rows in
                    // the block.
                    offset++;
                }
            }
        }

        /// <summary>
        /// Checked by file extension only and case-sensitively, so ".XLT" does not count as a
        /// template file.
        /// </summary>
        private bool CheckTemplateExcelFile(string fileName)
        {
            return fileName.EndsWith(".xltx") || fileName.EndsWith(".xlt");
        }
        /// <summary>
        /// Writes one value through the range indexer, using row and column relative to that range.
        /// Any exception yields false, which callers only log.
        /// </summary>
        private bool SetValueToExcel(Microsoft.Office.Interop.Excel.Range range, int row, int column, object value)
        {
            try
            {
                range[row, column] = this.CheckValueBeforeExport(value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same as the range overload but against the 1-based array, so an index outside its bounds
        /// gives false instead of throwing.
        /// </summary>
        private bool SetValueToExcel(object[,] cachedData, int row, int column, object value)
        {
            try
            {
                cachedData[row, column] = this.CheckValueBeforeExport(value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Text that starts with one of the characters in CanNotStartWithStringList is returned as
        /// a string with a leading apostrophe, which Excel stores as literal text rather than a
        /// formula or number. For example, "=A1" becomes "'=A1", and the integer -5 becomes the
        /// string "'-5". Any other value is returned as the original object, keeping its type.
        /// </summary>
        private object CheckValueBeforeExport(object value)
        {
            bool hasSingleQuote = false;
            // Formatting with "{0}" turns null into an empty string, which skips all checks and
            // returns null unchanged.
            string stringValue = string.Format("{0}", value);
            if (stringValue.Length > 0)
            {
                // The first matching prefix adds the apostrophe, and break stops it being added
                // twice.
                foreach (var item in CanNotStartWithStringList)
                {
                    string checkitem = item;
                    if (stringValue.StartsWith(checkitem))
                    {
                        stringValue = string.Format("'{0}", stringValue);
                        hasSingleQuote = true;
                        break;
                    }
                }
                foreach (var item in CanNotStartWithStringList)
                {
                    string checkitem = item;
                    if (stringValue.StartsWith(checkitem))
                    {
                        foreach (char c in stringValue.ToCharArray())
                        {
                            if (this.CheckABC(c))
                            {
                                stringValue = string.Format("'{0}", stringValue);
                                hasSingleQuote = true;
                                break;
                            }
                        }
                    }
                }
            }

            return hasSingleQuote ? stringValue : value;
        }
        /// <summary>
        /// Returns true when the UTF-16 code falls in 65 to 91 or 97 to 122; these ranges include
        /// the ASCII letters A to Z and a to z.
        /// </summary>
        private bool CheckABC(char value)
        {
            int intvalue = (int)value;
            if (((65 <= intvalue) && (intvalue <= 91)) || ((97 <= intvalue) & (intvalue <= 122))) return true;
            else return false;
        }
        private List<string> _CanNotStartWithStringList;
        /// <summary>
        /// Built once on first access and shared by every later call on this instance.
        /// </summary>
        private List<string> CanNotStartWithStringList
        {
            get
            {
                if (_CanNotStartWithStringList == null)
                    _CanNotStartWithStringList = new List<string>(
                        new string[] {
                            ".",
                            ",",
                            "@",
                            "$",
                            "%",
                            "-",
                            "+",
                            "="});
                return _CanNotStartWithStringList;
            }
        }
        /// <summary>
        /// Holds the strings "0" through "9", built on first access.
        /// </summary>
        private List<string> numericStringList;
        private List<string> NumericStringList
        {
            get
            {
                if (numericStringList == null)
                {
                    numericStringList = new List<string>();
                    for (int index = 0; index < 10; index++) numericStringList.Add(index.ToString());
                }

                return numericStringList;
            }
        }
        /// <summary>
        /// Culture name compared with CurrentCulture.Name to decide whether Export switches and
        /// restores the culture.
        /// </summary>
        private const string enUS = "en-US";


        /// <summary>
        /// Returns true only when the file can be opened with the given mode and closed again at
        /// once. File.Open with a mode alone asks for read-write access and no sharing, so a file
        /// held open elsewhere, or missing under FileMode.Open, raises an IOException and yields
        /// false. Other exceptions propagate.
        /// </summary>
        private bool FileIsReady(string filePath, FileMode fileMode)
        {
            FileStream stream = null;
            try
            {
                using (stream = System.IO.File.Open(filePath, fileMode))
                {
                    if (stream != null) stream.Close();
                }
                return true;
            }
            catch (IOException ex)
            {
                if (stream != null) stream.Close();
                Debug.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Backing delegate for FileIsNotReady, raised through OnFileNotReady.
        /// </summary>
        private event CancelEventHandler fileIsNotReady;

        public event CancelEventHandler FileIsNotReady
        {
            add { this.fileIsNotReady += value; }
            remove { this.fileIsNotReady -= value; }
        }

        /// <summary>
        /// Returns the same args object so that Export can read the Cancel value set by the
        /// handlers.
        /// </summary>
        protected CancelEventArgs OnFileNotReady(CancelEventArgs cancelEventArgs)
        {
            if (fileIsNotReady != null) fileIsNotReady(this, cancelEventArgs);
            return cancelEventArgs;
        }

        /// <summary>
        /// Backing delegate for CellExported; OnFillData raises it once per written repeat cell.
        /// </summary>
        private event EventHandler<CellExportedEventArgs> cellExported;

        public event EventHandler<CellExportedEventArgs> CellExported
        {
            add { this.cellExported += value; }
            remove { this.cellExported -= value; }
        }

        protected virtual void OnCellExported(CellExportedEventArgs args)
        {
            if (this.cellExported != null) cellExported(this, args);
        }

        /// <summary>
        /// Uses 5 points as the smallest font size allowed.
        /// </summary>
        public void FitFontSizeToBreakPages(int breakPages)
        {
            this.FitFontSizeToBreakPages(breakPages, 5);
        }
        /// <summary>
        /// Opens the workbook through the base class, shrinks the font, then always saves and
        /// closes in finally, even when fitting failed. Failures are only written to the debug
        /// output.
        /// </summary>
        public void FitFontSizeToBreakPages(int breakPages, double minFontSize)
        {
            int breakPagesInvoker = breakPages;
            double minFontSizeInvoker = minFontSize;
            try
            {
                bool flag = OpenWorkbook();
                OnFitFontSizeToBreakPages(breakPages, minFontSize, this.ActiveWorksheet);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            finally
            {
                ActiveWorkbook.Save();
                CloseWorkbook();
            }
        }
        /// <summary>
        /// Shrinks the font of the sheet's used range one point at a time until the count of
        /// vertical page breaks is at most breakPages or the size reaches minFontSize, re-fitting
        /// column widths after each step. For example, a start of 12 with a minimum of 5 allows up
        /// to 7 steps.
        /// </summary>
        protected virtual void OnFitFontSizeToBreakPages(int breakPages, double minFontSize, Worksheet sheet)
        {
            Microsoft.Office.Interop.Excel.Range excelRange = this.ActiveWorksheet.UsedRange;
            int breakPagesInvoker = breakPages;
            double minFontSizeInvoker = minFontSize;
            List<int> columnIndexList = null;
            // With a repeat part, the range is narrowed to run from two rows above the first
            // repeat row to the last used cell, and only the repeat columns are auto-fitted.
            if (Zone != null && Zone.RepeatPart != null && Zone.RepeatPart.Cells.Count > 0)
            {
                int minRowIndex = Zone.RepeatPart.Cells.Min((c) => { return c.RelativeRowIndex; });
                int minColumnIndex = Zone.RepeatPart.Cells.Min((c) => { return c.ColumnIndex; });
                // Rows 1 and 2 keep the first repeat row as the start, because moving up two rows
                // would leave the sheet.
                minRowIndex = minRowIndex > 2 ? minRowIndex - 2 : minRowIndex;
                var tmpRow = excelRange[minRowIndex, 1];
                int rows = excelRange.Rows.Count;
                int columns = excelRange.Columns.Count;
                var tmpColumn = excelRange[rows, columns];
                excelRange = excelRange.get_Range(tmpRow, tmpColumn);
                // Column offsets from the leftmost repeat column; a repeat part in columns 3 and 5
                // gives 0 and 2, used below as range columns 1 and 3.
                columnIndexList = Zone.RepeatPart.Cells.Select(((c) => { return c.ColumnIndex - minColumnIndex; })).ToList();
            }
            // Font.Size is not a double when the range mixes sizes, so the whole range is first
            // set to 12 points to give one starting size.
            if (!(excelRange.Font.Size is double)) excelRange.Font.Size = 12;
            double originalFontSize = (double)excelRange.Font.Size;
            // VPageBreaks counts the splits between columns across printed pages, so the loop
            // shrinks text only while the sheet is too wide for the target.
            while ((ActiveWorksheet.VPageBreaks.Count > breakPagesInvoker) && (originalFontSize > minFontSizeInvoker))
            {
                originalFontSize -= 1;
                excelRange.Font.Size = originalFontSize;
                // Width is re-fitted on whole sheet columns, so cells above or below the narrowed
                // range in those columns also count toward the new width.
                if (columnIndexList != null)
                {
                    foreach (var columnIndex in columnIndexList)
                    {
                        Microsoft.Office.Interop.Excel.Range temp = ((Microsoft.Office.Interop.Excel.Range)excelRange[1, columnIndex + 1]).EntireColumn;
                        temp.AutoFit();
                    }
                }
                else
                {
                    for (int i = 0; i < excelRange.Columns.Count; i++)
                    {
                        Microsoft.Office.Interop.Excel.Range temp = ((Microsoft.Office.Interop.Excel.Range)excelRange[1, i + 1]).EntireColumn;
                        temp.AutoFit();
                    }
                }
            }
        }
    }
}
