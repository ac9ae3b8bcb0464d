/*
 * Turns whatever is on the clipboard into an array of typed objects by pasting it into a scratch
 * sheet of the shared Excel instance and reading it row by row. GetEntities drives the loop and
 * uses the import option to decide whether a bad row aborts the import, cuts it short or is
 * skipped. ReadRow fills one new T by matching each configured column to a property through
 * Excel_Helper. IsType and IsNullableType let a mapping typed as a nullable use the same parser as
 * its plain type. Excel must be available and the clipboard must hold cell data before GetEntities
 * is called, since everything else depends on the paste.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelClipboard
{
    public static class ExcelClipboard_Helper
    {

        /// <summary>
        /// Result is ImportSuccess whenever the loop finishes, even if Skip or Skip_UseDefaultValue
        /// recorded errors, so callers check ErrorPositions to find rejected cells.
        /// </summary>
        public static ExcelClipboard_Result<T> GetEntities<T>(List<ExcelClipboard_ConfigMapping> Configs, eExcelClipboard_ImportOption ImportOption) where T : class, new()
        {
            var Retval = new ExcelClipboard_Result<T>();
            try
            {
                List<T> LLentity = new List<T>();
                Excel.Workbook LLworkBook = SharedData.ExcelApp.Workbooks.Add(System.Reflection.Missing.Value);
                Excel.Worksheet LLworkSheet = (Excel.Worksheet)LLworkBook.ActiveSheet;
                Excel.Range rng = LLworkSheet.get_Range("A1", System.Reflection.Missing.Value);
                // Pastes the clipboard into the fresh sheet; the size of the pasted block then
                // sets how many rows are read.
                LLworkSheet.Paste();

                SharedData.ExcelApp.Visible = false;

                // Row 1 is read as data, so a pasted header row goes through the same parsing as
                // the rest; UsedRange is queried again on each pass.
                for (int row = 1; row <= LLworkSheet.UsedRange.Rows.Count; row++)
                {
                    var r = ReadRow<T>(LLworkSheet, row, Configs);

                    if (r.Result == eExcelClipboard_Result.ImportSuccess)
                    {
                        LLentity.Add(r.Entity);
                    }
                    else
                    {
                        // RollBack discards every row read so far: Entities is null and Result
                        // carries the failing row's FieldError or RowError.
                        if (ImportOption == eExcelClipboard_ImportOption.RollBack)
                        {
                            Retval.Result = r.Result;
                            if (r.ErrorPositions != null && r.ErrorPositions.Length > 0)
                                Retval.AddErrorPosition(r.ErrorPositions);

                            Retval.Entities = null;
                            return Retval;
                        }
                        // Break keeps the rows that succeeded before this one; with three good
                        // rows and a bad fourth, Entities holds the first three.
                        if (ImportOption == eExcelClipboard_ImportOption.Break)
                        {
                            Retval.Result = r.Result;

                            if (r.ErrorPositions != null && r.ErrorPositions.Length > 0)
                                Retval.AddErrorPosition(r.ErrorPositions);

                            Retval.Entities = LLentity.ToArray();
                            return Retval;
                        }
                        // The partly filled entity is kept; fields that failed to parse keep the
                        // defaults they got from new T().
                        if (ImportOption == eExcelClipboard_ImportOption.Skip_UseDefaultValue)
                        {
                            if (r.ErrorPositions != null && r.ErrorPositions.Length > 0)
                                Retval.AddErrorPosition(r.ErrorPositions);

                            LLentity.Add(r.Entity);
                        }
                        else if (ImportOption == eExcelClipboard_ImportOption.Skip)
                        {
                            // Skip drops the row but still records its failing cells; with option
                            // None the row is dropped and nothing is recorded.
                            if (r.ErrorPositions != null && r.ErrorPositions.Length > 0)
                                Retval.AddErrorPosition(r.ErrorPositions);
                        }
                    }


                }

                // Closes the scratch workbook without saving; the Excel instance itself stays
                // alive in SharedData.
                LLworkBook.Close(false, Type.Missing, Type.Missing);


                Retval.Result = eExcelClipboard_Result.ImportSuccess;
                Retval.Entities = LLentity.ToArray();
            }
            catch
            {
                // Any exception, including one raised by Excel during the paste, reports
                // ImportError with no entities.
                Retval.Result = eExcelClipboard_Result.ImportError;
                Retval.Entities = null;
            }
            return Retval;
        }

        private static bool IsNullableType(Type theType)
        {
            // True only for closed Nullable<X> types such as int?; other generic types such as
            // List<int> give false.
            return (theType.IsGenericType && theType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)));
        }

        /// <summary>
        /// Compares the two types after removing one Nullable layer from each, so int? and int
        /// count as equal.
        /// </summary>
        private static bool IsType(Type type1, Type type2)
        {
            if(IsNullableType(type1))
            {
                var v_nullable_type1 = new System.ComponentModel.NullableConverter(type1);
                type1 = v_nullable_type1.UnderlyingType;
            }
            if (IsNullableType(type2))
            {
                var v_nullable_type2 = new System.ComponentModel.NullableConverter(type2);
                type2 = v_nullable_type2.UnderlyingType;
            }
            return type1 == type2;
        }

        /// <summary>
        /// Result stays None unless a parse fails; a failing field is recorded but does not stop
        /// the remaining columns from being read.
        /// </summary>
        private static ExcelClipboard_Result<T> ReadRow<T>(Excel.Worksheet workSheet, int Row, List<ExcelClipboard_ConfigMapping> Configs) where T : class, new()
        {
            var v_result = new ExcelClipboard_Result<T>();
            var v_entity = new T();
            try
            {
                foreach (ExcelClipboard_ConfigMapping config in Configs)
                {
                    // Value2 gives the raw cell value as text, so an empty cell arrives as an
                    // empty string and numbers arrive in their default double text form.
                    string s = Excel_Helper.Read_ExcelCell_Value2(workSheet, Row, config.Index);
                    int i;
                    decimal d;
                    double dd;
                    DateTime? dt;
                    // Mapped types other than string, int, decimal, double and DateTime, or their
                    // nullables, match no branch and leave the property unset without an error.
                    if (IsType(config.Type, typeof(string)))
                    {
                        Excel_Helper.SetValueDataField<T>(v_entity, config.Field, s);
                    }
                    else if (IsType(config.Type, typeof(int)))
                    {
                        // A cell holding 2.5 yields "2.5", which int.TryParse rejects, so the row
                        // is marked FieldError.
                        if (int.TryParse(s, out i))
                        {
                            Excel_Helper.SetValueDataField<T>(v_entity, config.Field, i);
                        }
                        else
                        {
                            v_result.Result = eExcelClipboard_Result.FieldError;
                            v_result.AddErrorPosition(Row, config.Index);
                        }
                    }
                    else if (IsType(config.Type, typeof(decimal)))
                    {
                        if (decimal.TryParse(s, out d))
                        {
                            Excel_Helper.SetValueDataField<T>(v_entity, config.Field, d);
                        }
                        else
                        {
                            v_result.Result = eExcelClipboard_Result.FieldError;
                            v_result.AddErrorPosition(Row, config.Index);
                        }
                    }
                    else if (IsType(config.Type, typeof(double)))
                    {
                        if (double.TryParse(s, out dd))
                        {
                            Excel_Helper.SetValueDataField<T>(v_entity, config.Field, dd);
                        }
                        else
                        {
                            v_result.Result = eExcelClipboard_Result.FieldError;
                            v_result.AddErrorPosition(Row, config.Index);
                        }
                    }
                    else if (IsType(config.Type, typeof(DateTime)))
                    {
                        // Date cells come through Value2 as the Excel serial number, so the text
                        // is parsed as a double first; the fraction carries the time of day.
                        if (double.TryParse(s, out dd))
                        {
                            dt = Excel_Helper.ConvertToDateTime(dd);

                            // An empty cell fails the parse above and becomes a FieldError, while
                            // a serial below 1 converts to null and leaves the field unset without
                            // an error.
                            if (dt != null && dt > DateTime.MinValue)
                                Excel_Helper.SetValueDataField<T>(v_entity, config.Field, dt);
                        }
                        else
                        {
                            v_result.Result = eExcelClipboard_Result.FieldError;
                            v_result.AddErrorPosition(Row, config.Index);
                        }
                    }

                }
                // None here means every column parsed; a FieldError set above is kept.
                if (v_result.Result == eExcelClipboard_Result.None)
                    v_result.Result = eExcelClipboard_Result.ImportSuccess;

                v_result.Entity = v_entity;
            }
            catch
            {
                // An exception while reading a cell marks the whole row as RowError but still
                // returns the partly filled entity.
                v_result.Result = eExcelClipboard_Result.RowError;
                v_result.Entity = v_entity;
            }
            return v_result;
        }
    }

}
