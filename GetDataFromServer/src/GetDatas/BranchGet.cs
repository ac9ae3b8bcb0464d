/*
 * Mirrors Branch rows from the context dc into the store reached through DataContextHelper.
 * GetData applies one sync log entry: Delete removes the stored copy, while Insert and Update take
 * the dc row, run PrepairData, and pass the result to SaveData along with the stored copy.
 * GetDataIfNotExist is the lookup that other getters, such as ShelfGet, call so a referenced
 * branch is stored before anything that points at it is saved.
 */
using DBMLHelper;
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using WelviNix;
using System.Linq;
using System.Xml.Serialization;
using CloneHelper;
namespace GetDataFromServer.GetDatas
{
    public class BranchGet: EntityGetStatic
    {
        /// <summary>
        /// Branch has no references to resolve, so preparation always succeeds.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, Branch newEntity)
        {
            return true;
        }
        public static Branch GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
        {
            Branch entity = DataContextHelper.GetGenericEntity<Branch>(i => i.BranchId == id);
            if (entity != null) return entity;
            Branch newEntity = dc.Branches.FirstOrDefault(i => i.BranchId == id);
            if (newEntity == null) return null;
            newEntity = newEntity.CloneWithSerializer();
            if (!PrepairData(dc, newEntity)) return null;
            // entity is null at this point, so SaveData receives no existing copy.
            return SaveData(newEntity, entity, i => i.BranchId == id);
        }

        public static Branch GetData(WelviNixCategoryDataContext dc,Log4SyncClient log)
        {
            Branch newEntity = dc.Branches.FirstOrDefault(i => i.BranchId == log.ObjectId);           
             if (newEntity != null) newEntity = newEntity.CloneWithSerializer();
	          var oldEntity = DataContextHelper.GetGenericEntity<Branch>(i => i.BranchId == log.ObjectId);
            switch (log.ActionType)
            {
                case (int)Enum_SaveType.Delete:
                    if (oldEntity != null)
                    {
                        if (DataContextHelper.DeleteGenericEntity<Branch>(i => i.BranchId == oldEntity.BranchId))
                            return oldEntity;
                    }
                    // When nothing was stored, or the delete call returned false, a stub carrying
                    // only the logged id is returned, so Delete never yields null.
                    return new Branch()
                    {
                        BranchId = log.ObjectId
                    };
                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    if (CheckEntityNotFound(newEntity, log)) return null;
                    if (!PrepairData(dc, newEntity)) return null;
                    return SaveData(newEntity, oldEntity, i => i.BranchId == log.ObjectId);
            }
            return null;
        }
    }
}
