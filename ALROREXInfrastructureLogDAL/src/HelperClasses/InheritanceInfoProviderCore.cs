using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;


using ALROREX.Infrastructure.LogDAL.FactoryClasses;

namespace ALROREX.Infrastructure.LogDAL.HelperClasses
{
	/// <summary>
	/// Provides the inheritance information for the entities of this project.
	///</summary>
	internal class InheritanceInfoProviderCore : InheritanceInfoProviderBase
	{		
		internal InheritanceInfoProviderCore()
		{
			Init();
		}
		
		private void Init()
		{
			// The hierarchy store is built once, when the provider is constructed, so every lookup
			// that follows reads a store that is already filled.
			base.BuildHierarchyInfoStore();
		}
		
		/// <summary>
		/// Gets the entityfield objects for the entity with the name specified
		/// </summary>
		/// <param name="entityName">Name of the entity for which ot get the fields</param>
		/// <returns>an array of EntityField objects containing all known fields for
		/// that entity.</returns>
        public override IEntityFieldCore[] GetEntityFields(string entityName)
		{
			// Field lookup is delegated to the field info provider, so the entity names known here
			// must match the names registered there.
			return EntityFieldsFactory.CreateFields(entityName);
		}
	}	
}
