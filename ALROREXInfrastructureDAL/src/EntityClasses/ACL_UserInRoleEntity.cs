using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'ACL_UserInRole'.<br/><br/></summary>
	[Serializable]
	public class ACL_UserInRoleEntity : CommonEntityBase, ISerializable, IEntityFromRelation2
	{
		private ACL_RoleEntity _roleId_To_ACL_Role;
		private ACL_UserEntity _userId_To_ACL_User;

		#region Custom Property Hashtables Setup
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name RoleId_To_ACL_Role.</summary>
			public static readonly string RoleId_To_ACL_Role = "RoleId_To_ACL_Role";
			/// <summary>Member name UserId_To_ACL_User.</summary>
			public static readonly string UserId_To_ACL_User = "UserId_To_ACL_User";
		}

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static ACL_UserInRoleEntity()
		{
			// The static constructor fills the shared dictionaries once per type, before any
			// instance exists. All instances see the same objects.
			SetupCustomPropertyHashtables();
		}

		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			// There is one entry per field name: UserId, RoleId and TimeStamp. Each starts empty.
			// Adding the same name twice would throw.
			_fieldsCustomProperties.Add("UserId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RoleId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}
		#endregion


		/// <summary>Initializes a new instance of the <see cref="ACL_UserInRoleEntity"/> class.</summary>
		public ACL_UserInRoleEntity() : base("ACL_UserInRoleEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>Initializes a new instance of the <see cref="ACL_UserInRoleEntity"/> class</summary>
		/// <param name="fields">Fields of this entity</param>
		public ACL_UserInRoleEntity(IEntityFields2 fields) : base("ACL_UserInRoleEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>Initializes a new instance of the <see cref="ACL_UserInRoleEntity"/> class</summary>
		/// <param name="validator">The custom validator object for this ACL_UserInRoleEntity</param>
		public ACL_UserInRoleEntity(IValidator validator) : base("ACL_UserInRoleEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
				
		/// <summary>Initializes a new instance of the <see cref="ACL_UserInRoleEntity"/> class using related entities to create PK field values</summary>
		/// <param name="userId">FK value for FieldUserIdOfRelationACL_UserInRole</param>
		/// <param name="roleId">FK value for FieldRoleIdOfRelationACL_UserInRole</param>
		public ACL_UserInRoleEntity(Int32 userId, Int32 roleId) : base("ACL_UserInRoleEntity")
		{
			InitClassEmpty(null, CreateFields());
			// The keys are assigned only after InitClassEmpty has created Fields, because SetValue
			// needs the fields collection. For example, (5, 7) gives UserId 5 and RoleId 7 on a
			// new entity.
			this.UserId = userId;
			this.RoleId = roleId;
		}
				
		/// <summary>Initializes a new instance of the <see cref="ACL_UserInRoleEntity"/> class using related entities to create PK field values</summary>
		/// <param name="userId">FK value for FieldUserIdOfRelationACL_UserInRole</param>
		/// <param name="roleId">FK value for FieldRoleIdOfRelationACL_UserInRole</param>
		/// <param name="validator">The custom validator object for this ACL_UserInRoleEntity</param>
		public ACL_UserInRoleEntity(Int32 userId, Int32 roleId, IValidator validator) : base("ACL_UserInRoleEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// Same order as the two-argument constructor: fields are created first, then the keys
			// are set.
			this.UserId = userId;
			this.RoleId = roleId;
		}

		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"> The serialization info.</param>
		/// <param name="context"> The Streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected ACL_UserInRoleEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Related entities are read back only when serialization optimization is not Fast.
			// GetObjectData writes them under the same condition and with the same key names, so
			// the two methods must change together or the read will fail.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_roleId_To_ACL_Role = (ACL_RoleEntity)info.GetValue("_roleId_To_ACL_Role", typeof(ACL_RoleEntity));
				if (_roleId_To_ACL_Role!=null)
				{
					// The AfterSave handler is attached to each restored related entity so that
					// saving the related entity notifies this one. This must happen before
					// FixupDeserialization runs.
					_roleId_To_ACL_Role.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				_userId_To_ACL_User = (ACL_UserEntity)info.GetValue("_userId_To_ACL_User", typeof(ACL_UserEntity));
				if (_userId_To_ACL_User!=null)
				{
					_userId_To_ACL_User.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Performs the desync setup when a FK field has been set.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Assigning a new UserId or RoleId detaches the cached related object so it cannot
			// disagree with the key. It passes true to signal the related entity and false to
			// reset FK fields, because the FK field is the value being set.
			switch((ACL_UserInRoleFieldIndex)fieldIndex)
			{
				case ACL_UserInRoleFieldIndex.UserId:
					DesetupSyncUserId_To_ACL_User(true, false);
					break;
				case ACL_UserInRoleFieldIndex.RoleId:
					DesetupSyncRoleId_To_ACL_Role(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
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
				// Prefetch results are routed through the public property, so linking follows the
				// same two-sided path as user code. An unknown name is ignored.
				case "RoleId_To_ACL_Role":
					this.RoleId_To_ACL_Role = (ACL_RoleEntity)entity;
					break;
				case "UserId_To_ACL_User":
					this.UserId_To_ACL_User = (ACL_UserEntity)entity;
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list of all relations the entity has with other entities, filtered per field.</summary>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Gets a list of all relations the entity has with other entities, filtered per field.</summary>
		/// <remarks>Static version and is used in predicate expression generation</remarks>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			// An unknown field name yields an empty collection, never null. Each known name yields
			// exactly one relation.
			switch(fieldName)
			{
				case "RoleId_To_ACL_Role":
					toReturn.Add(ACL_UserInRoleEntity.Relations.ACL_RoleEntityUsingRoleId);
					break;
				case "UserId_To_ACL_User":
					toReturn.Add(ACL_UserInRoleEntity.Relations.ACL_UserEntityUsingUserId);
					break;
				default: break;
			}
			return toReturn;
		}

		#region ISerializable Members

		/// <summary>Checks whether the property specified is mapped onto a one-way relation.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default: 
					break;
			}
			// No property maps onto a one-way relation here, so every name is passed on to the
			// base class.
			return (numberOfOneWayRelations > 0)?true:base.CheckOneWayRelations(propertyName);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				// Unlike SetRelatedEntityProperty, this syncs directly without going through the
				// related entity's side.
				case "RoleId_To_ACL_Role":
					SetupSyncRoleId_To_ACL_Role(relatedEntity);
					break;
				case "UserId_To_ACL_User":
					SetupSyncUserId_To_ACL_User(relatedEntity);
					break;
				default:
					break;
			}
		}


		/// <summary>Unsets the related entity property. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "RoleId_To_ACL_Role":
					// The related entity starts this call, so it is not signalled back (false).
					// The FK field is reset (true) because the link is being removed.
					DesetupSyncRoleId_To_ACL_Role(false, true);
					break;
				case "UserId_To_ACL_User":
					DesetupSyncUserId_To_ACL_User(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Returns a List of all entity objects which depend on their parent entity through a dependent relation. When such an entity is deleted, the current entity object will be saved
		/// (if the current entity object is not new) to update the dependent foreign keys. </summary>
		/// <returns>Null, if no dependent entities are available, otherwise a filled list of dependent entities</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// Always returns an empty list, never null, despite the summary.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		
		/// <summary>Returns a List of all entity objects which are depending on this Entity, meaning the entities point with an FK to this entity. These entities are
		/// saved when this entity is saved and reside in the same transaction.</summary>
		/// <returns>Null if no dependent entities are available, otherwise a filled list of all dependent entities</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// Null references are skipped. The role is added before the user, so callers see that
			// order.
			if(_roleId_To_ACL_Role!= null)
			{
				toReturn.Add(_roleId_To_ACL_Role);
			}
			if(_userId_To_ACL_User!= null)
			{
				toReturn.Add(_userId_To_ACL_User);
			}
			return toReturn;
		}
		
		/// <summary>Returns a list with all entity collection objects which live on this entity
		/// and are marked as member fields.</summary>
		/// <returns>Null if not available, otherwise the list with all member fields which are entity collections.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// Always returns an empty list, since this entity holds no entity collections.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>Gets the object data.</summary>
		/// <param name="info"> The info.</param>
		/// <param name="context"> The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// An entity marked for deletion is serialized with null related entities, so a
				// deleted row does not carry its role or user along.
				info.AddValue("_roleId_To_ACL_Role", (!this.MarkedForDeletion?_roleId_To_ACL_Role:null));
				info.AddValue("_userId_To_ACL_User", (!this.MarkedForDeletion?_userId_To_ACL_User:null));
			}
			base.GetObjectData(info, context);
		}
		#endregion

		/// <summary>Tests if the original field value of the field identified by fieldIndex is null</summary>
		/// <param name="fieldIndex">Index of the field to test if its original value is null</param>
		public bool TestOriginalFieldValueForNull(ACL_UserInRoleFieldIndex fieldIndex)
		{
			// This checks the stored field value for null, not whether the field has changed.
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Tests if the field identified by fieldIndex is changed and the current value is null</summary>
		/// <param name="fieldIndex">Index of the field to test</param>
		public bool TestCurrentFieldValueForNull(ACL_UserInRoleFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary> Collects the relation info for all relations this entity has or could have</summary>
		/// <returns>List with 2 objects of type IEntityRelation.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ACL_UserInRoleRelations().GetAllRelations();
		}


		#region Code For Persistence Info Accessors

		/// <summary>Gets the predicateexpression which is used to get to the related entity ACL_RoleEntity through RelationId_To_ACL_Role</summary>
		public virtual IRelationPredicateBucket GetRelationInfoRoleId_To_ACL_Role()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The filter uses the current RoleId, so a RoleId of 7 selects the role row whose
			// RoleId is 7, whether or not a role object is attached.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_RoleFields.RoleId, null, ComparisonOperator.Equal, this.RoleId));
			return bucket;
		}


		/// <summary>Gets the predicateexpression which is used to get to the related entity ACL_UserEntity through RelationId_To_ACL_User</summary>
		public virtual IRelationPredicateBucket GetRelationInfoUserId_To_ACL_User()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The filter uses the current UserId. It matches the user row with the same key.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_UserFields.UserId, null, ComparisonOperator.Equal, this.UserId));
			return bucket;
		}
		#endregion
		

		/// <summary>Creates the fields collection to be used for this entity</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.ACL_UserInRoleEntity);
		}

		/// <summary>Creates a new ITypeDefaultValue instance which can provide default values for the fields of this entity.</summary>
		/// <returns>ITypeDefaultValue implementation</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates a new entity factory for this entity type.</summary>
		/// <returns>IEntityFactory2 instance</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(ACL_UserInRoleEntityFactory));
		}
		
		/// <summary>Adds the member entity collections to queue specified.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}	
		
		/// <summary>Gets from queue the member entity collections.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Check whether all members, which are NOT lazy loaded, are populated.</summary>
		/// <returns>true if all mamberse are populated, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Populates the object queues, collections which have to be inspected to
		/// correctly perform certain actions, which is both yourself and your child entities</summary>
		/// <param name="collectionsQueue">Queue to put collections onto for deletion</param>
		/// <param name="requiredQueue">Queue to put requirements onto for deletion</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}



		/// <summary>Gets all related data objects, based on the relations this entity has</summary>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			// Both keys are always present. A value is null when that related entity has not been
			// set or fetched.
			toReturn.Add("RoleId_To_ACL_Role", _roleId_To_ACL_Role);
			toReturn.Add("UserId_To_ACL_User", _userId_To_ACL_User);
			return toReturn;
		}

		/// <summary>Adds the internal related members to the named objects collection used to render the underlying related entities or entity collections referenced by this entity.</summary>
		protected override void AddInternalsToContext()
		{
			if (_roleId_To_ACL_Role!=null)
			{
				// Each related entity is given this entity's active context. Unset links are
				// skipped.
				_roleId_To_ACL_Role.ActiveContext = base.ActiveContext;
			}
			if (_userId_To_ACL_User!=null)
			{
				_userId_To_ACL_User.ActiveContext = base.ActiveContext;
			}

		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Both related references are cleared before dependency injection and the completion
			// hook run, so those steps see an entity with no links.
			_roleId_To_ACL_Role = null;
			_userId_To_ACL_User = null;

			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}

		/// <summary>Desetups the sync logic for member _roleId_To_ACL_Role</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity, otherwise it won't. Not used for 1:1 relations.</param>
		private void DesetupSyncRoleId_To_ACL_Role(bool signalRelatedEntity, bool resetFKFields)
		{
			// The field index array names RoleId as the FK to reset when resetFKFields is true.
			// The collection name must match the one used in the RoleId_To_ACL_Role setter.
			base.PerformDesetupSyncRelatedEntity( _roleId_To_ACL_Role, new PropertyChangedEventHandler( OnRoleId_To_ACL_RolePropertyChanged ), "RoleId_To_ACL_Role", ACL_UserInRoleEntity.Relations.ACL_RoleEntityUsingRoleId, true, signalRelatedEntity, "ACL_UserInRole_CollectionVia_RoleId", resetFKFields, new int[] { (int)ACL_UserInRoleFieldIndex.RoleId } );
			_roleId_To_ACL_Role = null;
		}
		
		/// <summary>setups the sync logic for member _roleId_To_ACL_Role</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRoleId_To_ACL_Role(IEntity2 relatedEntity)
		{
			// Assigning the instance already held does nothing, which avoids a needless detach and
			// reattach.
			if(_roleId_To_ACL_Role!= relatedEntity)
			{
				// The previous related entity is detached first, with both signal and FK reset on.
				// Only then is the new one stored and synced.
				DesetupSyncRoleId_To_ACL_Role(true, true);
				_roleId_To_ACL_Role = (ACL_RoleEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _roleId_To_ACL_Role, new PropertyChangedEventHandler( OnRoleId_To_ACL_RolePropertyChanged ), "RoleId_To_ACL_Role", ACL_UserInRoleEntity.Relations.ACL_RoleEntityUsingRoleId, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property changed events on the properties of the related entity _roleId_To_ACL_Role</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">Event arguments send along with the event</param>
		private void OnRoleId_To_ACL_RolePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		/// <summary>Desetups the sync logic for member _userId_To_ACL_User</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity, otherwise it won't. Not used for 1:1 relations.</param>
		private void DesetupSyncUserId_To_ACL_User(bool signalRelatedEntity, bool resetFKFields)
		{
			// The field index array names UserId as the FK to reset. The collection name must
			// match the one used in the UserId_To_ACL_User setter.
			base.PerformDesetupSyncRelatedEntity( _userId_To_ACL_User, new PropertyChangedEventHandler( OnUserId_To_ACL_UserPropertyChanged ), "UserId_To_ACL_User", ACL_UserInRoleEntity.Relations.ACL_UserEntityUsingUserId, true, signalRelatedEntity, "ACL_UserInRole_CollectionVia_UserId", resetFKFields, new int[] { (int)ACL_UserInRoleFieldIndex.UserId } );
			_userId_To_ACL_User = null;
		}
		
		/// <summary>setups the sync logic for member _userId_To_ACL_User</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncUserId_To_ACL_User(IEntity2 relatedEntity)
		{
			if(_userId_To_ACL_User!= relatedEntity)
			{
				DesetupSyncUserId_To_ACL_User(true, true);
				_userId_To_ACL_User = (ACL_UserEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _userId_To_ACL_User, new PropertyChangedEventHandler( OnUserId_To_ACL_UserPropertyChanged ), "UserId_To_ACL_User", ACL_UserInRoleEntity.Relations.ACL_UserEntityUsingUserId, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property changed events on the properties of the related entity _userId_To_ACL_User</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">Event arguments send along with the event</param>
		private void OnUserId_To_ACL_UserPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}


		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this ACL_UserInRoleEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			// Fields must be assigned before InitClassMembers and OnInitialized run. IsNew is
			// true, so this instance counts as a row not yet stored.
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;

			// Initialize members
			InitClassMembers();

			// Do additional initialization
			OnInitialized();
		}

		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static ACL_UserInRoleRelations Relations
		{
			// A new relations object is built on every get. Do not compare results by reference.
			get	{ return new ACL_UserInRoleRelations(); }
		}

		/// <summary>Gets all custom properties</summary>
		public static Dictionary<string, string> CustomProperties {get { return _customProperties;}}
		
		#region Custom Entity Properties

		/// <summary>Gets an instance of the PrefetchPathElement2 object to use in a prefetch path for retrieving related entities through property ACL_UserInRoleEntity.RoleId_To_ACL_Role</summary>
		public static IPrefetchPathElement2 PrefetchPathRoleId_To_ACL_Role
		{
			// The [0] index relies on GetRelationsForField returning exactly one relation for this
			// name. A renamed key here would give an empty collection and an index error.
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory))), (IEntityRelation)GetRelationsForField("RoleId_To_ACL_Role")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_UserInRoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, 0, null, null, null, null, "RoleId_To_ACL_Role", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Gets an instance of the PrefetchPathElement2 object to use in a prefetch path for retrieving related entities through property ACL_UserInRoleEntity.UserId_To_ACL_User</summary>
		public static IPrefetchPathElement2 PrefetchPathUserId_To_ACL_User
		{
			// Same single-relation rule as above, for the user side. Both path names must match
			// the cases in SetRelatedEntityProperty.
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ACL_UserEntityFactory))), (IEntityRelation)GetRelationsForField("UserId_To_ACL_User")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_UserInRoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_UserEntity, 0, null, null, null, null, "UserId_To_ACL_User", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		#endregion
		#region Custom Properties
		/// <summary>Gets the custom properties for this entity type</summary>
		/// <remarks>Name was changed to avoid a naming conflict. (Is used for XmlSerializer compatibility)</remarks>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType 
		{
			get { return ACL_UserInRoleEntity.CustomProperties;}
		}

		/// <summary>Gets all field custom properties</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties {get { return _fieldsCustomProperties; } }
	
		/// <summary>Gets the field custom properties for this entity type per fieldname</summary>
		/// <remarks>Name was changed to avoid a naming conflict. (Is used for XmlSerializer compatibility)</remarks>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType 
		{
			get { return ACL_UserInRoleEntity.FieldsCustomProperties;}
		}
		#endregion

		/// <summary>Gets / sets the value of the UserId field<br/>
		/// Table field type characteristics (type, precision, scale, length): Id, 10, 0, 0<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, true, false<br/></summary>
		public virtual System.Int32 UserId
		{
			// Both keys are part of the primary key and are not nullable. The getter casts
			// straight to Int32.
			get { return (System.Int32)GetValue((int)ACL_UserInRoleFieldIndex.UserId, true); }
			set	{ SetValue((int)ACL_UserInRoleFieldIndex.UserId, value); }
		}

		/// <summary>Gets / sets the value of the RoleId field<br/>
		/// Table field type characteristics (type, precision, scale, length): Id, 10, 0, 0<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, true, false<br/></summary>
		public virtual System.Int32 RoleId
		{
			get { return (System.Int32)GetValue((int)ACL_UserInRoleFieldIndex.RoleId, true); }
			set	{ SetValue((int)ACL_UserInRoleFieldIndex.RoleId, value); }
		}
	
		/// <summary>Gets the value of the TimeStamp field<br/>
		/// Table field type characteristics (type, precision, scale, length): Timestamp, 0, 0, 0<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, false, false<br/></summary>
		public virtual System.Byte[] TimeStamp { get { return (System.Byte[])GetValue((int)ACL_UserInRoleFieldIndex.TimeStamp, true); }}
		
		/// <summary>Gets / sets related entity of type 'ACL_RoleEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual ACL_RoleEntity RoleId_To_ACL_Role
		{
			get { return _roleId_To_ACL_Role; }
			set
			{
				// During deserialization the link is set up directly on this side only. The
				// related entity's SetRelatedEntity is not involved.
				if(this.IsDeserializing)
				{
					SetupSyncRoleId_To_ACL_Role(value);
				}
				else
				{
					// Null does not clear the field here. The current related entity is asked to
					// unset this one under the collection name below, so both sides change
					// together. With no current related entity, null does nothing.
					if(value==null)
					{
						if(_roleId_To_ACL_Role != null)
						{
							_roleId_To_ACL_Role.UnsetRelatedEntity(this, "ACL_UserInRole_CollectionVia_RoleId");
						}
					}
					else
					{
						// Setting the instance already held does nothing. A different instance is
						// linked through its own SetRelatedEntity, so the collection on that side
						// stays in step.
						if(_roleId_To_ACL_Role!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "ACL_UserInRole_CollectionVia_RoleId");
						}
					}
				}
			}
		}
		
		/// <summary>Gets / sets related entity of type 'ACL_UserEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual ACL_UserEntity UserId_To_ACL_User
		{
			get { return _userId_To_ACL_User; }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncUserId_To_ACL_User(value);
				}
				else
				{
					// Null does not clear the field here. The current user entity is asked to
					// unset this one, so both sides change together. With no current user entity,
					// null does nothing.
					if(value==null)
					{
						if(_userId_To_ACL_User != null)
						{
							_userId_To_ACL_User.UnsetRelatedEntity(this, "ACL_UserInRole_CollectionVia_UserId");
						}
					}
					else
					{
						// Setting the user already held does nothing. Another instance is linked
						// through its SetRelatedEntity under the collection name below.
						if(_userId_To_ACL_User!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "ACL_UserInRole_CollectionVia_UserId");
						}
					}
				}
			}
		}


		/// <summary>Gets the hierarchy type this entity instance is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType					{ get { return InheritanceHierarchyType.None;}}
		/// <summary>Gets a value indicating whether the entity is a subtype entity (ActualType != TypeOfEntity)</summary>
		protected override bool LLBLGenProIsSubType													{ get { return false;}}
		
		/// <summary>Gets a value indicating which entity type the instance implementing this property is. For subtype instances this means
		/// it will return the live type of the subtype. If the entity is a subtype, the property 
		/// <see cref="LLBLGenProIsSubType"/> is true, and if it is also part of a hierarchy (<see cref="LLBLGenProIsInHierarchyOfType"/> is true) it will return the value
		/// of the integer which refers to this type in the enum the inheritance hierarchy uses.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue												{ get { return (int)ALROREX.Infrastructure.DAL.EntityType.ACL_UserInRoleEntity; } }

		/// <summary>
		/// RelationId1 is UserId and RelationId2 is RoleId, the same order as the (userId, roleId)
		/// constructors. Swapping them would store a role key as a user key.
		/// </summary>
		int IEntityFromRelation2.RelationId1 {
			get { return UserId; }
			set { UserId = value; }
		}		
		int IEntityFromRelation2.RelationId2 {
			get { return RoleId; }
			set { RoleId = value; }
		}
	}
}
