using System;
using System.ComponentModel;

namespace ALROREX.Infrastructure.DAL.EntityClasses {
	/// <summary>Entity class which represents the entity 'Schema_ColumnBase'.<br/><br/></summary>
	[Serializable]
	public class Schema_ColumnBaseEntity : CommonEntityBase, System.Runtime.Serialization.ISerializable
	{
		private ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WR_FKDisplayColumnSeqEntity> _schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID;
		private ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity> _schema_WRColumnBase_CollectionVia_ColumnID;
		private Schema_TableBaseEntity _tableID_To_Schema_TableBase;
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static Schema_ColumnBaseEntity()
		{
			// Runs once per type, so every instance shares the same custom property dictionaries.
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		internal Schema_ColumnBaseEntity() : base("Schema_ColumnBaseEntity")
		{
			// Fields come from the factory, so a new entity starts with every field empty and
			// marked new.
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		/// <remarks>Only useful in entity inheritance scenarios. When inheritance is used, some entities act as helper entity for the actual entity objects. When those objects are fetched using
		/// prefetch paths, it's required to pass in the field object of the actual instance, so the prefetch path can fetch the right related data. </remarks>
		internal Schema_ColumnBaseEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields) : base("Schema_ColumnBaseEntity")
		{
			// Takes the caller's fields instead of creating new ones, so a prefetch can see the
			// actual instance's fields.
			InitClassEmpty(null, fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this Schema_ColumnBaseEntity</param>
		internal Schema_ColumnBaseEntity(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("Schema_ColumnBaseEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary>CTor</summary>
		/// <param name="iD">PK value for Schema_ColumnBase which data should be fetched into this Schema_ColumnBase object</param>
		internal Schema_ColumnBaseEntity(System.Int32 iD) : base("Schema_ColumnBaseEntity")
		{
			InitClassEmpty(null, CreateFields());
			// Sets the key only; nothing is fetched here, the entity stays marked new until it is
			// fetched by a caller.
			this.ID = iD;
		}

		/// <summary>CTor</summary>
		/// <param name="iD">PK value for Schema_ColumnBase which data should be fetched into this Schema_ColumnBase object</param>
		/// <param name="validator">The custom validator object for this Schema_ColumnBaseEntity</param>
		internal Schema_ColumnBaseEntity(System.Int32 iD, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("Schema_ColumnBaseEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// Validator is attached during init, before the key is set, so it already sees this
			// assignment.
			this.ID = iD;
		}


		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">Serialization info to read the data from.</param>
		/// <param name="context">Streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Schema_ColumnBaseEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// Under Fast serialization no related entities or collections are read back, so the
			// object graph must be rebuilt by the caller; this branch must stay in step with the
			// same test in GetObjectData.
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization==SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				return;
			}
			// Keys read here must match, letter for letter, the keys written in GetObjectData; a
			// renamed key makes GetValue throw on deserialization.
			_schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID = (ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WR_FKDisplayColumnSeqEntity>)info.GetValue("_schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID", typeof(ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WR_FKDisplayColumnSeqEntity>));
			_schema_WRColumnBase_CollectionVia_ColumnID = (ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity>)info.GetValue("_schema_WRColumnBase_CollectionVia_ColumnID", typeof(ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity>));
			// The related table may be absent because GetObjectData writes null when this entity
			// was marked for deletion.
			_tableID_To_Schema_TableBase = (Schema_TableBaseEntity)info.GetValue("_tableID_To_Schema_TableBase", typeof(Schema_TableBaseEntity));
			if(_tableID_To_Schema_TableBase!=null)
			{
				// Rewires the save notification that is lost across serialization, so this column
				// still hears when its table is saved.
				_tableID_To_Schema_TableBase.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}

			// Runs after the related members are restored so field state is fixed up against a
			// complete object.
			this.FixupDeserialization(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance());
		}
		
		/// <summary>Performs the desync setup when a FK field value has changed. The related entity is dereferenced and if it was current, will be sync'ed to update the referenced entity as well</summary>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((Schema_ColumnBaseFieldIndex)fieldIndex)
			{
				case Schema_ColumnBaseFieldIndex.TableID:
					// A changed TableID no longer matches the cached table, so the cached table is
					// dropped and signalled but TableID itself is kept, which is why resetFKFields
					// is false here.
					DesetupSyncTableID_To_Schema_TableBase(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Sets the related property for the property passed using its name. Used in Prefetch Path logic.</summary>
		/// <param name="propertyName">Name of property to set to related entity object in referencedEntity</param>
		/// <param name="entity">Entity to set as the related entity of this entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 entity)
		{
			switch(propertyName)
			{
				case "TableID_To_Schema_TableBase":
					// Uses the public property, so prefetch-loaded tables are synced through the
					// table's side just as a user assignment would be.
					this.TableID_To_Schema_TableBase = (Schema_TableBaseEntity)entity;
					break;
				case "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID":
					// Adds rather than replaces, so each fetched related row is appended to the
					// lazily created collection; duplicates are not checked here.
					this.Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID.Add((Schema_WR_FKDisplayColumnSeqEntity)entity);
					break;
				case "Schema_WRColumnBase_CollectionVia_ColumnID":
					this.Schema_WRColumnBase_CollectionVia_ColumnID.Add((Schema_WRColumnBaseEntity)entity);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of all navigator properties which referenced entities (which entities get stored in member variables of this entity) of type 'entityFactoryToUse'. If multiple
		/// navigators of the given type are found, all are returned.</summary>
		/// <param name="fieldName">Name of field to get relations for</param>
		/// <returns>Collection with 0 or more IEntityRelation objects, for all found relations in this entity for the specified type.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets a collection of all navigator properties which referenced entities (which entities get stored in member variables of this entity) of type 'entityFactoryToUse'. If multiple
		/// navigators of the given type are found, all are returned.</summary>
		/// <param name="fieldName">Name of field to get relations for</param>
		/// <returns>Collection with 0 or more IEntityRelation objects, for all found relations in this entity for the specified type.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "TableID_To_Schema_TableBase":
					toReturn.Add(Relations.Schema_TableBaseEntityUsingTableID);
					break;
				case "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID":
					toReturn.Add(Relations.Schema_WR_FKDisplayColumnSeqEntityUsingFKColumnID);
					break;
				case "Schema_WRColumnBase_CollectionVia_ColumnID":
					toReturn.Add(Relations.Schema_WRColumnBaseEntityUsingColumnID);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary>Determines whether the entity has a one-way relationship to another object</summary>
		/// <returns>true if a one-way relationship is detected, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default:
					break;
			}
			// No one-way relations are declared for this entity, so the count stays zero and the
			// decision always falls to the base class.
			return (numberOfOneWayRelations>0 ? true : base.CheckOneWayRelations(propertyName));
		}
		
		/// <summary>Sets the internal member variable referencing the entity which is represented by the navigator which is mapped onto the passed fieldName</summary>
		/// <param name="relatedEntity">Entity to set as the related entity of this entity</param>
		/// <param name="fieldName">Name of the field which is mapped onto the navigator to set the reference to</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "TableID_To_Schema_TableBase":
					SetupSyncTableID_To_Schema_TableBase(relatedEntity);
					break;
				case "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID":
					this.Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID.Add((Schema_WR_FKDisplayColumnSeqEntity)relatedEntity);
					break;
				case "Schema_WRColumnBase_CollectionVia_ColumnID":
					this.Schema_WRColumnBase_CollectionVia_ColumnID.Add((Schema_WRColumnBaseEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the internal member variable referencing the entity which is represented by the navigator which is mapped onto the passed fieldName to NULL (or Nothing in VB)</summary>
		/// <param name="relatedEntity">Entity to unset as the related entity of this entity</param>
		/// <param name="fieldName">Name of the field which is mapped onto the navigator to unset the reference to</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) 
		{ 
			switch(fieldName)
			{
				case "TableID_To_Schema_TableBase":
					// Called from the table's side, so the table is not signalled back, which
					// would recurse, but TableID is reset to match the broken link.
					DesetupSyncTableID_To_Schema_TableBase(false, true);
					break;
				case "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID":
					base.PerformRelatedEntityRemoval(this.Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Schema_WRColumnBase_CollectionVia_ColumnID":
					base.PerformRelatedEntityRemoval(this.Schema_WRColumnBase_CollectionVia_ColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
				
		/// <summary>Creates a collection of all EntityReferenceInfo objects for all entities this entity references, including entities referenced through 1:1 relations. It's used when recursively (a)synchronizing an entity,
		/// to update the FK fields on the depending relations which relate to the primary key of this entity.</summary>
		/// <returns>Collection with EntityReferenceInfo references, potentially nested, if reference loops are detected. In that case, the loop is followed up till the end, or up till the insert depth is hit, when SaveAllData() is
		/// processing the list and will run into infinite recursion if a loop is found.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities()
		{
			// Nothing depends on this entity through a reference it holds, so the list is always
			// empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			return toReturn;
		}

		/// <summary>Creates a collection of all EntityReferenceInfo objects for all entities this entity relates to and rely on the fields in this entity. It's used when recursively (a)synchronizing an entity,
		/// to update the FK fields on the depending relations which relate to the primary key of this entity.</summary>
		/// <returns>Collection with EntityReferenceInfo references, potentially nested, if reference loops are detected. In that case, the loop is followed up till the end, or up till the insert depth is hit, when SaveAllData() is
		/// processing the list and will run into infinite recursion if a loop is found.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities()
		{
			// Only the table is returned because it must be saved before this column, whose
			// TableID depends on the table's key.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			if(_tableID_To_Schema_TableBase != null)
			{
				toReturn.Add(_tableID_To_Schema_TableBase);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>A list with the member entity collections of this entity.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections()
		{
			// Reads through the properties, so both collections are created if they were null
			// before they are returned.
			return new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>{
				this.Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID, this.Schema_WRColumnBase_CollectionVia_ColumnID};
		}

		/// <summary>Gets the inheritance info for this entity.</summary>
		/// <returns>The inheritance info object for Schema_ColumnBaseEntity</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfo GetInheritanceInfo()
		{
			return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", false);
		}

		/// <summary>Gets an predicate with entity type filter, if strategy is used, will produce EntityType = typeof(x) predicate (and nested all subtypes of x as well if inheritance is used in TPH)</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression GetEntityTypeFilter()
		{
			return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_ColumnBaseEntity", false);
		}
		
				/// <summary>Gets an predicate with entity type filter, if strategy is used, will produce EntityType = typeof(x) predicate. Optionally also sub type information for hierarchies in TPH are added</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_ColumnBaseEntity", negate);
		}

		/// <summary>Gets the data of this entity and stores it inside the entity passed</summary>
		/// <param name="info">SerializationInfo object to add the data to.</param>
		/// <param name="context">context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Must use the same Fast test as the deserialization constructor, or the reader will
			// look for keys that were never written.
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization!=SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				// A collection is written only when it exists, holds at least one item and this
				// entity is not marked for deletion; an empty or missing collection is written as
				// null, so after a round trip it reads back as null and is rebuilt lazily by its
				// property getter.
				info.AddValue("_schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID", ((this._schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID!=null) && (this._schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID.Count>0) && !this.MarkedForDeletion?this._schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID:null));
				info.AddValue("_schema_WRColumnBase_CollectionVia_ColumnID", ((this._schema_WRColumnBase_CollectionVia_ColumnID!=null) && (this._schema_WRColumnBase_CollectionVia_ColumnID.Count>0) && !this.MarkedForDeletion?this._schema_WRColumnBase_CollectionVia_ColumnID:null));
				// A column marked for deletion drops its link to the table, so the deleted entity
				// does not drag its table into the serialized graph.
				info.AddValue("_tableID_To_Schema_TableBase", (!this.MarkedForDeletion?_tableID_To_Schema_TableBase:null));
			}

			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
			base.GetObjectData(info, context);
		}

		/// <summary>Constructs a predicate (filter) for a unique constraint on the fields: ColumnName, TableID. </summary>
		public SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression ConstructFilterForUCColumnNameTableID()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PreUCColumnNameTableID
			// __LLBLGENPRO_USER_CODE_REGION_END
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Both predicates compare against null, so this filter matches only rows where
			// ColumnName and TableID are null; a caller wanting a real lookup has to fill the
			// values in the user code region after this.
			filterToReturn.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(Fields[(int)Schema_ColumnBaseFieldIndex.ColumnName], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			filterToReturn.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(Fields[(int)Schema_ColumnBaseFieldIndex.TableID], null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));

			// __LLBLGENPRO_USER_CODE_REGION_START PostUCColumnNameTableID
			// __LLBLGENPRO_USER_CODE_REGION_END

			return filterToReturn;
		}


		/// <summary>Determines whether the original value of the field identified by fieldIndex is NULL (or Nothing)</summary>
		/// <param name="fieldIndex">Index of the field to test if that field's original value is NULL</param>
		/// <returns>true if the field's original value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(Schema_ColumnBaseFieldIndex fieldIndex)
		{
			// Reads IsNull on the field object, the same source TestCurrentFieldValueForNull goes
			// through a separate check for.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Determines whether the current value of field identified by fieldIndex is NULL (or Nothing)</summary>
		/// <param name="fieldIndex">Index of the field to test if that field's current value is NULL</param>
		/// <returns>true if the field's value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(Schema_ColumnBaseFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Determines whether this entity is a subtype of the entity represented by the passed in enum value</summary>
		/// <param name="typeOfEntity">The entity type value to check against.</param>
		/// <returns>true if this entity is a subtype of the passed in entity type, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// The passed value must be a defined EntityType, since its enum name is what gets
			// compared.
			return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("Schema_ColumnBaseEntity", ((ALROREX.Infrastructure.DAL.EntityType)typeOfEntity).ToString());
		}
		
		/// <summary>Gets all relations of the Schema_ColumnBaseEntity.</summary>
		/// <returns>A list of all relations.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return new ALROREX.Infrastructure.DAL.RelationClasses.Schema_ColumnBaseRelations().GetAllRelations();
		}

		/// <summary>Creates a new predicate bucket to fetch the related entities of type 'Schema_WR_FKDisplayColumnSeqEntity'</summary>
		/// <returns>A filter bucket which filters on the primary key of this entity</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoSchema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// Filters the related rows on FKColumnID equal to this column's ID, so the ID must
			// already be set for a meaningful fetch.
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.Schema_WR_FKDisplayColumnSeqFields.FKColumnID, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		
		/// <summary>Creates a new predicate bucket to fetch the related entities of type 'Schema_WRColumnBaseEntity'</summary>
		/// <returns>A filter bucket which filters on the primary key of this entity</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoSchema_WRColumnBase_CollectionVia_ColumnID()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// Filters the related rows on ColumnID equal to this column's ID.
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.Schema_WRColumnBaseFields.ColumnID, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		
		/// <summary>Creates a new predicate bucket to fetch the related entity of type 'Schema_TableBaseEntity'</summary>
		/// <returns>A filter bucket which filters on the TableID of this entity</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoTableID_To_Schema_TableBase()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// Filters the table on its ID equal to this column's TableID, so the ID must already
			// be set for a meaningful fetch.
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.Schema_TableBaseFields.ID, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.TableID));
			return bucket;
		}
		
		/// <summary>Creates new instance of EntityFields class for the entity Schema_ColumnBaseEntity</summary>
		protected virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			return ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity);
		}
		
		/// <summary>Creates new instance of TypeDefaultValue class for the Entity Schema_ColumnBaseEntity class</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ALROREX.Infrastructure.DAL.HelperClasses.TypeDefaultValue();
		}
		
		/// <summary>Creates a new instance of the EntityFactory for the entity Schema_ColumnBaseEntity</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 CreateEntityFactory()
		{
			return SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_ColumnBaseEntityFactory));
		}

		/// <summary>Adds the member entity collections queues to the list passed (to build the dependency graph in a recursive save for example). Override this method if your entity has more entity collection
		/// properties as member entities. If your entity isn't in an inheritance hierarchy, always add the result of the base call to this method.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			// The base call comes first so the queue order matches
			// GetFromMemberEntityCollectionsQueue, which dequeues base items before these two.
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The order of these two enqueues must match the dequeue order in
			// GetFromMemberEntityCollectionsQueue and CreateMemberEntityCollectionsQueue.
			collectionsQueue.Enqueue(this._schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID);
			collectionsQueue.Enqueue(this._schema_WRColumnBase_CollectionVia_ColumnID);
		}
		
