/*
 * Mirrors one Counter row from the dc context into the store behind DataContextHelper, either once
 * by id or per Log4SyncClient entry. Each path clones the dc row with CloneWithSerializer, runs
 * PrepairData and hands the result to SaveData with an id predicate.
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
	public class CounterGet : EntityGetStatic
	{
		public static bool PrepairData(WelviNixCategoryDataContext dc, Counter newEntity)
		{						      
			return true;
		}		

		public static Counter GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
		{
			var oldEntity = DataContextHelper.GetGenericEntity<Counter>((i) => i.CounterId == id);
			if (oldEntity != null)
				return oldEntity;
		
			var newEntity = dc.Counters.FirstOrDefault((i) => i.CounterId == id);
      if (newEntity != null)        
        newEntity = newEntity.CloneWithSerializer();       
      if (newEntity == null || !PrepairData(dc, newEntity))
        return null;
			return SaveData(newEntity, oldEntity, (i) => i.CounterId == id);
		}

		/// <summary>
		/// Reads and clones the dc row before looking at ActionType, so a delete also queries dc.
		/// Insert and Update return null when CheckEntityNotFound flags the row as missing or when
		/// PrepairData fails.
		/// </summary>
		public static Counter GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
		{
			var newEntity = dc.Counters.FirstOrDefault((i) => i.CounterId == log.ObjectId);
			if (newEntity != null)
				newEntity = newEntity.CloneWithSerializer();		
			
			var oldEntity = DataContextHelper.GetGenericEntity<Counter>((i) => i.CounterId == log.ObjectId);
			switch (log.ActionType)
			{			
				case (int)Enum_SaveType.Delete:
					if (oldEntity != null)
						if (DataContextHelper.DeleteGenericEntity<Counter>(i => i.CounterId == oldEntity.CounterId ))
							return oldEntity;
					return new Counter(){ CounterId = log.ObjectId };
				case (int)Enum_SaveType.Insert:
				case (int)Enum_SaveType.Update:
					if (CheckEntityNotFound<Counter>(newEntity, log))
						return null;					
					if (!PrepairData(dc, newEntity))
						return null;
					return SaveData(newEntity, oldEntity, (i) => i.CounterId == log.ObjectId);
				// Any ActionType other than Delete, Insert or Update returns null and changes
				// nothing.
				default:
					return null;
			}
		}
	}
}
