/*
 * Copies one GrpMaterial row from dc into the store behind DataContextHelper, by id or per
 * Log4SyncClient entry. Before saving, PrepairData resolves the referenced TypeGood through
 * TypeGoodsGet.GetDataIfNotExist, so a group is never saved without its goods type. The dc row is
 * cloned with CloneWithSerializer first, so PrepairData edits only the clone.
 */
using System.Linq;
using DBMLHelper;
using CloneHelper;
using ThreadHelper;
using Shared;
using ServerConfigInfo;
using WelviNix;
using XceedHelper;
using FileFolder;
using SuperMarkNetworkShared.Data;
	
namespace GetDataFromServer.GetDatas
{
	public class GrpMaterialGet : EntityGetStatic
	{
		public static bool PrepairData(WelviNixCategoryDataContext dc, GrpMaterial newEntity, Log4SyncClient log)
		{						
			// Resolves the referenced TypeGood through its own getter, which may first fetch and
			// save it from dc. If CheckRefEntityNotFound flags it, a failure is added to the log
			// and returning false makes both callers return null.
			var refEntity = TypeGoodsGet.GetDataIfNotExist(dc, newEntity.TypeGoodsId, log);
			if (CheckRefEntityNotFound<TypeGood>(refEntity, log))
			{
				AddRefFailInfo(log, "GrpMaterialId");
				return false;
			}      
      // Takes the key from the resolved entity before the clone reaches SaveData.
      newEntity.TypeGoodsId = refEntity.TypeGoodsId;      
			return true;
		}		

		public static GrpMaterial GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
		{
			var oldEntity = DataContextHelper.GetGenericEntity<GrpMaterial>((i) => i.GrpMaterialId == id);
			if (oldEntity != null)
				return oldEntity;
		
			var newEntity = dc.GrpMaterials.FirstOrDefault((i) => i.GrpMaterialId == id);
      if (newEntity != null)        
        newEntity = newEntity.CloneWithSerializer();       
      if (newEntity == null || !PrepairData(dc, newEntity, log))
        return null;
			return SaveData(newEntity, oldEntity, (i) => i.GrpMaterialId == id);
		}

		public static GrpMaterial GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
		{
			var newEntity = dc.GrpMaterials.FirstOrDefault((i) => i.GrpMaterialId == log.ObjectId);
			if (newEntity != null)
				newEntity = newEntity.CloneWithSerializer();		
			
			var oldEntity = DataContextHelper.GetGenericEntity<GrpMaterial>((i) => i.GrpMaterialId == log.ObjectId);
			switch (log.ActionType)
			{			
				case (int)Enum_SaveType.Delete:
					if (oldEntity != null)
						if (DataContextHelper.DeleteGenericEntity<GrpMaterial>(i => i.GrpMaterialId == oldEntity.GrpMaterialId ))
							return oldEntity;
					return new GrpMaterial(){ GrpMaterialId = log.ObjectId };
				case (int)Enum_SaveType.Insert:
				case (int)Enum_SaveType.Update:
					if (CheckEntityNotFound<GrpMaterial>(newEntity, log))
						return null;					
					if (!PrepairData(dc, newEntity, log))
						return null;
					return SaveData(newEntity, oldEntity, (i) => i.GrpMaterialId == log.ObjectId);
				default:
					return null;
			}
		}
	}
}
