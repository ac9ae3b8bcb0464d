///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.6
// This is the main entity implementation file. Don't modify 
// this file. 
///////////////////////////////////////////////////////////////
// Purpose:  The entity class representing the Schema_DEColumn entity.
///////////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;


namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Schema_DEColumn'.<br/><br/></summary>
	[Serializable()]
	public class Schema_DEColumnEntity : Schema_ColumnBaseEntity, ISerializable
	{
		#region Class Member Declarations
		private EntityCollection<Data_DynCellEntity> _data_DynCell_CollectionVia_ColumnID;
		private EntityCollection<Data_ExtCellEntity> _data_ExtCell_CollectionVia_ColumnID;
		private EntityCollection<Schema_PredefinedDataEntity> _schema_PredefinedData_CollectionVia_ColumnID;
		private EntityCollection<Data_DynRowEntity> _data_DynRow_CollectionVia_Data_DynCell;
		private EntityCollection<Data_ExtRowEntity> _data_ExtRow_CollectionVia_Data_ExtCell;
		private Schema_TableBaseEntity _foreignTableID_To_Schema_TableBase;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion
		
		#region Class Constructors

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static Schema_DEColumnEntity()
		{
			// Runs once before the first instance is created, so the static dictionaries are
			// filled before any property getter returns them.
			SetupCustomPropertyHashtables();
		}
		
		/// <summary>CTor</summary>
		public Schema_DEColumnEntity()
		{
			// Every constructor sets the same entity name after the base constructor has run. A
			// new constructor must do the same.
			SetName("Schema_DEColumnEntity");
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		/// <remarks>For framework usage.</remarks>
		public Schema_DEColumnEntity(IEntityFields2 fields):base(fields)
		{
			SetName("Schema_DEColumnEntity");
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this Schema_DEColumnEntity</param>
		public Schema_DEColumnEntity(IValidator validator):base(validator)
		{
			SetName("Schema_DEColumnEntity");
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for Schema_DEColumn which data should be fetched into this Schema_DEColumn object</param>
		public Schema_DEColumnEntity(System.Int32 iD):base(iD)
		{
			SetName("Schema_DEColumnEntity");
		}

		/// <summary>CTor</summary>
		/// <param name="iD">PK value for Schema_DEColumn which data should be fetched into this Schema_DEColumn object</param>
		/// <param name="validator">The custom validator object for this Schema_DEColumnEntity</param>
		public Schema_DEColumnEntity(System.Int32 iD, IValidator validator):base(iD, validator)
		{
			SetName("Schema_DEColumnEntity");
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Schema_DEColumnEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
	
			// Members are read back under the same keys and the same optimization check as in
			// GetObjectData. With Fast optimization nothing is written there and nothing is read
			// here, so the two sides must always change together.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_data_DynCell_CollectionVia_ColumnID = (EntityCollection<Data_DynCellEntity>)info.GetValue("_data_DynCell_CollectionVia_ColumnID", typeof(EntityCollection<Data_DynCellEntity>));
				_data_ExtCell_CollectionVia_ColumnID = (EntityCollection<Data_ExtCellEntity>)info.GetValue("_data_ExtCell_CollectionVia_ColumnID", typeof(EntityCollection<Data_ExtCellEntity>));
				_schema_PredefinedData_CollectionVia_ColumnID = (EntityCollection<Schema_PredefinedDataEntity>)info.GetValue("_schema_PredefinedData_CollectionVia_ColumnID", typeof(EntityCollection<Schema_PredefinedDataEntity>));
				_data_DynRow_CollectionVia_Data_DynCell = (EntityCollection<Data_DynRowEntity>)info.GetValue("_data_DynRow_CollectionVia_Data_DynCell", typeof(EntityCollection<Data_DynRowEntity>));
				_data_ExtRow_CollectionVia_Data_ExtCell = (EntityCollection<Data_ExtRowEntity>)info.GetValue("_data_ExtRow_CollectionVia_Data_ExtCell", typeof(EntityCollection<Data_ExtRowEntity>));
				// A null value here means the reference was absent or the entity was marked for
				// deletion when it was serialized.
				_foreignTableID_To_Schema_TableBase = (Schema_TableBaseEntity)info.GetValue("_foreignTableID_To_Schema_TableBase", typeof(Schema_TableBaseEntity));
				if(_foreignTableID_To_Schema_TableBase!=null)
				{
					// The restored related table is wired back to this entity's save handler, so a
					// later save of that table notifies this column again.
					_foreignTableID_To_Schema_TableBase.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				
				// Fixup runs only after every member field above has been assigned, so it sees the
				// complete restored graph.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}
		#endregion
				

		#region Custom Property Hashtable Setup
		/// <summary> Fills the custom properties hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			// Each field gets its own empty dictionary, keyed by the field's property name.
			// Dictionary.Add throws on a duplicate key, so every name may appear only once.
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DataType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsNullable", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsIndexed", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ColumnType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ForeignTableID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Sequence", fieldHashtable);
		}
		#endregion

		#region Overrides of EntityBase

		/// <summary>
		/// Performs the actual sync setup of related entities when a field changed which is a (part of a) foreign key to one of the related entities.
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Only ForeignTableID is a foreign key that this class handles. All other field
			// indexes are left to the base entity.
			switch((Schema_DEColumnFieldIndex)fieldIndex)
			{
				case Schema_DEColumnFieldIndex.ForeignTableID:
					// When the FK value is changed directly, the referenced table object is
					// detached and the related side is told. The FK field itself is not reset,
					// because it already holds the value the caller just set.
					DesetupSyncForeignTableID_To_Schema_TableBase(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Gets the inheritance info provider instance related to this entity.</summary>
		/// <returns>Inheritance info provider instance</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Sets a related entity property, which is a 1:1 or N:1 related entity, to this entity.</summary>
		/// <param name="propertyName">Name of the property. </param>
		/// <param name="entity">Entity to set as the related entity of this entity.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "ForeignTableID_To_Schema_TableBase":
					// The cast throws if the entity is not a Schema_TableBaseEntity. Assignment
					// goes through the property setter, so the sync rules of that setter apply.
					this.ForeignTableID_To_Schema_TableBase = (Schema_TableBaseEntity)entity;
					break;
				case "Data_DynCell_CollectionVia_ColumnID":
					// Adding to the getter creates the collection on first use, so this never adds
					// to a null collection.
					this.Data_DynCell_CollectionVia_ColumnID.Add((Data_DynCellEntity)entity);
					break;
				case "Data_ExtCell_CollectionVia_ColumnID":
					this.Data_ExtCell_CollectionVia_ColumnID.Add((Data_ExtCellEntity)entity);
					break;
				case "Schema_PredefinedData_CollectionVia_ColumnID":
					this.Schema_PredefinedData_CollectionVia_ColumnID.Add((Schema_PredefinedDataEntity)entity);
					break;
				case "Data_DynRow_CollectionVia_Data_DynCell":
					// The m:n row collections are kept read-only so callers cannot add rows
					// through them. The flag is lifted only for this single framework-driven add
					// and then restored, so the collection is never left writable.
					this.Data_DynRow_CollectionVia_Data_DynCell.IsReadOnly = false;
					this.Data_DynRow_CollectionVia_Data_DynCell.Add((Data_DynRowEntity)entity);
					this.Data_DynRow_CollectionVia_Data_DynCell.IsReadOnly = true;
					break;
				case "Data_ExtRow_CollectionVia_Data_ExtCell":
					// This follows the same read-only toggle as the dynamic-row case. Removing the
					// reset below would leave the collection open to direct edits.
					this.Data_ExtRow_CollectionVia_Data_ExtCell.IsReadOnly = false;
					this.Data_ExtRow_CollectionVia_Data_ExtCell.Add((Data_ExtRowEntity)entity);
					this.Data_ExtRow_CollectionVia_Data_ExtCell.IsReadOnly = true;
					break;
				default:
					// Names not handled here, including the base column's own navigators, fall
					// through to the base entity.
					base.SetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}
		
		/// <summary>Gets the relations this entity has for the field specified.</summary>
		/// <param name="fieldName">Name of the field of which the relations to get.</param>
		/// <returns>collection of relations this entity has for the field specified</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>returns a relation collection containing relations for the field specified.</summary>
		/// <param name="fieldName">Name of the field of which the relations to get.</param>
		/// <returns>RelationCollection instance containing the relations this entity has for the field specified</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ForeignTableID_To_Schema_TableBase":
					toReturn.Add(Relations.Schema_TableBaseEntityUsingForeignTableID);
					break;
				case "Data_DynCell_CollectionVia_ColumnID":
					toReturn.Add(Relations.Data_DynCellEntityUsingColumnID);
					break;
				case "Data_ExtCell_CollectionVia_ColumnID":
					toReturn.Add(Relations.Data_ExtCellEntityUsingColumnID);
					break;
				case "Schema_PredefinedData_CollectionVia_ColumnID":
					toReturn.Add(Relations.Schema_PredefinedDataEntityUsingColumnID);
					break;
				case "Data_DynRow_CollectionVia_Data_DynCell":
					// This two-hop path needs aliases. The start entity is
					// "Schema_DEColumnEntity__" and the intermediate cell is "Data_DynCell_". The
					// predicate in GetRelationInfoData_DynRow_CollectionVia_Data_DynCell filters
					// on the "Schema_DEColumnEntity__" alias, so renaming either alias here breaks
					// that filter.
					toReturn.Add(Relations.Data_DynCellEntityUsingColumnID, "Schema_DEColumnEntity__", "Data_DynCell_", JoinHint.None);
					// The second hop starts from the "Data_DynCell_" alias given in the line
					// above. The row end is left unaliased, so the fetched rows are the plain
					// Data_DynRow set.
					toReturn.Add(Data_DynCellEntity.Relations.Data_DynRowEntityUsingRowID, "Data_DynCell_", string.Empty, JoinHint.None);
					break;
				case "Data_ExtRow_CollectionVia_Data_ExtCell":
					// The aliases mirror the dynamic-row path. "Schema_DEColumnEntity__" must stay
					// in step with the predicate in
					// GetRelationInfoData_ExtRow_CollectionVia_Data_ExtCell.
					toReturn.Add(Relations.Data_ExtCellEntityUsingColumnID, "Schema_DEColumnEntity__", "Data_ExtCell_", JoinHint.None);
					toReturn.Add(Data_ExtCellEntity.Relations.Data_ExtRowEntityUsingRowID, "Data_ExtCell_", string.Empty, JoinHint.None);
					break;
				default:
					// Unknown names fall back to the base column's relations, so this method also
					// serves fields declared on Schema_ColumnBaseEntity.
					toReturn = Schema_ColumnBaseEntity.GetRelationsForField(fieldName);
					break;
			}
			return toReturn;
		}

		/// <summary>Checks if the relation mapped by the property with the name specified is a one way relation. If the passed in name is null, it 
		/// will return true if the entity has any single-sided relation</summary>
		/// <param name="propertyName">Name of the property in the object model. Can be null</param>
		/// <returns>true if the relation is a single sided relation, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Related entity to set</param>
		/// <param name="fieldName">Name of the field.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ForeignTableID_To_Schema_TableBase":
					// Setting the N:1 side goes straight to the sync setup. This skips the
					// property setter and does not call back into the related table.
					SetupSyncForeignTableID_To_Schema_TableBase(relatedEntity);
					break;
				case "Data_DynCell_CollectionVia_ColumnID":
					this.Data_DynCell_CollectionVia_ColumnID.Add((Data_DynCellEntity)relatedEntity);
					break;
				case "Data_ExtCell_CollectionVia_ColumnID":
					this.Data_ExtCell_CollectionVia_ColumnID.Add((Data_ExtCellEntity)relatedEntity);
					break;
				case "Schema_PredefinedData_CollectionVia_ColumnID":
					this.Schema_PredefinedData_CollectionVia_ColumnID.Add((Schema_PredefinedDataEntity)relatedEntity);
					break;
				default:
					base.SetRelatedEntity(relatedEntity, fieldName);
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection</summary>
		/// <param name="relatedEntity">Related entity to unset</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ForeignTableID_To_Schema_TableBase":
					// When the related table side asks for removal, the link is dropped without
					// signalling back to that side, and the ForeignTableID field is reset.
					DesetupSyncForeignTableID_To_Schema_TableBase(false, true);
					break;
				case "Data_DynCell_CollectionVia_ColumnID":
					// The removal is delegated so the many-to-one side is signalled only when
					// signalRelatedEntityManyToOne is true.
					base.PerformRelatedEntityRemoval(this.Data_DynCell_CollectionVia_ColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Data_ExtCell_CollectionVia_ColumnID":
					base.PerformRelatedEntityRemoval(this.Data_ExtCell_CollectionVia_ColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Schema_PredefinedData_CollectionVia_ColumnID":
					base.PerformRelatedEntityRemoval(this.Schema_PredefinedData_CollectionVia_ColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
					break;
			}
		}
		
		/// <summary>Gets a list of all entities this entity instance has an independent relation with. These are all entities which have to be saved after this entity instance has been saved.</summary>
		/// <returns>List with depending entities i.e. all entities which have to be saved after this entity instance.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			toReturn.AddRange(base.GetDependingRelatedEntities());			
			return toReturn;
		}
		
		/// <summary>Gets a list of all entities this entity instance has a dependent relation with. These are all entities which have to be saved prior to this entity instance.</summary>
		/// <returns>List with dependent entities i.e. all entities which need to be saved first.</returns>
		public override List<IEntity2> GetDependentRelatedEntities() 
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The referenced table is listed only when an instance is actually attached. A
			// ForeignTableID value without an object adds nothing.
			if(_foreignTableID_To_Schema_TableBase!=null)
			{
				toReturn.Add(_foreignTableID_To_Schema_TableBase);
			}
			toReturn.AddRange(base.GetDependentRelatedEntities());
			return toReturn;
		}
		
		/// <summary>Gets the member entity collections which are generically typed to an inheritor of EntityCollectionBase.</summary>
		/// <returns>collection with entity collections of this type, which are also a 'member variable'. Examples are ActiveEntityCollection(Of T) and RelatedEntityCollection(Of T))</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// Only the three 1:n collections are listed. The read-only m:n row collections are
			// left out, while the getters still create each listed collection if it is missing.
			toReturn.Add(Data_DynCell_CollectionVia_ColumnID);
			toReturn.Add(Data_ExtCell_CollectionVia_ColumnID);
			toReturn.Add(Schema_PredefinedData_CollectionVia_ColumnID);
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}
		
		/// <summary>Implementation of GetInheritanceInfo</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IInheritanceInfo GetInheritanceInfo()
		{
			// The lookup uses the entity name given to SetName in the constructors. The two must
			// stay identical.
			return InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", false);
		}

		/// <summary>Returns the type specific filter for this entity type, or null if the entity type has no filter with the name specified.</summary>
		public static IPredicateExpression GetEntityTypeFilter()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_DEColumnEntity", false);
		}
		
		/// <summary>Returns the type specific filter for this entity type, or null if the entity type has no filter with the name specified.</summary>
		public static IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_DEColumnEntity", negate);
		}
		#endregion

		#region Custom ISerializable Members
		/// <summary>Creates a SerializationInfo with all current Member variables</summary>
		/// <param name="info">SerializationInfo object to write the data to.</param>
		/// <param name="context">Serialization Context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		
			// Serialization skips these members entirely under Fast optimization. This check must
			// stay identical to the one in the deserialization constructor.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Null collections, empty collections and collections of an entity marked for
				// deletion are all written as null. On read they come back null and are recreated
				// empty by the property getters on first access.
				info.AddValue("_data_DynCell_CollectionVia_ColumnID", ((_data_DynCell_CollectionVia_ColumnID!=null) && (_data_DynCell_CollectionVia_ColumnID.Count>0) && !this.MarkedForDeletion)?_data_DynCell_CollectionVia_ColumnID:null);
				info.AddValue("_data_ExtCell_CollectionVia_ColumnID", ((_data_ExtCell_CollectionVia_ColumnID!=null) && (_data_ExtCell_CollectionVia_ColumnID.Count>0) && !this.MarkedForDeletion)?_data_ExtCell_CollectionVia_ColumnID:null);
				info.AddValue("_schema_PredefinedData_CollectionVia_ColumnID", ((_schema_PredefinedData_CollectionVia_ColumnID!=null) && (_schema_PredefinedData_CollectionVia_ColumnID.Count>0) && !this.MarkedForDeletion)?_schema_PredefinedData_CollectionVia_ColumnID:null);
				info.AddValue("_data_DynRow_CollectionVia_Data_DynCell", ((_data_DynRow_CollectionVia_Data_DynCell!=null) && (_data_DynRow_CollectionVia_Data_DynCell.Count>0) && !this.MarkedForDeletion)?_data_DynRow_CollectionVia_Data_DynCell:null);
				info.AddValue("_data_ExtRow_CollectionVia_Data_ExtCell", ((_data_ExtRow_CollectionVia_Data_ExtCell!=null) && (_data_ExtRow_CollectionVia_Data_ExtCell.Count>0) && !this.MarkedForDeletion)?_data_ExtRow_CollectionVia_Data_ExtCell:null);
				// A column marked for deletion drops its referenced table from the serialized
				// data, so the reference does not travel with a deleted entity.
				info.AddValue("_foreignTableID_To_Schema_TableBase", (!this.MarkedForDeletion?_foreignTableID_To_Schema_TableBase:null));
			}
			
			// The base data is written after this class's members, which matches the base
			// constructor running before the member reads on deserialization.
			base.GetObjectData(info, context);
		}
		#endregion

		#region Custom IEntity2 Members
		/// <summary>Tests if the original field value is NULL.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if original field value in the datareader is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(Schema_DEColumnFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Tests if the current field value is NULL.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if the current field value is NULL, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(Schema_DEColumnFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		#endregion

		#region Included Code

		#endregion

		#region Custom Entity Type Code
		/// <summary>Checks if the current EntityType is a subtype of the passed enum value.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// The integer is cast to EntityType and compared by its enum name, so it must be a
			// defined EntityType value.
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("Schema_DEColumnEntity", ((EntityType)typeOfEntity).ToString());
		}
		#endregion

		#region Custom Relations Member Functions Code
		/// <summary>Gets all relations of the Schema_DEColumnEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a List with IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Schema_DEColumnRelations().GetAllRelations();
		}


		
		/// <summary> Gets the information about the relations the entity has with Data_DynCellEntity over the 1:n relation it has with it</summary>
		/// <returns>IRelationPredicateBucket with the information about the relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoData_DynCell_CollectionVia_ColumnID()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			// The filter uses the current ID. On a new entity whose identity value has not been
			// assigned yet, it matches no stored cells.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(Data_DynCellFields.ColumnID, null, ComparisonOperator.Equal, this.ID));
			return toReturn;
		}
		
		/// <summary> Gets the information about the relations the entity has with Data_ExtCellEntity over the 1:n relation it has with it</summary>
		/// <returns>IRelationPredicateBucket with the information about the relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoData_ExtCell_CollectionVia_ColumnID()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(Data_ExtCellFields.ColumnID, null, ComparisonOperator.Equal, this.ID));
			return toReturn;
		}
		
		/// <summary> Gets the information about the relations the entity has with Schema_PredefinedDataEntity over the 1:n relation it has with it</summary>
		/// <returns>IRelationPredicateBucket with the information about the relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoSchema_PredefinedData_CollectionVia_ColumnID()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(Schema_PredefinedDataFields.ColumnID, null, ComparisonOperator.Equal, this.ID));
			return toReturn;
		}
		
		/// <summary>Creates entity fields object for this entity. Used in constructor to setup this entity in a polymorphic scenario.</summary>
		protected override IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.Schema_DEColumnEntity);
		}

		/// <summary>Creates a new instance of the type default value provider for this entity.</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates the entity factory for this type.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory));
		}

		/// <summary>Adds the member collections to the collections queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue) 
		{
			// The base collections are queued first, then this class's five collections in a fixed
			// order. GetFromMemberEntityCollectionsQueue and CreateMemberEntityCollectionsQueue
			// depend on exactly this order.
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			collectionsQueue.Enqueue(_data_DynCell_CollectionVia_ColumnID);
			collectionsQueue.Enqueue(_data_ExtCell_CollectionVia_ColumnID);
			collectionsQueue.Enqueue(_schema_PredefinedData_CollectionVia_ColumnID);
			collectionsQueue.Enqueue(_data_DynRow_CollectionVia_Data_DynCell);
			collectionsQueue.Enqueue(_data_ExtRow_CollectionVia_Data_ExtCell);
		}
		
		/// <summary>Gets the member collections queue from the queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			// The base dequeues its own collections first. The five dequeues below then receive
			// this class's collections in the order they were enqueued, and any reordering would
			// cast one collection into another's field.
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			_data_DynCell_CollectionVia_ColumnID = (EntityCollection<Data_DynCellEntity>) collectionsQueue.Dequeue();
			_data_ExtCell_CollectionVia_ColumnID = (EntityCollection<Data_ExtCellEntity>) collectionsQueue.Dequeue();
			_schema_PredefinedData_CollectionVia_ColumnID = (EntityCollection<Schema_PredefinedDataEntity>) collectionsQueue.Dequeue();
			_data_DynRow_CollectionVia_Data_DynCell = (EntityCollection<Data_DynRowEntity>) collectionsQueue.Dequeue();
			_data_ExtRow_CollectionVia_Data_ExtCell = (EntityCollection<Data_ExtRowEntity>) collectionsQueue.Dequeue();
		}
		
		/// <summary>Determines whether the entity has populated member collections</summary>
		/// <returns>true if the entity has populated member collections.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// A collection counts as populated as soon as it exists, even when it holds no
			// entities.
			return (_data_DynCell_CollectionVia_ColumnID != null)
				|| (_data_ExtCell_CollectionVia_ColumnID != null)
				|| (_schema_PredefinedData_CollectionVia_ColumnID != null)
				|| (_data_DynRow_CollectionVia_Data_DynCell != null)
				|| (_data_ExtRow_CollectionVia_Data_ExtCell != null)
				|| base.HasPopulatedMemberEntityCollections();
		}
		
		/// <summary>Creates the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue) 
		{
			// Each requiredQueue flag pairs with one collection in the same order as
			// AddToMemberEntityCollectionsQueue. A false flag enqueues null in place of an empty
			// collection.
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Data_DynCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynCellEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Data_ExtCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtCellEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Schema_PredefinedDataEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_PredefinedDataEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Data_DynRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynRowEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Data_ExtRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtRowEntityFactory))) : null);
		}

		/// <summary>Gets all related data objects, stored by name.</summary>
		/// <returns>Dictionary with per name the related entity or entity collection</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = base.GetRelatedData();
			toReturn.Add("ForeignTableID_To_Schema_TableBase", _foreignTableID_To_Schema_TableBase);
			toReturn.Add("Data_DynCell_CollectionVia_ColumnID", _data_DynCell_CollectionVia_ColumnID);
			toReturn.Add("Data_ExtCell_CollectionVia_ColumnID", _data_ExtCell_CollectionVia_ColumnID);
			toReturn.Add("Schema_PredefinedData_CollectionVia_ColumnID", _schema_PredefinedData_CollectionVia_ColumnID);
			toReturn.Add("Data_DynRow_CollectionVia_Data_DynCell", _data_DynRow_CollectionVia_Data_DynCell);
			toReturn.Add("Data_ExtRow_CollectionVia_Data_ExtCell", _data_ExtRow_CollectionVia_Data_ExtCell);
			return toReturn;
		}		

		/// <summary>Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			if(_data_DynCell_CollectionVia_ColumnID!=null)
			{
				// The active context is pushed only to members that exist. Collections created
				// later by the getters do not pick it up here.
				_data_DynCell_CollectionVia_ColumnID.ActiveContext = this.ActiveContext;
			}
			if(_data_ExtCell_CollectionVia_ColumnID!=null)
			{
				_data_ExtCell_CollectionVia_ColumnID.ActiveContext = this.ActiveContext;
			}
			if(_schema_PredefinedData_CollectionVia_ColumnID!=null)
			{
				_schema_PredefinedData_CollectionVia_ColumnID.ActiveContext = this.ActiveContext;
			}
			if(_data_DynRow_CollectionVia_Data_DynCell!=null)
			{
				_data_DynRow_CollectionVia_Data_DynCell.ActiveContext = this.ActiveContext;
			}
			if(_data_ExtRow_CollectionVia_Data_ExtCell!=null)
			{
				_data_ExtRow_CollectionVia_Data_ExtCell.ActiveContext = this.ActiveContext;
			}
			if(_foreignTableID_To_Schema_TableBase!=null)
			{
				// The referenced table joins the same context as this column, so both are tracked
				// together.
				_foreignTableID_To_Schema_TableBase.ActiveContext = this.ActiveContext;
			}
			base.AddInternalsToContext();
		}

		/// <summary>Gets the relation information data for the m:n relation with Data_DynRowEntity over entity Data_DynCellEntity.</summary>
		/// <returns>IRelationPredicateBucket with field compare predicate</returns>
		public virtual IRelationPredicateBucket GetRelationInfoData_DynRow_CollectionVia_Data_DynCell()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			toReturn.Relations.AddRange(GetRelationsForFieldOfType("Data_DynRow_CollectionVia_Data_DynCell"));
			// The filter names the "Schema_DEColumnEntity__" alias because the relations added
			// above alias the start entity. Without the alias the predicate would not bind to the
			// joined column table.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(Schema_DEColumnFields.ID, null, ComparisonOperator.Equal, this.ID, "Schema_DEColumnEntity__"));
			return toReturn;
		}
		
		/// <summary>Gets the relation information data for the m:n relation with Data_ExtRowEntity over entity Data_ExtCellEntity.</summary>
		/// <returns>IRelationPredicateBucket with field compare predicate</returns>
		public virtual IRelationPredicateBucket GetRelationInfoData_ExtRow_CollectionVia_Data_ExtCell()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			toReturn.Relations.AddRange(GetRelationsForFieldOfType("Data_ExtRow_CollectionVia_Data_ExtCell"));
			// The alias must match the start-entity alias used for
			// "Data_ExtRow_CollectionVia_Data_ExtCell" in GetRelationsForField.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(Schema_DEColumnFields.ID, null, ComparisonOperator.Equal, this.ID, "Schema_DEColumnEntity__"));
			return toReturn;
		}
		
		/// <summary>Gets the relation information data for the related Schema_TableBaseEntity referenced by ForeignTableID.</summary>
		/// <returns>IRelationPredicateBucket with the information of the relation made.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoForeignTableID_To_Schema_TableBase()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			// When ForeignTableID is null, the predicate compares the table ID with a null value.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(Schema_TableBaseFields.ID, null, ComparisonOperator.Equal, this.ForeignTableID));
			return toReturn;
		}
		#endregion
		
		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static Schema_DEColumnRelations Relations
		{
			// A new relations object is returned on each access, so callers may alias the
			// relations it hands out without affecting one another.
			get	{ return new Schema_DEColumnRelations(); }
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>Dictionary of name of property and the related value as a string, for all custom properties in the XML mapping file of this entity.</remarks>
		public static Dictionary<string, string> CustomProperties 
		{
			get { return _customProperties;}
		}

		/// <summary>Gets a prefetchpath for the Data_DynCellEntity collection.</summary>
		/// <returns>prefetch path element to use for fetching this related collection.</returns>
		public static IPrefetchPathElement2 PrefetchPathData_DynCell_CollectionVia_ColumnID 
		{ 
			get
			{
				// Index 0 relies on GetRelationsForField returning a single relation for this
				// name, which the switch above guarantees.
				return new PrefetchPathElement2(new EntityCollection<Data_DynCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynCellEntityFactory))), GetRelationsForField("Data_DynCell_CollectionVia_ColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Data_DynCellEntity, 0, null, null, null, null, "Data_DynCell_CollectionVia_ColumnID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary>Gets a prefetchpath for the Data_ExtCellEntity collection.</summary>
		/// <returns>prefetch path element to use for fetching this related collection.</returns>
		public static IPrefetchPathElement2 PrefetchPathData_ExtCell_CollectionVia_ColumnID 
		{ 
			get
			{
				return new PrefetchPathElement2(new EntityCollection<Data_ExtCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtCellEntityFactory))), GetRelationsForField("Data_ExtCell_CollectionVia_ColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtCellEntity, 0, null, null, null, null, "Data_ExtCell_CollectionVia_ColumnID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary>Gets a prefetchpath for the Schema_PredefinedDataEntity collection.</summary>
		/// <returns>prefetch path element to use for fetching this related collection.</returns>
		public static IPrefetchPathElement2 PrefetchPathSchema_PredefinedData_CollectionVia_ColumnID 
		{ 
			get
			{
				return new PrefetchPathElement2(new EntityCollection<Schema_PredefinedDataEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_PredefinedDataEntityFactory))), GetRelationsForField("Schema_PredefinedData_CollectionVia_ColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_PredefinedDataEntity, 0, null, null, null, null, "Schema_PredefinedData_CollectionVia_ColumnID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary>Gets a prefetchpath for the Data_DynRowEntity collection Data_DynRow_CollectionVia_Data_DynCell .</summary>
		/// <returns>prefetch path to use for fetching this related collection.</returns>
		public static IPrefetchPathElement2 PrefetchPathData_DynRow_CollectionVia_Data_DynCell
		{
			get
			{
				// Relations returns a new object on every access, so setting aliases on this
				// relation does not alter any relation shared with other callers.
				IEntityRelation intermediateRelation = Relations.Data_DynCellEntityUsingColumnID;
				// The intermediate alias matches "Data_DynCell_" in GetRelationsForField. The
				// prefetch join and the m:n relation set then refer to the same cell table.
				intermediateRelation.SetAliases(string.Empty, "Data_DynCell_");
				// The full two-hop relation set is passed alongside the intermediate relation, and
				// the element is marked many-to-many.
				return new PrefetchPathElement2(new EntityCollection<Data_DynRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynRowEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Data_DynRowEntity, 0, null, null, GetRelationsForField("Data_DynRow_CollectionVia_Data_DynCell"), null, "Data_DynRow_CollectionVia_Data_DynCell", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}
		
		/// <summary>Gets a prefetchpath for the Data_ExtRowEntity collection Data_ExtRow_CollectionVia_Data_ExtCell .</summary>
		/// <returns>prefetch path to use for fetching this related collection.</returns>
		public static IPrefetchPathElement2 PrefetchPathData_ExtRow_CollectionVia_Data_ExtCell
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.Data_ExtCellEntityUsingColumnID;
				// The alias matches "Data_ExtCell_" in GetRelationsForField. This keeps the
				// prefetch join consistent with the m:n relation set.
				intermediateRelation.SetAliases(string.Empty, "Data_ExtCell_");
				return new PrefetchPathElement2(new EntityCollection<Data_ExtRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtRowEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtRowEntity, 0, null, null, GetRelationsForField("Data_ExtRow_CollectionVia_Data_ExtCell"), null, "Data_ExtRow_CollectionVia_Data_ExtCell", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}
		
		/// <summary>Gets a prefetchpath for the Schema_TableBaseEntity entity</summary>
		/// <returns>prefetch path element to use for fetching this related entity.</returns>
		public static IPrefetchPathElement2 PrefetchPathForeignTableID_To_Schema_TableBase 
		{ 
			get
			{
				// The related table is fetched into an untyped collection created by the
				// table-base factory, so table subtypes can be materialized.
				return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(Schema_TableBaseEntityFactory))), GetRelationsForField("ForeignTableID_To_Schema_TableBase")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity, 0, null, null, null, null, "ForeignTableID_To_Schema_TableBase", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary>The custom properties for this entity type.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return Schema_DEColumnEntity.CustomProperties;}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>Dictionary of name of property and the related value as a string, for all custom properties in the XML mapping file for the field for this property. The outer dictionary has per property name (of an field of this entity) a Dictionary instance which contains custom properties. </remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties 
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the type of fields of this entity.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return Schema_DEColumnEntity.FieldsCustomProperties;}
		}

		/// <summary> Gets or sets the ID field. <br/><br/></summary>
		/// <remarks>Mapped on  table field: "Schema_DEColumn"."ID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public override System.Int32 ID
		{
			// The getter passes true, so a stored null comes back as the type default rather than
			// failing the cast to Int32.
			get { return (System.Int32)GetValue((int)Schema_DEColumnFieldIndex.ID, true); }
			set	{ SetValue((int)Schema_DEColumnFieldIndex.ID, value); }
		}
		/// <summary> Gets or sets the DataType field. <br/><br/></summary>
		/// <remarks>Mapped on  table field: "Schema_DEColumn"."DataType".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 DataType
		{
			get { return (System.Int32)GetValue((int)Schema_DEColumnFieldIndex.DataType, true); }
			set	{ SetValue((int)Schema_DEColumnFieldIndex.DataType, value); }
		}
		/// <summary> Gets or sets the IsNullable field. <br/><br/></summary>
		/// <remarks>Mapped on  table field: "Schema_DEColumn"."IsNullable".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Boolean IsNullable
		{
			get { return (System.Boolean)GetValue((int)Schema_DEColumnFieldIndex.IsNullable, true); }
			set	{ SetValue((int)Schema_DEColumnFieldIndex.IsNullable, value); }
		}
		/// <summary> Gets or sets the IsIndexed field. <br/><br/></summary>
		/// <remarks>Mapped on  table field: "Schema_DEColumn"."IsIndexed".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Boolean IsIndexed
		{
			get { return (System.Boolean)GetValue((int)Schema_DEColumnFieldIndex.IsIndexed, true); }
			set	{ SetValue((int)Schema_DEColumnFieldIndex.IsIndexed, value); }
		}
		/// <summary> Gets or sets the ColumnType field. <br/><br/></summary>
		/// <remarks>Mapped on  table field: "Schema_DEColumn"."ColumnType".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ColumnType
		{
			get { return (System.Int32)GetValue((int)Schema_DEColumnFieldIndex.ColumnType, true); }
			set	{ SetValue((int)Schema_DEColumnFieldIndex.ColumnType, value); }
		}
		/// <summary> Gets or sets the ForeignTableID field. <br/><br/></summary>
		/// <remarks>Mapped on  table field: "Schema_DEColumn"."ForeignTableID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> ForeignTableID
		{
			// ForeignTableID is the only nullable column and is read with false, so a stored null
			// stays null instead of becoming 0.
			get { return (Nullable<System.Int32>)GetValue((int)Schema_DEColumnFieldIndex.ForeignTableID, false); }
			set	{ SetValue((int)Schema_DEColumnFieldIndex.ForeignTableID, value); }
		}
		/// <summary> Gets or sets the Sequence field. <br/><br/></summary>
		/// <remarks>Mapped on  table field: "Schema_DEColumn"."Sequence".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 Sequence
		{
			get { return (System.Int32)GetValue((int)Schema_DEColumnFieldIndex.Sequence, true); }
			set	{ SetValue((int)Schema_DEColumnFieldIndex.Sequence, value); }
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'Data_DynCellEntity' which are related to this entity via a relation of type '1:n'. The collection is created empty on first access.</summary>
		[TypeContainedAttribute(typeof(Data_DynCellEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynCellEntity> Data_DynCell_CollectionVia_ColumnID
		{
			get 
			{ 
				// Each collection is created empty on first access. Code that reads the field
				// directly rather than the property may still see null.
				if(_data_DynCell_CollectionVia_ColumnID==null)
				{
					_data_DynCell_CollectionVia_ColumnID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynCellEntityFactory)));
					// The collection is tied to this entity under the related side's navigator
					// name, so entities added to it are linked back to this column.
					_data_DynCell_CollectionVia_ColumnID.SetContainingEntityInfo(this, "ColumnID_To_Schema_DEColumn");
				}
				return _data_DynCell_CollectionVia_ColumnID; 
			}
		}			
		
		/// <summary> Gets the EntityCollection with the related entities of type 'Data_ExtCellEntity' which are related to this entity via a relation of type '1:n'. The collection is created empty on first access.</summary>
		[TypeContainedAttribute(typeof(Data_ExtCellEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtCellEntity> Data_ExtCell_CollectionVia_ColumnID
		{
			get 
			{ 
				if(_data_ExtCell_CollectionVia_ColumnID==null)
				{
					_data_ExtCell_CollectionVia_ColumnID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtCellEntityFactory)));
					_data_ExtCell_CollectionVia_ColumnID.SetContainingEntityInfo(this, "ColumnID_To_Schema_DEColumn");
				}
				return _data_ExtCell_CollectionVia_ColumnID; 
			}
		}			
		
		/// <summary> Gets the EntityCollection with the related entities of type 'Schema_PredefinedDataEntity' which are related to this entity via a relation of type '1:n'. The collection is created empty on first access.</summary>
		[TypeContainedAttribute(typeof(Schema_PredefinedDataEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_PredefinedDataEntity> Schema_PredefinedData_CollectionVia_ColumnID
		{
			get 
			{ 
				if(_schema_PredefinedData_CollectionVia_ColumnID==null)
				{
					_schema_PredefinedData_CollectionVia_ColumnID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_PredefinedDataEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_PredefinedDataEntityFactory)));
					_schema_PredefinedData_CollectionVia_ColumnID.SetContainingEntityInfo(this, "ColumnID_To_Schema_DEColumn");
				}
				return _schema_PredefinedData_CollectionVia_ColumnID; 
			}
		}			
		
		/// <summary> Gets the read-only EntityCollection with the related entities of type 'Data_DynRowEntity' which are related to this entity via a relation of type 'm:n'. The collection is created empty on first access.</summary>
		/// <remarks>Path: Schema_DEColumnEntity --> Schema_DEColumnEntity__/Data_DynCell_ (m:n) --> Data_DynCellEntity --> Data_DynRowEntity</remarks>
		[TypeContainedAttribute(typeof(Data_DynRowEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynRowEntity> Data_DynRow_CollectionVia_Data_DynCell
		{
			get 
			{ 
				if(_data_DynRow_CollectionVia_Data_DynCell==null)
				{
					_data_DynRow_CollectionVia_Data_DynCell = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynRowEntityFactory)));
					// The m:n collections are not tied to a containing entity and are made
					// read-only on creation. Only SetRelatedEntityProperty may add to them.
					_data_DynRow_CollectionVia_Data_DynCell.IsReadOnly = true;
				}
				return _data_DynRow_CollectionVia_Data_DynCell; 
			}
		}			
		
		/// <summary> Gets the read-only EntityCollection with the related entities of type 'Data_ExtRowEntity' which are related to this entity via a relation of type 'm:n'. The collection is created empty on first access.</summary>
		/// <remarks>Path: Schema_DEColumnEntity --> Schema_DEColumnEntity__/Data_ExtCell_ (m:n) --> Data_ExtCellEntity --> Data_ExtRowEntity</remarks>
		[TypeContainedAttribute(typeof(Data_ExtRowEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtRowEntity> Data_ExtRow_CollectionVia_Data_ExtCell
		{
			get 
			{ 
				if(_data_ExtRow_CollectionVia_Data_ExtCell==null)
				{
					_data_ExtRow_CollectionVia_Data_ExtCell = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtRowEntityFactory)));
					_data_ExtRow_CollectionVia_Data_ExtCell.IsReadOnly = true;
				}
				return _data_ExtRow_CollectionVia_Data_ExtCell; 
			}
		}			
		
		/// <summary> Gets / sets related entity of type 'Schema_TableBaseEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual Schema_TableBaseEntity ForeignTableID_To_Schema_TableBase
		{
			get
			{
				return _foreignTableID_To_Schema_TableBase;
			}
			set
			{
				// Can't check for same entity object here, since when deserializing (refetch) the entity, setting it again will cause the entity to not be
				// part of the context anymore. There are other ways to solve this, the chosen one was to always setup sync.

				if(IsDeserializing)
				{
					// While deserializing, the sync is always set up directly without going
					// through the related entity, as the comment above explains.
					SetupSyncForeignTableID_To_Schema_TableBase(value);
				}
				else
				{
					// A null value removes the link through the currently referenced table, so
					// both sides of the relation change together. If no table is referenced,
					// nothing happens.
					if(value==null)
					{
						if(_foreignTableID_To_Schema_TableBase != null)
						{
							_foreignTableID_To_Schema_TableBase.UnsetRelatedEntity(this, "Schema_DEColumn_CollectionVia_ForeignTableID");
						}
					}
					else
					{
						// Assigning the instance that is already referenced is a no-op. Any other
						// table adds this column through that table's side of the relation.
						if(_foreignTableID_To_Schema_TableBase!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Schema_DEColumn_CollectionVia_ForeignTableID");
						}
					}
				}
			}
		}


		/// <summary>Returns the kind of inheritance hierarchy this entity is a part of.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// This entity belongs to a target-per-entity inheritance hierarchy, with
			// Schema_ColumnBaseEntity as its supertype.
			get { return InheritanceHierarchyType.TargetPerEntity; }
		}


		/// <summary>Returns true if this entity is an subtype, ergo it has a supertype.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return true; }
		}


		/// <summary>Returns the EntityType value of this entity type.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity; }
		}
		#endregion
		
		#region Custom Entity Collection merge functions
		#endregion
		
		#region ClassMembers: Define here all member variables which aren't fields in the entity
		/// <summary>String constants holding the member names of all navigator properties this entity definition has. Only genuine navigators are listed. Read-only fields</summary>
		public static class MemberNames
		{
			/// <summary>Member name ForeignTableID_To_Schema_TableBase.</summary>
			public static readonly string ForeignTableID_To_Schema_TableBase = "ForeignTableID_To_Schema_TableBase";
			/// <summary>Member name TableID_To_Schema_TableBase.</summary>
			public static readonly string TableID_To_Schema_TableBase = "TableID_To_Schema_TableBase";
			/// <summary>Member name Data_DynCell_CollectionVia_ColumnID.</summary>
			public static readonly string Data_DynCell_CollectionVia_ColumnID = "Data_DynCell_CollectionVia_ColumnID";
			/// <summary>Member name Data_ExtCell_CollectionVia_ColumnID.</summary>
			public static readonly string Data_ExtCell_CollectionVia_ColumnID = "Data_ExtCell_CollectionVia_ColumnID";
			/// <summary>Member name Schema_PredefinedData_CollectionVia_ColumnID.</summary>
			public static readonly string Schema_PredefinedData_CollectionVia_ColumnID = "Schema_PredefinedData_CollectionVia_ColumnID";
			/// <summary>Member name Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID.</summary>
			public static readonly string Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID = "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID";
			/// <summary>Member name Schema_WRColumnBase_CollectionVia_ColumnID.</summary>
			public static readonly string Schema_WRColumnBase_CollectionVia_ColumnID = "Schema_WRColumnBase_CollectionVia_ColumnID";
			/// <summary>Member name Data_DynRow_CollectionVia_Data_DynCell.</summary>
			public static readonly string Data_DynRow_CollectionVia_Data_DynCell = "Data_DynRow_CollectionVia_Data_DynCell";
			/// <summary>Member name Data_ExtRow_CollectionVia_Data_ExtCell.</summary>
			public static readonly string Data_ExtRow_CollectionVia_Data_ExtCell = "Data_ExtRow_CollectionVia_Data_ExtCell";
		}

		/// <summary>Initializes the class members</summary>
		protected override void InitClassMembers()
		{
			base.InitClassMembers();
			// All members start as null. Collections are created lazily by their getters, and the
			// table reference is set only by sync.
			_data_DynCell_CollectionVia_ColumnID = null;
			_data_ExtCell_CollectionVia_ColumnID = null;
			_schema_PredefinedData_CollectionVia_ColumnID = null;
			_data_DynRow_CollectionVia_Data_DynCell = null;
			_data_ExtRow_CollectionVia_Data_ExtCell = null;
			_foreignTableID_To_Schema_TableBase = null;


		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Schema_DEColumnEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected override void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// The empty initialization adds nothing beyond the base, so a new column starts with
			// the base defaults for its fields.
			base.InitClassEmpty(validator, fields);


		}
		#endregion
		
		#region Custom Sync Functions

		private void DesetupSyncForeignTableID_To_Schema_TableBase(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _foreignTableID_To_Schema_TableBase, new PropertyChangedEventHandler( OnForeignTableID_To_Schema_TableBasePropertyChanged ), "ForeignTableID_To_Schema_TableBase", ALROREX.Infrastructure.DAL.RelationClasses.StaticSchema_DEColumnRelations.Schema_TableBaseEntityUsingForeignTableIDStatic, true, signalRelatedEntity, "Schema_DEColumn_CollectionVia_ForeignTableID", resetFKFields, new int[] { (int)Schema_DEColumnFieldIndex.ForeignTableID } );		
			// The field is cleared only after the base desync has used it to unhook the handler
			// and the relation.
			_foreignTableID_To_Schema_TableBase=null;
		}
			
		/// <summary> setups the sync logic for member _foreignTableID_To_Schema_TableBase</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncForeignTableID_To_Schema_TableBase(IEntity2 relatedEntity)
		{
			// This is a reference comparison. Assigning the same instance again does nothing, so
			// repeated assignment never triggers a desync and resync.
			if(_foreignTableID_To_Schema_TableBase!=relatedEntity)
			{		
				// When a different table is set, the old link is released first. The related side
				// is signalled and the FK field is reset before the new table is synced in.
				DesetupSyncForeignTableID_To_Schema_TableBase(true, true);
				_foreignTableID_To_Schema_TableBase = (Schema_TableBaseEntity)relatedEntity;
				// After this call the referenced table's property changes reach
				// OnForeignTableID_To_Schema_TableBasePropertyChanged, and the FK fields follow
				// the relation.
				base.PerformSetupSyncRelatedEntity( _foreignTableID_To_Schema_TableBase, new PropertyChangedEventHandler( OnForeignTableID_To_Schema_TableBasePropertyChanged ), "ForeignTableID_To_Schema_TableBase", Relations.Schema_TableBaseEntityUsingForeignTableID, true, new string[] { } );
			}
		}
		
		/// <summary> Handles property changed events of related entity _foreignTableID_To_Schema_TableBase</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event arguments</param>
		private void OnForeignTableID_To_Schema_TableBasePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch ( e.PropertyName )
			{
				default:
					break;
			}
		}
		#endregion	

	}
}
