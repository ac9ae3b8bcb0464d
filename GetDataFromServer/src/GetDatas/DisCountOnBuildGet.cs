/*
 * Keeps a stored copy of DisCountOnBuild rows in step with the context dc. For a sync log entry,
 * GetData looks up both the dc row and the stored row by the logged id, then either deletes or
 * saves the cloned dc row over the stored one. GetDataIfNotExist returns the stored row when
 * present and otherwise loads, prepares and saves it from dc, returning null when dc lacks it.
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
    public class DisCountOnBuildGet: EntityGetStatic
    {
        /// <summary>
        /// No foreign keys are resolved for this entity, so the Insert and Update paths never stop
        /// here.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, DisCountOnBuild newEntity)
        {
            return true;
        }
        public static DisCountOnBuild GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
        {
            DisCountOnBuild entity = DataContextHelper.GetGenericEntity<DisCountOnBuild>(i => i.DisCountOnBuildId == id);
            if (entity != null) return entity;
            DisCountOnBuild newEntity = dc.DisCountOnBuilds.FirstOrDefault(i => i.DisCountOnBuildId == id);
            if (newEntity == null) return null;
            newEntity = newEntity.CloneWithSerializer();
            if (!PrepairData(dc, newEntity)) return null;
            return SaveData(newEntity, entity, i => i.DisCountOnBuildId == id);
        }

        public static DisCountOnBuild GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            DisCountOnBuild newEntity = dc.DisCountOnBuilds.FirstOrDefault(i => i.DisCountOnBuildId == log.ObjectId);           
             if (newEntity != null) newEntity = newEntity.CloneWithSerializer();
            var oldEntity = DataContextHelper.GetGenericEntity<DisCountOnBuild>(i => i.DisCountOnBuildId == log.ObjectId);
	          switch (log.ActionType)
            {
                case (int)Enum_SaveType.Delete:
                    if (oldEntity != null)
                    {
                        // The delete predicate uses the stored row's own id, which equals
                        // log.ObjectId because the row was found by that id.
                        if (DataContextHelper.DeleteGenericEntity<DisCountOnBuild>(i => i.DisCountOnBuildId == oldEntity.DisCountOnBuildId))
                            return oldEntity;
                    }
                    return new DisCountOnBuild()
                    {
                        DisCountOnBuildId = log.ObjectId
                    };
                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    if (CheckEntityNotFound(newEntity, log)) return null;
                    if (!PrepairData(dc, newEntity)) return null;
                    return SaveData(newEntity, oldEntity, i => i.DisCountOnBuildId == log.ObjectId);
            }
            // Reached for any ActionType other than Delete, Insert or Update.
            return null;
        }
    }
}
