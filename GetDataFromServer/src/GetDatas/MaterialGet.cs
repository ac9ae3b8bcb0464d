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
    /// Syncs product records; Unit and GrpMaterial references are resolved first.
    /// </summary>
    public class MaterialGet : EntityGetStatic
    {

        // chuẩn bị dữ liệu trước khi lưu trữ
        public static bool PrepairData(WelviNixCategoryDataContext dc, Material newEntity, Log4SyncClient log)
        {
            // khóa ngoại tham chiếu 1
            var refValue1 = UnitGet.GetDataIfNotExist(dc, newEntity.UnitId);
            // kiểm tra khóa ngoại tham chiếu 1
            if (CheckRefEntityNotFound<Unit>(refValue1, log))
            {
                // The Unit reference is checked first; when it fails, the group reference is never
                // fetched.
                AddRefFailInfo(log, "UnitId");
                return false;
            }
            else
            {
                newEntity.UnitId = refValue1.UnitId;
            }

            // khóa ngoại tham chiếu 2
            var refValue2 = GrpMaterialGet.GetDataIfNotExist(dc, newEntity.GrpMaterialId, log);
            // kiểm tra khóa ngoại tham chiếu 2
            if (CheckRefEntityNotFound<GrpMaterial>(refValue2, log))
            {
                AddRefFailInfo(log, "GrpMaterialId");
                return false;
            }
            else
            {
                newEntity.GrpMaterialId = refValue2.GrpMaterialId;
            }

            return true;
        }

        // lấy dữ liệu từ bảng đồng bộ trên server nếu cần bổ xung dữ liệu
        public static Material GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<Material>(i => i.MaterialId == id);
            if (oldEntity != null)
                return oldEntity;

            // lấy dữ liệu mới
            var newEntity = dc.Materials.FirstOrDefault(i => i.MaterialId == id);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            else
                return null;

            // chuẩn bị dữ liệu
            if (!PrepairData(dc, newEntity, log))
                return null;

            // kiểm tra trùng mã, nếu trùng thì trả về null
            var oldEntity2 = DataContextHelper.GetGenericEntities<Material>(i => i.MaterialCode == newEntity.MaterialCode).FirstOrDefault();
            // A local Material with the same MaterialCode but another id blocks the save, and null
            // is returned to the caller as a missing reference.
            if (oldEntity2 != null)
            {
                return null;
            }

            // lưu và trả về đối tượng trên client
            return SaveData<Material>(newEntity, oldEntity, i => i.MaterialId == id);
        }

        public static Material GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            // lấy dữ liệu mới
            var newEntity = dc.Materials.FirstOrDefault(i => i.MaterialId == log.ObjectId);
            // When the server row is not found by id on Create or Modify, it is looked up by the
            // new code in log.ObjectUniqueNew.
            if (newEntity == null && (log.ActionType == (Int32)Enum_SaveType.Insert || log.ActionType == (Int32)Enum_SaveType.Update))
            {
                newEntity = dc.Materials.FirstOrDefault(i => i.MaterialCode == log.ObjectUniqueNew);
            }
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();

            var oldEntity = DataContextHelper.GetGenericEntity<Material>(i => i.MaterialId == log.ObjectId);
            // Before any action, a code clash with a different local record makes the whole entry
            // return null, Delete included.
            if (oldEntity == null && newEntity != null)
            {
                if (DataContextHelper.CheckExistData<Material>(m => m.MaterialCode == newEntity.MaterialCode))
                {
                    return null;
                }
            }

            switch (log.ActionType)
            {
                // As with the product codes, Delete returns the removed entity or a stub with only
                // MaterialId.
                case (Int32)Enum_SaveType.Delete:
                    if (oldEntity != null)
                        if (DataContextHelper.DeleteGenericEntity<Material>(i => i.MaterialId == oldEntity.MaterialId))
                        {
                            return oldEntity;
                        }
                        else
                            return new Material() { MaterialId = log.ObjectId };
                    else
                        return new Material() { MaterialId = log.ObjectId };

                case (Int32)Enum_SaveType.Insert:
                case (Int32)Enum_SaveType.Update:
                    // kiểm tra dữ liệu mới có tồn tại không
                    if (CheckEntityNotFound<Material>(newEntity, log))
                        return null;
                    // chuẩn bị dữ liệu
                    if (!PrepairData(dc, newEntity, log))
                        return null;

                    // lưu và trả về đối tượng trên client
                    return SaveData<Material>(newEntity, oldEntity, i => i.MaterialId == log.ObjectId);

                default:
                    return null;
            }
        }
    }
}
