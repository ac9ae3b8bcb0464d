///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Collections.Generic;

using ALROREX.Infrastructure.LogDAL;
using ALROREX.Infrastructure.LogDAL.RelationClasses;
using ALROREX.Infrastructure.LogDAL.FactoryClasses;
using ALROREX.Infrastructure.LogDAL.HelperClasses;

namespace ALROREX.Infrastructure.LogDAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: LogEntry. </summary>
	public class LogEntryRelations
	{
		/// <summary>CTor</summary>
		public LogEntryRelations()
		{
		}

		/// <summary>Returns all the RelationCollections of all the relations in which this entity is involved.</summary>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(LogEntryEntityUsingParentLogEntryID);
			toReturn.Add(LogCategoryEntityUsingLogCategoryID);
			toReturn.Add(LogEntryEntityUsingIDParentLogEntryID);
			return toReturn;
		}
		/// <summary>Returns a new IEntityRelation object, between LogEntryEntity and LogEntryEntity over the 1:n relation they have, using the relation between the fields:
		/// LogEntry.ID - LogEntry.ParentLogEntryID</summary>
		public virtual IEntityRelation LogEntryEntityUsingParentLogEntryID
		{
			get
			{
				// The 1:n side of the self relation: "ChildLogEntries" maps a parent ID to the
				// entries whose ParentLogEntryID equals it.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "ChildLogEntries", true);
				relation.AddEntityFieldPair(LogEntryFields.ID, LogEntryFields.ParentLogEntryID);
				// The true/false flags select the PK side and the FK side of the inheritance info;
				// they are swapped in the m:1 relations below.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo(@"LogEntryEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo(@"LogEntryEntity", false);

				return relation;
			}
		}
		/// <summary>Returns a new IEntityRelation object, between LogEntryEntity and LogCategoryEntity over the m:1 relation they have, using the relation between the fields:
		/// LogEntry.LogCategoryID - LogCategory.ID</summary>
		public virtual IEntityRelation LogCategoryEntityUsingLogCategoryID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "LogCategory", false);
				// The PK field comes first in the pair: LogCategory.ID is matched to
				// LogEntry.LogCategoryID.
				relation.AddEntityFieldPair(LogCategoryFields.ID, LogEntryFields.LogCategoryID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo(@"LogCategoryEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo(@"LogEntryEntity", true);
				
				return relation;
			}
		}
		/// <summary>Returns a new IEntityRelation object, between LogEntryEntity and LogEntryEntity over the m:1 relation they have, using the relation between the fields:
		/// LogEntry.ID - LogEntry.ParentLogEntryID</summary>
		public virtual IEntityRelation LogEntryEntityUsingIDParentLogEntryID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "ParentLogEntry", false);
				// The same field pair as the 1:n relation above, seen from the child through
				// "ParentLogEntry"; a null ParentLogEntryID means the entry has no parent.
				relation.AddEntityFieldPair(LogEntryFields.ID, LogEntryFields.ParentLogEntryID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo(@"LogEntryEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo(@"LogEntryEntity", true);
				
				return relation;
			}
		}
		/// <summary>Returns the relation between this entity and the specified subtype, if available. If not, null is returned.</summary>
		/// <param name="subTypeEntityName">Name of the subtype to check.</param>
		/// <returns>The relation with the subtype, or null if there is none</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// There is no inheritance hierarchy, so both the subtype and the supertype lookups
			// always return null.
			return null;
		}

		/// <summary>Returns the SuperTypeRelation instance between this and the supertype, if available. If not, null is returned.</summary>
		/// <returns></returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}

	}
}
