/*
 * Copies one PromotionDetail row from dc into the store behind DataContextHelper, either by id or
 * per Log4SyncClient entry. Saving depends on the parent Promotion: PrepairData resolves it with
 * PromotionGet.GetDataIfNotExist, and when that fails the detail is neither saved nor returned.
 * Delete entries skip that check and act only on the stored detail.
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
	public class PromotionDetailGet : EntityGetStatic
	{
		public static bool PrepairData(WelviNixCategoryDataContext dc, PromotionDetail newEntity, Log4SyncClient log)
		{						
			// PromotionGet.GetDataIfNotExist takes no log, so only this method records the
			// failure, under the label PromotionId.
			var refEntity = PromotionGet.GetDataIfNotExist(dc, newEntity.PromotionId);
			if (CheckRefEntityNotFound<Promotion>(refEntity, log))
			{
				AddRefFailInfo(log, "PromotionId");
				return false;
			}      
      newEntity.PromotionId = refEntity.PromotionId;      
			return true;
		}		

		public static PromotionDetail GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
		{
			var oldEntity = DataContextHelper.GetGenericEntity<PromotionDetail>((i) => i.PromotionDetailId == id);
			if (oldEntity != null)
				return oldEntity;
		
			var newEntity = dc.PromotionDetails.FirstOrDefault((i) => i.PromotionDetailId == id);
      if (newEntity != null)        
        newEntity = newEntity.CloneWithSerializer();       
      if (newEntity == null || !PrepairData(dc, newEntity, log))
        return null;
			return SaveData(newEntity, oldEntity, (i) => i.PromotionDetailId == id);
		}

		/// <summary>
		/// Insert and Update are handled alike: SaveData gets the clone, the stored copy (possibly
		/// null) and a predicate on log.ObjectId.
		/// </summary>
		public static PromotionDetail GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
		{
			var newEntity = dc.PromotionDetails.FirstOrDefault((i) => i.PromotionDetailId == log.ObjectId);
			if (newEntity != null)
				newEntity = newEntity.CloneWithSerializer();		
			
			var oldEntity = DataContextHelper.GetGenericEntity<PromotionDetail>((i) => i.PromotionDetailId == log.ObjectId);
			switch (log.ActionType)
			{			
				case (int)Enum_SaveType.Delete:
					if (oldEntity != null)
						if (DataContextHelper.DeleteGenericEntity<PromotionDetail>(i => i.PromotionDetailId == oldEntity.PromotionDetailId ))
							return oldEntity;
					// Stub holding only the id, returned when no stored detail was deleted.
					return new PromotionDetail(){ PromotionDetailId = log.ObjectId };
				case (int)Enum_SaveType.Insert:
				case (int)Enum_SaveType.Update:
					if (CheckEntityNotFound<PromotionDetail>(newEntity, log))
						return null;					
					if (!PrepairData(dc, newEntity, log))
						return null;
					return SaveData(newEntity, oldEntity, (i) => i.PromotionDetailId == log.ObjectId);
				default:
					return null;
			}
		}
	}
}
