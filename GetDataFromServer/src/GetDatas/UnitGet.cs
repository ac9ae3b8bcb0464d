/*
 * Syncs one Unit row, keyed by UnitId, from dc into the store reached through DataContextHelper,
 * with no references to resolve. GetDataIfNotExist fills in a missing copy on demand, and GetData
 * applies a Log4SyncClient entry's Delete, Insert or Update.
 */
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using WelviNix;
using DBMLHelper;
using CloneHelper;
using System.Linq;

namespace GetDataFromServer.GetDatas
{
    public class UnitGet : EntityGetStatic
    {
        public static bool PrepairData(WelviNixCategoryDataContext dc, Unit newEntity)
        {

            return true;
        }
        

        public static Unit GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<Unit>(i => i.UnitId == id);
            // Returns an existing copy untouched; later changes in dc reach that copy only through
            // GetData.
            if (oldEntity != null) { return oldEntity; }

            var newEntity = dc.Units.FirstOrDefault(i => i.UnitId == id);
            if (newEntity == null) { return null; }
            newEntity = newEntity.CloneWithSerializer();

            if (!PrepairData(dc, newEntity)) { return null; }
            return SaveData(newEntity, oldEntity, i => i.UnitId == id);
        }
        
      
        public static Unit GetData(WelviNixCategoryDataContext dc,Log4SyncClient log)
        {
            var newEntity = dc.Units.FirstOrDefault(i => i.UnitId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();

            var oldEntity = DataContextHelper.GetGenericEntity<Unit>(i => i.UnitId == log.ObjectId);
            switch (log.ActionType)
            {
                // A Delete depends only on the stored copy; whether the Unit still exists in dc
                // does not matter.
                case (int)Enum_SaveType.Delete:
                    if (oldEntity != null)
                        if (DataContextHelper.DeleteGenericEntity<Unit>(i => i.UnitId == oldEntity.UnitId))
                            return oldEntity;

                    return new Unit { UnitId = log.ObjectId, };

                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    if (CheckEntityNotFound(newEntity, log)) { return null; }
                    if (!PrepairData(dc, newEntity)) { return null; }

                    // SaveData receives the copy found above, null when there is none, together
                    // with the UnitId filter for log.ObjectId.
                    return SaveData(newEntity, oldEntity, i => i.UnitId == log.ObjectId);                
                default:
                    return null;
            }
        }
    }
}
