/*
 * Copies one TradeGood row from dc into the store behind DataContextHelper, by id through
 * GetDataIfNotExist or per Log4SyncClient entry through GetData. Both paths work on a
 * CloneWithSerializer copy of the dc row and pass it through PrepairData, which accepts every
 * entity, before SaveData.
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
	public class TradeGoodsGet : EntityGetStatic
	{
		public static bool PrepairData(WelviNixCategoryDataContext dc, TradeGood newEntity, Log4SyncClient log)
		{						      
			return true;
		}		

		/// <summary>
		/// Returns the stored copy when one exists; otherwise it reads dc and returns null if the
		/// row is missing, else the result of SaveData.
		/// </summary>
		public static TradeGood GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
		{
			var oldEntity = DataContextHelper.GetGenericEntity<TradeGood>((i) => i.TradeGoodsId == id);
			if (oldEntity != null)
				return oldEntity;
		
			var newEntity = dc.TradeGoods.FirstOrDefault((i) => i.TradeGoodsId == id);
      if (newEntity != null)        
        newEntity = newEntity.CloneWithSerializer();       
      if (newEntity == null || !PrepairData(dc, newEntity, log))
        return null;
			return SaveData(newEntity, oldEntity, (i) => i.TradeGoodsId == id);
		}

		public static TradeGood GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
		{
			var newEntity = dc.TradeGoods.FirstOrDefault((i) => i.TradeGoodsId == log.ObjectId);
			if (newEntity != null)
				newEntity = newEntity.CloneWithSerializer();		
			
			var oldEntity = DataContextHelper.GetGenericEntity<TradeGood>((i) => i.TradeGoodsId == log.ObjectId);
			switch (log.ActionType)
			{			
				// The deletion predicate uses the stored copy's id; an empty lookup or a failed
				// delete still returns a non-null stub.
				case (int)Enum_SaveType.Delete:
					if (oldEntity != null)
						if (DataContextHelper.DeleteGenericEntity<TradeGood>(i => i.TradeGoodsId == oldEntity.TradeGoodsId ))
							return oldEntity;
					return new TradeGood(){ TradeGoodsId = log.ObjectId };
				case (int)Enum_SaveType.Insert:
				case (int)Enum_SaveType.Update:
					if (CheckEntityNotFound<TradeGood>(newEntity, log))
						return null;					
					if (!PrepairData(dc, newEntity, log))
						return null;
					return SaveData(newEntity, oldEntity, (i) => i.TradeGoodsId == log.ObjectId);
				default:
					return null;
			}
		}
	}
}
