using System;
using System.ComponentModel;

namespace DBMLHelper.Support
{
    public enum EnumItemChangeStatus
    {
        /// <summary>
        /// Đối tượng không thay đổi gì cả
        /// </summary>
        Original,

        /// <summary>
        /// Đối tượng bị sửa đổi
        /// </summary>
        Modified,

        /// <summary>
        /// Đối tượng mới
        /// </summary>
        New 
    }

    public interface ITrackableCollection
    {
        /// <summary>
        /// Kiểm tra item có thay đổi gì hay không
        /// </summary>
        EnumItemChangeStatus CheckItemChangeStatus(object item);

        /// <summary>
        /// Sự kiện OnpropertyChange bị kích hoạt
        /// </summary>
        EventHandler ItemChanged { get; set; }
    }

    /// <summary>
    /// Generic form of ITrackableCollection; items must raise PropertyChanged.
    /// </summary>
    public interface ITrackableCollection<T> where T : INotifyPropertyChanged
    {
        /// <summary>
        /// Kiểm tra item có thay đổi gì hay không
        /// </summary>
        EnumItemChangeStatus CheckItemChangeStatus(T item);

        /// <summary>
        /// Sự kiện OnpropertyChange bị kích hoạt
        /// </summary>
        EventHandler ItemChanged { get; set; }
    }
}
