using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'ACL_RoleInRole'.<br/><br/></summary>
	[Serializable]
	public class ACL_RoleInRoleEntity : CommonEntityBase
		, ISerializable, IEntityFromRelation2
	{
		private ACL_RoleEntity _parentRoleId_To_ACL_Role;
		private ACL_RoleEntity _roleId_To_ACL_Role;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static ACL_RoleInRoleEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ACL_RoleInRoleEntity() : base("ACL_RoleInRoleEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		public ACL_RoleInRoleEntity(IEntityFields2 fields) : base("ACL_RoleInRoleEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this ACL_RoleInRoleEntity</param>
		public ACL_RoleInRoleEntity(IValidator validator) : base("ACL_RoleInRoleEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
				
		/// <summary> CTor</summary>
		/// <param name="roleId">PK value for ACL_RoleInRole which data should be fetched into this ACL_RoleInRole object</param>
		/// <param name="parentRoleId">PK value for ACL_RoleInRole which data should be fetched into this ACL_RoleInRole object</param>
		public ACL_RoleInRoleEntity(System.Int32 roleId, System.Int32 parentRoleId) : base("ACL_RoleInRoleEntity")
		{
			InitClassEmpty(null, CreateFields());
			this.RoleId = roleId;
			this.ParentRoleId = parentRoleId;
		}

		/// <summary> CTor</summary>
		/// <param name="roleId">PK value for ACL_RoleInRole which data should be fetched into this ACL_RoleInRole object</param>
		/// <param name="parentRoleId">PK value for ACL_RoleInRole which data should be fetched into this ACL_RoleInRole object</param>
		/// <param name="validator">The custom validator object for this ACL_RoleInRoleEntity</param>
		public ACL_RoleInRoleEntity(System.Int32 roleId, System.Int32 parentRoleId, IValidator validator) : base("ACL_RoleInRoleEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.RoleId = roleId;
			this.ParentRoleId = parentRoleId;
		}

		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected ACL_RoleInRoleEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Related roles are only read back when the serializer is not in Fast mode, mirroring
			// GetObjectData; the two sides must agree on this check or the stream will be read
			// with the wrong layout.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_parentRoleId_To_ACL_Role = (ACL_RoleEntity)info.GetValue("_parentRoleId_To_ACL_Role", typeof(ACL_RoleEntity));
				if(_parentRoleId_To_ACL_Role!=null)
				{
					// Deserialized related roles are rewired to OnEntityAfterSave by hand, since
					// no property setter runs here; without it a saved parent role would not push
					// its new key into this entity.
					_parentRoleId_To_ACL_Role.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				_roleId_To_ACL_Role = (ACL_RoleEntity)info.GetValue("_roleId_To_ACL_Role", typeof(ACL_RoleEntity));
				if(_roleId_To_ACL_Role!=null)
				{
					_roleId_To_ACL_Role.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				// Fixup runs only after both navigators are restored, so that it sees the complete
				// object graph.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Gets called when the entity object has to setup its internal state to contain up-to-date information for the fields which are marked dirty. The entity
		/// is re-synced with the PK values of the related entities</summary>
		/// <param name="fieldIndex">The field which was changed which caused the resync.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// A change to a foreign-key field detaches the role object that field pointed to, so
			// the navigator never keeps a role whose ID no longer matches.
			switch((ACL_RoleInRoleFieldIndex)fieldIndex)
			{
				case ACL_RoleInRoleFieldIndex.RoleId:
					// The arguments (true, false) signal the old role to drop this entity but
					// leave the FK field unreset, because the new value was just written there.
					DesetupSyncRoleId_To_ACL_Role(true, false);
					break;
				case ACL_RoleInRoleFieldIndex.ParentRoleId:
					DesetupSyncParentRoleId_To_ACL_Role(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>ready to use inheritance info provider instance.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>returns the implementation of the ITypeDefaultValue interface used by LLBLGen Pro to retrieve type default values. Used for custom overriding the default values
		/// for supported field types, namely enum and value types</summary>
		/// <returns>An instance of an implementation of the ITypeDefaultValue interface</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			// Unknown property names are ignored without error, so a misspelled prefetch name
			// leaves the navigator null.
			switch(propertyName)
			{
				case "ParentRoleId_To_ACL_Role":
					this.ParentRoleId_To_ACL_Role = (ACL_RoleEntity)entity;
					break;
				case "RoleId_To_ACL_Role":
					this.RoleId_To_ACL_Role = (ACL_RoleEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary> Retrieves the related entity of type 'ACL_RoleEntity', using a relation of type 'm:1'</summary>
		/// <param name="fieldName">Name of field which is mapped onto the related field.</param>
		/// <returns>A share of the created EntityRelation object, configured for this 'Entity - related Entity' relation</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return ACL_RoleInRoleEntity.GetRelationsForField(fieldName);
		}
		
		/// <summary> Retrieves the Relation objects which are represent the relations started from this entity, for the field specified.</summary>
		/// <param name="fieldName">Name of field which is mapped onto the related field.</param>
		/// <returns>A Relation instance, otherwise please throw an ORMQueryConstructionException error.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			// An unknown field name yields an empty collection, not an exception, so callers that
			// index [0] must pass a known name.
			switch(fieldName)
			{
				case "ParentRoleId_To_ACL_Role":
					relations.Add(ACL_RoleInRoleEntity.Relations.ACL_RoleEntityUsingParentRoleId);
					break;
				case "RoleId_To_ACL_Role":
					relations.Add(ACL_RoleInRoleEntity.Relations.ACL_RoleEntityUsingRoleId);
					break;
				default:
					break;
			}
			return relations;
		}

		/// <summary>Checks if the relation mapped by the property with the name specified is a one way / single sided relation. If the passed in name is null, it
		/// will return true if the entity has any single-sided relation</summary>
		/// <param name="propertyName">Name of the property which is mapped onto the relation to check, or null to check if the entity has any relation/ which is single sided</param>
		/// <returns>true if the relation is single sided / one way (so the opposite relation isn't present), false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// The count stays zero because this entity declares no one-way relations, so the null
			// case defers entirely to the base class.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		
		/// <summary> Retrieves the related entity object of the passed in relatedEntity, by looking at the fieldname specified if it is available.</summary>
		/// <param name="relatedEntity">The related entity to setup the internal management for</param>
		/// <param name="fieldName">Name of the field to map the related entity onto.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ParentRoleId_To_ACL_Role":
					SetupSyncParentRoleId_To_ACL_Role(relatedEntity);
					break;
				case "RoleId_To_ACL_Role":
					SetupSyncRoleId_To_ACL_Role(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary> Disassociates the related entity passed in from the entity in the field specified. It will reset the foreign key
		/// fields pointing to the related entity, to null. If signalRelatedEntityManyToOne is set to true, it will call the method UnsetRelatedEntity on the related entity
		/// to break the bidirectional relation.</summary>
		/// <param name="relatedEntity">The related entity to disassociate from this entity</param>
		/// <param name="fieldName">Name of the field to map the related entity onto.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the related entity of this unset action</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// UnsetRelatedEntity ignores the relatedEntity and signal arguments and always resets
			// the FK field without calling back the role, which avoids an endless mutual unset.
			switch(fieldName)
			{
				case "ParentRoleId_To_ACL_Role":
					DesetupSyncParentRoleId_To_ACL_Role(false, true);
					break;
				case "RoleId_To_ACL_Role":
					DesetupSyncRoleId_To_ACL_Role(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Creates a list of all Entity Relations for which this entity is the source of the relation, or is a sub-type of the source.</summary>
		/// <returns>A list with IEntityRelation objects, one for each relation for which this entity instance is the source of a relation, or is a subtype of the source of the relation.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ACL_RoleInRoleRelations().GetAllRelations();
		}
		
		/// <summary>Creates a list of all entity instances which directly depend on this IEntity instance via a FK constraint and have a Cascade Delete action defined.</summary>
		/// <returns>A list with IEntity objects, e.g.: all child-entities in a 1:n relation.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// The list stays empty because no cascade-delete children are defined for this entity.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		
		/// <summary>Creates a list of all entity instances on which this IEntity instance depends via a FK constraint.</summary>
		/// <returns>A list with IEntity objects, e.g.: the parent entity in a relation of the 1: side.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			// Only role objects that are actually loaded are returned; an FK value without a
			// fetched role adds nothing.
			List<IEntity2> toReturn = new List<IEntity2>();

			if(_parentRoleId_To_ACL_Role!=null)
			{
				toReturn.Add(_parentRoleId_To_ACL_Role);
			}
			if(_roleId_To_ACL_Role!=null)
			{
				toReturn.Add(_roleId_To_ACL_Role);
			}

			return toReturn;
		}
		
		/// <summary>Creates a list of all IEntityCollection m:n instances of the entities described in the internal Relation map.</summary>
		/// <returns>A list with IEntityCollection objects.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>Serializes this entity using the .NET serialization routines, optimized for WAN usage.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Must match the check in the deserialization constructor, otherwise reading fails.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// An entity marked for deletion writes null navigators, so a deleted link does not
				// drag its roles into the stream.
				info.AddValue("_parentRoleId_To_ACL_Role", (!this.MarkedForDeletion?_parentRoleId_To_ACL_Role:null));
				info.AddValue("_roleId_To_ACL_Role", (!this.MarkedForDeletion?_roleId_To_ACL_Role:null));
			}
			// The base data is written after the navigators, whichever mode is active.
			base.GetObjectData(info, context);
		}

		/// <summary>Tests if for the field with FieldIndex fieldIndex there is an original value available, so the fetched value of the field. </summary>
		/// <param name="fieldIndex">Index of the field to test if that field has an original value</param>
		/// <returns>True if the field has an original value available (is not null), otherwise false</returns>
		public bool TestOriginalFieldValueForNull(ACL_RoleInRoleFieldIndex fieldIndex)
		{
			// Reads the IsNull flag of the field itself, not its CurrentValue; the base call below
			// checks the current value.
			return (Fields[(int)fieldIndex].IsNull);
		}

		/// <summary>Tests if for the field with FieldIndex fieldIndex there is a current value available, so the currently set value, which can be different from the original. </summary>
		/// <param name="fieldIndex">Index of the field to test if that field has a current value</param>
		/// <returns>True if the field has a current value available (is not null), otherwise false</returns>
		public bool TestCurrentFieldValueForNull(ACL_RoleInRoleFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Creates a new IRelationPredicateBucket object with a filter based on the foreign key in this entity which represents
		/// the relation with the parent 'ACL_RoleEntityUsingParentRoleId', which is mapped onto the private field '_parentRoleId_To_ACL_Role'. This bucket can be used to fetch
		/// all ACL_RoleEntity objects, related to this entity through the relation above.</summary>
		/// <returns>A new IRelationPredicateBucket instance, which can be used to fetch all related parent ACL_RoleEntity entities.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoParentRoleId_To_ACL_Role()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// ParentRoleId is matched against ACL_Role.RoleId; with ParentRoleId 7 the bucket
			// filters roles where RoleId == 7.
			bucket.PredicateExpression.Add(ACL_RoleFields.RoleId == this.ParentRoleId);
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object with a filter based on the foreign key in this entity which represents
		/// the relation with the parent 'ACL_RoleEntityUsingRoleId', which is mapped onto the private field '_roleId_To_ACL_Role'. This bucket can be used to fetch
		/// all ACL_RoleEntity objects, related to this entity through the relation above.</summary>
		/// <returns>A new IRelationPredicateBucket instance, which can be used to fetch all related parent ACL_RoleEntity entities.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoRoleId_To_ACL_Role()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(ACL_RoleFields.RoleId == this.RoleId);
			return bucket;
		}

		/// <summary>Creates the fields object for this entity type.</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			// Every constructor except the fields one builds its fields here, so a subclass can
			// override this to supply different fields.
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.ACL_RoleInRoleEntity);
		}

		/// <summary> Creates a new entityfactory instance, and returns it.</summary>
		/// <returns>A new entityfactory instance of the type <see cref="ACL_RoleInRoleEntityFactory"/></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleInRoleEntityFactory));
		}

		/// <summary>Adds the member collections (to prefetch) to the queue specified. </summary>
		/// <param name="collectionsQueue">Queue to add collections to.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Processes a collection of collections (queue)  which were prefetched. For the entity type it's processing, it will fill the collections grabbed. </summary>
		/// <param name="collectionsQueue">Queue with collections to retrieve from.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Determines whether this entity instance has populated any of its own referenced members, e.g. an entity it has a m:1 or 1:1 relation with, or any entity collections it
		/// has a 1:n or m:n for. This is used by prefetch path logic to determine whether it should use already fetched related data or
		/// should discard that data and refetch all data again.</summary>
		/// <returns>
		///     true if this instance has any members populated, otherwise false.
		/// </returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>
		/// Creates the member entity collections queue (if necessary), by starting a recursive walk through the prefetch path object
		/// </summary>
		/// <param name="collectionsQueue">The recursive queue instance to recursive populate</param>
		/// <param name="requiredQueue">Queue indicating whether a particular member collection has been pre-populated.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}
		
		/// <summary>Gets the list of all the information required to update all the related entities in the database. The information object contains
		/// all the values of fields inside this entity which influence the update of its related entities</summary>
		/// <returns>Dictionary with per relationname the fieldname:fieldvalue pair's necessary to update the related entities in the db.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ParentRoleId_To_ACL_Role", _parentRoleId_To_ACL_Role);
			toReturn.Add("RoleId_To_ACL_Role", _roleId_To_ACL_Role);
			return toReturn;
		}

		/// <summary>For correct recursive save and delete support for directly related entities, each entity has to have a context setup. This method sets up that
		/// context in all related objects</summary>
		protected override void AddInternalsToContext()
		{
			if(_parentRoleId_To_ACL_Role!=null)
			{
				_parentRoleId_To_ACL_Role.ActiveContext = this.ActiveContext;
			}
			if(_roleId_To_ACL_Role!=null)
			{
				_roleId_To_ACL_Role.ActiveContext = this.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Navigators are cleared before dependency injection so that injected code never sees
			// stale references.
			_parentRoleId_To_ACL_Role = null;
			_roleId_To_ACL_Role = null;


			PerformDependencyInjection();
		
			OnInitClassMembersComplete();
		}
			
		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Runs once from the static constructor; every field, including the read-only
			// TimeStamp, gets its own empty dictionary so that lookups by field name never miss.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RoleId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ParentRoleId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}
		#endregion
		
		/// <summary> Removes the sync logic for member _parentRoleId_To_ACL_Role</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call UnsetRelatedEntity on field referencedEntity, where referencedEntity is the previously set entity in _parentRoleId_To_ACL_Role </param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the previously set entity in _parentRoleId_To_ACL_Role </param>
		private void DesetupSyncParentRoleId_To_ACL_Role(bool signalRelatedEntity, bool resetFKFields)
		{
			// The collection name passed here must match the one used in the property setter, or
			// the role keeps this entity in its collection.
			base.PerformDesetupSyncRelatedEntity( _parentRoleId_To_ACL_Role, new PropertyChangedEventHandler( OnParentRoleId_To_ACL_RolePropertyChanged ), "ParentRoleId_To_ACL_Role", ACL_RoleInRoleEntity.Relations.ACL_RoleEntityUsingParentRoleId, true, signalRelatedEntity, "ACL_RoleInRole_CollectionVia_ParentRoleId", resetFKFields, new int[] { (int)ACL_RoleInRoleFieldIndex.ParentRoleId } );
			// The field is cleared after the base call, because that call needs the old reference
			// to unhook the handler.
			_parentRoleId_To_ACL_Role = null;
		}

		/// <summary>setups the sync logic for member _parentRoleId_To_ACL_Role</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncParentRoleId_To_ACL_Role(IEntity2 relatedEntity)
		{
			// Reassigning the same role is a no-op, so handlers are never subscribed twice.
			if(_parentRoleId_To_ACL_Role!=relatedEntity)
			{		
				// The old role is detached and its FK reset before the new one is attached;
				// reversing the order would leave the old role still subscribed.
				DesetupSyncParentRoleId_To_ACL_Role(true, true);
				_parentRoleId_To_ACL_Role = (ACL_RoleEntity)relatedEntity;
				// The empty string array means no property changes on the role are forwarded to
				// this entity.
				base.PerformSetupSyncRelatedEntity( _parentRoleId_To_ACL_Role, new PropertyChangedEventHandler( OnParentRoleId_To_ACL_RolePropertyChanged ), "ParentRoleId_To_ACL_Role", ACL_RoleInRoleEntity.Relations.ACL_RoleEntityUsingParentRoleId, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property changed events of referenced entity ParentRoleId_To_ACL_Role. These events are thrown when a property in the referenced entity has changed. This method will
		/// forward these events to the event handlers in this entity.</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event arguments send by the sender.</param>
		private void OnParentRoleId_To_ACL_RolePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// No property names are handled, so every change on the parent role is ignored.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Removes the sync logic for member _roleId_To_ACL_Role</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call UnsetRelatedEntity on field referencedEntity, where referencedEntity is the previously set entity in _roleId_To_ACL_Role </param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the previously set entity in _roleId_To_ACL_Role </param>
		private void DesetupSyncRoleId_To_ACL_Role(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _roleId_To_ACL_Role, new PropertyChangedEventHandler( OnRoleId_To_ACL_RolePropertyChanged ), "RoleId_To_ACL_Role", ACL_RoleInRoleEntity.Relations.ACL_RoleEntityUsingRoleId, true, signalRelatedEntity, "ACL_RoleInRole_CollectionVia_RoleId", resetFKFields, new int[] { (int)ACL_RoleInRoleFieldIndex.RoleId } );
			_roleId_To_ACL_Role = null;
		}

		/// <summary>setups the sync logic for member _roleId_To_ACL_Role</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRoleId_To_ACL_Role(IEntity2 relatedEntity)
		{
			// Same guard as for the parent role: the same instance is never set up twice.
			if(_roleId_To_ACL_Role!=relatedEntity)
			{		
				DesetupSyncRoleId_To_ACL_Role(true, true);
				_roleId_To_ACL_Role = (ACL_RoleEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _roleId_To_ACL_Role, new PropertyChangedEventHandler( OnRoleId_To_ACL_RolePropertyChanged ), "RoleId_To_ACL_Role", ACL_RoleInRoleEntity.Relations.ACL_RoleEntityUsingRoleId, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property changed events of referenced entity RoleId_To_ACL_Role. These events are thrown when a property in the referenced entity has changed. This method will
		/// forward these events to the event handlers in this entity.</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event arguments send by the sender.</param>
		private void OnRoleId_To_ACL_RolePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// As with the parent role, all property changes are ignored.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this ACL_RoleInRoleEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields;
			// Every constructor marks the entity as new, even the ones given key values, so a
			// later save inserts rather than updates unless the caller fetches first.
			this.IsNew = true;


			this.Validator = validator;
			InitClassMembers();
		

			OnInitialized();
		}
		
		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ACL_RoleInRoleRelations Relations
		{
			// A new relations object is built on every access; keep a local copy when reading it
			// in a loop.
			get	{ return new ACL_RoleInRoleRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Returns a new IPrefetchPathElement object which contains in its sub-tree the related entity of type 'ACL_RoleEntityUsingParentRoleId'.</summary>
		public static IPrefetchPathElement2 PrefetchPathParentRoleId_To_ACL_Role
		{
			// GetRelationsForField("ParentRoleId_To_ACL_Role")[0] relies on that name being
			// handled in the switch; renaming the case would throw here.
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory))), (IEntityRelation)ACL_RoleInRoleEntity.GetRelationsForField("ParentRoleId_To_ACL_Role")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleInRoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, 0, null, null, null, null, "ParentRoleId_To_ACL_Role", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);}
		}

		/// <summary>Returns a new IPrefetchPathElement object which contains in its sub-tree the related entity of type 'ACL_RoleEntityUsingRoleId'.</summary>
		public static IPrefetchPathElement2 PrefetchPathRoleId_To_ACL_Role
		{
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory))), (IEntityRelation)ACL_RoleInRoleEntity.GetRelationsForField("RoleId_To_ACL_Role")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleInRoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, 0, null, null, null, null, "RoleId_To_ACL_Role", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);}
		}
		
		/// <summary>The custom properties for the type of this entity instance.</summary>
		/// <remarks>The CustomProperties of this entity type are accessible through the static property CustomProperties as well.</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return ACL_RoleInRoleEntity.CustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. Be aware that the returned hashtables
		/// can be empty.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname a hashtable of name-value pairs. Be aware that the returned hashtables
		/// can be empty.</summary>
		/// <remarks>The FieldsCustomProperties of this entity type are accessible through the static property FieldsCustomProperties as well</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return ACL_RoleInRoleEntity.FieldsCustomProperties;}
		}

		/// <summary>Gets / sets the value of the RoleId field.<br/><br/></summary>
		public virtual System.Int32 RoleId
		{
			get { return (System.Int32)GetValue((int)ACL_RoleInRoleFieldIndex.RoleId, true); }
			set	{ SetValue((int)ACL_RoleInRoleFieldIndex.RoleId, value); }
		}

		/// <summary>Gets / sets the value of the ParentRoleId field.<br/><br/></summary>
		public virtual System.Int32 ParentRoleId
		{
			get { return (System.Int32)GetValue((int)ACL_RoleInRoleFieldIndex.ParentRoleId, true); }
			set	{ SetValue((int)ACL_RoleInRoleFieldIndex.ParentRoleId, value); }
		}

		/// <summary>Gets the value of the TimeStamp field.<br/><br/></summary>
		public virtual System.Byte[] TimeStamp
		{
			// Only a getter exists; the database fills this column and the entity never sets it.
			get { return (System.Byte[])GetValue((int)ACL_RoleInRoleFieldIndex.TimeStamp, true); }
		}

		/// <summary>Gets / sets the related entity of type 'ACL_RoleEntity' which is referenced by the ParentRoleId field via a relation of type 'm:1'.<br/><br/></summary>
		[Browsable(false)]
		public virtual ACL_RoleEntity ParentRoleId_To_ACL_Role
		{
			get	{ return _parentRoleId_To_ACL_Role; }
			set
			{
				// While deserializing, the setter wires sync directly, because the role's own
				// collection is already restored and must not be signaled again.
				if(this.IsDeserializing)
				{
					SetupSyncParentRoleId_To_ACL_Role(value);
				}
				else
				{
					// Setting null on an entity with no role already attached does nothing.
					if(value==null)
					{
						if(_parentRoleId_To_ACL_Role != null)
						{
							// relation was removed.
							_parentRoleId_To_ACL_Role.UnsetRelatedEntity(this, "ACL_RoleInRole_CollectionVia_ParentRoleId");
						}
					}
					else
					{
						// The role is asked to add this entity through its collection, and that
						// path then calls back SetRelatedEntity here, so both sides stay in step.
						if(_parentRoleId_To_ACL_Role!=value)
						{
							// new value to set.
							value.SetRelatedEntity(this, "ACL_RoleInRole_CollectionVia_ParentRoleId");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets the related entity of type 'ACL_RoleEntity' which is referenced by the RoleId field via a relation of type 'm:1'.<br/><br/></summary>
		[Browsable(false)]
		public virtual ACL_RoleEntity RoleId_To_ACL_Role
		{
			get	{ return _roleId_To_ACL_Role; }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncRoleId_To_ACL_Role(value);
				}
				else
				{
					if(value==null)
					{
						if(_roleId_To_ACL_Role != null)
						{
							// relation was removed.
							_roleId_To_ACL_Role.UnsetRelatedEntity(this, "ACL_RoleInRole_CollectionVia_RoleId");
						}
					}
					else
					{
						if(_roleId_To_ACL_Role!=value)
						{
							// new value to set.
							value.SetRelatedEntity(this, "ACL_RoleInRole_CollectionVia_RoleId");
						}
					}
				}
			}
		}

		/// <summary> Returns InheritanceHierarchyType.None as this type doesn't represent a class hierarchy.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get	{ return InheritanceHierarchyType.None;}
		}

		/// <summary> Returns false as this type is not a subtype.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get	{ return false;}
		}
		/// <summary>Returns the value of the LLBLGenProEntityTypeValue member.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleInRoleEntity; } 
		}
		/// <summary> Wrapper to handle the fact that the FieldIndex enum has less or more fields than the typically named fields, typically to handle foreign key fields
		/// such as CustomerID into entirely different fields like RelationId</summary>
		int IEntityFromRelation2.RelationId1
		{
			// RelationId1 maps to RoleId and RelationId2 to ParentRoleId; swapping them would
			// reverse the direction of the role hierarchy.
			get	{ return this.RoleId; }
			set { this.RoleId = value;}
		}
		/// <summary> Wrapper to handle the fact that the FieldIndex enum has less or more fields than the typically named fields, typically to handle foreign key fields
		/// such as CustomerID into entirely different fields like RelationId</summary>
		int IEntityFromRelation2.RelationId2
		{
			get	{ return this.ParentRoleId; }
			set { this.ParentRoleId = value;}
		}

		#endregion
		
		#region Mapped Member Names

		/// <summary>Holds the names of the navigators as specified in the model. The names are available as readonly strings, so the string contents
		/// can safely be used to look up class member names in the class instance (with reflection)</summary>
		public static class MemberNames
		{
			/// <summary>The member name of the member _parentRoleId_To_ACL_Role</summary>
			public static readonly string ParentRoleId_To_ACL_Role = "ParentRoleId_To_ACL_Role";
			/// <summary>The member name of the member _roleId_To_ACL_Role</summary>
			public static readonly string RoleId_To_ACL_Role = "RoleId_To_ACL_Role";
		}

		#endregion
	}

}
