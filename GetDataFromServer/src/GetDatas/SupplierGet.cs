/*
 * Syncs one Supplier row, keyed by SupplierId, from dc into the store reached through
 * DataContextHelper, and PrepairData always passes because there are no references.
 * GetDataIfNotExist returns an existing copy or else fetches, clones and saves the dc row. GetData
 * dispatches on a Log4SyncClient entry's action type.
 */
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using WelviNix;
using DBMLHelper;
using CloneHelper;
using System.Linq;

namespace GetDataFromServer.GetDatas
{
    public class SupplierGet : EntityGetStatic
    {
        public static bool PrepairData(WelviNixCategoryDataContext dc, Supplier newEntity)
        {

            return true;
        }
        

        public static Supplier GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<Supplier>(i => i.SupplierId == id);
            if (oldEntity != null) { return oldEntity; }

            var newEntity = dc.Suppliers.FirstOrDefault(i => i.SupplierId == id);
            if (newEntity == null) { return null; }
            // The row saved is a serializer clone, not the object that dc's query returned.
            newEntity = newEntity.CloneWithSerializer();

            if (!PrepairData(dc, newEntity)) { return null; }
            return SaveData(newEntity, oldEntity, i => i.SupplierId == id);
        }
        
      
        public static Supplier GetData(WelviNixCategoryDataContext dc,Log4SyncClient log)
        {
            var newEntity = dc.Suppliers.FirstOrDefault(i => i.SupplierId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();

            var oldEntity = DataContextHelper.GetGenericEntity<Supplier>(i => i.SupplierId == log.ObjectId);
            switch (log.ActionType)
            {
                case (int)Enum_SaveType.Delete:
                    // Deletes by the id of the copy found, which equals log.ObjectId because that
                    // copy was selected by it.
                    if (oldEntity != null)
                        if (DataContextHelper.DeleteGenericEntity<Supplier>(i => i.SupplierId == oldEntity.SupplierId))
                            return oldEntity;

                    return new Supplier { SupplierId = log.ObjectId, };

                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    // For Insert and Update alike, a Supplier absent from dc appends
                    // EntityNotFound to ReasonFail and the method returns null.
                    if (CheckEntityNotFound(newEntity, log)) { return null; }
                    if (!PrepairData(dc, newEntity)) { return null; }

                    return SaveData(newEntity, oldEntity, i => i.SupplierId == log.ObjectId);                
                default:
                    return null;
            }
        }
    }
}
