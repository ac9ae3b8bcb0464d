using System;
using System.Collections;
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
	/// <summary>Entity class which represents the entity 'ACL_Node'.<br/><br/></summary>
	[Serializable]
	public class ACL_NodeEntity : CommonEntityBase, ISerializable, IEntityWithAutoIntPK
	{
		private EntityCollection<ACL_AllowDenyEntity> _aCL_AllowDeny_CollectionVia_NodeId;
		private EntityCollection<ACL_DomainEntity> _aCL_Domain_CollectionVia_DomainNodeId;
		private EntityCollection<ACL_NodeEntity> _aCL_Node_CollectionVia_ParentNodeId;
		private ACL_NodeEntity _parentNodeId_To_ACL_Node;
		static Dictionary<string, string> _customProperties;
		static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;	
	
		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static ACL_NodeEntity()
		{
			// Every field name gets its own empty dictionary, so lookups by field name succeed
			// even though no custom properties are defined.
			SetupCustomPropertyHashtables();
		}
		
		#region Custom Code
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ACL_NodeEntity()
            : base("ACL_NodeEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="fields">Fields object.</param>
		public ACL_NodeEntity(IEntityFields2 fields)
            : base("ACL_NodeEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="validator">Validator object.</param>
		public ACL_NodeEntity(IValidator validator)
            : base("ACL_NodeEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="nodeId">Node id.</param>
		public ACL_NodeEntity(System.Int32 nodeId)
            : base("ACL_NodeEntity")
		{
			InitClassEmpty(null, CreateFields());
			// The key is assigned after initialization, so the entity is still marked new. Setting
			// NodeId only prepares a fetch or lookup by key and loads nothing by itself.
			this.NodeId = nodeId;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="nodeId">Node id.</param>
		/// <param name="validator">Validator object.</param>
		public ACL_NodeEntity(System.Int32 nodeId, IValidator validator)
            : base("ACL_NodeEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.NodeId = nodeId;
		}
		#endregion

		/// <summary>Constructor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected ACL_NodeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// In Fast serialization mode none of the related members are read here, so after a
			// fast round trip the parent reference and all three collections start out null and
			// the collections are rebuilt lazily on first access.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				this._aCL_AllowDeny_CollectionVia_NodeId = (EntityCollection<ACL_AllowDenyEntity>)info.GetValue("_aCL_AllowDeny_CollectionVia_NodeId", typeof(EntityCollection<ACL_AllowDenyEntity>));
				this._aCL_Domain_CollectionVia_DomainNodeId = (EntityCollection<ACL_DomainEntity>)info.GetValue("_aCL_Domain_CollectionVia_DomainNodeId", typeof(EntityCollection<ACL_DomainEntity>));
				this._aCL_Node_CollectionVia_ParentNodeId = (EntityCollection<ACL_NodeEntity>)info.GetValue("_aCL_Node_CollectionVia_ParentNodeId", typeof(EntityCollection<ACL_NodeEntity>));
				// The parent is restored straight into the field rather than through the property,
				// so no sync setup runs here. Only the AfterSave hook is re-attached, and
				// FixupDeserialization afterwards completes the wiring.
				_parentNodeId_To_ACL_Node = (ACL_NodeEntity)info.GetValue("_parentNodeId_To_ACL_Node", typeof(ACL_NodeEntity));
				if(_parentNodeId_To_ACL_Node!= null)
				{
					_parentNodeId_To_ACL_Node.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				// This must run after all four members are read back, because the fixup works on
				// the restored related entities and collections.
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Performs the desync setup when an FK field has been changed. The entity referenced based on the FK field will be dereferenced and sync info will be removed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Only a change to ParentNodeId drops the loaded parent, which keeps the object
			// reference from going stale against the new FK value. The FK field itself is left as
			// set, because resetFKFields is false.
			switch((ACL_NodeFieldIndex)fieldIndex)
			{
				case ACL_NodeFieldIndex.ParentNodeId:
					DesetupSyncParentNodeId_To_ACL_Node(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary> Returns the inheritance information provider for this hierarchy. </summary>
		/// <returns>inheritance information provider for this hierarchy.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
		
				// The case labels must equal the MemberNames strings. An unknown name falls to the
				// default branch and is silently ignored.
				case "ParentNodeId_To_ACL_Node":
					this.ParentNodeId_To_ACL_Node = ((ACL_NodeEntity)(entity));
					break;
				case "ACL_AllowDeny_CollectionVia_NodeId":
					this.ACL_AllowDeny_CollectionVia_NodeId.Add((ACL_AllowDenyEntity)entity);
					break;
				case "ACL_Domain_CollectionVia_DomainNodeId":
					this.ACL_Domain_CollectionVia_DomainNodeId.Add((ACL_DomainEntity)entity);
					break;
				case "ACL_Node_CollectionVia_ParentNodeId":
					this.ACL_Node_CollectionVia_ParentNodeId.Add((ACL_NodeEntity)entity);
					break;

				default:
					break;
			}
		}
		
		/// <summary>Gets the relations this entity has with another entity for the field specified. Used by prefetch path logic.</summary>
		/// <returns>RelationCollection with all relations for the field specified.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Gets the relations this entity has with another entity for the field specified. Used by prefetch path logic.</summary>
		/// <returns>RelationCollection with all relations for the field specified.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{

				case "ParentNodeId_To_ACL_Node":
					relations.Add(ACL_NodeEntity.Relations.ACL_NodeEntityUsingNodeIdParentNodeId);
					break;
				case "ACL_AllowDeny_CollectionVia_NodeId":
					relations.Add(ACL_NodeEntity.Relations.ACL_AllowDenyEntityUsingNodeId);
					break;
				case "ACL_Domain_CollectionVia_DomainNodeId":
					relations.Add(ACL_NodeEntity.Relations.ACL_DomainEntityUsingDomainNodeId);
					break;
				case "ACL_Node_CollectionVia_ParentNodeId":
					relations.Add(ACL_NodeEntity.Relations.ACL_NodeEntityUsingParentNodeId);
					break;

				default:
					break;
			}
			return relations;
		}
			
		/// <summary> Checks one-way relations. If it returns false, it will not delete related entities which are still referenced by this entity, because of
		/// a relation from this entity to the other entity. As these are one-way relations, other entities can still refer to this entity, and by deleting this entity these
		/// entities will then have a dangling reference.</summary>
		/// <returns>false if one-way related entities are still referenced by this entity.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// The counter is always 0, so for a null name the result depends only on the base
			// check.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return numberOfOneWayRelations > 0 || base.CheckOneWayRelations(null);
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ParentNodeId_To_ACL_Node":
					// Unlike SetRelatedEntityProperty, this goes through the sync setup directly,
					// so the property's dispatch to the other side is bypassed.
					SetupSyncParentNodeId_To_ACL_Node(relatedEntity);
					break;
				case "ACL_AllowDeny_CollectionVia_NodeId":
					this.ACL_AllowDeny_CollectionVia_NodeId.Add((ACL_AllowDenyEntity)relatedEntity);
					break;
				case "ACL_Domain_CollectionVia_DomainNodeId":
					this.ACL_Domain_CollectionVia_DomainNodeId.Add((ACL_DomainEntity)relatedEntity);
					break;
				case "ACL_Node_CollectionVia_ParentNodeId":
					this.ACL_Node_CollectionVia_ParentNodeId.Add((ACL_NodeEntity)relatedEntity);
					break;

				default:
					break;
			}
		}
	
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone relation of the entity specified.</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ParentNodeId_To_ACL_Node":
					// Unsetting the parent clears the ParentNodeId FK (resetFKFields is true) but
					// does not signal back. The parent already started this removal from its own
					// side.
					DesetupSyncParentNodeId_To_ACL_Node(false, true);
					break;
				case "ACL_AllowDeny_CollectionVia_NodeId":
					base.PerformRelatedEntityRemoval(this.ACL_AllowDeny_CollectionVia_NodeId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ACL_Domain_CollectionVia_DomainNodeId":
					base.PerformRelatedEntityRemoval(this.ACL_Domain_CollectionVia_DomainNodeId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ACL_Node_CollectionVia_ParentNodeId":
					base.PerformRelatedEntityRemoval(this.ACL_Node_CollectionVia_ParentNodeId, relatedEntity, signalRelatedEntityManyToOne);
					break;

				default:
					break;
			}
		}

		/// <summary> Gets a List of all entities which depend on this entity, i.e. the entities on the FK side of a relation with this entity.</summary>
		/// <returns>List of entities which depend on this entity</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// This always returns an empty list. The children and the allow/deny and domain rows
			// are not reported as dependents here.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary> Gets a List of all entities this entity depends on, i.e. the entities on the PK side of a relation with this entity.</summary>
		/// <returns>List of entities this entity depends on</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The parent is the only entity on the primary-key side, so it must be saved before
			// this node to supply ParentNodeId.
			if(_parentNodeId_To_ACL_Node!=null)
			{
				toReturn.Add(_parentNodeId_To_ACL_Node);
			}
			return toReturn;
		}
		#region Class Property Declarations
		/// <summary>Returns a list of all member EntityCollections of this Entity Type, cast as IEntityCollection2 references, and without a relation to this entity.
		/// Used by the DataAccessAdapter to fill all non-filtered relations.</summary>
		/// <returns>List with all referenced entity collection references which don't have a direct relation to this entity, e.g. this entity has a m:n relation with them.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// These are the three collections reached through their properties. Calling this
			// method therefore creates any collection that is still null.
			return new List<IEntityCollection2>
			{
				ACL_AllowDeny_CollectionVia_NodeId,
				ACL_Domain_CollectionVia_DomainNodeId,
				ACL_Node_CollectionVia_ParentNodeId,
			};
		}

		/// <summary>Populates the object with data for serialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// This must stay symmetric with the deserialization constructor. Every key written
			// here is read back there under the same name, and in Fast mode neither side touches
			// them.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// An empty or absent collection is written as null, and so is any collection when
				// this entity is marked for deletion. The receiver then gets null and lazily
				// creates a fresh, empty collection on first access.
				info.AddValue("_aCL_AllowDeny_CollectionVia_NodeId", ((_aCL_AllowDeny_CollectionVia_NodeId!=null) && (_aCL_AllowDeny_CollectionVia_NodeId.Count >0) && !this.MarkedForDeletion)?_aCL_AllowDeny_CollectionVia_NodeId:null);
				info.AddValue("_aCL_Domain_CollectionVia_DomainNodeId", ((_aCL_Domain_CollectionVia_DomainNodeId!=null) && (_aCL_Domain_CollectionVia_DomainNodeId.Count >0) && !this.MarkedForDeletion)?_aCL_Domain_CollectionVia_DomainNodeId:null);
				info.AddValue("_aCL_Node_CollectionVia_ParentNodeId", ((_aCL_Node_CollectionVia_ParentNodeId!=null) && (_aCL_Node_CollectionVia_ParentNodeId.Count >0) && !this.MarkedForDeletion)?_aCL_Node_CollectionVia_ParentNodeId:null);
				// The parent reference is kept unless the entity is marked for deletion. Unlike
				// the collections, it has no count test because it is a single reference.
				info.AddValue("_parentNodeId_To_ACL_Node", (!this.MarkedForDeletion?_parentNodeId_To_ACL_Node:null));
			}

			base.GetObjectData(info, context);
		}
		
		/// <summary> Gets a predicate expression which filters on this entity</summary>
		/// <returns>ready to use predicate expression for usage in queries</returns>
		public IPredicateExpression ConstructFilterForUCNodeNameParentNodeId()
		{
			IPredicateExpression filter = new PredicateExpression();
			// Both predicates compare against null as written. The caller still has to supply
			// values before the filter matches a specific name and parent pair, which is the
			// unique key over NodeName and ParentNodeId.
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)ACL_NodeFieldIndex.NodeName], null, ComparisonOperator.Equal));
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)ACL_NodeFieldIndex.ParentNodeId], null, ComparisonOperator.Equal));
			return filter;
		}

		/// <summary> Checks if the current value of the field of the entity is NULL, based on the initial value of the field(fetched value).</summary>
		/// <param name="fieldIndex">Field to check for null</param>
		/// <returns>True if field value is null in the entity, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(ACL_NodeFieldIndex fieldIndex)
		{
			// This reads IsNull on the current field object rather than on a stored original
			// value. It therefore follows the same check as TestCurrentFieldValueForNull only as
			// far as the field object tracks it.
			return this.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary> Checks if the current value of the field of the entity is NULL.</summary>
		/// <param name="fieldIndex">Field to check for null</param>
		/// <returns>True if field value is null in the entity, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(ACL_NodeFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		/// <summary>Gets all relations of this entity.</summary>
		/// <returns>A list of all relations this entity has.</returns>
		public override List<IEntityRelation> GetAllRelations() { return new ACL_NodeRelations().GetAllRelations(); }
		/// <summary> Creates a filter bucket to retrieve the related entities of type 'ACL_AllowDenyEntity' of the relation 'ACL_AllowDeny_CollectionVia_NodeId'.</summary>
		/// <returns>IRelationPredicateBucket to work with.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoACL_AllowDeny_CollectionVia_NodeId()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			// The filter captures NodeId at call time. For a new entity that has not been saved,
			// this is the default or unassigned key, so the bucket matches no real rows until
			// after the save.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_AllowDenyFields.NodeId, null, ComparisonOperator.Equal, this.NodeId));
			return toReturn;
		}
		

		/// <summary> Creates a filter bucket to retrieve the related entities of type 'ACL_DomainEntity' of the relation 'ACL_Domain_CollectionVia_DomainNodeId'.</summary>
		/// <returns>IRelationPredicateBucket to work with.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoACL_Domain_CollectionVia_DomainNodeId()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_DomainFields.DomainNodeId, null, ComparisonOperator.Equal, this.NodeId));
			return toReturn;
		}
		

		/// <summary> Creates a filter bucket to retrieve the related entities of type 'ACL_NodeEntity' of the relation 'ACL_Node_CollectionVia_ParentNodeId'.</summary>
		/// <returns>IRelationPredicateBucket to work with.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoACL_Node_CollectionVia_ParentNodeId()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_NodeFields.ParentNodeId, null, ComparisonOperator.Equal, this.NodeId));
			return toReturn;
		}
		
		/// <summary> Creates a filter bucket to retrieve the related entity of type 'ACL_NodeEntity' referenced by ParentNodeId_To_ACL_Node.</summary>
		/// <returns>A new IRelationPredicateBucket instance, ready for usage with related data retrieval methods</returns>
		public virtual IRelationPredicateBucket GetRelationInfoParentNodeId_To_ACL_Node()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			// ParentNodeId can be null for a root node. The resulting predicate then compares
			// NodeId with a null value and returns no parent.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_NodeFields.NodeId, null, ComparisonOperator.Equal, this.ParentNodeId));
			return toReturn;
		}

		/// <summary>Creates and returns a new IEntityFields2 object which is ready for use with an PredicateExpression instance for this Entity Type.</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity);
		}
		
		/// <summary>Creates a new type default value provider for this Entity Type.</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary>Creates the entity factory for this entity type.</summary>
		/// <returns>Entity factory for this entity type.</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(ACL_NodeEntityFactory));
		}
	
	
		/// <summary> Adds the internal sub-Entity collections to the queue specified.</summary>
		/// <param name="collectionsQueue">The queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The base entries are enqueued first. Derived entries go after them so the dequeue
			// side lines up.
			collectionsQueue.Enqueue(_aCL_AllowDeny_CollectionVia_NodeId);
			collectionsQueue.Enqueue(_aCL_Domain_CollectionVia_DomainNodeId);
			collectionsQueue.Enqueue(_aCL_Node_CollectionVia_ParentNodeId);
		}
		
		/// <summary> Gets the data from the queue specified.</summary>
		/// <param name="collectionsQueue">The queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// The dequeue order must match the enqueue order in AddToMemberEntityCollectionsQueue
			// and CreateMemberEntityCollectionsQueue, which is AllowDeny, then Domain, then child
			// Node. Reordering one of these without the others casts a collection to the wrong
			// type and throws.
			_aCL_AllowDeny_CollectionVia_NodeId = (EntityCollection<ACL_AllowDenyEntity>)collectionsQueue.Dequeue();
			_aCL_Domain_CollectionVia_DomainNodeId = (EntityCollection<ACL_DomainEntity>)collectionsQueue.Dequeue();
			_aCL_Node_CollectionVia_ParentNodeId = (EntityCollection<ACL_NodeEntity>)collectionsQueue.Dequeue();
		}
		
		/// <summary> Determines whether there are populated member collections or references (excluding those related by FK).</summary>
		/// <returns>true if populated, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// This is a null check only, so a collection that was created but is still empty
			// counts as populated. Reading any collection property creates it and makes this
			// return true.
			if(_aCL_AllowDeny_CollectionVia_NodeId!= null)
			{
				return true;
			}
			if(_aCL_Domain_CollectionVia_DomainNodeId!= null)
			{
				return true;
			}
			if(_aCL_Node_CollectionVia_ParentNodeId!= null)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}
		
		/// <summary> Create the member collection queue.</summary>
		/// <param name="collectionsQueue">The queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);		
			// Each Dequeue consumes one flag per collection, in the same fixed order. A false flag
			// enqueues null, and that null then lands in the member field through
			// GetFromMemberEntityCollectionsQueue.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ?  new EntityCollection<ACL_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_AllowDenyEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ?  new EntityCollection<ACL_DomainEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_DomainEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ?  new EntityCollection<ACL_NodeEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_NodeEntityFactory))) : null);
		}
		

		/// <summary> Gets all related data objects, stored by the name of the member which holds them.</summary>
		/// <returns>Dictionary with per member name the related data object.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			// The dictionary keys are the member names used by SetRelatedEntity and
			// GetRelationsForField. Null members are still included as entries.
			toReturn.Add("ParentNodeId_To_ACL_Node", _parentNodeId_To_ACL_Node);
			toReturn.Add("ACL_AllowDeny_CollectionVia_NodeId", _aCL_AllowDeny_CollectionVia_NodeId);
			toReturn.Add("ACL_Domain_CollectionVia_DomainNodeId", _aCL_Domain_CollectionVia_DomainNodeId);
			toReturn.Add("ACL_Node_CollectionVia_ParentNodeId", _aCL_Node_CollectionVia_ParentNodeId);
			return toReturn;
		}
		
		/// <summary>Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			if(_aCL_AllowDeny_CollectionVia_NodeId!= null)
			{
				_aCL_AllowDeny_CollectionVia_NodeId.ActiveContext = base.ActiveContext;
			}
			if(_aCL_Domain_CollectionVia_DomainNodeId!= null)
			{
				_aCL_Domain_CollectionVia_DomainNodeId.ActiveContext = base.ActiveContext;
			}
			if(_aCL_Node_CollectionVia_ParentNodeId!= null)
			{
				_aCL_Node_CollectionVia_ParentNodeId.ActiveContext = base.ActiveContext;
			}
			if(_parentNodeId_To_ACL_Node!= null)
			{
				_parentNodeId_To_ACL_Node.ActiveContext = base.ActiveContext;
			}
        }

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_aCL_AllowDeny_CollectionVia_NodeId = null;
			_aCL_Domain_CollectionVia_DomainNodeId = null;
			_aCL_Node_CollectionVia_ParentNodeId = null;
			_parentNodeId_To_ACL_Node = null;

			// The member fields are nulled before dependency injection and the completion hook
			// run. Anything those hooks assign therefore survives and is not overwritten.
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		



		/// <summary> Sets up the collection which stores the names of the properties in this class which have a custom property.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			// These keys must match the field property names exactly. Renaming a field without
			// updating this list breaks FieldsCustomProperties lookups.
			_fieldsCustomProperties.Add("NodeId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("NodeName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("NotInheritPermissions", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SupportedPermissions", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ParentNodeId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _parentNodeId_To_ACL_Node</summary>
		private void DesetupSyncParentNodeId_To_ACL_Node(bool signalRelatedEntity, bool resetFKFields)
		{
			// The FK index passed here is ParentNodeId, so resetFKFields decides whether that
			// field is cleared. The field is nulled afterwards in every case, so the entity always
			// ends detached.
			base.PerformDesetupSyncRelatedEntity( _parentNodeId_To_ACL_Node, new PropertyChangedEventHandler( OnParentNodeId_To_ACL_NodePropertyChanged ), "ParentNodeId_To_ACL_Node", ACL_NodeEntity.Relations.ACL_NodeEntityUsingNodeIdParentNodeId, true, signalRelatedEntity, "ACL_Node_CollectionVia_ParentNodeId", resetFKFields, new int[] { (int)ACL_NodeFieldIndex.ParentNodeId } );
			_parentNodeId_To_ACL_Node = null;
		}
	
		/// <summary> setups the sync logic for member _parentNodeId_To_ACL_Node</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncParentNodeId_To_ACL_Node(IEntity2 relatedEntity)
		{
			// A reference-equality guard makes repeated assignment of the same entity a no-op.
			// Otherwise the old link is torn down first, with both signal and FK reset set to
			// true, before the new one is attached.
			if(_parentNodeId_To_ACL_Node!=relatedEntity)
			{		
				DesetupSyncParentNodeId_To_ACL_Node(true, true);
				_parentNodeId_To_ACL_Node = (ACL_NodeEntity)relatedEntity;
				// The empty array means no property of the parent is mirrored onto this entity.
				// This fits the handler, which ignores every property name.
				base.PerformSetupSyncRelatedEntity( _parentNodeId_To_ACL_Node, new PropertyChangedEventHandler( OnParentNodeId_To_ACL_NodePropertyChanged ), "ParentNodeId_To_ACL_Node", ACL_NodeEntity.Relations.ACL_NodeEntityUsingNodeIdParentNodeId, true, new string[] {  } );
			}
		}
		
		/// <summary> Handles property changed events of member _parentNodeId_To_ACL_Node</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event args</param>
		private void OnParentNodeId_To_ACL_NodePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}
		
		/// <summary> Initializes this entity by setting up members, setting the entity in a 'new' mode and setting the fields to their default values.</summary>
		/// <param name="validator">The validator to use for this instance</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// The order matters here. Fields are assigned before IsNew and the validator, and
			// InitClassMembers runs last, so its hooks see a fully set-up entity.
			OnInitializing();
			this.Fields = fields;
			base.IsNew = true;
			this.Validator = validator;
			InitClassMembers();

			OnInitialized();
		}
		/// <summary>Gets a new relations object with all relations of the ACL_NodeEntity.</summary>
		/// <returns>Relations object of the ACL_NodeEntity.</returns>
		public static new ALROREX.Infrastructure.DAL.RelationClasses.ACL_NodeRelations Relations { get { return new ALROREX.Infrastructure.DAL.RelationClasses.ACL_NodeRelations(); } }
		/// <summary>Returns a new PrefetchPathElement2 object which contains all information to prefetch the related entities of type 'ACL_AllowDenyCollection' for this entity.</summary>
		/// <returns>PrefetchPathElement2 the related entities of type 'ACL_AllowDenyCollection'</returns>
		public static IPrefetchPathElement2 PrefetchPathACL_AllowDeny_CollectionVia_NodeId {get { return new PrefetchPathElement2(new EntityCollection<ACL_AllowDenyEntity>((IEntityFactory2)EntityFactoryCache2.GetEntityFactory(typeof(ACL_AllowDenyEntityFactory))), (IEntityRelation)GetRelationsForField("ACL_AllowDeny_CollectionVia_NodeId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_AllowDenyEntity, 0, null, null, null, null, "ACL_AllowDeny_CollectionVia_NodeId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } }
		
		/// <summary>Returns a new PrefetchPathElement2 object which contains all information to prefetch the related entities of type 'ACL_DomainCollection' for this entity.</summary>
		/// <returns>PrefetchPathElement2 the related entities of type 'ACL_DomainCollection'</returns>
		public static IPrefetchPathElement2 PrefetchPathACL_Domain_CollectionVia_DomainNodeId {get { return new PrefetchPathElement2(new EntityCollection<ACL_DomainEntity>((IEntityFactory2)EntityFactoryCache2.GetEntityFactory(typeof(ACL_DomainEntityFactory))), (IEntityRelation)GetRelationsForField("ACL_Domain_CollectionVia_DomainNodeId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_DomainEntity, 0, null, null, null, null, "ACL_Domain_CollectionVia_DomainNodeId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } }
		
		/// <summary>Returns a new PrefetchPathElement2 object which contains all information to prefetch the related entities of type 'ACL_NodeCollection' for this entity.</summary>
		/// <returns>PrefetchPathElement2 the related entities of type 'ACL_NodeCollection'</returns>
		public static IPrefetchPathElement2 PrefetchPathACL_Node_CollectionVia_ParentNodeId {get { return new PrefetchPathElement2(new EntityCollection<ACL_NodeEntity>((IEntityFactory2)EntityFactoryCache2.GetEntityFactory(typeof(ACL_NodeEntityFactory))), (IEntityRelation)GetRelationsForField("ACL_Node_CollectionVia_ParentNodeId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity, 0, null, null, null, null, "ACL_Node_CollectionVia_ParentNodeId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } }
		
		/// <summary>Returns a new PrefetchPathElement2 object which contains all information to prefetch the related entities of type 'ACL_Node' and to be used for deeper fetches.</summary>
		/// <returns>PrefetchPathElement2 for use in a deeper fetch</returns>
		public static IPrefetchPathElement2 PrefetchPathParentNodeId_To_ACL_Node { get { return new PrefetchPathElement2(new EntityCollection<ACL_NodeEntity>((IEntityFactory2)EntityFactoryCache2.GetEntityFactory(typeof(ACL_NodeEntityFactory))), (IEntityRelation)GetRelationsForField("ParentNodeId_To_ACL_Node")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity, 0, null, null, null, null, "ParentNodeId_To_ACL_Node", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }

		#endregion
		
		#region Custom Properties
		/// <summary> The custom properties for this entity type.</summary>
		[XmlIgnore]
		[Browsable(false)]
		 public override Dictionary<string, string> CustomPropertiesOfType { get { return ACL_NodeEntity.CustomProperties;}}
		
		/// <summary> The custom properties for the type of this entity instance.</summary>
		[XmlIgnore]
		[Browsable(false)]
		 public static Dictionary<string, string> CustomProperties { get { return _customProperties;}}
		
		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a Hashtable which contains per custom property name a value.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return ACL_NodeEntity.FieldsCustomProperties;}}
		
		/// <summary> The custom properties for the fields of the type of this entity instance. The returned Dictionary contains per fieldname a Dictionary which contains per custom property name a value.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;}}
		#endregion

		#region Field Properties
		/// <summary> The NodeId property of the Entity ACL_Node</summary>
		public virtual System.Int32 NodeId
		{
			get { return (System.Int32)GetValue((int)ACL_NodeFieldIndex.NodeId, true); }
			set	{ SetValue((int)ACL_NodeFieldIndex.NodeId, value); }
		}

		/// <summary> The NodeName property of the Entity ACL_Node</summary>
		public virtual System.String NodeName
		{
			get { return (System.String)GetValue((int)ACL_NodeFieldIndex.NodeName, true); }
			set	{ SetValue((int)ACL_NodeFieldIndex.NodeName, value); }
		}

		/// <summary> The NotInheritPermissions property of the Entity ACL_Node</summary>
		public virtual System.Boolean NotInheritPermissions
		{
			get { return (System.Boolean)GetValue((int)ACL_NodeFieldIndex.NotInheritPermissions, true); }
			set	{ SetValue((int)ACL_NodeFieldIndex.NotInheritPermissions, value); }
		}

		/// <summary> The SupportedPermissions property of the Entity ACL_Node</summary>
		public virtual System.String SupportedPermissions
		{
			get { return (System.String)GetValue((int)ACL_NodeFieldIndex.SupportedPermissions, true); }
			set	{ SetValue((int)ACL_NodeFieldIndex.SupportedPermissions, value); }
		}

		/// <summary> The Description property of the Entity ACL_Node</summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)ACL_NodeFieldIndex.Description, true); }
			set	{ SetValue((int)ACL_NodeFieldIndex.Description, value); }
		}

		/// <summary> The ParentNodeId property of the Entity ACL_Node</summary>
		public virtual Nullable<System.Int32> ParentNodeId
		{
			// This getter passes false where the other getters pass true, which fits the nullable
			// type. A root node has no parent, so this returns null instead of a default int.
			get { return (Nullable<System.Int32>)GetValue((int)ACL_NodeFieldIndex.ParentNodeId, false); }
			set	{ SetValue((int)ACL_NodeFieldIndex.ParentNodeId, value); }
		}

		/// <summary> The TimeStamp property of the Entity ACL_Node</summary>
		public virtual System.Byte[] TimeStamp
		{
			// There is no setter, so this value is written only by the persistence layer and is
			// read-only to callers.
			get { return (System.Byte[])GetValue((int)ACL_NodeFieldIndex.TimeStamp, true); }
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'ACL_AllowDenyEntity' which are related to this entity via the field NodeId.</summary>
		[TypeContainedAttribute(typeof(ACL_AllowDenyEntity))]
		public virtual EntityCollection<ACL_AllowDenyEntity> ACL_AllowDeny_CollectionVia_NodeId
		{
			get
			{
				if(_aCL_AllowDeny_CollectionVia_NodeId==null)
				{
					_aCL_AllowDeny_CollectionVia_NodeId = new EntityCollection<ACL_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_AllowDenyEntityFactory)));
					// The name passed here is the reverse navigator on the related entity. The
					// collection uses it to point each added item back at this node.
					_aCL_AllowDeny_CollectionVia_NodeId.SetContainingEntityInfo(this, "NodeId_To_ACL_Node");
				}
				return _aCL_AllowDeny_CollectionVia_NodeId;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'ACL_DomainEntity' which are related to this entity via the field DomainNodeId.</summary>
		[TypeContainedAttribute(typeof(ACL_DomainEntity))]
		public virtual EntityCollection<ACL_DomainEntity> ACL_Domain_CollectionVia_DomainNodeId
		{
			get
			{
				if(_aCL_Domain_CollectionVia_DomainNodeId==null)
				{
					_aCL_Domain_CollectionVia_DomainNodeId = new EntityCollection<ACL_DomainEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_DomainEntityFactory)));
					_aCL_Domain_CollectionVia_DomainNodeId.SetContainingEntityInfo(this, "DomainNodeId_To_ACL_Node");
				}
				return _aCL_Domain_CollectionVia_DomainNodeId;
			}
		}

		/// <summary> Gets the EntityCollection with the child nodes of this node, related via the field ParentNodeId.</summary>
		[TypeContainedAttribute(typeof(ACL_NodeEntity))]
		public virtual EntityCollection<ACL_NodeEntity> ACL_Node_CollectionVia_ParentNodeId
		{
			get
			{
				if(_aCL_Node_CollectionVia_ParentNodeId==null)
				{
					_aCL_Node_CollectionVia_ParentNodeId = new EntityCollection<ACL_NodeEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_NodeEntityFactory)));
					// Children added here get this node as their ParentNodeId_To_ACL_Node, which
					// keeps both sides of the self-reference in step.
					_aCL_Node_CollectionVia_ParentNodeId.SetContainingEntityInfo(this, "ParentNodeId_To_ACL_Node");
				}
				return _aCL_Node_CollectionVia_ParentNodeId;
			}
		}

		/// <summary> Gets / sets the parent node of this node, related via the field ParentNodeId.</summary>
		[Browsable(false)]
		public virtual ACL_NodeEntity ParentNodeId_To_ACL_Node
		{
			get { return _parentNodeId_To_ACL_Node; }
			set
			{
				// During deserialization the link is wired directly on this side. Otherwise the
				// parent is asked to add or remove this entity in its child collection, and that
				// path calls back into SetupSync or DesetupSync here.
				if(this.IsDeserializing)
				{
					SetupSyncParentNodeId_To_ACL_Node(value);
				}
				else
				{
					// Assigning null when there is no current parent does nothing. When there is a
					// parent, the parent removes this entity from its child collection, which in
					// turn clears the reference here.
					if(value==null)
					{
						if(_parentNodeId_To_ACL_Node != null)
						{
							_parentNodeId_To_ACL_Node.UnsetRelatedEntity(this, "ACL_Node_CollectionVia_ParentNodeId");
						}
					}
					else
					{
						// Reassigning the same parent is skipped so that the entity is not
						// re-added to the parent's child collection.
						if(_parentNodeId_To_ACL_Node!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "ACL_Node_CollectionVia_ParentNodeId");
						}
					}
				}
			}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary> Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Returns the ALROREX.Infrastructure.DAL.EntityType enum value for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity; }
		}

		/// <summary> The auto-increment primary key of this entity.</summary>
		int IEntityWithAutoIntPK.PrimaryId
		{
			// This exposes the identity key. Its value means something only after the entity has
			// been saved or fetched.
			get { return this.NodeId; }
		}
		#endregion

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name ParentNodeId_To_ACL_Node</summary>
			public static readonly string ParentNodeId_To_ACL_Node = "ParentNodeId_To_ACL_Node";
			/// <summary>Member name ACL_AllowDeny_CollectionVia_NodeId</summary>
			public static readonly string ACL_AllowDeny_CollectionVia_NodeId = "ACL_AllowDeny_CollectionVia_NodeId";
			/// <summary>Member name ACL_Domain_CollectionVia_DomainNodeId</summary>
			public static readonly string ACL_Domain_CollectionVia_DomainNodeId = "ACL_Domain_CollectionVia_DomainNodeId";
			/// <summary>Member name ACL_Node_CollectionVia_ParentNodeId</summary>
			public static readonly string ACL_Node_CollectionVia_ParentNodeId = "ACL_Node_CollectionVia_ParentNodeId";
		}
    }
}
