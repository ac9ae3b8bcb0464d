/*
 * Picks elements of an array in the on-screen order of a grid's columns, where each chosen
 * column's field name wraps an array index between a fixed prefix and suffix. Visible columns
 * matching both are sorted by visible position, cut down to the middle text, parsed as integers
 * and used to index the array.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public static class ALROREXDataGridHelper
    {
        public static T[] GetValues<T>(this ALROREXDataGrid alrorexDataGrid, T[] arrs, String startString, String endString)
        {
            Debug.Assert(alrorexDataGrid != null && arrs != null);
            var arrColumns = new List<String>(); // == Sequential #
            arrColumns = alrorexDataGrid.Columns.Select(c => c.FieldName).ToList();
            String m_StartString = string.Format(startString);
            String m_EndString = string.Format(endString);

            //Step 1: Rearrange the columns as visible columns's order
            var orderedKeys = alrorexDataGrid.VisibleColumns.Where(c => c.FieldName.StartsWith(m_StartString) && c.FieldName.EndsWith(m_EndString))
                                    .OrderBy(c => c.VisiblePosition).ToList();
            var newArrColumns = new List<String>();
            foreach (var orderedKey in orderedKeys)
            {
                // The column's own position in Columns selects its entry in the field-name list
                // built above, so this adds that column's FieldName.
                newArrColumns.Add(arrColumns[alrorexDataGrid.Columns.IndexOf(orderedKey)]);
            }

            //Step 1.5: Remove the names of columns
            for (int i = 0; i < newArrColumns.Count; i++)
            {
                // The length checks matter because String.Replace throws on an empty old value;
                // Replace also removes every occurrence, not only the ends.
                if (m_StartString.Length > 0) newArrColumns[i] = newArrColumns[i].Replace(m_StartString, String.Empty);
                if (m_EndString.Length > 0) newArrColumns[i] = newArrColumns[i].Replace(m_EndString, String.Empty);
            }

            //Step 2: Add chosen items in order
            var ret = new List<T>();
            foreach (var strIndex in newArrColumns)
            {
                int index = -1;
                // Example: start "C", end "X", visible "C2X" then "C0X" give "2" and "0" and
                // return arrs[2], arrs[0]; non-numbers and indexes outside arrs are skipped, so
                // the result can be shorter than the matching column count.
                if (Int32.TryParse(strIndex, out index) && (0 <= index && index < arrs.Length)) ret.Add(arrs[index]);
            }

            return ret.ToArray();
        }
    }
}
