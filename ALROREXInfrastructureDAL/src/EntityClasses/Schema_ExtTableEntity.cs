using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>
	/// Entity class which represents the entity 'Schema_ExtTable'.<br/><br/>
	/// </summary>
	[Serializable]
	public class Schema_ExtTableEntity : Schema_TableBaseEntity, ISerializable
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		#region Class Member Declarations
		private ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtRowEntity> _data_ExtRow_CollectionVia_TableID;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed. </summary>
		static Schema_ExtTableEntity()
		{
			SetupCustomPropertyHashtables();
		}
		
		/// <summary> CTor</summary>
		public Schema_ExtTableEntity() : base()
		{
			SetName("Schema_ExtTableEntity");
			// __LLBLGENPRO_USER_CODE_REGION_START DefaultConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Schema_ExtTableEntity(IEntityFields2 fields) : base(fields)
		{
			SetName("Schema_ExtTableEntity");
			// __LLBLGENPRO_USER_CODE_REGION_START FieldsConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this Schema_ExtTableEntity</param>
		public Schema_ExtTableEntity(IValidator validator) : base(validator)
		{
			SetName("Schema_ExtTableEntity");
			// __LLBLGENPRO_USER_CODE_REGION_START ValidatorConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Schema_ExtTable which data should be fetched into this Schema_ExtTable object</param>
		public Schema_ExtTableEntity(System.Int32 iD) : base(iD)
		{
			SetName("Schema_ExtTableEntity");
			// __LLBLGENPRO_USER_CODE_REGION_START ISupportsFKIDConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Schema_ExtTable which data should be fetched into this Schema_ExtTable object</param>
		/// <param name="validator">The custom validator object for this Schema_ExtTableEntity</param>
		public Schema_ExtTableEntity(System.Int32 iD, IValidator validator) : base(iD, validator)
		{
			SetName("Schema_ExtTableEntity");
			// __LLBLGENPRO_USER_CODE_REGION_START ISupportsFKIDConstructor_Validator
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Protected CTor, for (de)serialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Schema_ExtTableEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// In Fast optimization mode the collection is not read here; it travels through the
			// member-collection queue methods instead, so this branch must mirror the matching
			// branch in GetObjectData.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// The key string must match the one written in GetObjectData exactly, or
				// deserialization fails to find the value.
				_data_ExtRow_CollectionVia_TableID = (ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtRowEntity>)info.GetValue("_data_ExtRow_CollectionVia_TableID", typeof(ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtRowEntity>));

				// Restores the field metadata that is not carried in the serialized stream; it
				// runs only after the collection has been read back.
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}



		/// <summary> Performs the desync setup when a FK field has been set.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PerformDesyncSetupFKFieldChange
			// __LLBLGENPRO_USER_CODE_REGION_END
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomDesyncSetupFKSetup
		// __LLBLGENPRO_USER_CODE_REGION_END


		/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>Inheritance info provider instance.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "Data_ExtRow_CollectionVia_TableID":
					// The cast throws InvalidCastException if the entity passed is not a
					// Data_ExtRowEntity.
					this.Data_ExtRow_CollectionVia_TableID.Add((Data_ExtRowEntity)entity);
					break;
				default:
					// Any other property name is handled by the supertype, which also deals with
					// names it does not know.
					base.SetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}
		
		/// <summary>Creates a new RelationCollection and adds all relations to it which are required to fetch the related entity for the fieldname specified, and returns it.</summary>
		/// <param name="fieldName">Name of the field for which the relations have to be collected</param>
		/// <returns>Filled collection of relations.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		/// <summary>Creates a new RelationCollection and adds all relations to it which are required to fetch the related entity for the propertyname specified.</summary>
		/// <param name="fieldName">Name of the field for which the related entity relations have to be constructed</param>
		/// <returns>Collection with relations which are needed to related entities from the field specified.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Data_ExtRow_CollectionVia_TableID":
					toReturn.Add(Relations.Data_ExtRowEntityUsingTableID);
					break;
				default:
					// Replaces the empty collection created above with the supertype's result, so
					// the relations of inherited fields are resolved there.
					toReturn=Schema_TableBaseEntity.GetRelationsForField(fieldName);
					break;
			}
			return toReturn;
		}
		
		/// <summary>Checks the relations specified for recursion. It will walk the specified relations to see (recursively) if one of the collections specified in the relations collection points back to this instance.
		///	For PK / FK 1:1 relations this method can result in an infinite loop as the relations are by design circulair. This method will then only follow the FK side,
		///	not the PK side which will solve the issue.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>true if recursion was detected, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// Nothing in this subtype adds to candidate, so the null case returns exactly what the
			// base class returns.
			var candidate = 0;
			switch(propertyName)
			{
				case null:
					return (candidate > 0 || base.CheckOneWayRelations(null));
			}
			return base.CheckOneWayRelations(propertyName);
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the property</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Data_ExtRow_CollectionVia_TableID":
					// The cast throws InvalidCastException if the entity passed is not a
					// Data_ExtRowEntity.
					this.Data_ExtRow_CollectionVia_TableID.Add((Data_ExtRowEntity)relatedEntity);
					break;
				default:
					base.SetRelatedEntity(relatedEntity, fieldName);
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection</summary>
		/// <param name="relatedEntity">Entity which is related to this entity</param>
		/// <param name="fieldName">Name of the field the relatedEntity is related to</param>
		/// <param name="signalRelatedEntityManyToOne">If set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) 
		{
			switch(fieldName)
			{
				case "Data_ExtRow_CollectionVia_TableID":
					// Removal goes through the property, so it creates an empty collection first
					// if none exists yet.
					base.PerformRelatedEntityRemoval(this.Data_ExtRow_CollectionVia_TableID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
					break;
			}
		}

		/// <summary>Gets a list of all entities this entity references through relations marked as "depending". Only direct relations of this entity will be considered.</summary>
		/// <returns>List with entities this entity depends on.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// This subtype adds no depending relations of its own; the list holds only what the
			// supertype reports.
			toReturn.AddRange(base.GetDependingRelatedEntities());
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity references through relations marked as "dependent". Only direct relations of this entity will be considered.</summary>
		/// <returns>List with entities this entity depends on.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			toReturn.AddRange(base.GetDependentRelatedEntities());
			return toReturn;
		}
		
		/// <summary>Gets a list with all entity collections contained in this entity. This doesn't include related entities of this entity.</summary>
		/// <returns>List of IEntityCollection2 elements, which represent member entity collections</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections() 
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// Going through the property creates the collection if it is null, so the list never
			// holds a null entry for this member.
			toReturn.Add(this.Data_ExtRow_CollectionVia_TableID);
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}

		/// <summary>Gets the inheritance information for the entity as well as for its subtypes / supertypes</summary>
		/// <returns>Inheritance information as a tree of InheritanceInfo objects.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IInheritanceInfo GetInheritanceInfo()
		{
			// The false argument requests the information for this type itself, as opposed to the
			// supertype side.
			return InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ExtTableEntity", false);
		}
		/// <summary>Returns an IPredicateExpression which filters on this entity's inheritance type. Only required filter elements are included</summary>
		/// <returns>IPredicateExpression instance.</returns>
		/// <remarks>Be aware that the filter therefore doesn't have to be complete.</remarks>
		public static IPredicateExpression GetEntityTypeFilter() 
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_ExtTableEntity", false);
		}
		
		/// <summary>Returns an IPredicateExpression which filters on this entity's inheritance type.</summary>
		/// <param name="negate">Flag to produce a NOT filter, (true), or a normal filter (false).</param>
		/// <returns>IPredicateExpression instance.</returns>
		/// <remarks>Be aware that if negate is false, the filter therefore doesn't have to be complete.</remarks>
		public static IPredicateExpression GetEntityTypeFilter(bool negate) 
		{
			// With negate true the filter excludes this entity type; with negate false it may not
			// hold every element of the full type check.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_ExtTableEntity", negate);
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Writes null instead of the collection when it was never created, is empty, or
				// this entity is marked for deletion, so those rows are not carried along in the
				// stream. After a round trip the getter lazily recreates an empty collection.
				info.AddValue("_data_ExtRow_CollectionVia_TableID", ((_data_ExtRow_CollectionVia_TableID != null) && (_data_ExtRow_CollectionVia_TableID.Count > 0) && !this.MarkedForDeletion) ? _data_ExtRow_CollectionVia_TableID : null);
			}
			// The base class is called after the subtype member is added so that the supertype
			// fields and state are written as well.
			base.GetObjectData(info, context);
		}

		/// <summary>Method which will construct a filter (predicate expression) for the unique constraint defined on the fields: TableDotNetType .</summary>
		/// <returns>true if succeeded and the contents is read, false otherwise</returns>
		public IPredicateExpression ConstructFilterForUCTableDotNetType()
		{
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)Schema_ExtTableFieldIndex.TableDotNetType], null, ComparisonOperator.Equal));
			return filter;
		}

		/// <summary> Method which will test whether the original value of the field specified is null.</summary>
		/// <param name="fieldIndex">Index of the field to test.</param>
		/// <returns>true if the field's original value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(Schema_ExtTableFieldIndex fieldIndex)
		{
			// Reads the field's IsNull flag.
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field is null, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test.</param>
		/// <returns>true if the field's current value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(Schema_ExtTableFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Determines whether this entity is a subType of the entity represented by the passed in enum value, which represents a value in the EntityType enum</summary>
		/// <param name="typeOfEntity">Type of entity.</param>
		/// <returns>true if the passed in type is a supertype of this entity, otherwise false</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// The int is cast to EntityType and its name is passed, so it must be a defined
			// EntityType value for the name lookup to match.
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("Schema_ExtTableEntity", ((EntityType)typeOfEntity).ToString());
		}

		/// <summary>Gets all relations of the Schema_ExtTableEntity.</summary>
		/// <returns>A list of all relations.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Schema_ExtTableRelations().GetAllRelations();
		}

		/// <summary> Gets the custom properties for this entity type</summary>
		/// <remarks>Only in use by LLBLGen Pro runtime libraries and derived types.</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		/// <remarks>Only in use by LLBLGen Pro runtime libraries and derived types.</remarks>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return CustomProperties; } }
		
		/// <summary>Gets the custom properties for the fields of this entity type</summary>
		/// <remarks>Only in use by LLBLGen Pro runtime libraries and derived types.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>Gets the custom properties for the fields of this entity type</summary>
		/// <remarks>Only in use by LLBLGen Pro runtime libraries and derived types.</remarks>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return FieldsCustomProperties; } }

		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static Schema_ExtTableRelations Relations
		{
			// Each access builds a new relations object; callers that use it often can hold on to
			// one instance.
			get { return new Schema_ExtTableRelations(); }
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Data_ExtRow' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathData_ExtRow_CollectionVia_TableID
		{
			get
			{
				// The relation is taken from the first and only entry of GetRelationsForField for
				// this name; the prefetch runs one-to-many from this entity type to
				// Data_ExtRowEntity.
				return new PrefetchPathElement2(new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtRowEntityFactory))), (IEntityRelation)GetRelationsForField("Data_ExtRow_CollectionVia_TableID")[0], (int)EntityType.Schema_ExtTableEntity, (int)EntityType.Data_ExtRowEntity, 0, null, null, null, null, "Data_ExtRow_CollectionVia_TableID", RelationType.OneToMany);
			}
		}

		/// <summary> Gets or sets the ID field.<br/><br/></summary>
		/// <remarks>Mapped on table field: "Schema_ExtTable"."ID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true<br/>PK or FK: PK</remarks>
		public override System.Int32 ID
		{
			// The ID is an identity primary key, so it has its database value only after the
			// entity has been saved or fetched.
			get { return (System.Int32)GetValue((int)Schema_ExtTableFieldIndex.ID, true); }
			set	{ SetValue((int)Schema_ExtTableFieldIndex.ID, value); }		}

		/// <summary> Gets or sets the TableDotNetType field.<br/><br/></summary>
		/// <remarks>Mapped on table field: "Schema_ExtTable"."TableDotNetType".<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 100.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual System.String TableDotNetType
		{
			// The column is NVARCHAR of length 100 and nullable, so this getter can return null.
			get { return (System.String)GetValue((int)Schema_ExtTableFieldIndex.TableDotNetType, true); }
			set	{ SetValue((int)Schema_ExtTableFieldIndex.TableDotNetType, value); }		}

		/// <summary> Gets the Data_ExtRowEntity entity.</summary>
		/// <remarks>This is a collection which is referenced by all instances of this entity through an indirect relation. For this reason, no referential integrity is present.</remarks>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtRowEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtRowEntity> Data_ExtRow_CollectionVia_TableID
		{
			get
			{
				// The collection is created lazily on first access, so reading this property
				// always yields a non-null collection and also makes
				// HasPopulatedMemberEntityCollections return true from then on.
				if(_data_ExtRow_CollectionVia_TableID==null)
				{
					_data_ExtRow_CollectionVia_TableID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtRowEntityFactory)));
					// Links the collection to this entity under the relation name, so entities
					// added to it are tied to this owner.
					_data_ExtRow_CollectionVia_TableID.SetContainingEntityInfo(this, "TableID_To_Schema_ExtTable");
				}
				return _data_ExtRow_CollectionVia_TableID;
			}
		}

		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.TargetPerEntity;} }

		/// <summary>Gets whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType { get { return true;} }

		/// <summary>Gets the type of the entity.</summary>
		/// <remarks>Only in use by LLBLGen Pro runtime libraries and derived types.</remarks>
		[Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)ALROREX.Infrastructure.DAL.EntityType.Schema_ExtTableEntity; } }

		#region Custom Property Hashtable Setup

		private static void SetupCustomPropertyHashtables()
		{
			// Runs once from the static constructor, before any instance exists; each field gets
			// its own empty dictionary, keyed by field name.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TableDotNetType", fieldHashtable);
		}
		#endregion


		#region Custom Entity Code

		/// <summary> Gets the bucket for relation info 'Data_ExtRow_CollectionVia_TableID',
		/// without fetching it. The bucket will not be serialized.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoData_ExtRow_CollectionVia_TableID()
		{
			var toReturn = new RelationPredicateBucket();
			// Builds a filter matching rows whose TableID equals this entity's current ID, without
			// running a query. For an unsaved entity the ID has no database value yet, so the
			// filter matches nothing useful.
			toReturn.PredicateExpression.Add(Data_ExtRowFields.TableID==this.ID);
			return toReturn;
		}


		/// <summary>Creates a new IEntityFields2 object which represents this entity's fields.</summary>
		/// <returns>Complete set of enumerable fields for this entity</returns>
		protected override IEntityFields2 CreateFields() { return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.Schema_ExtTableEntity); }
		
		/// <summary>Creates a new instance of this entity's TypeDefaultValue provider. </summary>
		/// <returns>New TypeDefaultValue instance.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider() { return new TypeDefaultValue(); }
		
		/// <summary>Creates a new instance of this entity's EntityFactory. </summary>
		/// <returns>New instance of IEntityFactory2 for this entity.</returns>
		protected override IEntityFactory2 CreateEntityFactory() { return EntityFactoryCache2.GetEntityFactory(typeof(Schema_ExtTableEntityFactory)); }

		#region Code for property Collections

		/// <summary>Appends all collections contained in this entity to the queue passed. This method is used
		/// for prefetch paths.</summary>
		/// <param name="collectionsQueue">Queue to append the collections to</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The enqueue order must match the dequeue order in
			// GetFromMemberEntityCollectionsQueue: base members first, then this collection. The
			// field, not the property, is used so a null collection stays null.
			collectionsQueue.Enqueue(_data_ExtRow_CollectionVia_TableID);
		}

		/// <summary>Gets the member collections from the queue passed, in the order they were added.</summary>
		/// <param name="collectionsQueue">Queue with the collections to assign to this entity's members.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// Dequeues in the same order that AddToMemberEntityCollectionsQueue enqueued;
			// reordering either method would assign a collection to the wrong member.
			_data_ExtRow_CollectionVia_TableID = (ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtRowEntity>)collectionsQueue.Dequeue();
		}
		
		/// <summary>Determines whether there are populated member entity collections, this is used to determine if entities of this type need to be deleted by a foreign key field. It's meant
		/// for internal use only.</summary>
		/// <returns>true if there is at least one 1:n related entity collection which is populated with entities, false otherwise.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// Any non-null collection counts as populated, even when it holds no entities; only a
			// collection that was never created falls through to the base check.
			if(null != _data_ExtRow_CollectionVia_TableID)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}
		/// <summary>Creates entity collections for the collections in this entity. </summary>
		/// <param name="collectionsQueue">Queue to enqueue the new collections in.</param>
		/// <param name="requiredQueue">Queue which tells per collection in queue 1 if it's required.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One flag is consumed from requiredQueue for each collection, in the same base-first
			// order, so the two queues stay aligned; a false flag enqueues null.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_ExtRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtRowEntityFactory))) : null);
		}
		#endregion
		
		/// <summary> Gets a dictionary of all entities this entity has. The Key of the pair will
		/// be the name of the member variable the entity is stored in, the value of the pair is the actual
		/// entity object. Deriving classes can override this method to pass their specific entity members.</summary>
		/// <returns>A dictionary which contains all related entities this entity instance has.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START GetRelatedDataOverride
			// __LLBLGENPRO_USER_CODE_REGION_END
			var toReturn = base.GetRelatedData();
			// Adds the field and not the property, so the value is null when the collection was
			// never created.
			toReturn.Add("Data_ExtRow_CollectionVia_TableID", _data_ExtRow_CollectionVia_TableID);
			return toReturn;
		}

		/// <summary> Performs the move of the entity's related entities to the context specified.</summary>
		protected override void AddInternalsToContext()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START AddInternalsToContextOverride
			// __LLBLGENPRO_USER_CODE_REGION_END
			if(null != _data_ExtRow_CollectionVia_TableID)
			{
				// Only an existing collection is moved into the context; a collection created
				// later through the getter is not covered by this step.
				_data_ExtRow_CollectionVia_TableID.ActiveContext = base.ActiveContext;
			}
			// The base class moves its own members after this subtype's collection has been
			// handled.
			base.AddInternalsToContext();
		}

		/// <summary>Initializes the class members</summary>
		protected override void InitClassMembers()
		{
			// The base members are reset first, then this subtype's collection is set back to null
			// so it is recreated lazily.
			base.InitClassMembers();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
			_data_ExtRow_CollectionVia_TableID = null;
			// __LLBLGENPRO_USER_CODE_REGION_START PostInitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Schema_ExtTableEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected override void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			base.InitClassEmpty(validator, fields);
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		#region Included Code



		#endregion


		#endregion

		#region Custom  Property for Serialization

		/// <summary>Contains the names of the member collections of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>
			/// The value equals the property name and the key used in GetRelatedData, so lookups by
			/// name line up.
			/// </summary>
			public static readonly string Data_ExtRow_CollectionVia_TableID = "Data_ExtRow_CollectionVia_TableID";
			public static readonly string Schema_ColumnBase_CollectionVia_TableID = "Schema_ColumnBase_CollectionVia_TableID"; 
			public static readonly string Schema_DEColumn_CollectionVia_ForeignTableID = "Schema_DEColumn_CollectionVia_ForeignTableID"; 
			public static readonly string View_View_CollectionVia_TableID = "View_View_CollectionVia_TableID"; 
		}

		#endregion
	}
}
