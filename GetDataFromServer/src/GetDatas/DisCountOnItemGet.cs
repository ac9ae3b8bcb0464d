/*
 * Copies DisCountOnItem records by id from dc into the DataContextHelper store. GetData follows
 * the action type in the log: type 2 deletes the helper's copy, types 0 and 1 save the dc row, and
 * any other type returns null. GetDataIfNotExist takes no log, and it keeps an existing copy
 * instead of overwriting it. PrepairData runs before each save, although for this type it never
 * blocks one.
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
    public class DisCountOnItemGet : EntityGetStatic
    {
        /// <summary>
        /// Always returns true, so on these paths only a null dc row or a null from SaveData can
        /// produce a null result.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, DisCountOnItem newEntity)
        {
            return true;
        }

        /// <summary>
        /// The local record is returned untouched when present. Otherwise the server copy is saved,
        /// or null is returned when the server has none.
        /// </summary>
        public static DisCountOnItem GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<DisCountOnItem>(i => i.DisCountOnItemId == id);
            if (oldEntity != null)
                return oldEntity;
            var newEntity = dc.DisCountOnItems.FirstOrDefault(i => i.DisCountOnItemId == id);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            if (newEntity == null || PrepairData(dc, newEntity) == false)
                return null;
            // oldEntity can only be null at this point, because a found copy returned above.
            return SaveData(newEntity, oldEntity, i => i.DisCountOnItemId == id);
        }

        public static DisCountOnItem GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            // The dc row is cloned before the switch, so types 0 and 1 work on the clone and never
            // on the row that dc returned.
            var newEntity = dc.DisCountOnItems.FirstOrDefault(i => i.DisCountOnItemId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            var oldEntity = DataContextHelper.GetGenericEntity<DisCountOnItem>(i => i.DisCountOnItemId == log.ObjectId);
            switch (log.ActionType)
            {
                case 2:
                    if (oldEntity != null)
                    {
                        if (DataContextHelper.DeleteGenericEntity<DisCountOnItem>(i => i.DisCountOnItemId == oldEntity.DisCountOnItemId) == true)
                            return oldEntity;
                    }
                    // If no copy existed or the delete reported false, the caller gets an object
                    // carrying only the logged id.
                    return new DisCountOnItem
                    {
                        DisCountOnItemId = log.ObjectId,
                    };
                case 0:
                case 1:
                    // A missing dc row stops types 0 and 1 here, before PrepairData or SaveData
                    // can run.
                    if (CheckEntityNotFound(newEntity, log) == true)
                        return null;
                    if (PrepairData(dc, newEntity) == false)
                        return null;
                    return SaveData(newEntity, oldEntity, i => i.DisCountOnItemId == log.ObjectId);
                default:
                    return null;
            }
        }
    }
}
