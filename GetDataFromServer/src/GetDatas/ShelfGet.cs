/*
 * Synchronizes Shelf rows from the context dc into the DataContextHelper store, first making sure
 * the shelf's branch is stored through BranchGet. GetData handles a sync log entry by deleting the
 * stored shelf, or for Insert and Update by cloning, preparing and saving the dc row.
 * GetDataIfNotExist does the load-and-save only when no stored shelf exists. In both methods, a
 * branch that cannot be resolved makes the shelf return null instead of being saved.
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
    public class ShelfGet: EntityGetStatic
    {
        /// <summary>
        /// Fails, with BranchId recorded on log, when the branch is neither stored nor found in dc;
        /// otherwise the key is copied from the resolved branch.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, Shelf newEntity, Log4SyncClient log)
        {
            Branch eBranch = BranchGet.GetDataIfNotExist(dc, newEntity.BranchId);
            if (CheckRefEntityNotFound(eBranch, log))
            {
                AddRefFailInfo(log, "BranchId");
                return false;
            }
            newEntity.BranchId = eBranch.BranchId;
           
            return true;
        }
        public static Shelf GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
        {
            Shelf entity = DataContextHelper.GetGenericEntity<Shelf>(i => i.ShelfId == id);
            if (entity != null) return entity;
            Shelf newEntity = dc.Shelfs.FirstOrDefault(i => i.ShelfId == id);
            if (newEntity == null) return null;
            newEntity = newEntity.CloneWithSerializer();
            if (!PrepairData(dc, newEntity, log)) return null;
            return SaveData(newEntity, entity, i => i.ShelfId == id);
        }

        public static Shelf GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            Shelf newEntity = dc.Shelfs.FirstOrDefault(i => i.ShelfId == log.ObjectId);         
             if (newEntity != null) newEntity = newEntity.CloneWithSerializer();
            var oldEntity = DataContextHelper.GetGenericEntity<Shelf>(i => i.ShelfId == log.ObjectId);
	          switch (log.ActionType)
            {
                case (int)Enum_SaveType.Delete:
                    if (oldEntity != null)
                    {
                        if (DataContextHelper.DeleteGenericEntity<Shelf>(i => i.ShelfId == oldEntity.ShelfId))
                            return oldEntity;
                    }
                    return new Shelf()
                    {
                        ShelfId = log.ObjectId
                    };
                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    // For Insert and Update, a row absent from dc or an unresolved branch returns
                    // null before SaveData runs.
                    if (CheckEntityNotFound(newEntity, log)) return null;
                    if (!PrepairData(dc, newEntity, log)) return null;
                    return SaveData(newEntity, oldEntity, i => i.ShelfId == log.ObjectId);
            }
            return null;
        }
    }
}
