/*
 * Copies TypeGood records from dc into the DataContextHelper store, and before each save pulls in
 * the TradeGoods record that the row points to. GetData deletes on action type 2, saves on types 0
 * and 1, and returns null for any other type. GetDataIfNotExist keeps an existing copy and
 * otherwise prepares and saves the dc row. The same log is passed down into TradeGoodsGet, so a
 * failure to resolve the reference is recorded in the same entry that triggered the call.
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
    public class TypeGoodsGet : EntityGetStatic
    {
        /// <summary>
        /// Asks TradeGoodsGet for the referenced TradeGoods record, passing the log along. If
        /// CheckRefEntityNotFound flags the result, "TradeGoodsId" is added to the log and false is
        /// returned.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, TypeGood newEntity, Log4SyncClient log)
        {
            var ret = TradeGoodsGet.GetDataIfNotExist(dc, newEntity.TradeGoodsId, log);
            if (CheckRefEntityNotFound(ret, log) == true)
            {
                AddRefFailInfo(log, "TradeGoodsId");
                return false;
            }
            // The TypeGood takes its TradeGoodsId from the record that TradeGoodsGet returned.
            newEntity.TradeGoodsId = ret.TradeGoodsId;
            return true;
        }

        public static TypeGood GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<TypeGood>(i => i.TypeGoodsId == id);
            if (oldEntity != null)
                return oldEntity;
            var newEntity = dc.TypeGoods.FirstOrDefault(i => i.TypeGoodsId == id);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            if (newEntity == null)
                return null;
            // When the TradeGoods reference cannot be resolved, this lookup returns null just as
            // it does for a missing row.
            if (PrepairData(dc, newEntity, log) == false)
                return null;
            // oldEntity is always null here, because an existing copy returned earlier.
            return SaveData(newEntity, oldEntity, i => i.TypeGoodsId == id);
        }

        public static TypeGood GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            var newEntity = dc.TypeGoods.FirstOrDefault(i => i.TypeGoodsId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            var oldEntity = DataContextHelper.GetGenericEntity<TypeGood>(i => i.TypeGoodsId == log.ObjectId);
            switch (log.ActionType)
            {
                case 2:
                    if (oldEntity != null)
                    {
                        if (DataContextHelper.DeleteGenericEntity<TypeGood>(i => i.TypeGoodsId == oldEntity.TypeGoodsId) == true)
                            return oldEntity;
                    }
                    // For example, ObjectId 15 with no existing copy returns a TypeGood whose
                    // TypeGoodsId is 15 and whose other fields are unset.
                    return new TypeGood
                    {
                        TypeGoodsId = log.ObjectId,
                    };
                case 0:
                case 1:
                    if (CheckEntityNotFound(newEntity, log) == true)
                        return null;
                    // Types 0 and 1 save nothing when the TradeGoods lookup fails.
                    if (PrepairData(dc, newEntity, log) == false)
                        return null;
                    return SaveData(newEntity, oldEntity, i => i.TypeGoodsId == log.ObjectId);
                default:
                    return null;
            }
        }
    }
}
