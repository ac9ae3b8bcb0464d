/*
 * Copies Promotion records by id from dc into the DataContextHelper store. GetData reads the dc
 * row and the helper copy, then branches on the action type: 2 deletes, 0 and 1 save, and anything
 * else returns null. GetDataIfNotExist takes no log and saves only when no copy exists.
 * PrepairData sits before every save but has nothing to check for this type.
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
    public class PromotionGet : EntityGetStatic
    {
        /// <summary>
        /// Always returns true, because a promotion has no references to resolve.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, Promotion newEntity)
        {
            return true;
        }

        /// <summary>
        /// Returns the local promotion when present. Otherwise the server copy is saved, or null is
        /// returned when the server has none.
        /// </summary>
        public static Promotion GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<Promotion>(i => i.PromotionId == id);
            if (oldEntity != null)
                return oldEntity;
            var newEntity = dc.Promotions.FirstOrDefault(i => i.PromotionId == id);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            if (newEntity == null || PrepairData(dc, newEntity) == false)
                return null;
            // oldEntity is null at every arrival here, because a non-null copy already returned.
            return SaveData(newEntity, oldEntity, i => i.PromotionId == id);
        }

        public static Promotion GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            var newEntity = dc.Promotions.FirstOrDefault(i => i.PromotionId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            var oldEntity = DataContextHelper.GetGenericEntity<Promotion>(i => i.PromotionId == log.ObjectId);
            switch (log.ActionType)
            {
                case 2:
                    if (oldEntity != null)
                    {
                        // The delete is keyed by the id of the copy that was found, which is equal
                        // to log.ObjectId.
                        if (DataContextHelper.DeleteGenericEntity<Promotion>(i => i.PromotionId == oldEntity.PromotionId) == true)
                            return oldEntity;
                    }
                    // When there was nothing to delete or the delete reported false, only the id
                    // from the log is filled in.
                    return new Promotion
                    {
                        PromotionId = log.ObjectId,
                    };
                case 0:
                case 1:
                    // A missing dc row ends types 0 and 1 here and returns null.
                    if (CheckEntityNotFound(newEntity, log) == true)
                        return null;
                    if (PrepairData(dc, newEntity) == false)
                        return null;
                    return SaveData(newEntity, oldEntity, i => i.PromotionId == log.ObjectId);
                default:
                    return null;
            }
        }
    }
}
