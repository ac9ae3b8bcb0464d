/*
 * Brings one MaterialPrice4Branch row, keyed by ID, from the dc context into the store reached
 * through DataContextHelper. GetData follows a Log4SyncClient entry's action type to delete,
 * insert or update the copy. GetDataIfNotExist fetches a row only when no copy exists yet.
 * PrepairData has no references to resolve and always passes.
 */
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using WelviNix;
using DBMLHelper;
using CloneHelper;
using System.Linq;

namespace GetDataFromServer.GetDatas
{
    public class MaterialPrice4BranchGet : EntityGetStatic
    {
        public static bool PrepairData(WelviNixCategoryDataContext dc, MaterialPrice4Branch newEntity)
        {

            return true;
        }
        

        public static MaterialPrice4Branch GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
        {
            // An existing copy is returned as is, without refreshing it from dc, so by the
            // SaveData call below oldEntity is always null.
            var oldEntity = DataContextHelper.GetGenericEntity<MaterialPrice4Branch>(i => i.ID == id);
            if (oldEntity != null) { return oldEntity; }

            var newEntity = dc.MaterialPrice4Branches.FirstOrDefault(i => i.ID == id);
            if (newEntity == null) { return null; }
            newEntity = newEntity.CloneWithSerializer();

            if (!PrepairData(dc, newEntity)) { return null; }
            return SaveData(newEntity, oldEntity, i => i.ID == id);
        }
        
      
        public static MaterialPrice4Branch GetData(WelviNixCategoryDataContext dc,Log4SyncClient log)
        {
            // Both lookups run before the switch whatever the action type, although a Delete never
            // uses newEntity.
            var newEntity = dc.MaterialPrice4Branches.FirstOrDefault(i => i.ID == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();

            var oldEntity = DataContextHelper.GetGenericEntity<MaterialPrice4Branch>(i => i.ID == log.ObjectId);
            switch (log.ActionType)
            {
                case (int)Enum_SaveType.Delete:
                    if (oldEntity != null)
                        if (DataContextHelper.DeleteGenericEntity<MaterialPrice4Branch>(i => i.ID == oldEntity.ID))
                            return oldEntity;

                    // Reached when no copy exists or the delete helper returns false; the caller
                    // gets a stub carrying only the ID.
                    return new MaterialPrice4Branch { ID = log.ObjectId, };

                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    if (CheckEntityNotFound(newEntity, log)) { return null; }
                    if (!PrepairData(dc, newEntity)) { return null; }

                    return SaveData(newEntity, oldEntity, i => i.ID == log.ObjectId);                
                default:
                    return null;
            }
        }
    }
}
