/*
 * Copies one CardType row from the dc context into the store behind DataContextHelper, either by
 * id or as a Log4SyncClient entry directs. The dc row is cloned with CloneWithSerializer, checked
 * by PrepairData and handed to SaveData, while a delete acts only on the stored copy.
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
	public class CardTypeGet : EntityGetStatic
	{
		/// <summary>
		/// Has no references to resolve and always returns true, so neither caller ever stops here.
		/// </summary>
		public static bool PrepairData(WelviNixCategoryDataContext dc, CardType newEntity)
		{						      
			return true;
		}		

		/// <summary>
		/// Returns an already stored CardType as is, without reading dc. Only a miss reads dc and
		/// saves a clone, so the oldEntity passed to SaveData is always null here.
		/// </summary>
		public static CardType GetDataIfNotExist(WelviNixCategoryDataContext dc, long id)
		{
			var oldEntity = DataContextHelper.GetGenericEntity<CardType>((i) => i.CardTypeId == id);
			if (oldEntity != null)
				return oldEntity;
		
			var newEntity = dc.CardTypes.FirstOrDefault((i) => i.CardTypeId == id);
      if (newEntity != null)        
        newEntity = newEntity.CloneWithSerializer();       
      if (newEntity == null || !PrepairData(dc, newEntity))
        return null;
			return SaveData(newEntity, oldEntity, (i) => i.CardTypeId == id);
		}

		public static CardType GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
		{
			var newEntity = dc.CardTypes.FirstOrDefault((i) => i.CardTypeId == log.ObjectId);
			if (newEntity != null)
				newEntity = newEntity.CloneWithSerializer();		
			
			var oldEntity = DataContextHelper.GetGenericEntity<CardType>((i) => i.CardTypeId == log.ObjectId);
			switch (log.ActionType)
			{			
				case (int)Enum_SaveType.Delete:
					if (oldEntity != null)
						if (DataContextHelper.DeleteGenericEntity<CardType>(i => i.CardTypeId == oldEntity.CardTypeId ))
							return oldEntity;
					// Reached when nothing is stored or the delete reports false: a stub holding
					// only the id is returned, so a delete never yields null.
					return new CardType(){ CardTypeId = log.ObjectId };
				case (int)Enum_SaveType.Insert:
				case (int)Enum_SaveType.Update:
					if (CheckEntityNotFound<CardType>(newEntity, log))
						return null;					
					if (!PrepairData(dc, newEntity))
						return null;
					return SaveData(newEntity, oldEntity, (i) => i.CardTypeId == log.ObjectId);
				default:
					return null;
			}
		}
	}
}
