using SuperMarkNetworkShared.Data;
using WelviNix;
using System;
using System.Linq;
using System.Data.Linq;
using CloneHelper;
using DBMLHelper;
using SuperMarkNetworkShared;

namespace GetDataFromServer.GetDatas
{
    /// <summary>
    /// Syncs product-code records; each one depends on a Material that must exist locally first.
    /// </summary>
    public class MaterialCodeEquivalentsGet : EntityGetStatic
    {

        // chuẩn bị dữ liệu trước khi lưu trữ
        public static bool PrepairData(WelviNixCategoryDataContext dc, MaterialCodeEquivalent newEntity, Log4SyncClient log)
        {
            // khóa ngoại tham chiếu 1
            var refValue1 = MaterialGet.GetDataIfNotExist(dc, newEntity.MaterialId, log);
            // kiểm tra khóa ngoại tham chiếu 1
            if (CheckRefEntityNotFound<Material>(refValue1, log))
            {
                // Returning false makes every caller give up on this record, so no row is saved
                // with a dangling MaterialId.
                AddRefFailInfo(log, "MaterialId");
                return false;
            }
            else
            {
                // The id is taken from the local Material that was found or saved.
                newEntity.MaterialId = refValue1.MaterialId;
            }

            return true;
        }

        // lấy dữ liệu từ bảng đồng bộ trên server nếu cần bổ xung dữ liệu
        public static MaterialCodeEquivalent GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
        {
            // A local copy wins; the server row is fetched only when it is missing.
            var oldEntity = DataContextHelper.GetGenericEntity<MaterialCodeEquivalent>(i => i.MaterialCodeEquivalentId == id);
            if (oldEntity != null)
                return oldEntity;

            // lấy dữ liệu mới
            var newEntity = dc.MaterialCodeEquivalents.FirstOrDefault(i => i.MaterialCodeEquivalentId == id);

            // The server entity is cloned so it is detached from dc before it is saved through
            // DataContextHelper.
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            else
                return null;
            // chuẩn bị dữ liệu
            if (!PrepairData(dc, newEntity, log))
                return null;

            // lưu và trả về đối tượng trên client
            return SaveData<MaterialCodeEquivalent>(newEntity, oldEntity, i => i.MaterialCodeEquivalentId == id);
        }

        /// <summary>
        /// Applies one change-log entry. Delete needs no server row; Create and Modify need the
        /// server row and its references.
        /// </summary>
        public static MaterialCodeEquivalent GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            // lấy dữ liệu mới

            var newEntity = dc.MaterialCodeEquivalents.FirstOrDefault(i => i.MaterialCodeEquivalentId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();

            var oldEntity = DataContextHelper.GetGenericEntity<MaterialCodeEquivalent>(i => i.MaterialCodeEquivalentId == log.ObjectId);
            switch (log.ActionType)
            {
                // Delete always returns a non-null entity: the deleted one, or a stub holding only
                // log.ObjectId when nothing local was found or the delete failed.
                case (Int32)Enum_SaveType.Delete:
                    if (oldEntity != null)
                        if (DataContextHelper.DeleteGenericEntity<MaterialCodeEquivalent>(i => i.MaterialCodeEquivalentId == oldEntity.MaterialCodeEquivalentId))
                            return oldEntity;
                        else
                            return new MaterialCodeEquivalent() { MaterialCodeEquivalentId = log.ObjectId };
                    else
                        return new MaterialCodeEquivalent() { MaterialCodeEquivalentId = log.ObjectId };

                case (Int32)Enum_SaveType.Insert:
                case (Int32)Enum_SaveType.Update:
                    // kiểm tra dữ liệu mới có tồn tại không
                    if (CheckEntityNotFound<MaterialCodeEquivalent>(newEntity, log))
                        return null;
                    // chuẩn bị dữ liệu
                    if (!PrepairData(dc, newEntity, log))
                        return null;

                    // lưu và trả về đối tượng trên client
                    return SaveData<MaterialCodeEquivalent>(newEntity, oldEntity, i => i.MaterialCodeEquivalentId == log.ObjectId);

                // An unknown action type returns null.
                default:
                    return null;
            }
        }
    }
}
