using System.Collections.Generic;

namespace ALROREX.Infrastructure.DAL.RelationClasses {
	/// <summary>Implements the relations factory for the entity: Profile_CodeProfile. </summary>
	public class Profile_CodeProfileRelations {
		/// <summary>CTor</summary>
		public Profile_CodeProfileRelations()
		{
		}

		/// <summary>Gets all relations of the Profile_CodeProfileEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// The list is built fresh on each call and left empty, so callers always get a new
			// empty list they may modify, never null.
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>();
			return toReturn;
		}
		/// <summary>Returns a new IEntityRelation object, between Profile_CodeProfileEntity and the related entity 
		/// name passed in as the subTypeEntityName</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>Requested relation object</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// No subtype is known for this entity, so every name passed in, including null or an
			// unknown one, yields null.
			return null;
		}
		
		/// <summary>Returns the IEntityRelation object which resolves in the super type of Profile_CodeProfileEntity.</summary>
		/// <returns>IEntityRelation instance or null if the entity doesn't have a super type</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// Null tells callers this entity has no super type to join through.
			return null;
		}
	}
}
