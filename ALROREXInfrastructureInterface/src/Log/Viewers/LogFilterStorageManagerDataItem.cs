/*
 * Represents one row of the log filter grid: a category (null for the default row) with a default
 * cell under key -1 and one cell per storage, keyed by the storage index that LogManager's filters
 * use. Each storage cell is tied to the row's default cell through the cell's InheritEvent. The
 * row's InheritEvent forwards property changes from a parent row's cells to this row's matching
 * cells.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
    internal class LogFilterStorageManagerDataItem
    {
        public readonly LogCategory category;
        public readonly Dictionary<Int32, LogFilterStorageManagerDataCell> cells;  // index -1 for all

        public Dictionary<Int32, LogFilterStorageManagerDataCell> Cells => cells;

        public LogFilterStorageManagerDataItem(LogCategory category)
        {
            this.category = category;
            // The storage count is read once here, so the cells run from -1 to count-1.
            var storageCount = LogManager.Instance.Storages.Count;
            cells = new Dictionary<Int32, LogFilterStorageManagerDataCell>();

            var DefaultCell = new LogFilterStorageManagerDataCell(this, -1);
            cells[-1] = DefaultCell;
            for (var i = 0; i < storageCount; i++)
            {
                var cell = new LogFilterStorageManagerDataCell(this, i);
                cell.InheritEvent(DefaultCell);
                cells[i] = cell;
            }
        }

        /// <summary>
        /// The default row gets an empty key, the same empty name the database viewer uses to look
        /// up the default rule.
        /// </summary>
        public string CategoryIndex => category != null ? category.Name : "";
        public String CategoryName => category != null ? category.Name : "<Default Category>";

        public void Reset()
        {
            foreach (var cell in cells.Values) cell.Reset();
        }
        public void InheritEvent(LogFilterStorageManagerDataItem itemParent)
        {
            var storageCount = LogManager.Instance.Storages.Count;
            // The loop starts at -1 so the default cells are linked too; both rows must have the
            // same storage count, or cells[i] throws KeyNotFoundException.
            for (var i = (-1); i < storageCount; i++)
            {
                var cell = cells[i];
                // The lambda captures this row's cell, so a change in the parent's cell raises the
                // same property name here.
                itemParent.cells[i].PropertyChanged += (sender, e) => cell.NotifyChanges(e.PropertyName);
            }

        }
    }
}
