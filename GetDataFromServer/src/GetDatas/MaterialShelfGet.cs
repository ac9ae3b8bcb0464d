/*
 * Syncs one MaterialShelf row, keyed by MaterialShelfId, from dc into the store reached through
 * DataContextHelper, pulling in its material and shelf first. PrepairData calls MaterialGet and
 * ShelfGet GetDataIfNotExist for the referenced ids, so one sync can cascade into fetching those
 * rows. GetData and GetDataIfNotExist call it before SaveData and give up with null when a
 * reference cannot be found.
 */
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using WelviNix;
using DBMLHelper;
using CloneHelper;
using System.Linq;

namespace GetDataFromServer.GetDatas
{
    public class MaterialShelfGet : EntityGetStatic
    {
        /// <summary>
        /// Checks MaterialId before ShelfId and stops at the first missing one, so if both are
        /// absent ObjectRefFail gets only "MaterialId" and ShelfId is never looked up.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, MaterialShelf newEntity ,Log4SyncClient log)
        {
            var refEntity = MaterialGet.GetDataIfNotExist(dc, newEntity.MaterialId,log);
            if (CheckRefEntityNotFound(refEntity, log))
            {
                AddRefFailInfo(log, "MaterialId");
                return false; 
            }

            var refEntity2 = ShelfGet.GetDataIfNotExist(dc, newEntity.ShelfId,log);
            if (CheckRefEntityNotFound(refEntity2, log))
            {
                AddRefFailInfo(log, "ShelfId");
                return false; 
            }
            else
            {
                // ShelfId is reassigned from the fetched shelf, while MaterialId is left as it was
                // read from dc.
                newEntity.ShelfId = refEntity2.ShelfId;
            }

            
            return true;
        }
        

        public static MaterialShelf GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<MaterialShelf>(i => i.MaterialShelfId == id);
            // An existing copy returns early, so SaveData below is only reached with a null
            // oldEntity.
            if (oldEntity != null) { return oldEntity; }

            var newEntity = dc.MaterialShelfs.FirstOrDefault(i => i.MaterialShelfId == id);
            // A missing central row yields null before the references are resolved.
            if (newEntity == null) { return null; }
            newEntity = newEntity.CloneWithSerializer();

            if (!PrepairData(dc, newEntity,log)) { return null; }
            return SaveData(newEntity, oldEntity, i => i.MaterialShelfId == id);
        }
        
      
        public static MaterialShelf GetData(WelviNixCategoryDataContext dc,Log4SyncClient log)
        {
            var newEntity = dc.MaterialShelfs.FirstOrDefault(i => i.MaterialShelfId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();

            var oldEntity = DataContextHelper.GetGenericEntity<MaterialShelf>(i => i.MaterialShelfId == log.ObjectId);
            switch (log.ActionType)
            {
                case (int)Enum_SaveType.Delete:
                    if (oldEntity != null)
                        if (DataContextHelper.DeleteGenericEntity<MaterialShelf>(i => i.MaterialShelfId == oldEntity.MaterialShelfId))
                            return oldEntity;

                    // Stub carrying only MaterialShelfId, returned when no copy existed or the
                    // delete helper returned false.
                    return new MaterialShelf { MaterialShelfId = log.ObjectId, };

                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    if (CheckEntityNotFound(newEntity, log)) { return null; }
                    if (!PrepairData(dc, newEntity, log)) { return null; }

                    return SaveData(newEntity, oldEntity, i => i.MaterialShelfId == log.ObjectId);                
                default:
                    return null;
            }
        }
    }
}
