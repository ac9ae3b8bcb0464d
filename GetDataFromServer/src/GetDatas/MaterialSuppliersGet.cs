/*
 * Copies MaterialSupplier links from the context dc into the DataContextHelper store, making sure
 * the Material and Supplier each link refers to are stored first. GetData and GetDataIfNotExist
 * both clone the dc row, run PrepairData, and call SaveData only when it succeeds. A failed
 * reference makes them return null, with the missing field noted on log. Delete in GetData needs
 * no references and removes the stored link directly.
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
    public class MaterialSuppliersGet: EntityGetStatic
    {
        /// <summary>
        /// Resolves the material first and the supplier second, stopping at the first miss, so when
        /// both are absent only MaterialId is reported. The keys are then taken from the resolved
        /// entities.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, MaterialSupplier newEntity, Log4SyncClient  log)
        {
            Material eMaterial = MaterialGet.GetDataIfNotExist(dc, newEntity.MaterialId,log);
            if (CheckRefEntityNotFound(eMaterial,log))
            {
                AddRefFailInfo(log, "MaterialId");
                return false;
            }
            newEntity.MaterialId = eMaterial.MaterialId;
            // The supplier lookup is reached only after the material has resolved.
            Supplier eSupplier = SupplierGet.GetDataIfNotExist(dc, newEntity.SupplierId);
            if (CheckRefEntityNotFound(eSupplier,log))
            {
                AddRefFailInfo(log, "SupplierId");
                return false;
            }
            newEntity.SupplierId = eSupplier.SupplierId;
           
            return true;
        }
        public static MaterialSupplier GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient  log)
        {
            MaterialSupplier entity = DataContextHelper.GetGenericEntity<MaterialSupplier>(i => i.MaterialSupId == id);
            if (entity != null) return entity;
            MaterialSupplier newEntity = dc.MaterialSuppliers.FirstOrDefault(i => i.MaterialSupId == id);  
            if (newEntity == null) return null;
            newEntity = newEntity.CloneWithSerializer();
            // log is passed along so that a missing material or supplier is recorded against the
            // entry that caused this lookup.
            if (!PrepairData(dc, newEntity,log)) return null;
            return SaveData(newEntity, entity, i => i.MaterialSupId == id);
        }

        public static MaterialSupplier GetData(WelviNixCategoryDataContext dc, Log4SyncClient  log)
        {
            MaterialSupplier newEntity = dc.MaterialSuppliers.FirstOrDefault(i => i.MaterialSupId == log.ObjectId);          
             if (newEntity != null) newEntity = newEntity.CloneWithSerializer();
            var oldEntity = DataContextHelper.GetGenericEntity<MaterialSupplier>(i => i.MaterialSupId == log.ObjectId);
	          switch (log.ActionType)
            {
                case (int)Enum_SaveType.Delete:
                    if (oldEntity != null)
                    {
                        if (DataContextHelper.DeleteGenericEntity<MaterialSupplier>(i => i.MaterialSupId == oldEntity.MaterialSupId))
                            return oldEntity;
                    }
                    // A stub holding only the logged id stands in when nothing was deleted.
                    return  new MaterialSupplier()
                    {
                        MaterialSupId = log.ObjectId
                    };
                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    if (CheckEntityNotFound(newEntity, log)) return null;
                    if (!PrepairData(dc, newEntity,log)) return null;
                    return SaveData(newEntity, oldEntity, i => i.MaterialSupId == log.ObjectId);
            }
            return null;
        }
    }
}
