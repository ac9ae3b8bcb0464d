using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using System.Xml.Serialization;
using System.Collections.Generic;



using SD.LLBLGen.Pro.ORMSupportClasses;


namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Collection of Relation objects for the Data_DynCellEntity type.</summary>
	public class Data_DynCellRelations
	{
		/// <summary>CTor</summary>
		public Data_DynCellRelations()
		{
		}

		/// <summary>Gets all the relations of this type.</summary>
		/// <returns>List with all relations for this entity.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// A new list is built on each call, and each getter below creates a new relation
			// object, so callers may change what they get back.
			return new List<IEntityRelation>()
					{
						this.Data_DynRowEntityUsingRowID,
						this.Schema_DEColumnEntityUsingColumnID
					};
		}

		#region Class Property Declarations
		/// <summary>Returns the relation object with which the related entities of type 'Data_DynRowEntity' are related to instances of this type via the relation 'Data_DynRowEntity.Data_DynCell - Data_DynCell.RowID' .</summary>
		public virtual IEntityRelation Data_DynRowEntityUsingRowID
		{
			get	
			{ 

				// Many cells point to one row; the relation is named by its foreign key, RowID,
				// and the final false marks it as not hidden.
				IEntityRelation relationToReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "RowID_To_Data_DynRow", false);
				
				// The primary key side is given first: the row's ID is matched against the cell's
				// RowID foreign key.
				relationToReturn.AddEntityFieldPair(Data_DynRowFields.ID, Data_DynCellFields.RowID);

				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_DynRowEntity", false);
				// The cell is the foreign key side of this relation; its inheritance info is
				// looked up with the second argument true, the row's with false.
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_DynCellEntity", true);

				return relationToReturn;
			}
		}
		
		/// <summary>Returns the relation object with which the related entities of type 'Schema_DEColumnEntity' are related to instances of this type via the relation 'Schema_DEColumnEntity.RECorrespondingCellCollection - Data_DynCell.ColumnID' .</summary>
		public virtual IEntityRelation Schema_DEColumnEntityUsingColumnID
		{
			get	
			{ 

				IEntityRelation relationToReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ColumnID_To_Schema_DEColumn", false);
				
				// The column's ID is matched against the cell's ColumnID, so each cell hangs under
				// exactly one column.
				relationToReturn.AddEntityFieldPair(Schema_DEColumnFields.ID, Data_DynCellFields.ColumnID);

				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", false);
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_DynCellEntity", true);

				return relationToReturn;
			}
		}
		#endregion
		
		/// <summary>Returns a new IEntityRelation object, between Data_DynCellEntity and another entity, where the 'Data_DynCellEntity' entity is the subtype part of the relation.</summary>
		/// <param name="subTypeEntityName">Name of the subType entity from Data_DynCellEntity., a subtype part of this relation</param>
		/// <returns >New IEntityRelation object, or null if subTypeEntityName is not a subtype of Data_DynCellEntity</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Always null: no entity is a subtype of Data_DynCellEntity, so no subtype relation
			// exists for any name.
			return null;
		}

		/// <summary>Returns the supertype relation of the passed entity name. If the passed in entityname doesn't have a super type, null is returned</summary>
		/// <returns>Supertype relation, or null </returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// Always null: Data_DynCellEntity is not part of an inheritance hierarchy, so it has
			// no supertype relation.
			return null;
		}
	}
}
