using System.Collections.Generic;

namespace Viewer
{
    /// <summary>
    /// A list-and-detail screen driven by ViewCategory_1 / ViewCategory_1_2. T is the editable
    /// entity shown in the detail panel, TInfo the row type listed in the summary.
    /// </summary>
    public interface IViewCategory_1<T, TInfo> : IView
    {
        /// <summary>
        /// Whether Apply may run for the selected row.
        /// </summary>
        bool Condition_Apply(TInfo data);

        bool Condition_Delete(TInfo data);

        bool Condition_Edit(TInfo data);

        /// <summary>
        /// null when the delete did not go ahead (declined), otherwise whether it succeeded.
        /// </summary>
        bool? FuntionData_DeleteData(T data);

        /// <summary>
        /// Id of the inserted row, or null when the insert failed.
        /// </summary>
        long? FuntionData_InsertData(T data);

        /// <summary>
        /// Id of the updated row, or null when the update failed.
        /// </summary>
        long? FuntionData_UpdateData(T data);

        T Funtion_GetData(TInfo info);

        TInfo Funtion_GetDataInfo(T data);

        TInfo[] Funtion_GetDataInfos();

        T Funtion_GetNewData();

        void ShowResult_DeleteData(T data, bool result);

        void ShowResult_InsertData(T data, bool result);

        void ShowResult_UpdateData(T data, bool result);
    }

    /// <summary>
    /// The same screen contract for ViewCategory&lt;T, TInfo&gt;.
    /// </summary>
    public interface IViewCategory<T, TInfo> : IViewCategory_1<T, TInfo>
    {
    }

    /// <summary>
    /// A list-and-detail screen driven by ViewCategory_2, whose summary is a DataGridControl fed
    /// from a list.
    /// </summary>
    public interface IViewCategory_2<T, TInfo> : IView
    {
        bool Condition_Apply(TInfo data);

        bool Condition_Delete(TInfo data);

        bool Condition_Edit(TInfo data);

        bool? FuntionData_DeleteData(T data);

        long? FuntionData_InsertData(T data);

        long? FuntionData_UpdateData(T data);

        T Funtion_GetData(TInfo info);

        TInfo Funtion_GetDataInfo(T data);

        List<TInfo> Funtion_GetDataInfos();

        T Funtion_GetNewData();

        void ShowResult_DeleteData(T data, bool result);

        void ShowResult_InsertData(T data, bool result);

        void ShowResult_UpdateData(T data, bool result);
    }

    /// <summary>
    /// The actions ViewCategory_2 routes from the Delete key and the Apply, Cancel and Close
    /// buttons of a host screen.
    /// </summary>
    public interface IViewCategory_2
    {
        void DoApply();

        void DoCancel();

        void DoClose();

        void DoRemove();
    }

    /// <summary>
    /// A screen that hands back the entity last chosen or inserted in it.
    /// </summary>
    public interface IViewSelected<T>
    {
        T LastSelectedEntity { get; }
    }
}
