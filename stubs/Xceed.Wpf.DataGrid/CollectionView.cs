// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Data;
using Xceed.Wpf.DataGrid.Stats;

namespace Xceed.Wpf.DataGrid
{
    public enum AutoFilterMode { None, And }

    public abstract class DataGridItemPropertyBase
    {
        public string Name { get; set; }
        public Type DataType { get; set; }
        public bool CalculateDistinctValues { get; set; }
        public IEqualityComparer DistinctValuesEqualityComparer { get; set; }
    }

    public class DataGridItemProperty : DataGridItemPropertyBase
    {
    }

    public class DataGridItemEventArgs : EventArgs
    {
        public DataGridItemEventArgs(DataGridCollectionView collectionView, object item)
        {
            CollectionView = collectionView;
            Item = item;
        }

        public DataGridCollectionView CollectionView { get; private set; }
        public object Item { get; set; }
    }

    /// <summary>View over an IList that a DataGridCollectionViewSource hands to its grid.</summary>
    public class DataGridCollectionView : ListCollectionView
    {
        public DataGridCollectionView(IList list) : base(list) { }
    }

    /// <summary>CollectionViewSource whose View is a DataGridCollectionView; keeps its item properties and stat functions.</summary>
    public class DataGridCollectionViewSource : CollectionViewSource
    {
        private readonly ObservableCollection<DataGridItemPropertyBase> _itemProperties = new ObservableCollection<DataGridItemPropertyBase>();
        private readonly ObservableCollection<StatFunction> _statFunctions = new ObservableCollection<StatFunction>();

        public DataGridCollectionViewSource()
        {
            CollectionViewType = typeof(DataGridCollectionView);
        }

        public ObservableCollection<DataGridItemPropertyBase> ItemProperties { get { return _itemProperties; } }

        public ObservableCollection<StatFunction> StatFunctions { get { return _statFunctions; } }

        public AutoFilterMode AutoFilterMode { get; set; }

        /// <summary>
        /// This stub raises none of these events; the library raises them as its insertion row
        /// creates, commits or cancels items.
        /// </summary>
        public event EventHandler<DataGridItemEventArgs> NewItemCreated;
        public event EventHandler<DataGridItemEventArgs> InitializingNewItem;
        public event EventHandler<DataGridItemEventArgs> NewItemCommitted;
        public event EventHandler<DataGridItemEventArgs> NewItemCanceled;
        public event EventHandler<DataGridItemEventArgs> EditCommitted;
        public event EventHandler<DataGridCreatingNewItemEventArgs> CreatingNewItem;
        public event EventHandler<DataGridCommittingNewItemEventArgs> CommittingNewItem;
        public event EventHandler<DataGridItemHandledEventArgs> CancelingNewItem;
        public event EventHandler<DataGridRemovingItemEventArgs> RemovingItem;
    }
}
