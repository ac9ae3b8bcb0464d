/*
 * Brings Company rows from the context dc into the DataContextHelper store. GetData reads a sync
 * log entry and either deletes the stored company or, for Insert and Update, passes the
 * CloneWithSerializer result of the dc row to SaveData with whatever copy is already stored.
 * GetDataIfNotExist fetches and saves a company only when none is stored yet.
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
    public class CompanyGet: EntityGetStatic
    {
        public static bool PrepairData(WelviNixCategoryDataContext dc, Company newEntity)
        {
            return true;
        }
        public static Company GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
        {
            Company entity = DataContextHelper.GetGenericEntity<Company>(i => i.CompanyId == id);
            // A stored company wins and dc is not consulted, so the stored row is returned even if
            // dc holds different values.
            if (entity != null) return entity;
            Company newEntity = dc.Companies.FirstOrDefault(i => i.CompanyId == id);
            if (newEntity == null) return null;
            newEntity = newEntity.CloneWithSerializer();
            if (!PrepairData(dc, newEntity)) return null;
            return SaveData(newEntity, entity, i => i.CompanyId == id);
        }

        public static Company GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            // The dc row is looked up before the action type is checked, so it is null whenever
            // the row no longer exists in dc.
            Company newEntity = dc.Companies.FirstOrDefault(i => i.CompanyId == log.ObjectId);		           
             if (newEntity != null) newEntity = newEntity.CloneWithSerializer();
	          var oldEntity = DataContextHelper.GetGenericEntity<Company>(i => i.CompanyId == log.ObjectId);
            switch (log.ActionType)
            {
                case (int)Enum_SaveType.Delete:
                    if (oldEntity != null)
                    {
                        if (DataContextHelper.DeleteGenericEntity<Company>(i => i.CompanyId == oldEntity.CompanyId))
                            return oldEntity;
                    }
                    return new Company()
                    {
                        CompanyId = log.ObjectId
                    };
                case (int)Enum_SaveType.Insert:
                case (int)Enum_SaveType.Update:
                    // A row missing from dc ends Insert and Update with null; any other action
                    // value falls through to the final null.
                    if (CheckEntityNotFound(newEntity, log)) return null;
                    if (!PrepairData(dc, newEntity)) return null;
                    return SaveData(newEntity, oldEntity, i => i.CompanyId == log.ObjectId);
            }
            return null;
        }
    }
	
}
