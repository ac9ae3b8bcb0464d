using System;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections;


namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'DACL_Field'.<br/><br/></summary>
	[Serializable]
	public class DACL_FieldEntity : CommonEntityBase, ISerializable, IEntityWithAutoIntPK		
	{
		/// <summary>
		/// Related-record navigators. Each is null until first read, set or deserialized; several
		/// methods below test for null before touching them, so code here must not assume they
		/// exist.
		/// </summary>
		private EntityCollection<DACL_AllowDenyFieldEntity> _dACL_AllowDenyField_CollectionVia_FieldId;
		private EntityCollection<ACL_RoleEntity> _aCL_Role_CollectionVia_DACL_AllowDenyField;
		private DACL_TableEntity _tableId_To_DACL_Table;

		/// <summary>
		/// Type-wide tables shared by all instances. They are filled once by the static constructor
		/// and never changed after, so the property getters may hand them out directly.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static DACL_FieldEntity()
		{
			// Must run before any instance exists, because CustomPropertiesOfType and
			// FieldsCustomPropertiesOfType return these static tables and would return null
			// otherwise.
			SetupCustomPropertyHashtables();
		}


		#region Class Constructors
		/// <summary>Initializes a new instance of the <see cref="DACL_FieldEntity"/> class.</summary>
		public DACL_FieldEntity():base("DACL_FieldEntity")
		{
			// Every constructor goes through InitClassEmpty, so a new instance always starts with
			// IsNew set to true and all navigators cleared.
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>Initializes a new instance of the <see cref="DACL_FieldEntity"/> class using a predefined ISet instance.</summary>
		/// <param name="fields">A set of initial field values the entity will have.</param>
		public DACL_FieldEntity(IEntityFields2 fields):base("DACL_FieldEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>Initializes a new instance of the <see cref="DACL_FieldEntity"/> class using a predefined validator, used for validating the new entity.</summary>
		/// <param name="validator">The validator.</param>
		public DACL_FieldEntity(IValidator validator):base("DACL_FieldEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary>Initializes a new instance of the <see cref="DACL_FieldEntity"/> class.</summary>
		/// <param name="fieldId">PK value for DACL_Field which data should be fetched into this DACL_Field object</param>
		public DACL_FieldEntity(System.Int32 fieldId):base("DACL_FieldEntity")
		{
			InitClassEmpty(null, CreateFields());
			// Setting the key after InitClassEmpty leaves the entity marked as new; this
			// constructor only presets FieldId and does not read anything by itself.
			this.FieldId = fieldId;
		}

		/// <summary>Initializes a new instance of the <see cref="DACL_FieldEntity"/> class.</summary>
		/// <param name="fieldId">PK value for DACL_Field which data should be fetched into this DACL_Field object</param>
		/// <param name="validator">The custom validator object for this DACL_FieldEntity</param>
		public DACL_FieldEntity(System.Int32 fieldId, IValidator validator):base("DACL_FieldEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.FieldId = fieldId;
		}

		/// <summary>Private constructor, for internal use only</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected DACL_FieldEntity(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// In Fast mode these members are not written by GetObjectData, so reading them here
			// would fail; the collections then come back through
			// GetFromMemberEntityCollectionsQueue.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// The names read here must match those written in GetObjectData exactly, or the
				// value is lost when the object is read back.
				_dACL_AllowDenyField_CollectionVia_FieldId = (EntityCollection<DACL_AllowDenyFieldEntity>)info.GetValue("_dACL_AllowDenyField_CollectionVia_FieldId", typeof(EntityCollection<DACL_AllowDenyFieldEntity>));
				_aCL_Role_CollectionVia_DACL_AllowDenyField = (EntityCollection<ACL_RoleEntity>)info.GetValue("_aCL_Role_CollectionVia_DACL_AllowDenyField", typeof(EntityCollection<ACL_RoleEntity>));
				_tableId_To_DACL_Table = (DACL_TableEntity)info.GetValue("_tableId_To_DACL_Table", typeof(DACL_TableEntity));
				// The save listener is not serialized, so it is attached again here for the
				// restored table record; a null table, written when the entity was marked for
				// deletion, is skipped.
				if(_tableId_To_DACL_Table!=null)
				{
					_tableId_To_DACL_Table.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				// Called last, after all members are restored, so the fixup sees the full set of
				// related records.
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		#endregion


		/// <summary>Performs the desync setup when a FK field has been set. It will desync the relation with the referenced entity if it's set and correct for field changes made in related entities. For example, for a 1:n relation between Customer and Order, if the customer is already set and the CustomerID field is set, it will long customer.CustomerID to .CustomerID and will call Customer's PerformDesyncSetup</summary>
		/// <remarks>Will not reset fields after the desync setup, for backward compatibility. This method is used when a field value is changed, so resetting a field is not necessary.</remarks>
		/// <param name="fieldIndex">Index of the field which was changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Only TableId is a foreign key here. Changing it drops the in-memory table reference,
			// so the navigator cannot point to a table other than the one the key names.
			switch((DACL_FieldFieldIndex)fieldIndex)
			{
				case DACL_FieldFieldIndex.TableId:
					// The related table is told to drop this record, but TableId keeps the new
					// value just set.
					DesetupSyncTableId_To_DACL_Table(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				// These name strings must match MemberNames and the names used in
				// GetRelationsForField and GetRelatedData. An unknown name falls through and is
				// silently ignored.
				case "TableId_To_DACL_Table":
					this.TableId_To_DACL_Table = (DACL_TableEntity)entity;
					break;
				case "DACL_AllowDenyField_CollectionVia_FieldId":
					this.DACL_AllowDenyField_CollectionVia_FieldId.Add((DACL_AllowDenyFieldEntity)entity);
					break;
				case "ACL_Role_CollectionVia_DACL_AllowDenyField":
					// The role collection is read-only to callers because it is reached through
					// the allow/deny records. It is unlocked only for this one Add and locked
					// again at once.
					this.ACL_Role_CollectionVia_DACL_AllowDenyField.IsReadOnly = false;
					this.ACL_Role_CollectionVia_DACL_AllowDenyField.Add((ACL_RoleEntity)entity);
					this.ACL_Role_CollectionVia_DACL_AllowDenyField.IsReadOnly = true;
					break;
				default:
					break;
			}
		}
		
		/// <summary>Returns collection of relations of the passed referenceFieldName</summary>
		/// <returns>IRelationCollection instance</returns>
		/// <param name="fieldName">the name of the field to return referenced relations for</param>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return DACL_FieldEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Returns collection of relations of the passed fieldName</summary>
		/// <param name="fieldName">the name of the field to return relations for</param>
		/// <returns>IRelationCollection instance</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// An unknown field name returns an empty collection, not an exception.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "TableId_To_DACL_Table":
					toReturn.Add(Relations.DACL_TableEntityUsingTableId);
					break;
				case "DACL_AllowDenyField_CollectionVia_FieldId":
					toReturn.Add(Relations.DACL_AllowDenyFieldEntityUsingFieldId);
					break;
				case "ACL_Role_CollectionVia_DACL_AllowDenyField":
					// A field-to-role path takes two joins, the first through the allow/deny
					// table. The aliases "DACL_FieldEntity__" and "DACL_AllowDenyField_" must
					// match the alias used in
					// GetRelationInfoACL_Role_CollectionVia_DACL_AllowDenyField and in
					// PrefetchPathACL_Role_CollectionVia_DACL_AllowDenyField.
					toReturn.Add(Relations.DACL_AllowDenyFieldEntityUsingFieldId, "DACL_FieldEntity__", "DACL_AllowDenyField_", JoinHint.None);
					toReturn.Add(DACL_AllowDenyFieldEntity.Relations.ACL_RoleEntityUsingRoleId, "DACL_AllowDenyField_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary> Determines whether this entity has a one-way relation to the passed related entity. With 'Relation' is meant a predicate relation defined in code, not a database relationship.
		/// This is used by prefetch path logic and other QuerySpec features to determine if the given relation is possible.
		/// If passed null, it returns true if this entity has any one-way relation defined.</summary>
		/// <param name="propertyName">Name of the property which should be examined.</param>
		/// <returns>true if the relation is possible, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// This entity defines no one-way relations of its own, so the count stays 0 and the
			// answer always comes from the base class.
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
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field which connects this entity to the related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			// The role collection has no case here. It can only be filled through
			// SetRelatedEntityProperty, which unlocks it for the add.
			switch(fieldName)
			{
				case "TableId_To_DACL_Table":
					SetupSyncTableId_To_DACL_Table(relatedEntity);
					break;
				case "DACL_AllowDenyField_CollectionVia_FieldId":
					this.DACL_AllowDenyField_CollectionVia_FieldId.Add((DACL_AllowDenyFieldEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a single entity, it will set it to null, otherwise it will remove the entity from the collecion</summary>
		/// <param name="relatedEntity">Entity to unset</param>
		/// <param name="fieldName">Name of the field which connects this entity to the related entity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				// Passing false for signalRelatedEntity, because the table is the caller and
				// already knows. Passing true for resetFKFields, so TableId is reset along with
				// the reference.
				case "TableId_To_DACL_Table":
					DesetupSyncTableId_To_DACL_Table(false, true);
					break;
				case "DACL_AllowDenyField_CollectionVia_FieldId":
					base.PerformRelatedEntityRemoval(this.DACL_AllowDenyField_CollectionVia_FieldId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities this entity instance has a direct or indirect relation to, which are depending on this entity.
		/// This means for every direct or indirect related entity X of this entity all other entities of X which are depending on this entity
		/// (e.g. when this entity gets deleted, are as well deleted.) are returned. E.g. for OrderEntity this will return X=OrderEntity,Y=OrderDetailEntity (as
		/// when an order is deleted, the order detail entities for this order are deleted as well (as they're depending on the order). Then for X=OrderDetailEntity the method
		/// will return Y=all products entities for all order detail entities (there will be no duplicates, so OrderDetailEntity instances are returned only once) except the product
		/// entities related to this order entity instance.<br/><br/>
		/// This method always returns all instances, contrary to methods like GetDependingRelatedEntities which only return the entities if they aren't already retrieved.</summary>
		/// <returns>List of entity instances which directly or indirectly depend on this entity.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// Always returns an empty list; no related record is listed as depending on this one.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity instance has a direct or indirect relation to, which are depending on this entity.
		/// This means for every direct or indirect related entity X of this entity all other entities of X which are depending on this entity
		/// (e.g. when this entity gets deleted, are as well deleted.) are returned. E.g. for OrderEntity this will return X=OrderEntity,Y=OrderDetailEntity (as
		/// when an order is deleted, the order detail entities for this order are deleted as well (as they're depending on the order). Then for X=OrderDetailEntity the method
		/// will return Y=all products entities for all order detail entities (there will be no duplicates, so OrderDetailEntity instances are returned only once) except the product
		/// entities related to this order entity instance.<br/><br/>
		/// This method doesn't take into account entity instances which are already fetched and already in memory, as this method is used when the entity is deleted and will
		/// do the cascading deletes.</summary>
		/// <returns>List of entity instances which directly or indirectly depend on this entity.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The owning table, if one is loaded, is listed here; the allow/deny records are not.
			if(_tableId_To_DACL_Table!=null)
			{
				toReturn.Add(_tableId_To_DACL_Table);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all member entity collections, nested into this entity instance.
		/// This method is used when persisting this entity instance to SQL Server, to be able to perform a recursive save for all entities referenced
		/// by this entity instance.<br/><br/></summary>
		/// <returns>List of member entity collections.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// Only the allow/deny collection is listed for recursive saves. The role collection is
			// read-only and is not saved through this record.
			return new List<IEntityCollection2>(new IEntityCollection2[] { DACL_AllowDenyField_CollectionVia_FieldId });
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A collection is written only if it is non-empty and the entity is not marked for
				// deletion; otherwise null is written. The constructor reads the same names, so
				// renaming a key here or there breaks round trips.
				info.AddValue("_dACL_AllowDenyField_CollectionVia_FieldId", ((this._dACL_AllowDenyField_CollectionVia_FieldId!=null) && (this._dACL_AllowDenyField_CollectionVia_FieldId.Count>0) && !this.MarkedForDeletion?this._dACL_AllowDenyField_CollectionVia_FieldId:null));
				info.AddValue("_aCL_Role_CollectionVia_DACL_AllowDenyField", ((this._aCL_Role_CollectionVia_DACL_AllowDenyField!=null) && (this._aCL_Role_CollectionVia_DACL_AllowDenyField.Count>0) && !this.MarkedForDeletion?this._aCL_Role_CollectionVia_DACL_AllowDenyField:null));
				info.AddValue("_tableId_To_DACL_Table", (!this.MarkedForDeletion?this._tableId_To_DACL_Table:null));
			}
			// Base data is written after the members in every mode, including Fast.
			base.GetObjectData(info, context);
		}

		/// <summary>Returns an IPredicateExpression which filters on the current values of the fields marked as Unique Constraint in this entity instance.
		/// Uses field values which have been read from the database. If no unique constraint filterfield has a value set, the returned expression will have no filtering predicates.</summary>
		/// <returns>A new IPredicateExpression instance which can be used to fetch entities based on the fields marked as Unique Constraint, with uniqueness guaranteed by the db.</returns>
		public IPredicateExpression ConstructFilterForUCFieldNameTableId()
		{
			IPredicateExpression filter = new PredicateExpression();
			// FieldName together with TableId form the unique key; a field name is unique only
			// within its table. Both predicates compare against the fields' values with the Equal
			// operator.
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)DACL_FieldFieldIndex.FieldName], null, ComparisonOperator.Equal));
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)DACL_FieldFieldIndex.TableId], null, ComparisonOperator.Equal));
			return filter;
		}

		
		/// <summary>Tests the original value buffer (the value as it was originally read from the persistent storage) of field to see if that field is null.
		/// Used primarily for concurrency checks.</summary>
		/// <param name="fieldIndex">Index of the field within EntityFields for this entity, ranging from 0 up to number of fields of this entity.</param>
		/// <returns>True if field's value is null, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(DACL_FieldFieldIndex fieldIndex)
		{
			// This reads IsNull on the field object; per the summary it is meant to test the value
			// originally read from the database.
			return (this.Fields[(int)fieldIndex].IsNull);
		}
		
		/// <summary>Tests field to see if that field is null.</summary>
		/// <param name="fieldIndex">Index of the field within EntityFields for this entity, ranging from 0 up to number of fields of this entity.</param>
		/// <returns>True if field's value is null, false otherwise.</returns>
		public bool TestCurrentFieldValueForNull(DACL_FieldFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}
		
		/// <summary>Returns the list of IEntityRelation objects which represents all relationships defined in code for this entity.</summary>
		/// <returns>A list of all IEntityRelation instances defined in this entity</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new DACL_FieldRelations().GetAllRelations();
		}

		/// <summary>Gets the filter containing a predicate which it uses to fetch the related entities through a relation in related entities.</summary>
		/// <returns>Relation specific filter/predicate, which should be added to a collection which is the target of related entities fetch. Returns empty relation filter if
		/// an unknown relation instance is passed, e.g. when no filter is available for that relation. No exceptions are thrown.</returns>
		/// <remarks>Used by the prefetch path generator as predicate to navigate from entity to related entities.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_AllowDenyField_CollectionVia_FieldId()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// Selects the allow/deny records whose FieldId equals this record's key. On a new,
			// unsaved record the key may not yet hold a stored value.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_AllowDenyFieldFields.FieldId, null, ComparisonOperator.Equal, this.FieldId));
			return bucket;
		}

		/// <summary>Gets the filter containing a predicate which it uses to fetch the related entities through a relation in related entities.</summary>
		/// <returns>Relation specific filter/predicate, which should be added to a collection which is the target of related entities fetch. Returns empty relation filter if
		/// an unknown relation instance is passed, e.g. when no filter is available for that relation. No exceptions are thrown.</returns>
		/// <remarks>Used by the prefetch path generator as predicate to navigate from entity to related entities.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoACL_Role_CollectionVia_DACL_AllowDenyField()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The two-join relation path must be added before the predicate, because the predicate
			// refers to the alias "DACL_FieldEntity__" that the path introduces.
			bucket.Relations.AddRange(GetRelationsForFieldOfType("ACL_Role_CollectionVia_DACL_AllowDenyField"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_FieldFields.FieldId, null, ComparisonOperator.Equal, this.FieldId, "DACL_FieldEntity__"));
			return bucket;
		}

		/// <summary>Gets the filter containing a predicate which it uses to fetch the related entities through a relation in related entities.</summary>
		/// <returns>Relation specific filter/predicate, which should be added to a collection which is the target of related entities fetch. Returns empty relation filter if
		/// an unknown relation instance is passed, e.g. when no filter is available for that relation. No exceptions are thrown.</returns>
		/// <remarks>Used by the prefetch path generator as predicate to navigate from entity to related entities.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoTableId_To_DACL_Table()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_TableFields.TableId, null, ComparisonOperator.Equal, this.TableId));
			return bucket;
		}


		/// <summary> Creates the fields collection object used by this class, initialized for this entity type. Is used in the constructors.</summary>
		/// <returns>A IEntityFields2 reference to a new instance of the EntityFields collection object for the entity DACL_FieldEntity.</returns>
		protected virtual IEntityFields2 CreateFields() 
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.DACL_FieldEntity);
		}

		/// <summary>Creates the TypeDefaultValue provider for this entity class.</summary>
		/// <returns>The requested type default value provider instance.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates the entity factory for this type.</summary>
		/// <returns>The ready to use entity factory.</returns>
		protected override IEntityFactory2 CreateEntityFactory() 
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(DACL_FieldEntityFactory));
		}

		/// <summary>Adds the member collections to the collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The enqueue order must match the dequeue order in
			// GetFromMemberEntityCollectionsQueue and in CreateMemberEntityCollectionsQueue:
			// allow/deny first, then roles. Null entries are queued as they are.
			collectionsQueue.Enqueue(_dACL_AllowDenyField_CollectionVia_FieldId);
			collectionsQueue.Enqueue(_aCL_Role_CollectionVia_DACL_AllowDenyField);
		}

		/// <summary>Gets the member collections from the collections queue. Used by deserialization.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// The order must match AddToMemberEntityCollectionsQueue, or each collection is cast
			// to the wrong type.
			_dACL_AllowDenyField_CollectionVia_FieldId = (EntityCollection<DACL_AllowDenyFieldEntity>) collectionsQueue.Dequeue();
			_aCL_Role_CollectionVia_DACL_AllowDenyField = (EntityCollection<ACL_RoleEntity>) collectionsQueue.Dequeue();
		}
		
		/// <summary>Determines whether this entity instance has populated member entity collections.</summary>
		/// <returns>true if it has populated member entity collections, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections() 
		{
			// An instance counts as populated once a navigator has been created, even if that
			// collection is empty.
			if((_dACL_AllowDenyField_CollectionVia_FieldId!=null))
			{
				return true;
			}
			if((_aCL_Role_CollectionVia_DACL_AllowDenyField!=null))
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue, filled with the required flags of which member entity collections have to be created.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One required flag is taken per collection, in the same allow/deny-then-roles order.
			// When the flag is false, null is queued so the positions still line up.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_AllowDenyFieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyFieldEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<ACL_RoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory))) : null);
		}
		
		/// <summary>Gets a Dictionary with the name of the Related Entity as Key and the related Entity as Value.
		/// This method is used by property Get methods to speed up retrieving Related Entities preset in the Relations Property.
		/// HelperMethods to fill this Dictionary are available.</summary>
		/// <returns>Dictionary with the name of the Related Entity as Key and the related Entity as Value</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			return new Dictionary<string, object>()
					{
					{ "TableId_To_DACL_Table", _tableId_To_DACL_Table },
					{ "DACL_AllowDenyField_CollectionVia_FieldId", _dACL_AllowDenyField_CollectionVia_FieldId },
					{ "ACL_Role_CollectionVia_DACL_AllowDenyField", _aCL_Role_CollectionVia_DACL_AllowDenyField },
					};
		}

		/// <summary>Adds the internals to the context by setting the ActiveContext property of all member collections and add any nested entities if present.</summary>
		protected override void AddInternalsToContext() 
		{
			// Each navigator may be null here because it is created only when first read; a null
			// one is skipped.
			if((_dACL_AllowDenyField_CollectionVia_FieldId!= null))
			{
				_dACL_AllowDenyField_CollectionVia_FieldId.ActiveContext = this.ActiveContext;
			}
			if((_aCL_Role_CollectionVia_DACL_AllowDenyField!= null))
			{
				_aCL_Role_CollectionVia_DACL_AllowDenyField.ActiveContext = this.ActiveContext;
			}
			if((_tableId_To_DACL_Table!=null))
			{
				_tableId_To_DACL_Table.ActiveContext = this.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// The navigators are cleared before dependency injection and
			// OnInitClassMembersComplete run, so those hooks always see an empty relation state.
			_dACL_AllowDenyField_CollectionVia_FieldId = null;
			_aCL_Role_CollectionVia_DACL_AllowDenyField = null;
			_tableId_To_DACL_Table = null;

			
			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom properties hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			// There is one empty per-field table for each of the four fields. No custom properties
			// are defined, but a lookup by any of these field names always finds a table.
			_fieldsCustomProperties.Add("FieldId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FieldName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TableId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}
		
		/// <summary>Removes the sync logic for member _tableId_To_DACL_Table</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncTableId_To_DACL_Table(bool signalRelatedEntity, bool resetFKFields)
		{
			// The name "DACL_Field_CollectionVia_TableId" is the collection on the table side that
			// holds this record; the table setter below uses the same name.
			base.PerformDesetupSyncRelatedEntity(_tableId_To_DACL_Table, new PropertyChangedEventHandler( OnTableId_To_DACL_TablePropertyChanged ), "TableId_To_DACL_Table", DACL_FieldEntity.Relations.DACL_TableEntityUsingTableId, true, signalRelatedEntity, "DACL_Field_CollectionVia_TableId", resetFKFields, new int[] { (int)DACL_FieldFieldIndex.TableId } );
			_tableId_To_DACL_Table = null;
		}
		
		/// <summary>setups the sync logic for member _tableId_To_DACL_Table</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncTableId_To_DACL_Table(IEntity2 relatedEntity)
		{
			// Re-setting the same instance does nothing, so the listener is not attached twice.
			if(_tableId_To_DACL_Table!=relatedEntity)
			{		
				// The old table is detached first, signalled and with its key reset, before the
				// new one is attached.
				DesetupSyncTableId_To_DACL_Table(true, true);
				_tableId_To_DACL_Table = (DACL_TableEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity(_tableId_To_DACL_Table, new PropertyChangedEventHandler( OnTableId_To_DACL_TablePropertyChanged ), "TableId_To_DACL_Table", DACL_FieldEntity.Relations.DACL_TableEntityUsingTableId, true, new string[] {  } );
			}
		}

		/// <summary>Event handler for handling a change in the member _tableId_To_DACL_Table</summary>
		private void OnTableId_To_DACL_TablePropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				// A change to the table's TableId needs no action here; every property change
				// falls through.
				case "TableId":
				default:
					break;
			}
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this DACL_FieldEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields;
			// The entity is marked new before InitClassMembers, so any injection or init hooks see
			// a new entity.
			this.IsNew = true;
			Validator = validator;
			InitClassMembers();


			OnInitialized();
		}

		/// <summary>Gets the relations of this entity.</summary>
		/// <returns></returns>
		public static DACL_FieldRelations Relations { get {return new DACL_FieldRelations();}}

		/// <summary> Gets the custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties { get { return _customProperties; } }

		/// <summary> Gets the custom properties hashtable per field for this entity/>.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties; } }

		/// <summary>Retrieves all related entities of type 'DACL_AllowDenyFieldEntity' using the PrefetchPath object passed. This method is used by
		/// prefetch path logic.</summary>
		/// <returns>IPrefetchPathElement2 instance which represents an element of a prefetch path, having all details of the relation to walk in the hierarchy and what related entities to fetch along the way</returns>
		public static IPrefetchPathElement2 PrefetchPathDACL_AllowDenyField_CollectionVia_FieldId
		{
			// Index 0 is used because GetRelationsForField returns one relation for this name.
			get { return new PrefetchPathElement2(new EntityCollection<DACL_AllowDenyFieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyFieldEntityFactory))), (IEntityRelation)GetRelationsForField("DACL_AllowDenyField_CollectionVia_FieldId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.DACL_FieldEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyFieldEntity, 0, null, null, null, null, "DACL_AllowDenyField_CollectionVia_FieldId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Retrieves all related entities of type 'ACL_RoleEntity' using the PrefetchPath object passed. This method is used by
		/// prefetch path logic.</summary>
		/// <returns>IPrefetchPathElement2 instance which represents an element of a prefetch path, having all details of the relation to walk in the hierarchy and what related entities to fetch along the way</returns>
		public static IPrefetchPathElement2 PrefetchPathACL_Role_CollectionVia_DACL_AllowDenyField
		{
			// The aliases set here must match the first join in GetRelationsForField for the role
			// path. Without them the intermediate relation would not line up with the two-join
			// path passed in.
			get { IEntityRelation intermediateRelation=DACL_FieldEntity.Relations.DACL_AllowDenyFieldEntityUsingFieldId;
				intermediateRelation.SetAliases(string.Empty, "DACL_AllowDenyField_");
				return new PrefetchPathElement2(new EntityCollection<ACL_RoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_FieldEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, 0, null, null, GetRelationsForField("ACL_Role_CollectionVia_DACL_AllowDenyField"), null, "ACL_Role_CollectionVia_DACL_AllowDenyField", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany); }
		}

		/// <summary>Retrieves all related entities of type 'DACL_TableEntity' using the PrefetchPath object passed. This method is used by
		/// prefetch path logic.</summary>
		/// <returns>IPrefetchPathElement2 instance which represents an element of a prefetch path, having all details of the relation to walk in the hierarchy and what related entities to fetch along the way</returns>
		public static IPrefetchPathElement2 PrefetchPathTableId_To_DACL_Table
		{
			// The table path is a plain EntityCollection, not a typed one, and is declared
			// ManyToOne because each table can have many fields.
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableEntityFactory))), (IEntityRelation)GetRelationsForField("TableId_To_DACL_Table")[0], (int)ALROREX.Infrastructure.DAL.EntityType.DACL_FieldEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, 0, null, null, null, null, "TableId_To_DACL_Table", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return DACL_FieldEntity.CustomProperties;}}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return DACL_FieldEntity.FieldsCustomProperties;}}

		/// <summary>The FieldId property of the Entity DACL_Field</summary>
		public virtual System.Int32 FieldId
		{
			get { return (System.Int32)GetValue((int)DACL_FieldFieldIndex.FieldId, true); }
			set	{ SetValue((int)DACL_FieldFieldIndex.FieldId, value); }
		}

		/// <summary>The FieldName property of the Entity DACL_Field</summary>
		public virtual System.String FieldName
		{
			get { return (System.String)GetValue((int)DACL_FieldFieldIndex.FieldName, true); }
			set	{ SetValue((int)DACL_FieldFieldIndex.FieldName, value); }
		}

		/// <summary>The TableId property of the Entity DACL_Field</summary>
		public virtual System.Int32 TableId
		{
			get { return (System.Int32)GetValue((int)DACL_FieldFieldIndex.TableId, true); }
			set	{ SetValue((int)DACL_FieldFieldIndex.TableId, value); }
		}

		/// <summary>The TimeStamp property of the Entity DACL_Field</summary>
		public virtual System.Byte[] TimeStamp
		{
			// There is no setter for TimeStamp; it only holds the value read from the database.
			get { return (System.Byte[])GetValue((int)DACL_FieldFieldIndex.TimeStamp, true); }
		}


		/// <summary>Represents the navigator which is mapped onto the association 'DACL_Field.DACL_AllowDenyField_CollectionVia_FieldId - DACL_AllowDenyField.FieldId_To_DACL_Field (1:n)'.</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(DACL_AllowDenyFieldEntity))]
		public virtual EntityCollection<DACL_AllowDenyFieldEntity> DACL_AllowDenyField_CollectionVia_FieldId
		{
			get
			{
				// The collection is created on first read and tied back to this record through the
				// allow/deny side's "FieldId_To_DACL_Field" navigator. Code that needs to tell
				// "never loaded" from "empty" must read the private field instead.
				if(_dACL_AllowDenyField_CollectionVia_FieldId==null)
				{
					_dACL_AllowDenyField_CollectionVia_FieldId = new EntityCollection<DACL_AllowDenyFieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyFieldEntityFactory)));
					_dACL_AllowDenyField_CollectionVia_FieldId.SetContainingEntityInfo(this, "FieldId_To_DACL_Field");
				}
				return _dACL_AllowDenyField_CollectionVia_FieldId;
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'DACL_Field.ACL_Role_CollectionVia_DACL_AllowDenyField (m:n)'.</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(ACL_RoleEntity))]
		public virtual EntityCollection<ACL_RoleEntity> ACL_Role_CollectionVia_DACL_AllowDenyField
		{
			get
			{
				if(_aCL_Role_CollectionVia_DACL_AllowDenyField==null)
				{
					_aCL_Role_CollectionVia_DACL_AllowDenyField = new EntityCollection<ACL_RoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory)));
					// Locked on creation; only SetRelatedEntityProperty unlocks it, and only for
					// one add.
					_aCL_Role_CollectionVia_DACL_AllowDenyField.IsReadOnly=true;
				}
				return _aCL_Role_CollectionVia_DACL_AllowDenyField;
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'DACL_Field.TableId_To_DACL_Table (1:1)'.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual DACL_TableEntity TableId_To_DACL_Table
		{
			get
			{
				return _tableId_To_DACL_Table;
			}
			set
			{
				// During deserialization the reference is attached directly, without signalling
				// the table, because the table side is being restored at the same time.
				if(this.IsDeserializing)
				{
					SetupSyncTableId_To_DACL_Table(value);
				}
				else
				{
					if(value==null)
					{
						if(_tableId_To_DACL_Table != null)
						{
							// Clearing goes through the table, which is expected to call back into
							// UnsetRelatedEntity here; setting null when no table is set does
							// nothing.
							_tableId_To_DACL_Table.UnsetRelatedEntity(this, "DACL_Field_CollectionVia_TableId");
						}
					}
					else
					{
						// A new table is attached by asking that table to add this record, so both
						// sides are updated together; assigning the same table again does nothing.
						if(_tableId_To_DACL_Table!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "DACL_Field_CollectionVia_TableId");
						}
					}
				}
			}
		}


		/// <summary>Gets the inheritance hierarchy type. Is needed to improve performance for higher up the hierarchy. See PerformMissingOriginalCheckBecauseOfMissingSupertypeInformation for examples.</summary>
		/// <returns>Inheritance hierarchy type of this entity class</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}}

		/// <summary>Gets if this instance is a subtype, or a supertype</summary>
		protected override bool LLBLGenProIsSubType { get { return false;}}

		/// <summary>
		/// Returns the EntityType value for this instance.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.DACL_FieldEntity; } 
		}

		#region IEntityWithAutoIntPK Members

		int IEntityWithAutoIntPK.PrimaryId {
			get {
				// The auto-numbered primary key is FieldId.
				return this.FieldId;
			}
		}

		#endregion

		public static class MemberNames
		{
			/// <summary>
			/// These strings must stay equal to the case labels used in SetRelatedEntityProperty,
			/// GetRelationsForField and GetRelatedData.
			/// </summary>
			public static readonly string TableId_To_DACL_Table = "TableId_To_DACL_Table";
			public static readonly string DACL_AllowDenyField_CollectionVia_FieldId = "DACL_AllowDenyField_CollectionVia_FieldId";
			public static readonly string ACL_Role_CollectionVia_DACL_AllowDenyField = "ACL_Role_CollectionVia_DACL_AllowDenyField";
		}
	}
}
