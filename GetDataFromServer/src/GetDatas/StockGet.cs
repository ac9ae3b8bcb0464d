/*
 * Syncs one Stock row, keyed by StockId, from dc into the store reached through DataContextHelper,
 * first making sure its branch is present. PrepairData pulls the branch through
 * BranchGet.GetDataIfNotExist and records a missing one on the log. Both GetData and
 * GetDataIfNotExist stop with null if that fails, before anything is saved.
 */
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using WelviNix;
using DBMLHelper;
using CloneHelper;
using System.Linq;

namespace GetDataFromServer.GetDatas
{
    public class StockGet : EntityGetStatic
    {
        public static bool PrepairData(WelviNixCategoryDataContext dc, Stock newEntity ,Log4SyncClient log)
        {
            // BranchGet's lookup takes no log, so only the check below records a missing branch,
            // adding RefObjectNotFound to ReasonFail and "BranchId" to ObjectRefFail.
            var refEntity = BranchGet.GetDataIfNotExist(dc, newEntity.BranchId);
            if (CheckRefEntityNotFound(refEntity, log))
            {
                AddRefFailInfo(log, "BranchId");
                return false; 
            }
            else
            {
                // BranchId is reassigned from the branch row returned, which is the existing copy
                // when one was already stored.
                newEntity.BranchId = refEntity.BranchId;
            }

            
            return true;
        }
        

        public static Stock GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<Stock>(i => i.StockId == id);
            // An existing copy is returned without refresh, which leaves oldEntity null for
            // SaveData below.
            if (oldEntity != null) { return oldEntity; }

            var newEntity = dc.Stocks.FirstOrDefault(i => i.StockId == id);
            // If the central row is missing, nothing is saved.
            if (newEntity == null) { return null; }
            newEntity = newEntity.CloneWithSerializer();

            if (!PrepairData(dc, newEntity,log)) { return null; }
            return SaveData(newEntity, oldEntity, i => i.StockId == id);
        }
        
      
        public static Stock GetData(WelviNixCategoryDataContext dc,Log4SyncClient log)
        {
            var newEntity = dc.Stocks.FirstOrDefault(i => i.StockId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();

            var oldEntity = DataContextHelper.GetGenericEntity<Stock>(i => i.StockId == log.ObjectId);
            switch (log.ActionType)
            {
                case (int)Enum_SaveType.Delete:
                    if (oldEntity != null)
                        if (DataContextHelper.DeleteGenericEntity<Stock>(i => i.StockId == oldEntity.StockId))
                            return oldEntity;

                    return new Stock { StockId = log.ObjectId, };

                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    // A Stock missing from dc logs EntityNotFound first, and PrepairData runs only
                    // after that check, so a missing branch is logged only for rows that exist in
                    // dc.
                    if (CheckEntityNotFound(newEntity, log)) { return null; }
                    if (!PrepairData(dc, newEntity, log)) { return null; }

                    return SaveData(newEntity, oldEntity, i => i.StockId == log.ObjectId);                
                default:
                    return null;
            }
        }
    }
}
