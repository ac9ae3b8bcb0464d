using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'ACL_Domain'.<br/><br/></summary>
	[Serializable]
	public class ACL_DomainEntity : CommonEntityBase, ISerializable
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		, IEntityWithAutoIntPK
		// __LLBLGENPRO_USER_CODE_REGION_END
	{
		private EntityCollection<ACL_RoleEntity> _aCL_Role_CollectionVia_DomainId;
		private EntityCollection<DACL_TableEntity> _dACL_Table_CollectionVia_DomainId;
		private ACL_NodeEntity _domainNodeId_To_ACL_Node;

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		#region Nested type: MemberNames

		/// <summary>
		/// Members of ACL_DomainEntity as a string.
		/// </summary>
		public static class MemberNames
		{
			/// <summary>Member name DomainNodeId_To_ACL_Node.</summary>
			public static readonly string DomainNodeId_To_ACL_Node = "DomainNodeId_To_ACL_Node";
			/// <summary>Member name ACL_Role_CollectionVia_DomainId.</summary>
			public static readonly string ACL_Role_CollectionVia_DomainId = "ACL_Role_CollectionVia_DomainId";
			/// <summary>Member name DACL_Table_CollectionVia_DomainId.</summary>
			public static readonly string DACL_Table_CollectionVia_DomainId = "DACL_Table_CollectionVia_DomainId";
		}

		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static ACL_DomainEntity()
		{
			// Run once per type before any instance exists, so CustomProperties and
			// FieldsCustomProperties are never null when read through an instance.
			SetupCustomPropertyHashtables();
		}

		/// <summary>Initializes a new instance of the <see cref="ACL_DomainEntity"/> class.</summary>
		public ACL_DomainEntity() : base("ACL_DomainEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>Initializes a new instance of the <see cref="ACL_DomainEntity"/> class using a <see cref="IEntityFields2"/> object.</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public ACL_DomainEntity(IEntityFields2 fields) : base("ACL_DomainEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>Initializes a new instance of the <see cref="ACL_DomainEntity"/> class using a <see cref="IValidator"/>.</summary>
		/// <param name="validator">The custom validator object for this ACL_DomainEntity</param>
		public ACL_DomainEntity(IValidator validator) : base("ACL_DomainEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary>Initializes a new instance of the <see cref="ACL_DomainEntity"/> class.</summary>
		/// <param name="domainId">PK value for ACL_Domain which data should be fetched into this ACL_Domain object</param>
		public ACL_DomainEntity(int domainId) : base("ACL_DomainEntity")
		{
			InitClassEmpty(null, CreateFields());
			// Setting the key after InitClassEmpty marks DomainId as changed on an entity still
			// marked new.
			DomainId = domainId;
		}

		/// <summary>Initializes a new instance of the <see cref="ACL_DomainEntity"/> class.</summary>
		/// <param name="domainId">PK value for ACL_Domain which data should be fetched into this ACL_Domain object</param>
		/// <param name="validator">The custom validator object for this ACL_DomainEntity</param>
		public ACL_DomainEntity(int domainId, IValidator validator) : base("ACL_DomainEntity")
		{
			InitClassEmpty(validator, CreateFields());
			DomainId = domainId;
		}

		/// <summary>CTor for (de)serialization</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected ACL_DomainEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// The keys read here must match the ones written in GetObjectData exactly,
				// including their spelling, or GetValue throws during deserialization.
				_aCL_Role_CollectionVia_DomainId = (EntityCollection<ACL_RoleEntity>)info.GetValue("_aCL_Role_CollectionVia_DomainId", typeof(EntityCollection<ACL_RoleEntity>));
				_dACL_Table_CollectionVia_DomainId = (EntityCollection<DACL_TableEntity>)info.GetValue("_dACL_Table_CollectionVia_DomainId", typeof(EntityCollection<DACL_TableEntity>));
				_domainNodeId_To_ACL_Node = (ACL_NodeEntity)info.GetValue("_domainNodeId_To_ACL_Node", typeof(ACL_NodeEntity));
				// The node was written as null when this entity was marked for deletion, so a null
				// here is normal and must not be dereferenced.
				if(_domainNodeId_To_ACL_Node!=null)
				{
					// The node's AfterSave handler is not serialized with it, so it is rewired
					// here; without it a save of the deserialized node would no longer notify this
					// entity.
					_domainNodeId_To_ACL_Node.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				
				// Runs only after all three related members have been read back, so the fixup sees
				// the restored node and collections; in Fast optimization this whole block is
				// skipped and the base constructor alone restores state.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());

				// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>This method will be called when an FK field is changed, and the desync flag has to be set. </summary>
		/// <param name="fieldIndex">The field index of the field which has changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((ACL_DomainFieldIndex)fieldIndex)
			{
				case ACL_DomainFieldIndex.DomainNodeId:
					// Changing DomainNodeId by hand breaks the link to the loaded node object: the
					// node is told (signal true) but the new FK value is kept (reset false), since
					// it is the value just set.
					DesetupSyncDomainNodeId_To_ACL_Node(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}


		/// <summary>Gets the inheritance info provider instance for this hierarchy. Is not static due to the fact that a entity can be in multiple hierarchies</summary>
		/// <returns>Inheritance info provider for this entity type if this entity type is in a hierarchy, otherwise returns an empty iip</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Sets related entity property to a specific value, using the property name specified. Used by prefetch path code.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "DomainNodeId_To_ACL_Node":
					// Goes through the property setter, so outside deserialization the node side
					// is also updated.
					DomainNodeId_To_ACL_Node = (ACL_NodeEntity)entity;
					break;
				case "ACL_Role_CollectionVia_DomainId":
					// Prefetch adds each fetched role one at a time; the getter creates the
					// collection on the first call.
					ACL_Role_CollectionVia_DomainId.Add((ACL_RoleEntity)entity);
					break;
				case "DACL_Table_CollectionVia_DomainId":
					DACL_Table_CollectionVia_DomainId.Add((DACL_TableEntity)entity);
					break;
				default:
					break;
			}
		}


		/// <summary>Gets the relations this entity has for a particular fieldname.</summary>
		/// <param name="fieldName">Name of the field to get the relations for.</param>
		/// <returns>RelationCollection with EntityRelation objects which represent the relations this entity has for the passed in fieldname.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations this entity has for a particular fieldname.</summary>
		/// <param name="fieldName">Name of the field to get the relations for.</param>
		/// <returns>RelationCollection with EntityRelation objects which represent the relations this entity has for the passed in fieldname.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "DomainNodeId_To_ACL_Node":
					toReturn.Add(Relations.ACL_NodeEntityUsingDomainNodeId);
					break;
				case "ACL_Role_CollectionVia_DomainId":
					toReturn.Add(Relations.ACL_RoleEntityUsingDomainId);
					break;
				case "DACL_Table_CollectionVia_DomainId":
					toReturn.Add(Relations.DACL_TableEntityUsingDomainId);
					break;
				default:
					break;
			}
			return toReturn;
		}


		/// <summary>Checks if the relation mapped by the property with the name specified is a one way / single sided relation. If the passed in name is null, it 
		/// will return true if the entity has any single-sided relation</summary>
		/// <param name="propertyName">Name of the property which is mapped onto the relation to check, or null to check for any relation.</param>
		/// <returns>true if the relation is single sided / one way (so the opposite relation isn't present), false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					// This entity declares no one-way relations, so the counter stays zero and the
					// answer comes only from the base class.
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add it to the collection. If not, it will set it. For
		/// many-to-one relations which are the reverse side of a one-to-one relation, it will also set the version of the relation which looks another way on the other entity.
		/// When the fieldName is not recognized as a valid fieldname for this entity it will throw.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of the field according to which the related entity has to be set.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DomainNodeId_To_ACL_Node":
					SetupSyncDomainNodeId_To_ACL_Node(relatedEntity);
					break;
				case "ACL_Role_CollectionVia_DomainId":
					ACL_Role_CollectionVia_DomainId.Add((ACL_RoleEntity)relatedEntity);
					break;
				case "DACL_Table_CollectionVia_DomainId":
					DACL_Table_CollectionVia_DomainId.Add((DACL_TableEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the item from the collection. If not, it will set
		/// it to null. For many-to-one relations which are the reverse side of a one-to-one relation, it will also set the property which looks the other way on the related entity.
		/// When the fieldName is null, it will remove the relation without further action, and without setting any foreign key field to null. When the fieldName is not recognized as a valid fieldname for
				/// for this entity it will throw. When the property related to the fieldname passed in is a 1:1 relation, the relatedEntity needs to be the entity it is currently related
		/// with, or it will throw. When the property related to the fieldname passed in is a m:1 relation and the relatedEntity is not equal to the current related entity, the
		/// current entity is silently ignored.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity.</param>
		/// <param name="fieldName">Name of the field according to which the related entity has to be unset.</param>
		/// <param name="signalRelatedEntityManyToOne">If set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "DomainNodeId_To_ACL_Node":
					// Here the FK field is reset to null and the node is not signalled back,
					// because the node side started this removal; signalling it would call back
					// into this entity.
					DesetupSyncDomainNodeId_To_ACL_Node(false, true);
					break;
				case "ACL_Role_CollectionVia_DomainId":
					PerformRelatedEntityRemoval(ACL_Role_CollectionVia_DomainId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "DACL_Table_CollectionVia_DomainId":
					PerformRelatedEntityRemoval(DACL_Table_CollectionVia_DomainId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities related to this Entity via relations which are specified as depending relations.</summary>
		/// <returns>List with entities related to this entity via depending relations.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities related to this Entity via relations which are specified as dependent relations.</summary>
		/// <returns>List with entities related to this entity via dependent relations.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The node is returned as a dependent entity, so it is handled before this domain when
			// a graph is saved, which fits DomainNodeId being the FK.
			if(_domainNodeId_To_ACL_Node!=null)
			{
				toReturn.Add(_domainNodeId_To_ACL_Node);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>List with entity collections stored in member variables of this entity and of type 1:n or m:n.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(ACL_Role_CollectionVia_DomainId);
			toReturn.Add(DACL_Table_CollectionVia_DomainId);
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized. Serializes members of this entity class and uses the base class' implementation to
		/// serialize the rest.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// This must use the same optimization test as the deserialization constructor; if they
			// differ, the reader expects keys the writer never added, or the reverse.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// An empty collection is written as null, the same as an absent one; after
				// deserialization the getter then creates a fresh empty collection on first
				// access, so the two cases cannot be told apart.
				info.AddValue("_aCL_Role_CollectionVia_DomainId", ((_aCL_Role_CollectionVia_DomainId!=null) && (_aCL_Role_CollectionVia_DomainId.Count>0) && !this.MarkedForDeletion)?_aCL_Role_CollectionVia_DomainId:null);
				info.AddValue("_dACL_Table_CollectionVia_DomainId", ((_dACL_Table_CollectionVia_DomainId!=null) && (_dACL_Table_CollectionVia_DomainId.Count>0) && !this.MarkedForDeletion)?_dACL_Table_CollectionVia_DomainId:null);
				// A deleted entity drops its node link and collections from the stream, so a
				// deserialized copy of a deleted domain carries no related data.
				info.AddValue("_domainNodeId_To_ACL_Node", (!this.MarkedForDeletion?_domainNodeId_To_ACL_Node:null));
			}
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
			base.GetObjectData(info, context);
		}

		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None; }
		}

		/// <summary>Returns true if this entity is a subtype, false otherwise.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		/// <summary>Gets the value of the LLBLGenProEntityName field. Used by prefetch path logic.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int) Infrastructure.DAL.EntityType.ACL_DomainEntity; }
		}

		/// <summary>Implementation of read-only Auto incrementing primary key property (readonly)</summary>
		int IEntityWithAutoIntPK.PrimaryId
		{
			// The int key interface relies on DomainId being database-generated; it is only
			// meaningful after a save or fetch.
			get { return DomainId; }
		}

		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END
		#region Custom Methods

		/// <summary>Gets all relations of the ACL_DomainEntity as a list of IEntityRelation objects.</summary>
		/// <returns></returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return (new ACL_DomainRelations()).GetAllRelations();
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <returns></returns>
		public IPredicateExpression ConstructFilterForUCDomainName()
		{
			IPredicateExpression filter = new PredicateExpression();
			// The compared value is null here, so the predicate takes the value from the
			// DomainName field itself; the filter therefore matches rows with this entity's
			// current DomainName, a unique name.
			filter.Add(new FieldCompareValuePredicate(Fields[(int) ACL_DomainFieldIndex.DomainName], null,
			                                          ComparisonOperator.Equal));
			return filter;
		}

		/// <summary> Test the original value of a field of the entity. Usable to determine if a field is going to be updated to the database</summary>
		/// <param name="fieldIndex">Index of the field to check</param>
		/// <returns>true if the field's value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(ACL_DomainFieldIndex fieldIndex)
		{
			// Despite the method name, this reads the IsNull flag of the field object, not a
			// stored original value.
			return Fields[(int) fieldIndex].IsNull;
		}

		/// <summary> Test the current value of a field of the entity. Usable to determine if a field is going to be updated to the database</summary>
		/// <param name="fieldIndex">Index of the field to check</param>
		/// <returns>true if the field's current value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(ACL_DomainFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}

		#endregion

		#region Included code

		#endregion

		/// <summary>Gets a relationpredicatebucket object which contains the predicate expression and relation collection to fetch the related entity or entity collection object(s).</summary>
		/// <returns>IRelationPredicateBucket filled with a predicate expression and a relation collection which represents a relation to the related entity/entities of this entity.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoACL_Role_CollectionVia_DomainId()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// With a null persistence info the predicate compares against the passed DomainId; a
			// new entity whose key is not yet assigned gives a filter that will not match saved
			// rows.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_RoleFields.DomainId, null,
			                                                              ComparisonOperator.Equal, DomainId));
			return bucket;
		}

		/// <summary>Gets a relationpredicatebucket object which contains the predicate expression and relation collection to fetch the related entity or entity collection object(s).</summary>
		/// <returns>IRelationPredicateBucket filled with a predicate expression and a relation collection which represents a relation to the related entity/entities of this entity.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_Table_CollectionVia_DomainId()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_TableFields.DomainId, null,
			                                                              ComparisonOperator.Equal, DomainId));
			return bucket;
		}

		/// <summary>Gets a relationpredicatebucket object which contains the predicate expression and relation collection to fetch the related entity or entity collection object(s).</summary>
		/// <returns>IRelationPredicateBucket filled with a predicate expression and a relation collection which represents a relation to the related entity/entities of this entity.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoDomainNodeId_To_ACL_Node()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// Filters nodes on NodeId equal to this entity's current DomainNodeId, so it follows
			// the FK value even when the linked node object differs.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_NodeFields.NodeId, null, ComparisonOperator.Equal,
			                                                              DomainNodeId));
			return bucket;
		}

		/// <summary>Creates the IEntityFields2 object for this entity.</summary>
		/// <returns>IEntityFields2 instance with the field definitions for this entity</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ACL_DomainEntity);
		}

		/// <summary>Creates a new TypeDefaultValue instance which will be used to by the ApplyDefaultValues() method. Called when a new entity is created (new()-ctor) or
		/// after a call to InitClassMembers(). Single Table Inheritance subtypes can override this method to initialize the TypeDefaultValue with type-hierarchy based defaults</summary>
		/// <returns>Initialized TypeDefaultValue instance.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates the EntityFactory for this entity. If the EntityFactory is already created it will return the already existing instance.</summary>
		/// <returns>A new EntityFactory instance.</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof (ACL_DomainEntityFactory));
		}

		/// <summary>Adds the member collections to the collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			// The base class enqueues its own collections first, so this entity's follow in the
			// same position on both the add and get sides.
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			collectionsQueue.Enqueue(_aCL_Role_CollectionVia_DomainId);
			collectionsQueue.Enqueue(_dACL_Table_CollectionVia_DomainId);
		}

		/// <summary>Gets the member collections from the collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// Dequeue order must match the Enqueue order in AddToMemberEntityCollectionsQueue,
			// roles first and then tables, or the casts fail or the collections swap.
			_aCL_Role_CollectionVia_DomainId = (EntityCollection<ACL_RoleEntity>) collectionsQueue.Dequeue();
			_dACL_Table_CollectionVia_DomainId = (EntityCollection<DACL_TableEntity>) collectionsQueue.Dequeue();
		}

		/// <summary>Determines whether this entity has populated member entity collections. Is used by change tracking to see if this entity has member collections 
		/// which have to be tracked.</summary>
		/// <returns>True if this entity has populated member entity collections, false otherwise.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// A collection counts as populated as soon as it exists, even when empty; reading
			// either collection property creates it and makes this return true.
			if(_aCL_Role_CollectionVia_DomainId != null)
			{
				return true;
			}
			if(_dACL_Table_CollectionVia_DomainId != null)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue of this entity. Is used by change tracking to set tracked members of this entity.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The direction queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue,
		                                                           Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// Each Dequeue consumes one flag in the order the collections were enqueued in
			// AddToMemberEntityCollectionsQueue (roles, then tables); reordering either method
			// pairs a flag with the wrong collection.
			collectionsQueue.Enqueue(requiredQueue.Dequeue()
			                         	? new EntityCollection<ACL_RoleEntity>(
			                         	  	EntityFactoryCache2.GetEntityFactory(typeof (ACL_RoleEntityFactory)))
			                         	: null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue()
			                         	? new EntityCollection<DACL_TableEntity>(
			                         	  	EntityFactoryCache2.GetEntityFactory(typeof (DACL_TableEntityFactory)))
			                         	: null);
		}

		/// <summary>Returns a dictionary with as Key the entityname, and as value the related entity / entity collection. The Dictionary is used in the DataAccessAdapter prefetch logic,
		/// to allow for generic fetch code for all prefetch path elements</summary>
		/// <returns>Dictionary with per  entityname the entity or entity collection, or null if the object has no related entities</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			var toReturn = new Dictionary<string, object>();
			// All three keys are always present, with null values when a relation is not loaded;
			// the names match the prefetch element names.
			toReturn.Add("DomainNodeId_To_ACL_Node", _domainNodeId_To_ACL_Node);
			toReturn.Add("ACL_Role_CollectionVia_DomainId", _aCL_Role_CollectionVia_DomainId);
			toReturn.Add("DACL_Table_CollectionVia_DomainId", _dACL_Table_CollectionVia_DomainId);
			return toReturn;
		}

		/// <summary>Adds all the non-recursing internally held entity collections and single entities to the context. Is used internally by the AddToContext() method which manages
		/// the recursion part of adding entities to the context. </summary>
		protected override void AddInternalsToContext()
		{
			// add new member collections or single entities to context. 
			if(_aCL_Role_CollectionVia_DomainId != null)
			{
				_aCL_Role_CollectionVia_DomainId.ActiveContext = ActiveContext;
			}
			if(_dACL_Table_CollectionVia_DomainId != null)
			{
				_dACL_Table_CollectionVia_DomainId.ActiveContext = ActiveContext;
			}
			// Only members already loaded join the context; collections not yet created are
			// skipped and will not be in it.
			if(_domainNodeId_To_ACL_Node != null)
			{
				_domainNodeId_To_ACL_Node.ActiveContext = ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_aCL_Role_CollectionVia_DomainId = null;
			_dACL_Table_CollectionVia_DomainId = null;
			_domainNodeId_To_ACL_Node = null;
			// Injection runs after the related members are cleared, so injected values are not
			// overwritten by this reset.
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		#region Custom Property Hashtable Setup

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// One empty dictionary per field, keyed by the field name, so lookups for these five
			// names succeed and simply return no custom properties.
			_fieldsCustomProperties.Add("DomainId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DomainName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DomainNodeId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}

		#endregion

		/// <summary>Removes the sync logic for member _domainNodeId_To_ACL_Node</summary>
		private void DesetupSyncDomainNodeId_To_ACL_Node(bool signalRelatedEntity, bool resetFKFields)
		{
			// The final array names DomainNodeId as the FK field that is reset when resetFKFields
			// is true; the string names the reverse collection on ACL_NodeEntity.
			PerformDesetupSyncRelatedEntity(_domainNodeId_To_ACL_Node,
			                                new PropertyChangedEventHandler(OnDomainNodeId_To_ACL_NodePropertyChanged),
			                                "DomainNodeId_To_ACL_Node", Relations.ACL_NodeEntityUsingDomainNodeId,
			                                true, signalRelatedEntity, "ACL_Domain_CollectionVia_DomainNodeId", resetFKFields,
			                                new int[] {(int) ACL_DomainFieldIndex.DomainNodeId});
			// Cleared after the base call because PerformDesetupSyncRelatedEntity still needs the
			// old instance to unhook the handler and signal the node.
			_domainNodeId_To_ACL_Node = null;
		}

		/// <summary>setups the sync logic for member _domainNodeId_To_ACL_Node</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDomainNodeId_To_ACL_Node(IEntity2 relatedEntity)
		{
			// Setting the same node instance again does nothing, so repeated prefetch or sync
			// calls add no further property-changed handlers.
			if(_domainNodeId_To_ACL_Node != relatedEntity)
			{
				// The old node is detached first, resetting its FK and signalling it, so that this
				// domain is never left in two nodes' domain collections at once.
				DesetupSyncDomainNodeId_To_ACL_Node(true, true);
				_domainNodeId_To_ACL_Node = (ACL_NodeEntity) relatedEntity;
				PerformSetupSyncRelatedEntity(_domainNodeId_To_ACL_Node,
				                              new PropertyChangedEventHandler(OnDomainNodeId_To_ACL_NodePropertyChanged),
				                              "DomainNodeId_To_ACL_Node",
				                              Relations.ACL_NodeEntityUsingDomainNodeId, true, new string[] {});
			}
		}

		/// <summary>Event handler run when a property has changed on the related entity in relation DomainNodeId_To_ACL_Node</summary>
		private void OnDomainNodeId_To_ACL_NodePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}


		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this ACL_DomainEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			Fields = fields;
			// New entities start as IsNew, so a constructor given only a DomainId does not load a
			// row; it only sets the key to fetch or match on.
			IsNew = true;
			Validator = validator;
			InitClassMembers();


			OnInitialized();
		}


		#region Custom Entity Methods

		# endregion


		#region Class Property Declarations

		/// <summary>
		/// Relations object, used by LLBLGen Pro runtime to be able to build relations and predicate expressions for this entity.
		/// </summary>
		public static ACL_DomainRelations Relations
		{
			// Each access builds a new relations object, so callers should not rely on reference
			// equality between returned relations.
			get { return new ACL_DomainRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary>Prefetch path to prefetch related entities of type 'ACL_RoleEntity'. </summary>
		public static IPrefetchPathElement2 PrefetchPathACL_Role_CollectionVia_DomainId
		{
			get
			{
				// The element takes the first relation returned for this field name; the name must
				// match a case in GetRelationsForField, or the indexer fails on an empty
				// collection.
				return new PrefetchPathElement2(new EntityCollection<ACL_RoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof (ACL_RoleEntityFactory))),
				                                 (IEntityRelation)GetRelationsForField("ACL_Role_CollectionVia_DomainId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_DomainEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, 0, null, null, null, null, "ACL_Role_CollectionVia_DomainId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary>Prefetch path to prefetch related entities of type 'DACL_TableEntity'. </summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_Table_CollectionVia_DomainId
		{
			get
			{
				return new PrefetchPathElement2(new EntityCollection<DACL_TableEntity>(EntityFactoryCache2.GetEntityFactory(typeof (DACL_TableEntityFactory))),
				                                 (IEntityRelation)GetRelationsForField("DACL_Table_CollectionVia_DomainId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_DomainEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, 0, null, null, null, null, "DACL_Table_CollectionVia_DomainId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary>Prefetch path to prefetch the related entity of type 'ACL_NodeEntity'. </summary>
		public static IPrefetchPathElement2 PrefetchPathDomainNodeId_To_ACL_Node
		{
			get
			{
				// A ManyToOne element uses an untyped collection, and prefetch puts the single
				// fetched node into DomainNodeId_To_ACL_Node through SetRelatedEntityProperty.
				return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof (ACL_NodeEntityFactory))),
				                                 (IEntityRelation)GetRelationsForField("DomainNodeId_To_ACL_Node")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_DomainEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity, 0, null, null, null, null, "DomainNodeId_To_ACL_Node", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		/// <remarks>The CustomPropertiesOfType property in the inheritance hierarchy should be shadowed by 
		/// every deeper level in the hierarchy. Base Property is marked as virtual.</remarks>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return ACL_DomainEntity.CustomProperties; }
		}

		/// <summary>The custom properties for the fields of this entity type. The returned Dictionary contains per fieldname a Dictionary which contains per 
		/// custom property name the value.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>The custom properties for the fields of the type of this entity instance. The returned Dictionary contains per fieldname a Dictionary which contains per 
		/// custom property name the value.</summary>
		/// <remarks>The FieldsCustomPropertiesOfType property in the inheritance hierarchy should be shadowed by 
		/// every deeper level in the hierarchy. Base Property is marked as virtual.</remarks>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return ACL_DomainEntity.FieldsCustomProperties; }
		}

		/// <summary>Gets / sets the value of the PK field 'DomainId'.<br/><br/> Auto incrementing primary key property</summary>
		/// <value>Value of property DomainId. When set, the field doesn't have the NULL value.</value>
		public virtual System.Int32 DomainId
		{
			get { return (System.Int32) GetValue((int) ACL_DomainFieldIndex.DomainId, true); }
			set { SetValue((int) ACL_DomainFieldIndex.DomainId, value); }
		}

		/// <summary>Gets / sets the value of the field 'DomainName'.<br/><br/></summary>
		/// <value>Value of property DomainName. When set, the field doesn't have the NULL value.</value>
		public virtual System.String DomainName
		{
			get { return (System.String) GetValue((int) ACL_DomainFieldIndex.DomainName, true); }
			set { SetValue((int) ACL_DomainFieldIndex.DomainName, value); }
		}

		/// <summary>Gets / sets the value of the field 'Description'.<br/><br/></summary>
		/// <value>Value of property Description</value>
		public virtual System.String Description
		{
			get { return (System.String) GetValue((int) ACL_DomainFieldIndex.Description, true); }
			set { SetValue((int) ACL_DomainFieldIndex.Description, value); }
		}

		/// <summary>Gets / sets the value of the FK field 'DomainNodeId'.<br/><br/></summary>
		/// <value>Value of property DomainNodeId. When set, the field doesn't have the NULL value.</value>
		public virtual System.Int32 DomainNodeId
		{
			get { return (System.Int32) GetValue((int) ACL_DomainFieldIndex.DomainNodeId, true); }
			set { SetValue((int) ACL_DomainFieldIndex.DomainNodeId, value); }
		}

		/// <summary>Gets the value of the timestamp field<br/><br/></summary>
		public virtual System.Byte[] TimeStamp
		{
			// The timestamp is read-only here; it has no setter, so its value comes only from
			// fetched data.
			get { return (System.Byte[]) GetValue((int) ACL_DomainFieldIndex.TimeStamp, true); }
		}

		/// <summary>Retrieves all related entities of type 'ACL_RoleEntity' using a relation of type '1:n'</summary>
		/// <returns>A collection of related entities</returns>
		[TypeContainedAttribute(typeof (ACL_RoleEntity))]
		public virtual EntityCollection<ACL_RoleEntity> ACL_Role_CollectionVia_DomainId
		{
			get
			{
				// Created lazily, so reading this property changes
				// HasPopulatedMemberEntityCollections and GetObjectData behaviour for this
				// instance.
				if(_aCL_Role_CollectionVia_DomainId == null)
				{
					_aCL_Role_CollectionVia_DomainId =
						new EntityCollection<ACL_RoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof (ACL_RoleEntityFactory)));
					// The name given is the member on the role side that points back to this
					// domain, so entities added here get their DomainId set from this entity.
					_aCL_Role_CollectionVia_DomainId.SetContainingEntityInfo(this, "DomainId_To_ACL_Domain");
				}
				return _aCL_Role_CollectionVia_DomainId;
			}
		}

		/// <summary>Retrieves all related entities of type 'DACL_TableEntity' using a relation of type '1:n'</summary>
		/// <returns>A collection of related entities</returns>
		[TypeContainedAttribute(typeof (DACL_TableEntity))]
		public virtual EntityCollection<DACL_TableEntity> DACL_Table_CollectionVia_DomainId
		{
			get
			{
				if(_dACL_Table_CollectionVia_DomainId == null)
				{
					_dACL_Table_CollectionVia_DomainId =
						new EntityCollection<DACL_TableEntity>(EntityFactoryCache2.GetEntityFactory(typeof (DACL_TableEntityFactory)));
					// Same back-reference member name as for roles; added tables take this
					// entity's DomainId through it.
					_dACL_Table_CollectionVia_DomainId.SetContainingEntityInfo(this, "DomainId_To_ACL_Domain");
				}
				return _dACL_Table_CollectionVia_DomainId;
			}
		}

		/// <summary>Gets / sets related entity of type 'ACL_NodeEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual ACL_NodeEntity DomainNodeId_To_ACL_Node
		{
			get { return _domainNodeId_To_ACL_Node; }
			set
			{
				// While deserializing, the node side is not yet rebuilt, so the link is wired
				// locally; otherwise the change is routed through the node, which calls back into
				// SetRelatedEntity or UnsetRelatedEntity to keep both sides and the FK in step.
				if(IsDeserializing)
				{
					SetupSyncDomainNodeId_To_ACL_Node(value);
				}
				else
				{
					if(value == null)
					{
						// Setting null when no node is linked does nothing; the DomainNodeId value
						// is left unchanged.
						if(_domainNodeId_To_ACL_Node != null)
						{
							_domainNodeId_To_ACL_Node.UnsetRelatedEntity(this, "ACL_Domain_CollectionVia_DomainNodeId");
						}
					}
					else
					{
						// Assigning the node already linked does nothing, so the node's collection
						// does not get this domain added twice.
						if(_domainNodeId_To_ACL_Node != value)
						{
							// The node adds this domain to its collection and then calls
							// SetRelatedEntity here with "DomainNodeId_To_ACL_Node", which
							// performs the actual sync.
							value.SetRelatedEntity(this, "ACL_Domain_CollectionVia_DomainNodeId");
						}
					}
				}
			}
		}

		#endregion
	}
}
