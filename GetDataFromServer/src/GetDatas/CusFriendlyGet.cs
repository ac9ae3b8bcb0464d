/*
 * Copies CusFriendly records by id from the dc context into the store reached through
 * DataContextHelper. GetData handles one log entry. Action type 2 deletes the helper's copy, types
 * 0 and 1 save the row read through dc, and any other type yields null. GetDataIfNotExist is for
 * callers that only need the record to be present, and it never overwrites a copy that already
 * exists. On both paths the row goes through PrepairData before SaveData, so a false result there
 * stops the save.
 */
using CloneHelper;
using DBMLHelper;
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using WelviNix;
using System.Linq;
using System.Windows;

namespace GetDataFromServer.GetDatas
{
    public class CusFriendlyGet : EntityGetStatic
    {
        /// <summary>
        /// There are no references to resolve, so this always returns true and never reads the log
        /// argument.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, CusFriendly newEntity, Log4SyncClient log)
        {
            return true;
        }

        /// <summary>
        /// Returns the existing local record first. Otherwise the server copy is saved, or null is
        /// returned when the server has none.
        /// </summary>
        public static CusFriendly GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<CusFriendly>(i => i.CusFriendlyId == id);
            if (oldEntity != null)
                return oldEntity;
            var newEntity = dc.CusFriendlies.FirstOrDefault(i => i.CusFriendlyId == id);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            if (newEntity == null || PrepairData(dc, newEntity, log) == false)
                return null;
            // oldEntity is always null here, because a copy that was found has already been
            // returned.
            return SaveData(newEntity, oldEntity, i => i.CusFriendlyId == id);
        }

        public static CusFriendly GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            // The dc row is read and cloned even for action type 2, where it is never used.
            var newEntity = dc.CusFriendlies.FirstOrDefault(i => i.CusFriendlyId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            var oldEntity = DataContextHelper.GetGenericEntity<CusFriendly>(i => i.CusFriendlyId == log.ObjectId);
            switch (log.ActionType)
            {
                case 2:
                    if (oldEntity != null)
                    {
                        if (DataContextHelper.DeleteGenericEntity<CusFriendly>(i => i.CusFriendlyId == oldEntity.CusFriendlyId) == true)
                            return oldEntity;
                    }
                    // This runs when there is no helper copy or when the delete reports false. For
                    // example, ObjectId 42 yields a new CusFriendly whose only set field is
                    // CusFriendlyId 42.
                    return new CusFriendly
                    {
                        CusFriendlyId = log.ObjectId,
                    };
                case 0:
                case 1:
                    if (CheckEntityNotFound(newEntity, log) == true)
                        return null;
                    if (PrepairData(dc, newEntity, log) == false)
                        return null;
                    return SaveData(newEntity, oldEntity, i => i.CusFriendlyId == log.ObjectId);
                default:
                    return null;
            }
        }
    }
}
