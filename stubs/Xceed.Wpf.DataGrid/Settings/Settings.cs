// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xceed.Wpf.DataGrid.Views;

namespace Xceed.Wpf.DataGrid.Settings
{
    [Flags]
    public enum UserSettings
    {
        All = 1
    }

    public struct XmlColumnWidth
    {
        public double Value { get; set; }
        public ColumnWidthUnitType UnitType { get; set; }
    }

    public abstract class SettingsBase
    {
        public string SettingsKey { get; set; }

        protected internal virtual void ApplyTo(object obj) { }
        protected internal virtual void PersistFrom(object obj) { }
        protected internal virtual void Cleanup(UserSettings userSettings) { }
    }

    /// <summary>Layout of one grid: what SaveUserSettings read from it and LoadUserSettings puts back.</summary>
    public class DataGridControlSettings : SettingsBase
    {
        public double? CardWidth { get; set; }
        public int? FixedColumnCount { get; set; }
        public string[] GroupPropertyNames { get; set; }
        public SortDescription[] SortDescriptions { get; set; }

        protected internal override void ApplyTo(object obj)
        {
            var grid = obj as DataGridControl;
            if (grid == null)
                return;
            var view = grid.View as TableView;
            if (view != null && FixedColumnCount.HasValue)
                view.FixedColumnCount = FixedColumnCount.Value;
            if (SortDescriptions != null)
            {
                grid.Items.SortDescriptions.Clear();
                foreach (var sort in SortDescriptions)
                    grid.Items.SortDescriptions.Add(sort);
            }
        }

        protected internal override void PersistFrom(object obj)
        {
            var grid = obj as DataGridControl;
            if (grid == null)
                return;
            var view = grid.View as TableView;
            FixedColumnCount = view == null ? (int?)null : view.FixedColumnCount;
            var sorts = new SortDescription[grid.Items.SortDescriptions.Count];
            grid.Items.SortDescriptions.CopyTo(sorts, 0);
            SortDescriptions = sorts;
        }
    }

    /// <summary>Layout of one column: width, visibility and position.</summary>
    public class ColumnSettings : SettingsBase
    {
        public XmlColumnWidth? Width { get; set; }
        public bool? Visible { get; set; }
        public int? VisiblePosition { get; set; }

        protected internal override void ApplyTo(object obj)
        {
            var column = obj as ColumnBase;
            if (column == null)
                return;
            if (Width.HasValue)
                column.Width = new ColumnWidth(Width.Value.Value, Width.Value.UnitType);
            if (Visible.HasValue)
                column.Visible = Visible.Value;
            if (VisiblePosition.HasValue)
                column.VisiblePosition = VisiblePosition.Value;
        }

        protected internal override void PersistFrom(object obj)
        {
            var column = obj as ColumnBase;
            if (column == null)
                return;
            Width = new XmlColumnWidth { Value = column.Width.Value, UnitType = column.Width.UnitType };
            Visible = column.Visible;
            VisiblePosition = column.VisiblePosition;
        }
    }

    /// <summary>Keeps settings by key: the grid's under "DataGridControl", each column's under its field name.</summary>
    public class SettingsRepository
    {
        public SettingsRepository()
        {
            Settings = new Dictionary<string, SettingsBase>();
        }

        public Dictionary<string, SettingsBase> Settings { get; protected set; }

        protected virtual ColumnSettings CreateColumnSettings()
        {
            return new ColumnSettings();
        }

        protected virtual DataGridControlSettings CreateDataGridControlSettings()
        {
            return new DataGridControlSettings();
        }

        internal ColumnSettings NewColumnSettings()
        {
            return CreateColumnSettings();
        }

        internal DataGridControlSettings NewDataGridControlSettings()
        {
            return CreateDataGridControlSettings();
        }
    }
}
