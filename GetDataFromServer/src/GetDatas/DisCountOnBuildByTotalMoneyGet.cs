/*
 * Copies one DisCountOnBuildByTotalMoney row from dc into the store behind DataContextHelper, by
 * id or per Log4SyncClient entry. Both paths clone the dc row with CloneWithSerializer and pass it
 * through PrepairData before SaveData, and GetDataIfNotExist forwards its log so the check has the
 * same shape on both paths.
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
	public class DisCountOnBuildByTotalMoneyGet : EntityGetStatic
	{
		/// <summary>
		/// Uses neither dc nor log and always returns true, so only a missing dc row can stop a
		/// save.
		/// </summary>
		public static bool PrepairData(WelviNixCategoryDataContext dc, DisCountOnBuildByTotalMoney newEntity, Log4SyncClient log)
		{						      
			return true;
		}		

		/// <summary>
		/// A stored copy short-circuits the whole call. Example: for id 7 with no stored copy and
		/// no dc row, it returns null and saves nothing.
		/// </summary>
		public static DisCountOnBuildByTotalMoney GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
		{
			var oldEntity = DataContextHelper.GetGenericEntity<DisCountOnBuildByTotalMoney>((i) => i.DisCountOnBuildByTotalMoneyId == id);
			if (oldEntity != null)
				return oldEntity;
		
			var newEntity = dc.DisCountOnBuildByTotalMoneys.FirstOrDefault((i) => i.DisCountOnBuildByTotalMoneyId == id);
      if (newEntity != null)        
        newEntity = newEntity.CloneWithSerializer();       
      if (newEntity == null || !PrepairData(dc, newEntity, log))
        return null;
			return SaveData(newEntity, oldEntity, (i) => i.DisCountOnBuildByTotalMoneyId == id);
		}

		public static DisCountOnBuildByTotalMoney GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
		{
			var newEntity = dc.DisCountOnBuildByTotalMoneys.FirstOrDefault((i) => i.DisCountOnBuildByTotalMoneyId == log.ObjectId);
			if (newEntity != null)
				newEntity = newEntity.CloneWithSerializer();		
			
			var oldEntity = DataContextHelper.GetGenericEntity<DisCountOnBuildByTotalMoney>((i) => i.DisCountOnBuildByTotalMoneyId == log.ObjectId);
			switch (log.ActionType)
			{			
				// Deletes by the stored copy's own id and returns that copy on success; otherwise
				// a new entity carrying only log.ObjectId is returned.
				case (int)Enum_SaveType.Delete:
					if (oldEntity != null)
						if (DataContextHelper.DeleteGenericEntity<DisCountOnBuildByTotalMoney>(i => i.DisCountOnBuildByTotalMoneyId == oldEntity.DisCountOnBuildByTotalMoneyId ))
							return oldEntity;
					return new DisCountOnBuildByTotalMoney(){ DisCountOnBuildByTotalMoneyId = log.ObjectId };
				case (int)Enum_SaveType.Insert:
				case (int)Enum_SaveType.Update:
					if (CheckEntityNotFound<DisCountOnBuildByTotalMoney>(newEntity, log))
						return null;					
					if (!PrepairData(dc, newEntity, log))
						return null;
					return SaveData(newEntity, oldEntity, (i) => i.DisCountOnBuildByTotalMoneyId == log.ObjectId);
				default:
					return null;
			}
		}
	}
}
