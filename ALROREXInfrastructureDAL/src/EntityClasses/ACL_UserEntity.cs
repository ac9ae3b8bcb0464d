namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	using SD.LLBLGen.Pro.ORMSupportClasses;
	using ALROREX.Infrastructure.DAL;
	using ALROREX.Infrastructure.DAL.EntityClasses;
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.HelperClasses;
	using ALROREX.Infrastructure.DAL.RelationClasses;

	/// <summary>
	/// Entity class which represents the entity 'ACL_User'.<br/><br/>
	/// </summary>
	[Serializable]
	public class ACL_UserEntity : CommonEntityBase, ISerializable, IEntityWithAutoIntPK
	{
		/// <summary>
		/// Stays null until the ACL_UserInRole_CollectionVia_UserId getter or deserialization
		/// creates it. Code that reads this field directly, as opposed to the property, must cope
		/// with null.
		/// </summary>
		private EntityCollection<ACL_UserInRoleEntity> _aCL_UserInRole_CollectionVia_UserId;
		/// <summary>
		/// Shared by every instance and filled once by the static constructor. After that it is
		/// only read, so each entity does not build its own copy.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static ACL_UserEntity()
		{
			// This runs before any instance exists, so FieldsCustomProperties and CustomProperties
			// are never null once an instance is in use.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ACL_UserEntity():base("ACL_UserEntity")
		{
			// The fields object must be in place before anything is assigned. The PK constructors
			// below rely on this when they set UserId straight after this call.
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public ACL_UserEntity(IEntityFields2 fields):base("ACL_UserEntity")
		{
			InitClassEmpty(null, fields);
		}
	
		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this ACL_UserEntity</param>
		public ACL_UserEntity(IValidator validator):base("ACL_UserEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="userId">PK value for ACL_User which data should be fetched into this ACL_User object</param>
		public ACL_UserEntity(System.Int32 userId):base("ACL_UserEntity")
		{
			// Only UserId is set here and nothing is fetched, so the entity stays IsNew until an
			// adapter fills it.
			InitClassEmpty(null, CreateFields());
			this.UserId = userId;
		}

		/// <summary> CTor</summary>
		/// <param name="userId">PK value for ACL_User which data should be fetched into this ACL_User object</param>
		/// <param name="validator">The custom validator object for this ACL_UserEntity</param>
		public ACL_UserEntity(System.Int32 userId, IValidator validator):base("ACL_UserEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.UserId = userId;
		}

		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)] 
		protected ACL_UserEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// In Fast optimization mode the collection is not written by GetObjectData, so it must
			// not be read here either. The two methods have to check the same condition or the
			// read will not match what was written.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_aCL_UserInRole_CollectionVia_UserId = (EntityCollection<ACL_UserInRoleEntity>)info.GetValue("_aCL_UserInRole_CollectionVia_UserId", typeof(EntityCollection<ACL_UserInRoleEntity>));
				
				// This must come after the collection has been restored, because the fixup works
				// on member data that has already been read back.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Performs the desync setup when a member of a relation of this entity has been changed, and the entity is in sync with the new primary key field value.</summary>
		/// <param name="fieldIndex">Index of the field for which the change was made.</param>
		protected override void PerformDesyncSetupFKFieldChange(Int32 fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				// The case label must match MemberNames.ACL_UserInRole_CollectionVia_UserId
				// exactly. Any unknown name is ignored without an error.
				case "ACL_UserInRole_CollectionVia_UserId":
					this.ACL_UserInRole_CollectionVia_UserId.Add((ACL_UserInRoleEntity)entity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets the relations collection for all many-to-one relations for the specified fieldName. For example for field 'OrderId' in OrderEntity it would return a collection with the relation to Customer, because OrderEntity.OrderId is a foreign key into the Order entity. </summary>
		/// <param name="fieldName">The name of the field which points into another entity (so where the relation is defined in the entity having the field fieldName)</param>
		/// <returns>A collection with the relations which represent the many-to-one relations the field fieldName has defined</returns>
		/// <remarks>in case fieldname is an empty string, method returns the relation collection supplied by GetAllRelations()</remarks> 
		/// <remarks>If the field isn't present in this type, the "base" version is called.</remarks> 
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			// The result holds only the relation keyed by this exact field name. An empty or
			// unknown name gives an empty collection, not the result of GetAllRelations.
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets all relations of this Entity for the specified fieldName. A fieldname can point to more relations for example in the case of inheritance. </summary>
		/// <param name="fieldName">The field for which to check the relation, or empty to not do a field check (which results in returning all relations which are related on this entity)</param>
		/// <returns>A collection with the relations which are concerned by the field name specified</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				// The string has to stay the same as the one used in SetRelatedEntity,
				// UnsetRelatedEntity, GetRelatedData and the prefetch path. If one of them
				// changes, the others stop recognising the relation.
				case "ACL_UserInRole_CollectionVia_UserId":
					toReturn.Add(Relations.ACL_UserInRoleEntityUsingUserId);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Performs a check if the one-way relations this entity has with other entities are violated. This method wil NOT check the relations in which this entity has a target role.</summary>
		/// <returns>True if relations are violated, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// This entity has no one-way relations of its own, so the count stays at zero and the
			// answer always comes from the base check.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return (numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null);
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of the related entity property</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ACL_UserInRole_CollectionVia_UserId":
					this.ACL_UserInRole_CollectionVia_UserId.Add((ACL_UserInRoleEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary> Unsets the related entity property/ies with the entity specified. If the propertyname specified is empty or unknown, every occurance is removed. If the property is/holds a collection, the entity is removed from the collection. If the property is/hold an entity the field is set to NULL.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity.</param>
		/// <param name="fieldName">Name of the related entity property</param>
		/// <param name="signalRelatedEntityManyToOne">When set to true it will also unset this entity in the related entity by calling UnsetRelatedEntity on the relatedEntity for the inverse relation, resulting in a complete unset.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ACL_UserInRole_CollectionVia_UserId":
					// The collection getter is used here, so an unfetched collection is created
					// empty before the removal is attempted.
					base.PerformRelatedEntityRemoval(this.ACL_UserInRole_CollectionVia_UserId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity, for deleting. This means it will return all entities which have an FK to this entity, and all entities referenced by 1:1 relations where the PK of this entity is shared with the referenced entities. The entities returned will then have delete cascades executed, which then might delete other dependent entities etc.</summary>
		/// <returns>IList of IEntity2 objects which depend on this entity.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// The list is always empty. The user-in-role rows are not returned, so deleting a user
			// does not cascade to them through this method.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a collection of all related entities which are depending on this entity by either a 1:n or a 1:1 relation.</summary>
		/// <returns>IList of IEntity2 objects which depend on this entity.</returns>
		/// <remarks>Not to be used directly, this method is an internal method, used by the persistence logic</remarks> 
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a collection of all member entity collections.</summary>
		/// <returns>List with all member entity collections (for recursive persistence).</returns>
		/// <remarks>Not to be used directly, this method is an internal method, used by the persistence logic</remarks> 
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// The getter is used, so this list never holds null. It creates an empty collection
			// when none was fetched.
			return new List<IEntityCollection2>()
			{
				(IEntityCollection2)this.ACL_UserInRole_CollectionVia_UserId
			};
		}

		/// <summary> Gets the object data.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// An empty collection, or a user marked for deletion, is written as null to keep
				// the payload small. After deserialization the field can therefore be null, and
				// the lazy getter recreates it.
				info.AddValue("_aCL_UserInRole_CollectionVia_UserId", ((_aCL_UserInRole_CollectionVia_UserId!=null) && (_aCL_UserInRole_CollectionVia_UserId.Count>0) && !this.MarkedForDeletion)?_aCL_UserInRole_CollectionVia_UserId:null);
				
			}
			// The base data is written after the member collection. This keeps the same order the
			// deserialization constructor uses.
			base.GetObjectData(info, context);
		}

        /// <summary> Tests the original field value to check if it is null (useful for null value types)</summary>
        /// <param name="fieldIndex">Index of the field to test if that field's original value is null</param>
        /// <returns>true if the orignal value is null</returns>
        public bool TestOriginalFieldValueForNull(ACL_UserFieldIndex fieldIndex)
        {
            // This checks IsNull on the stored field, not the current value. It can differ from
            // TestCurrentFieldValueForNull after a value has been set.
            return base.Fields[(int)fieldIndex].IsNull;
        }

        /// <summary>Tests the field's current value to check if it is null (useful for null value types)</summary>
        /// <param name="fieldIndex">Index of the field.</param>
        /// <returns>true if the field's current value is null, false otherwise</returns>
        public bool TestCurrentFieldValueForNull(ACL_UserFieldIndex fieldIndex)
        {
            return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
        }

		#region Custom Entity code
		/// <summary>Gets all relations of this Entity.</summary>
		/// <returns>A collection with the relations the entity has.</returns>
		/// <remarks>For internal usage only. It is not deemed safe enough for public use in userland code.</remarks> 
		public override List<IEntityRelation> GetAllRelations()
		{
			return (new ACL_UserRelations()).GetAllRelations();
		}
		
		/// <summary>Creates the relation bucket to fetch the related entities of type 'ACL_UserInRoleEntity'</summary>
		/// <returns>ready to use IRelationPredicateBucket</returns>
		public virtual IRelationPredicateBucket GetRelationInfoACL_UserInRole_CollectionVia_UserId()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			// The filter uses the current UserId. On an unsaved new entity this key may not have
			// been assigned yet, so the bucket would match no stored rows.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_UserInRoleFields.UserId, null, ComparisonOperator.Equal, this.UserId));
			return toReturn;
		}
		
		#endregion
		
		/// <summary> Creates the entity fields object for this entity.</summary>
		/// <remarks>Useful in entity constructors and overridden by inherited classes.</remarks>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.ACL_UserEntity);
		}
		/// <summary> Creates a new, empty helper object to set type default values.</summary>
		/// <remarks>Useful in entity constructors and overridden by inherited classes.</remarks>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary> Creates a new instance implementing the IEntityFactory2 interface belonging to this entity.</summary>
		/// <remarks>The object is always returned as ready to use, by passing the right parameters to CreateEntityFactoryObject.</remarks>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(ACL_UserEntityFactory));
		}

		/// <summary> Adds to member entity collections list.</summary>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The enqueue order must match the dequeue order in
			// GetFromMemberEntityCollectionsQueue and CreateMemberEntityCollectionsQueue: base
			// collections first, then this one.
			collectionsQueue.Enqueue(this._aCL_UserInRole_CollectionVia_UserId);
		}

		/// <summary> Gets from member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// This may dequeue null when the collection was not needed. The lazy getter then
			// creates it on the next access.
			this._aCL_UserInRole_CollectionVia_UserId = (EntityCollection<ACL_UserInRoleEntity>)collectionsQueue.Dequeue();
		}
		
		/// <summary> Determines whether this instance has populated member entity collections.</summary>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			if(_aCL_UserInRole_CollectionVia_UserId!=null) return true;
			return base.HasPopulatedMemberEntityCollections();
		}
		
		/// <summary> Creates the member entity collections queue.</summary>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One flag is consumed per collection, in the same order as the enqueue above. If the
			// flag is false, null is queued instead of an empty collection.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<ACL_UserInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_UserInRoleEntityFactory))) : null);
		}

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			// The value is the raw field, which may be null if the collection was never accessed.
			toReturn.Add("ACL_UserInRole_CollectionVia_UserId", _aCL_UserInRole_CollectionVia_UserId);
			return toReturn;
		}

		/// <summary> Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			if(_aCL_UserInRole_CollectionVia_UserId!=null)
			{
				// Only a collection that already exists is tied to the context. A collection
				// created later by the getter does not pick up the context here.
				_aCL_UserInRole_CollectionVia_UserId.ActiveContext = base.ActiveContext;
			}
		}
		
		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_aCL_UserInRole_CollectionVia_UserId= null;
			// Dependency injection runs after the members are reset, so anything injected is not
			// overwritten by the reset.
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary> Setups the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets an empty property table. Lookups by any of these field names
			// therefore succeed and return an empty dictionary rather than throwing.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("UserId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("UserName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DomainUserName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DisplayName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Email", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("LastLogInDate", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PasswordHashed", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SecretQuestion", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SecretAnswerHashed", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Disabled", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			// These keys must match the field names in ACL_UserFieldIndex. A field added to the
			// entity without an entry here has no custom-property table.
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this ACL_UserEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			// Fields must be assigned before IsNew, Validator and the member init, because those
			// steps act on an entity that already has its fields.
			this.Fields = fields;
			this.IsNew = true;

			this.Validator = validator;
			InitClassMembers();

			OnInitialized();
		}
		
		/// <summary>
		/// Gets the relations factory
		/// </summary>
		public static ACL_UserRelations Relations
		{
			// A new factory object is created on every access. Each relation it returns is built
			// fresh, so a caller may change it without affecting others.
			get { return new ACL_UserRelations(); }
		}

		/// <summary>
		/// Gets the custom properties hashtable per field. Key is fieldname, value is hashtable with key -> custom property name, and value -> custom property value.
		/// </summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>
		/// Gets the custom properties hashtable of this entity instance. Key is custom property name, value is custom property value.
		/// </summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary>
		/// Gets the prefetch path to prefetch relations for related entities of type 'ACL_UserInRoleEntity' going via relation 'UserId_To_ACL_User'
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathACL_UserInRole_CollectionVia_UserId
		{
			get
			{
				// Index [0] is used because GetRelationsForField returns exactly one relation for
				// this name. Renaming the case in that switch would make this throw.
				return new PrefetchPathElement2(new EntityCollection<ACL_UserInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_UserInRoleEntityFactory))), (IEntityRelation)GetRelationsForField("ACL_UserInRole_CollectionVia_UserId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_UserEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_UserInRoleEntity, 0, null, null, null, null, "ACL_UserInRole_CollectionVia_UserId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary> The UserId property of the Entity ACL_User<br/><br/></summary>
		public virtual System.Int32 UserId
		{
			get { return (System.Int32)GetValue((int)ACL_UserFieldIndex.UserId, true); }
			set	{ SetValue((int)ACL_UserFieldIndex.UserId, value); }
		}

		/// <summary> The UserName property of the Entity ACL_User<br/><br/></summary>
		public virtual System.String UserName
		{
			get { return (System.String)GetValue((int)ACL_UserFieldIndex.UserName, true); }
			set	{ SetValue((int)ACL_UserFieldIndex.UserName, value); }
		}

		/// <summary> The DomainUserName property of the Entity ACL_User<br/><br/></summary>
		public virtual System.String DomainUserName
		{
			get { return (System.String)GetValue((int)ACL_UserFieldIndex.DomainUserName, true); }
			set	{ SetValue((int)ACL_UserFieldIndex.DomainUserName, value); }
		}

		/// <summary> The DisplayName property of the Entity ACL_User<br/><br/></summary>
		public virtual System.String DisplayName
		{
			get { return (System.String)GetValue((int)ACL_UserFieldIndex.DisplayName, true); }
			set	{ SetValue((int)ACL_UserFieldIndex.DisplayName, value); }
		}

		/// <summary> The Email property of the Entity ACL_User<br/><br/></summary>
		public virtual System.String Email
		{
			get { return (System.String)GetValue((int)ACL_UserFieldIndex.Email, true); }
			set	{ SetValue((int)ACL_UserFieldIndex.Email, value); }
		}

		/// <summary> The LastLogInDate property of the Entity ACL_User<br/><br/></summary>
		public virtual System.Nullable<System.DateTime> LastLogInDate
		{
			// This is the only getter that passes false. That matches its nullable type, which can
			// carry a null from the database instead of a type default.
			get { return (System.Nullable<System.DateTime>)GetValue((int)ACL_UserFieldIndex.LastLogInDate, false); }
			set	{ SetValue((int)ACL_UserFieldIndex.LastLogInDate, value); }
		}

		/// <summary> The PasswordHashed property of the Entity ACL_User<br/><br/></summary>
		public virtual System.String PasswordHashed
		{
			get { return (System.String)GetValue((int)ACL_UserFieldIndex.PasswordHashed, true); }
			set	{ SetValue((int)ACL_UserFieldIndex.PasswordHashed, value); }
		}

		/// <summary> The SecretQuestion property of the Entity ACL_User<br/><br/></summary>
		public virtual System.String SecretQuestion
		{
			get { return (System.String)GetValue((int)ACL_UserFieldIndex.SecretQuestion, true); }
			set	{ SetValue((int)ACL_UserFieldIndex.SecretQuestion, value); }
		}

		/// <summary> The SecretAnswerHashed property of the Entity ACL_User<br/><br/></summary>
		public virtual System.String SecretAnswerHashed
		{
			get { return (System.String)GetValue((int)ACL_UserFieldIndex.SecretAnswerHashed, true); }
			set	{ SetValue((int)ACL_UserFieldIndex.SecretAnswerHashed, value); }
		}

		/// <summary> The Disabled property of the Entity ACL_User<br/><br/></summary>
		public virtual System.Boolean Disabled
		{
			get { return (System.Boolean)GetValue((int)ACL_UserFieldIndex.Disabled, true); }
			set	{ SetValue((int)ACL_UserFieldIndex.Disabled, value); }
		}

		/// <summary> The Description property of the Entity ACL_User<br/><br/></summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)ACL_UserFieldIndex.Description, true); }
			set	{ SetValue((int)ACL_UserFieldIndex.Description, value); }
		}

		/// <summary> The TimeStamp property of the Entity ACL_User<br/><br/></summary>
		/// <remarks>Is read-only.</remarks>
		public virtual System.Byte[] TimeStamp
		{
			// There is no setter. The value only comes from the persisted row.
			get { return (System.Byte[])GetValue((int)ACL_UserFieldIndex.TimeStamp, true); }
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'ACL_UserInRoleEntity' which are related to this entity via a relation of type '1:n'. If the EntityCollection hasn't been fetched yet, this will return an empty collection.</summary>
		[TypeContainedAttribute(typeof(ACL_UserInRoleEntity))]
		public virtual EntityCollection<ACL_UserInRoleEntity> ACL_UserInRole_CollectionVia_UserId
		{
			get
			{
				if(_aCL_UserInRole_CollectionVia_UserId==null)
				{
					_aCL_UserInRole_CollectionVia_UserId = new EntityCollection<ACL_UserInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_UserInRoleEntityFactory)));
					// The containing entity is recorded with the relation name, so entities added
					// to the collection are linked back to this user through UserId.
					_aCL_UserInRole_CollectionVia_UserId.SetContainingEntityInfo(this, "UserId_To_ACL_User");
				}
				return _aCL_UserInRole_CollectionVia_UserId;
			}
		}

		/// <summary>Returns the LLBLGen Pro runtime library typecode for this entity. Is internally used. Don't use for instantiating entity objects.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.ACL_UserEntity; }
		}

		/// <summary>Returns the InheritanceHierarchyType value for inheritance hierarchy this Entity instance is a part of.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}

		/// <summary>Returns true if this entity instance is a sub type of an inheritance hierarchy</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>
		/// Exposes UserId as the generic auto-int key. It has the same zero-or-unset caveats as
		/// UserId on a new entity.
		/// </summary>
		int IEntityWithAutoIntPK.PrimaryId
		{
			get { return UserId; }
		}

		/// <summary>Returns the custom properties hashtable of this entity instance. Key is custom property name, value is custom property value.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}
	
		/// <summary>Returns the custom properties hashtable per field. Key is fieldname, value is hashtable with key -> custom property name, and value -> custom property value.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary>Member names strings for which the entity has actual properties. Is used for property name validation for example.</summary>
		public static class MemberNames
		{
			/// <summary>Member name ACL_UserInRole_CollectionVia_UserId</summary>
			public static readonly string ACL_UserInRole_CollectionVia_UserId = "ACL_UserInRole_CollectionVia_UserId";
		}

}
}
