/*
 * Syncs one RuleUser row, keyed by RuleId, from dc into the store reached through
 * DataContextHelper, with no references to resolve. GetData acts on a Log4SyncClient entry's
 * action type. GetDataIfNotExist fetches and saves a row only when no copy exists, and returns an
 * existing copy unchanged.
 */
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using WelviNix;
using DBMLHelper;
using CloneHelper;
using System.Linq;

namespace GetDataFromServer.GetDatas
{
    public class RuleUserGet : EntityGetStatic
    {
        public static bool PrepairData(WelviNixCategoryDataContext dc, RuleUser newEntity)
        {

            return true;
        }
        

        public static RuleUser GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<RuleUser>(i => i.RuleId == id);
            if (oldEntity != null) { return oldEntity; }

            var newEntity = dc.RuleUsers.FirstOrDefault(i => i.RuleId == id);
            // A row missing from dc returns null here without touching any log, unlike the same
            // case in GetData.
            if (newEntity == null) { return null; }
            newEntity = newEntity.CloneWithSerializer();

            if (!PrepairData(dc, newEntity)) { return null; }
            return SaveData(newEntity, oldEntity, i => i.RuleId == id);
        }
        
      
        public static RuleUser GetData(WelviNixCategoryDataContext dc,Log4SyncClient log)
        {
            var newEntity = dc.RuleUsers.FirstOrDefault(i => i.RuleId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();

            var oldEntity = DataContextHelper.GetGenericEntity<RuleUser>(i => i.RuleId == log.ObjectId);
            switch (log.ActionType)
            {
                case (int)Enum_SaveType.Delete:
                    if (oldEntity != null)
                        if (DataContextHelper.DeleteGenericEntity<RuleUser>(i => i.RuleId == oldEntity.RuleId))
                            return oldEntity;

                    // The long ObjectId is cast to int for the stub; under default unchecked
                    // arithmetic a value above int.MaxValue wraps, e.g. 2147483648 becomes
                    // -2147483648.
                    return new RuleUser { RuleId = (int)log.ObjectId, };

                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    if (CheckEntityNotFound(newEntity, log)) { return null; }
                    if (!PrepairData(dc, newEntity)) { return null; }

                    return SaveData(newEntity, oldEntity, i => i.RuleId == log.ObjectId);                
                default:
                    // Any action type other than Delete, Insert or Update yields null and adds
                    // nothing to the log.
                    return null;
            }
        }
    }
}