		/// <summary>Gets the member entity collections queue from the list passed (to process the dependency graph in a recursive save for example). Override this method if your entity has more entity collection
		/// properties as member entities. If your entity isn't in an inheritance hierarchy, always call the base call/</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			// The base dequeues its own items first, so the next two items in the queue belong to
			// this class, in the order they were enqueued.
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// The cast fails if the queue order differs from AddToMemberEntityCollectionsQueue.
			_schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID = (ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WR_FKDisplayColumnSeqEntity>)collectionsQueue.Dequeue();
			_schema_WRColumnBase_CollectionVia_ColumnID = (ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity>)collectionsQueue.Dequeue();
		}
		
		/// <summary>Determines whether this entity has a non default(null) value for any referenced entity collection.</summary>
		/// <returns>True if the entity has a referenced collection with a non default(null) value, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// Counts a collection as populated as soon as it exists, even when empty.
			if (this._schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID != null)
			{
				return true;
			}
			if (this._schema_WRColumnBase_CollectionVia_ColumnID != null)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queues needed to build the dependency graph in a recursive save for example. Override this method if your entity has more entity collection
		/// properties as member entities. If your entity isn't in an inheritance hierarchy, always call the base call.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">Bool array which has entries for each collections in the queue, set to true if collection needs to be (re)saved.</param>
		protected override void CreateMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue, System.Collections.Generic.Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One flag is dequeued per collection in the same order; a false flag enqueues null
			// instead of an empty collection.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WR_FKDisplayColumnSeqEntity>(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_WR_FKDisplayColumnSeqEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity>(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_WRColumnBaseEntityFactory))) : null);
		}

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			System.Collections.Generic.Dictionary<string, object> toReturn = new System.Collections.Generic.Dictionary<string, object>();
			// Keys are the navigator names, matching those accepted by SetRelatedEntity and
			// GetRelationsForField; values may be null.
			toReturn.Add("TableID_To_Schema_TableBase", this._tableID_To_Schema_TableBase);
			toReturn.Add("Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID", this._schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID);
			toReturn.Add("Schema_WRColumnBase_CollectionVia_ColumnID", this._schema_WRColumnBase_CollectionVia_ColumnID);
			return toReturn;
		}

		/// <summary>Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			// Only members already created are attached, so the lazy getters are not triggered
			// here.
			if(_schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID != null)
			{
				_schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID.ActiveContext = base.ActiveContext;
			}
			if(_schema_WRColumnBase_CollectionVia_ColumnID != null)
			{
				_schema_WRColumnBase_CollectionVia_ColumnID.ActiveContext = base.ActiveContext;
			}
			if(_tableID_To_Schema_TableBase != null)
			{
				_tableID_To_Schema_TableBase.ActiveContext = base.ActiveContext;
			}
		}
		
		/// <summary>Initializes the members of this entity and its internal private variables</summary>
		protected virtual void InitClassMembers()
		{
			this._schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID = null;
			this._schema_WRColumnBase_CollectionVia_ColumnID = null;
			this._tableID_To_Schema_TableBase = null;

			// Members are reset to null before injection so injected values are not overwritten.
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}

		/// <summary>Setups the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets its own empty dictionary, so looking up any of these seven field
			// names never misses.
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ColumnName", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ColumnValidator", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("TableID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("HiddenByDefault", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Title", fieldHashtable);
		}

		/// <summary>Removes the sync logic for member _tableID_To_Schema_TableBase</summary>
		/// <param name="signalRelatedEntity">if set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncTableID_To_Schema_TableBase(bool signalRelatedEntity, bool resetFKFields)
		{
			// Passing TableID as the FK field lets the base class clear it when resetFKFields is
			// true; the reference is then nulled after the base call so the base still sees the
			// old entity.
			base.PerformDesetupSyncRelatedEntity( _tableID_To_Schema_TableBase, new PropertyChangedEventHandler( OnTableID_To_Schema_TableBasePropertyChanged ), "TableID_To_Schema_TableBase", Relations.Schema_TableBaseEntityUsingTableID, true, signalRelatedEntity, "Schema_ColumnBase_CollectionVia_TableID", resetFKFields, new int[] { (int)Schema_ColumnBaseFieldIndex.TableID } );
			_tableID_To_Schema_TableBase = null;
		}

		/// <summary>setups the sync logic for member _tableID_To_Schema_TableBase</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncTableID_To_Schema_TableBase(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity)
		{
			// Reference comparison, so assigning the same table instance again is a no-op and does
			// not unhook and rehook its events.
			if(_tableID_To_Schema_TableBase!=relatedEntity)
			{		
				// The old table is detached first, telling it to drop this column and resetting
				// TableID, before the new one is stored; reversing the order would leave the old
				// table still listing this column.
				DesetupSyncTableID_To_Schema_TableBase(true, true);
				_tableID_To_Schema_TableBase = (Schema_TableBaseEntity)relatedEntity;
				// The empty string array means no field of the table is copied into this entity
				// beyond the relation's own FK sync.
				base.PerformSetupSyncRelatedEntity( _tableID_To_Schema_TableBase, new PropertyChangedEventHandler( OnTableID_To_Schema_TableBasePropertyChanged ), "TableID_To_Schema_TableBase", Relations.Schema_TableBaseEntityUsingTableID, true, new string[] { } );
			}
		}
		
		/// <summary>Event handler which is triggered when a property changes in the object set using setuppropertyRelatedEntity</summary>
		private void OnTableID_To_Schema_TableBasePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// No table property change is acted on; the handler only exists so sync can attach and
			// detach it.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		

		/// <summary>Initializes the class with empty data, as if it is a new Schema_ColumnBaseEntity.</summary>
		/// <param name="validator">The validator object for this Schema_ColumnBaseEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			OnInitializing();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END

			this.Fields = fields;
			// The entity is marked new before the validator and members are set, so later init
			// steps see a new entity.
			this.IsNew = true;
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmptyPreInitHook
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			Validator = validator;
			// Related members are reset only after Fields is set, so injection and init hooks can
			// read field values.
			InitClassMembers();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassForEmptyEntity
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			OnInitialized();
		}
		

		/// <summary>Gets the relations object which contains the relations that can be navigated from this entity</summary>
		/// <remarks>This property is read-only and hides the readonly property found in EntityBase. This is so entities of a hierarchy can all have different relations objects because
		/// for the hierarchy they contain different relations. The property in EntityBase is used by the concrete type instances.</remarks>
		public new static ALROREX.Infrastructure.DAL.RelationClasses.Schema_ColumnBaseRelations Relations
		{
			// Every read creates a fresh relations object, so callers should hold on to one if
			// they use it repeatedly.
			get { return new ALROREX.Infrastructure.DAL.RelationClasses.Schema_ColumnBaseRelations(); }
		}

		/// <summary>Gets the custom properties hashtable per field for this entity which is populated from a custom storage.</summary>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties {get { return _customProperties;}}

		/// <summary>Creates a new IPrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Schema_WR_FKDisplayColumnSeqEntity' for this entity.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathSchema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID { get { return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2)new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WR_FKDisplayColumnSeqEntity>(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_WR_FKDisplayColumnSeqEntityFactory))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WR_FKDisplayColumnSeqEntity, 0, null, null, null, null, "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } }

		/// <summary>Creates a new IPrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Schema_WRColumnBaseEntity' for this entity.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathSchema_WRColumnBase_CollectionVia_ColumnID { get { return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2)new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity>(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_WRColumnBaseEntityFactory))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("Schema_WRColumnBase_CollectionVia_ColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity, 0, null, null, null, null, "Schema_WRColumnBase_CollectionVia_ColumnID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } }

		/// <summary>Creates a new IPrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Schema_TableBase' for this entity.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathTableID_To_Schema_TableBase { get { return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2)new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_TableBaseEntityFactory))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("TableID_To_Schema_TableBase")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity, 0, null, null, null, null, "TableID_To_Schema_TableBase", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }
		
		/// <summary>Gets the custom properties hashtable per field for this entity which is populated from a custom storage. If no hashtable was for this entity, an empty collection is returned.</summary>
		[System.ComponentModel.Browsable(false),System.Xml.Serialization.XmlIgnore]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			// Returns the shared static dictionary, so changes made through one instance are seen
			// by all.
			get { return CustomProperties; }
		}

		/// <summary>Gets the custom properties hashtable per field for this entity which is populated from a custom storage. If no hashtable for the field the custom properties for are available, and empty collection is returned</summary>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;}}

		/// <summary>Gets the custom properties hashtable per field for this entity which is populated from a custom storage. If no hashtable for the field the custom properties for are available, and empty collection is returned</summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			// Returns the shared static dictionary, so changes made through one instance are seen
			// by all.
			get { return FieldsCustomProperties; }
		}
	
		/// <summary>Gets / sets the value of the entity field ID. </summary>
		public virtual System.Int32 ID
		{
			// The cast throws if the field is null, since Int32 cannot hold null.
			get { return (System.Int32)GetValue((int)Schema_ColumnBaseFieldIndex.ID, true); }
			set	{ SetValue((int)Schema_ColumnBaseFieldIndex.ID, value); }
		}

		/// <summary>Gets / sets the value of the entity field ColumnName. </summary>
		public virtual System.String ColumnName
		{
			get { return (System.String)GetValue((int)Schema_ColumnBaseFieldIndex.ColumnName, true); }
			set	{ SetValue((int)Schema_ColumnBaseFieldIndex.ColumnName, value); }
		}

		/// <summary>Gets / sets the value of the entity field Description. </summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)Schema_ColumnBaseFieldIndex.Description, true); }
			set	{ SetValue((int)Schema_ColumnBaseFieldIndex.Description, value); }
		}

		/// <summary>Gets / sets the value of the entity field ColumnValidator. </summary>
		public virtual System.String ColumnValidator
		{
			get { return (System.String)GetValue((int)Schema_ColumnBaseFieldIndex.ColumnValidator, true); }
			set	{ SetValue((int)Schema_ColumnBaseFieldIndex.ColumnValidator, value); }
		}

		/// <summary>Gets / sets the value of the entity field TableID. </summary>
		public virtual System.Int32 TableID
		{
			// The cast throws if the field is null, since Int32 cannot hold null.
			get { return (System.Int32)GetValue((int)Schema_ColumnBaseFieldIndex.TableID, true); }
			set	{ SetValue((int)Schema_ColumnBaseFieldIndex.TableID, value); }
		}

		/// <summary>Gets / sets the value of the entity field HiddenByDefault. </summary>
		public virtual System.Boolean HiddenByDefault
		{
			// The cast throws if the field is null, since Boolean cannot hold null.
			get { return (System.Boolean)GetValue((int)Schema_ColumnBaseFieldIndex.HiddenByDefault, true); }
			set	{ SetValue((int)Schema_ColumnBaseFieldIndex.HiddenByDefault, value); }
		}

		/// <summary>Gets / sets the value of the entity field Title. </summary>
		public virtual System.String Title
		{
			get { return (System.String)GetValue((int)Schema_ColumnBaseFieldIndex.Title, true); }
			set	{ SetValue((int)Schema_ColumnBaseFieldIndex.Title, value); }
		}

		/// <summary>Retrieves the related entity collection 'Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID'</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Schema_WR_FKDisplayColumnSeqEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WR_FKDisplayColumnSeqEntity> Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID
		{
			get 
			{ 
				// Created on first read, so reading the property on a fresh entity never returns
				// null.
				if(_schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID == null)
				{
					_schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WR_FKDisplayColumnSeqEntity>(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_WR_FKDisplayColumnSeqEntityFactory)));
					// Binds the collection to this entity under the name the related side uses, so
					// added items get their FKColumnID synced to this column.
					_schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID.SetContainingEntityInfo(this, "FKColumnID_To_Schema_ColumnBase");
				}
				return _schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID;
			}
		}
		
		/// <summary>Retrieves the related entity collection 'Schema_WRColumnBase_CollectionVia_ColumnID'</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Schema_WRColumnBaseEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity> Schema_WRColumnBase_CollectionVia_ColumnID
		{
			get 
			{ 
				// Created on first read, so reading the property on a fresh entity never returns
				// null.
				if(_schema_WRColumnBase_CollectionVia_ColumnID == null)
				{
					_schema_WRColumnBase_CollectionVia_ColumnID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity>(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_WRColumnBaseEntityFactory)));
					// Binds the collection to this entity under the name the related side uses, so
					// added items get their ColumnID synced to this column.
					_schema_WRColumnBase_CollectionVia_ColumnID.SetContainingEntityInfo(this, "ColumnID_To_Schema_ColumnBase");
				}
				return _schema_WRColumnBase_CollectionVia_ColumnID;
			}
		}
		
		/// <summary>Retrieves the related entity of type 'Schema_TableBaseEntity', using a relation of type 'n:1'</summary>
		/// <remarks>Setting it to null will try to Unset the relation. Only supported if the related field is nullable or the field's value is nullable</remarks>
		[System.ComponentModel.Browsable(false)]
		public virtual Schema_TableBaseEntity TableID_To_Schema_TableBase
		{
			get { return _tableID_To_Schema_TableBase; }
			set
			{
				// During deserialization the link is set directly on this side only, because the
				// related table may not be fully built yet.
				if(this.IsDeserializing)
				{
					SetupSyncTableID_To_Schema_TableBase(value);
				}
				else
				{
					// Assigning null goes through the table, which then calls back
					// UnsetRelatedEntity here; if no table is cached the assignment does nothing.
					if(value==null)
					{
						if(_tableID_To_Schema_TableBase != null)
						{
							_tableID_To_Schema_TableBase.UnsetRelatedEntity(this, "Schema_ColumnBase_CollectionVia_TableID");
						}
					}
					else
					{
						// Assigning a new table goes through the table's SetRelatedEntity so both
						// sides update and SetRelatedEntity here runs via the callback; the same
						// instance again is ignored.
						if(_tableID_To_Schema_TableBase!=value)
						{
							((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "Schema_ColumnBase_CollectionVia_TableID");
						}
					}
				}
			}
		}
		
		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// Reported as a target-per-entity hierarchy, so type filters from GetEntityTypeFilter
			// are built for that layout.
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.TargetPerEntity;}
		}

		/// <summary>Gets whether this entity instance is a subtype of another entity in an inheritance structure, if it is in one. </summary>
		protected override bool LLBLGenProIsSubType
		{
			// This entity is the root of its hierarchy, never a subtype.
			get { return false;}
		}

		/// <summary>Gets the type of the entity represented by this object. This value is different then LLBLGenProEntityName when this entity is instantiated
		/// as part of an inheritance hierarchy. In that case, it returns the enum value of the entity... you can cast that value to the enum type found
		/// in the Enums namespace of the project.</summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity; }
		}

		/// <summary>Contains the member names of the related entities and collections of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name TableID_To_Schema_TableBase</summary>
			public static readonly string TableID_To_Schema_TableBase = "TableID_To_Schema_TableBase";
			/// <summary>Member name Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID</summary>
			public static readonly string Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID = "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID";
			/// <summary>Member name Schema_WRColumnBase_CollectionVia_ColumnID</summary>
			public static readonly string Schema_WRColumnBase_CollectionVia_ColumnID = "Schema_WRColumnBase_CollectionVia_ColumnID";
		}

	}
}
