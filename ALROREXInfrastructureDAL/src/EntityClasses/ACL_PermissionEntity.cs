namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	using SD.LLBLGen.Pro.ORMSupportClasses;
	using ALROREX.Infrastructure.DAL.RelationClasses;
	using ALROREX.Infrastructure.DAL.HelperClasses;
	using ALROREX.Infrastructure.DAL.FactoryClasses;

	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END	
	/// <summary>Entity class which represents the entity 'ACL_Permission'.<br/><br/></summary>
	[Serializable]
	public class ACL_PermissionEntity : CommonEntityBase
		, ISerializable
		, IEntityWithAutoIntPK
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END
		private EntityCollection<ACL_AllowDenyEntity>	_aCL_AllowDeny_CollectionVia_PermissionId;
		private static Dictionary<string, string>		_customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name ACL_AllowDeny_CollectionVia_PermissionId</summary>
			public static readonly string ACL_AllowDeny_CollectionVia_PermissionId = "ACL_AllowDeny_CollectionVia_PermissionId";
		}

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static ACL_PermissionEntity()
		{
			// Runs once per type before any instance exists. CustomProperties and
			// FieldsCustomProperties are therefore never null when read.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ACL_PermissionEntity()
			: base("ACL_PermissionEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public ACL_PermissionEntity(IEntityFields2 fields)
			: base("ACL_PermissionEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this ACL_PermissionEntity</param>
		public ACL_PermissionEntity(IValidator validator)
			: base("ACL_PermissionEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
		
		/// <summary> CTor. Will fetch the entity with the pkValue specified.</summary>
		/// <param name="permissionId">PK value for ACL_Permission which data should be fetched into this ACL_Permission object</param>
		public ACL_PermissionEntity(System.Int32 permissionId)
			: base("ACL_PermissionEntity")
		{
			// The entity stays marked new with only PermissionId set. The remaining fields are
			// loaded when an adapter fetches it.
			InitClassEmpty(null, CreateFields());
			PermissionId = permissionId;
		}

		/// <summary> CTor. Will fetch the entity with the pkValue specified using the validator object specified.</summary>
		/// <param name="permissionId">PK value for ACL_Permission which data should be fetched into this ACL_Permission object</param>
		/// <param name="validator">The custom validator object for this ACL_PermissionEntity</param>
		public ACL_PermissionEntity(System.Int32 permissionId, IValidator validator)
			: base("ACL_PermissionEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// Same as the single-argument PK constructor, except the validator is attached before
			// PermissionId is assigned, so it sees the assignment.
			PermissionId = permissionId;
		}

		/// <summary> Private CTor, for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected ACL_PermissionEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// In Fast mode the base class carries the data, so this branch is skipped and the
			// related collection stays null until the property getter first creates it.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// The key string must match the one written in GetObjectData exactly, or
				// deserialization finds no value for it. With Fast optimization neither side
				// writes or reads this key, so both checks must stay in step.
				_aCL_AllowDeny_CollectionVia_PermissionId = (EntityCollection<ACL_AllowDenyEntity>)info.GetValue("_aCL_AllowDeny_CollectionVia_PermissionId", typeof(EntityCollection<ACL_AllowDenyEntity>));
				
				// Runs after the collection is restored, so field info and related-entity
				// references are re-linked on a fully populated object.
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
				// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}


		/// <summary>Performs setup of FK field change synchronization. Is called when a FK field of this entity is changed and there is an object referenced by this entity created which was marked as dependent.</summary>
		/// <param name="fieldIndex">The field index.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}
		
		/// <summary>Returns an instance of InheritanceInfoProvider which provides inheritance info about related entities</summary>
		/// <returns>Instance of InheritanceInfoProvider which provides inheritance info about related entities</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}



		/// <summary>Will set the property with the name specified on the related entity. Used within the entity code itself to make the bookkeeping work. Not to be used by the code of a developer. Not CLS compatible</summary>
		/// <remarks>Doesn't need field mapping for relation targets</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "ACL_AllowDeny_CollectionVia_PermissionId":
					// Unknown property names fall to default and are ignored silently, with no
					// exception.
					this.ACL_AllowDeny_CollectionVia_PermissionId.Add((ACL_AllowDenyEntity)entity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets the relations the entity has for a specific field which act as a foreign key field.</summary>
		/// <param name="fieldName">Name of the field for which to collect the relations for.</param>
		/// <returns>The relations for the field</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations the entity has for a specific field which act as a foreign key field. Static version.</summary>
		/// <param name="fieldName">Name of the field for which to collect the relations for.</param>
		/// <returns>The relations for the field</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				// This is the only field name with relations; any other name returns an empty
				// collection, never null.
				case "ACL_AllowDeny_CollectionVia_PermissionId":
					toReturn.Add(ACL_PermissionEntity.Relations.ACL_AllowDenyEntityUsingPermissionId);
					break;
				default:
					break;
			}
			return toReturn;
		}




		/// <summary>Returns true if the relation specified by propertyname is a one way relation</summary>
		/// <param name="propertyName">Name of the property which points to the related entity.</param>
		/// <returns>True if the relation is a one-way relation, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					// No one-way relations exist here (count is zero), so the result comes
					// entirely from the base class.
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ACL_AllowDeny_CollectionVia_PermissionId":
					// Used by prefetch path loading. The name must match the one passed in
					// PrefetchPathACL_AllowDeny_CollectionVia_PermissionId.
					this.ACL_AllowDeny_CollectionVia_PermissionId.Add((ACL_AllowDenyEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property on this entity. Reverse of SetRelatedEntity(). Used by set/remove/killentity logic. Any 'dangling' entity reference is removed.</summary>
		/// <remarks>Used by entity remove/kill logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ACL_AllowDeny_CollectionVia_PermissionId":
					// Unknown field names are ignored, so a misspelled name leaves the related
					// entity in the collection.
					base.PerformRelatedEntityRemoval(this.ACL_AllowDeny_CollectionVia_PermissionId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
	
		/// <summary>Gets a list of all entities referenced by this entity as a foreign key which have been marked as 'dependent' on this entity's PK fields.</summary>
		/// <returns>List with referenced entities</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// No dependent relations exist for this entity, so an empty list is always returned.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		
		/// <summary>Gets a list of all entities referenced by this entity as a foreign key which have been marked as 'dependent' on this entity's FK fields.</summary>
		/// <returns>List with referenced entities</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			// No dependent relations exist for this entity, so an empty list is always returned.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}


		/// <summary>Gets a list of all the EntityCollections this entity instance has.</summary>
		/// <returns>A List with IEntityCollection references.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// Accessing the property here allocates the collection if it was null, which in turn
			// makes HasPopulatedMemberEntityCollections return true.
			toReturn.Add(this.ACL_AllowDeny_CollectionVia_PermissionId);
			return toReturn;
		}


		/// <summary> Serialize this entity using the safe but slow mode. Not CLS compliant. </summary>
		/// <remarks> Only in .NET 2.0 or higher. Upgraded to .NET 4.0</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Must use the same condition as the deserialization constructor. The collection is
			// written only when it holds items and the entity is not marked for deletion;
			// otherwise null is stored and the reader gets null back.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
				// __LLBLGENPRO_USER_CODE_REGION_END
				info.AddValue("_aCL_AllowDeny_CollectionVia_PermissionId", ((_aCL_AllowDeny_CollectionVia_PermissionId!=null) && (_aCL_AllowDeny_CollectionVia_PermissionId.Count>0) && (!this.MarkedForDeletion))?(_aCL_AllowDeny_CollectionVia_PermissionId):null);

			}
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo1
			// __LLBLGENPRO_USER_CODE_REGION_END

			base.GetObjectData(info, context);
		}

		/// <summary>This method constructs a predicate expression which can be used for filtering out entities based on a filter for uniqueconstraint UC_Permission_Name </summary>
		/// <returns>A predicate expression which holds the predicates to use for matching the UC.</returns>
		public IPredicateExpression ConstructFilterForUCPermissionName()
		{
			IPredicateExpression toReturn = new PredicateExpression();
			// The null value argument makes the predicate take its comparison value from the field
			// object itself, so the filter matches this entity's current PermissionName.
			toReturn.Add(new FieldCompareValuePredicate(this.Fields[(int)ACL_PermissionFieldIndex.PermissionName], null, ComparisonOperator.Equal));
			return toReturn;
		}



		
		/// <summary> Determines whether the specified fieldindex is set for this entity for the original value.</summary>
		/// <returns>True when the field has the NULL value, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(ACL_PermissionFieldIndex fieldIndex)
		{
			// Despite the name, this reads the field's IsNull flag, not a separately stored
			// original value.
			return this.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary> Determines whether the specified field is set for this entity for the current value.</summary>
		/// <returns>True when the field has the NULL value, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(ACL_PermissionFieldIndex fieldIndex)
		{
			// Checks the current in-memory value, which may differ from what was last fetched.
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}




		/// <summary>Returns a list with the relations of this entity type.</summary>
		/// <returns>List of entity relation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ACL_PermissionRelations().GetAllRelations();
		}
		
		/// <summary>Gets all related data objects, stored by name. For example if this entity has a 1:1 relation with a customer entity, it will include that customer with key "Customer" into the returned dictionary</summary>
		/// <returns>Dictionary with the related data currently in memory, stored by their accessor name</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// The raw backing field is stored, so the value is null when the collection was never
			// accessed.
			var toReturn = new Dictionary<string, object>();
			// __LLBLGENPRO_USER_CODE_REGION_START AdditionalGetRelatedData
			// __LLBLGENPRO_USER_CODE_REGION_END
			toReturn.Add("ACL_AllowDeny_CollectionVia_PermissionId", _aCL_AllowDeny_CollectionVia_PermissionId);
			return toReturn;
		}




		/// <summary> Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection so this object can be used as a filter for
		/// deleting multiple objects in the persistent storage using an IDataAccessCore object.
		/// </summary>
		public virtual IRelationPredicateBucket GetRelationInfoACL_AllowDeny_CollectionVia_PermissionId()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
 
			// Filters ACL_AllowDeny rows on this entity's PermissionId. On a new entity that value
			// is the field's default, not a stored key.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_AllowDenyFields.PermissionId, null, ComparisonOperator.Equal, this.PermissionId));
	
			return toReturn;
		}			



		/// <summary>Adds the internals to active context.</summary>
		protected override void AddInternalsToContext()
		{
			if(_aCL_AllowDeny_CollectionVia_PermissionId != null)
			{
				// The collection joins the context only if it already exists; a collection created
				// lazily later is not attached here.
				_aCL_AllowDeny_CollectionVia_PermissionId.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>
		/// Creates this entity's Fields object
		/// </summary>
		/// <returns>The new, empty Fields object to be used for this entity</returns>
		/// <remarks> Only useable in entity sub-classes </remarks>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.ACL_PermissionEntity);
		}
		
		/// <summary>Creates trhe Type Default Value provider for this entity instance based on the entity's fields</summary>
		/// <returns>ITypeDefaultValue implementing object which specifies the type default value for all fields</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary>Creates a new typed entity factory object and returns it as a non-typed IEntityFactory implementation. Used by the entity's GetEntityFactory() method.</summary>
		/// <returns>Entity factory specific to this type</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// Returns the cached factory instance rather than allocating a new one on each call.
			return EntityFactoryCache2.GetEntityFactory(typeof(ACL_PermissionEntityFactory));
		}
		
		/// <summary>Add the member collections to the collectionsqueue so they will be read/processed during the recursion of a save/delete etc.</summary>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The order must mirror GetFromMemberEntityCollectionsQueue: base entries first, then
			// this collection. The reader dequeues blindly and casts, so a mismatch surfaces as an
			// InvalidCastException or a misassigned collection.
			collectionsQueue.Enqueue(_aCL_AllowDeny_CollectionVia_PermissionId);
		}

		/// <summary>Gets the member collections from the collectionsqueue (so the were added using AddToMemberEntityCollectionsQueue) so they can be set after a refetch of the queue</summary>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// The cast assumes the entry at this position was queued by
			// AddToMemberEntityCollectionsQueue for this field. A null entry is accepted and
			// leaves the lazy getter to recreate the collection.
			_aCL_AllowDeny_CollectionVia_PermissionId = (EntityCollection<ACL_AllowDenyEntity>)collectionsQueue.Dequeue();
		}
		
		/// <summary>Determines if any member collection was set with data and so has to be processed.</summary>
		/// <returns>true if there are member collections which are populated, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// Reports true as soon as the collection has been allocated, even if it is empty.
			// Reading the ACL_AllowDeny_CollectionVia_PermissionId property therefore makes
			// save/delete recursion visit it.
			if((_aCL_AllowDeny_CollectionVia_PermissionId != null))
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the entity member collections, but doesn't populate them, placing them into the queue passed.</summary>
		/// <param name="collectionsQueue">Member collection queue to place the created not populated member collections in.</param>
		/// <param name="requiredQueue">The list with booleans stating if the collections have to be allocated or not.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One bool is taken from requiredQueue per member collection, in the same order as
			// AddToMemberEntityCollectionsQueue. The base class takes its share first. If a new
			// collection is added here without the matching Enqueue/Dequeue in the other queue
			// methods, later collections end up in the wrong fields.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<ACL_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_AllowDenyEntityFactory))) : null);
		}

		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_aCL_AllowDeny_CollectionVia_PermissionId = null;
			// Injection runs after the collection field is reset, so injected members are not
			// overwritten by the reset.
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary> Method which initializes the hashtables for holding the id/name tuples for some of the enum-like entity fields.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// Each field gets its own empty dictionary. The keys must match the property names,
			// since per-field lookups go by name.
			_fieldsCustomProperties.Add("PermissionId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PermissionName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this ACL_PermissionEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Order matters: Fields must be set before InitClassMembers and the user code region
			// run, and IsNew must be true before OnInitialized fires.
			OnInitializing();
			this.Fields = fields;
			this.IsNew = true;
			
			this.Validator = validator;
			InitClassMembers();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
			OnInitialized();
		}

		/// <summary>Returns the relationset for this entity</summary>
		public static ACL_PermissionRelations Relations
		{
			// A new relations object is built on every access; callers should not rely on
			// reference equality between calls.
			get {	return new ACL_PermissionRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		/// <remarks>A hashtable with per:propertyname (key) the value (value) of the custom property.</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates an entity collection and fills it with the related entities of type ACL_AllowDenyEntity through the relation ACL_AllowDenyEntityUsingPermissionId</summary>
		public static IPrefetchPathElement2 PrefetchPathACL_AllowDeny_CollectionVia_PermissionId
		{
			// Index 0 depends on GetRelationsForField returning exactly one relation for this
			// name. An unknown name gives an empty collection and this would throw.
			get { return new PrefetchPathElement2(new EntityCollection<ACL_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_AllowDenyEntityFactory))), (IEntityRelation)GetRelationsForField("ACL_AllowDeny_CollectionVia_PermissionId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_PermissionEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_AllowDenyEntity, 0, null, null, null, null, "ACL_AllowDeny_CollectionVia_PermissionId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

	
		/// <summary>The custom properties for the type of this entity instance.</summary>
		/// <remarks>A hashtable with per:propertyname (key) the value (value) of the custom property.</remarks>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return ACL_PermissionEntity.CustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		/// <remarks>
		/// Returns per fieldname a Hashtable instance with per name (of the custom property) the value (of the custom property) of the field. <br/><br/>
		/// If you want to know the custom properties of a field of this instance, use the CustomPropertiesOfType property on the Fields collection per field. 
		/// </remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of the type of this entity instance. </summary>
		/// <remarks>The returned Hashtable contains per fieldname a Hashtable instance with per name (of the custom property) the value (of the custom property) of the field. </remarks>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return ACL_PermissionEntity.FieldsCustomProperties;}
		}

		/// <summary> The PermissionId property of the Entity ACL_Permission<br/><br/></summary>
		public virtual System.Int32 PermissionId
		{
			get { return (System.Int32)GetValue((int)ACL_PermissionFieldIndex.PermissionId, true); }
			set	{ SetValue((int)ACL_PermissionFieldIndex.PermissionId, value); }
		}

		/// <summary> The PermissionName property of the Entity ACL_Permission<br/><br/></summary>
		public virtual System.String PermissionName
		{
			get { return (System.String)GetValue((int)ACL_PermissionFieldIndex.PermissionName, true); }
			set	{ SetValue((int)ACL_PermissionFieldIndex.PermissionName, value); }
		}

		/// <summary> The Description property of the Entity ACL_Permission<br/><br/></summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)ACL_PermissionFieldIndex.Description, true); }
			set	{ SetValue((int)ACL_PermissionFieldIndex.Description, value); }
		}

		/// <summary> The TimeStamp property of the Entity ACL_Permission<br/><br/></summary>
		public virtual System.Byte[] TimeStamp
		{
			// Read-only here; the value is produced by the store, so no setter exists.
			get { return (System.Byte[])GetValue((int)ACL_PermissionFieldIndex.TimeStamp, true); }
		}

		/// <summary> Represents the navigator which is mapped onto the association 'ACL_AllowDeny_CollectionVia_PermissionId'.<br/><br/></summary>
		[TypeContainedAttribute(typeof(ACL_AllowDenyEntity))]
		public virtual EntityCollection<ACL_AllowDenyEntity> ACL_AllowDeny_CollectionVia_PermissionId
		{
			get 
			{ 
				// Created lazily, so the getter never returns null. Callers such as
				// SetRelatedEntity and GetMemberEntityCollections rely on this.
				if(_aCL_AllowDeny_CollectionVia_PermissionId==null)
				{
					_aCL_AllowDeny_CollectionVia_PermissionId = new EntityCollection<ACL_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_AllowDenyEntityFactory)));
					// Links the collection to this entity under the relation name, so entities
					// added to it are tied to this permission through PermissionId.
					_aCL_AllowDeny_CollectionVia_PermissionId.SetContainingEntityInfo(this, "PermissionId_To_ACL_Permission");
				}
				return _aCL_AllowDeny_CollectionVia_PermissionId; 
			}
		}

		/// <summary>Returns the hierarchy type this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None;} }

		/// <summary>Returns a value indicating if this entity is a subtype in any hierarchy, will return false if the entity has no parent entity</summary>
		protected override bool LLBLGenProIsSubType { get { return false;} }

		/// <summary>Returns the type of this entity as an integer.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)ALROREX.Infrastructure.DAL.EntityType.ACL_PermissionEntity; } }

		#region Custom interface implementations
		int IEntityWithAutoIntPK.PrimaryId 
		{
			// Exposes the auto-increment key through the interface; it has the same value as
			// PermissionId.
			get { return PermissionId; }
		}
		#endregion
	}
}
