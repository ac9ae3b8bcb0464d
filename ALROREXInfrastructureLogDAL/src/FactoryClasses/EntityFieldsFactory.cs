using System;
using SD.LLBLGen.Pro.ORMSupportClasses;



using ALROREX.Infrastructure.LogDAL.HelperClasses;

namespace ALROREX.Infrastructure.LogDAL.FactoryClasses
{
	/// <summary>
	/// Factory class to produce IEntityFields objects 
	/// </summary>
	public partial class EntityFieldsFactory
	{
		#region Class Constructor
		
		/// <summary>
		/// Static class, private ct
		/// </summary>
		private EntityFieldsFactory()
		{
		}

		#endregion
 	
		/// <summary>
		/// Creates the entity fields object for the entity type specified.
		/// </summary>
		/// <param name="relatedEntityType">Type of the related entity.</param>
		/// <returns></returns>
		public static IEntityFields2 CreateEntityFieldsObject(EntityType relatedEntityType)
		{
			// Stays null for any entity type without a case below, so callers have to handle a
			// null fields object.
			IEntityFields2 toReturn = null;
			IInheritanceInfoProvider inheritanceInfoProvider = InheritanceInfoProviderSingleton.GetInstance();
			switch(relatedEntityType)
			{
				case EntityType.LogCategoryEntity:
					// The string must match the entity name registered with the field info
					// provider exactly, or no fields are found.
					toReturn = FieldInfoProviderSingleton.GetInstance().GetEntityFields(inheritanceInfoProvider, "LogCategoryEntity");
					break;
				case EntityType.LogEntryEntity:
					toReturn = FieldInfoProviderSingleton.GetInstance().GetEntityFields(inheritanceInfoProvider, "LogEntryEntity");
					break;
				default:
					break;
			}
			return toReturn;
		}
	
		/// <summary>
		/// Returns the field objects of the entity with the name specified.
		/// </summary>
		/// <param name="entityName">Name of the entity.</param>
		internal static IEntityFieldCore[] CreateFields(string entityName)
		{
			// Returns an array rather than an IEntityFields2 object, which is the form the
			// inheritance info provider expects from GetEntityFields.
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();
			return fieldInfoProvider.GetEntityFieldsArray(entityName);
		}
	}
}
