/*
 * Copies CustomerCard records by id from dc into the DataContextHelper store, first making sure
 * that the card type each card points to is present. GetData deletes the card on action type 2,
 * saves the dc row on types 0 and 1, and returns null for any other type. GetDataIfNotExist
 * returns an existing copy untouched and saves only when none exists. Both save paths call
 * PrepairData first, so a card whose card type cannot be resolved is never saved.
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
    public class CustomerCardGet : EntityGetStatic
    {
        /// <summary>
        /// Asks CardTypeGet for the referenced card type before the card itself is saved. If
        /// CheckRefEntityNotFound flags the result, the field name is added to the log and false is
        /// returned. The CardTypeGet call takes no log.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, CustomerCard newEntity, Log4SyncClient log)
        {
            var ret = CardTypeGet.GetDataIfNotExist(dc, newEntity.CardTypeId);
            if (CheckRefEntityNotFound(ret, log) == true)
            {
                AddRefFailInfo(log, "CardTypeId");
                return false;
            }
            // The card takes its id from the record that CardTypeGet returned.
            newEntity.CardTypeId = ret.CardTypeId;
            return true;
        }

        public static CustomerCard GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<CustomerCard>(i => i.CustomerCardId == id);
            if (oldEntity != null)
                return oldEntity;
            var newEntity = dc.CustomerCards.FirstOrDefault(i => i.CustomerCardId == id);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            if (newEntity == null)
                return null;
            // A card type that cannot be resolved makes this return null, the same result as a
            // card missing from dc.
            if (PrepairData(dc, newEntity, log) == false)
                return null;
            // oldEntity is always null here, since a non-null copy returned earlier.
            return SaveData(newEntity, oldEntity, i => i.CustomerCardId == id);
        }

        public static CustomerCard GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            var newEntity = dc.CustomerCards.FirstOrDefault(i => i.CustomerCardId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            var oldEntity = DataContextHelper.GetGenericEntity<CustomerCard>(i => i.CustomerCardId == log.ObjectId);
            switch (log.ActionType)
            {
                case 2:
                    if (oldEntity != null)
                    {
                        if (DataContextHelper.DeleteGenericEntity<CustomerCard>(i => i.CustomerCardId == oldEntity.CustomerCardId) == true)
                            return oldEntity;
                    }
                    // This stub is returned when nothing was deleted, either because no copy
                    // existed or because the delete reported false.
                    return new CustomerCard
                    {
                        CustomerCardId = log.ObjectId,
                    };
                case 0:
                case 1:
                    if (CheckEntityNotFound(newEntity, log) == true)
                        return null;
                    if (PrepairData(dc, newEntity, log) == false)
                        return null;
                    return SaveData(newEntity, oldEntity, i => i.CustomerCardId == log.ObjectId);
                default:
                    return null;
            }
        }
    }
}
