// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;
using System.Windows;

namespace Xceed.Wpf.DataGrid
{
    /// <summary>
    /// Only None here; the library also has Ascending and Descending.
    /// </summary>
    public enum SortDirection { None }

    public class DataGridCreatingNewItemEventArgs : EventArgs
    {
        public DataGridCreatingNewItemEventArgs(DataGridCollectionView collectionView)
        {
            CollectionView = collectionView;
        }

        public DataGridCollectionView CollectionView { get; private set; }
        public object NewItem { get; set; }
        public bool Handled { get; set; }
    }

    public class DataGridItemHandledEventArgs : DataGridItemEventArgs
    {
        public DataGridItemHandledEventArgs(DataGridCollectionView collectionView, object item) : base(collectionView, item) { }

        public bool Handled { get; set; }
    }

    public class DataGridCommittingNewItemEventArgs : DataGridItemHandledEventArgs
    {
        public DataGridCommittingNewItemEventArgs(DataGridCollectionView collectionView, object item) : base(collectionView, item) { }

        public int Index { get; set; }
        public int NewCount { get; set; }
    }

    public class DataGridRemovingItemEventArgs : DataGridItemHandledEventArgs
    {
        public DataGridRemovingItemEventArgs(DataGridCollectionView collectionView, object item, int index) : base(collectionView, item)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }

    /// <summary>
    /// Only Abort here; the library also has Skip and Retry.
    /// </summary>
    public enum DeletingSelectedItemErrorAction { Abort }

    public delegate void DeletingSelectedItemErrorRoutedEventHandler(object sender, DeletingSelectedItemErrorRoutedEventArgs e);

    public class DeletingSelectedItemErrorRoutedEventArgs : RoutedEventArgs
    {
        public DeletingSelectedItemErrorRoutedEventArgs(object item, Exception exception)
        {
            Item = item;
            Exception = exception;
        }

        public object Item { get; private set; }
        public Exception Exception { get; private set; }
        public DeletingSelectedItemErrorAction Action { get; set; }
    }
}
