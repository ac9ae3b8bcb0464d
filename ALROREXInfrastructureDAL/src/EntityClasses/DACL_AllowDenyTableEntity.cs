using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'DACL_AllowDenyTable'.<br/><br/></summary>
	[Serializable]
	public class DACL_AllowDenyTableEntity : CommonEntityBase, ISerializable, IEntityFromRelation2		
	{
		/// <summary>
		/// Null until a role object is fetched or assigned. RoleId can be set without it.
		/// </summary>
		private ACL_RoleEntity _roleId_To_ACL_Role;
		/// <summary>
		/// Null until a table object is fetched or assigned. TableId can be set without it.
		/// </summary>
		private DACL_TableEntity _tableId_To_DACL_Table;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for RelationPredicateBucket instances.</summary>
		public static class MemberNames
		{
			/// <summary>Member name RoleId_To_ACL_Role</summary>
			public static readonly string RoleId_To_ACL_Role = "RoleId_To_ACL_Role";
			/// <summary>Member name TableId_To_DACL_Table</summary>
			public static readonly string TableId_To_DACL_Table = "TableId_To_DACL_Table";
		}

		#region Class Constructors
		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static DACL_AllowDenyTableEntity()
		{
			// The dictionaries are built before any instance exists, so the static custom-property
			// accessors never return null.
			SetupCustomPropertyHashtables();
		}
		
		/// <summary> CTor</summary>
		public DACL_AllowDenyTableEntity():base("DACL_AllowDenyTableEntity")
		{
			InitClassEmpty(null, CreateFields());
		}
		
		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public DACL_AllowDenyTableEntity(IEntityFields2 fields):base("DACL_AllowDenyTableEntity")
		{
			InitClassEmpty(null, fields);
		}
				
		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this DACL_AllowDenyTableEntity</param>
		public DACL_AllowDenyTableEntity(IValidator validator):base("DACL_AllowDenyTableEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
				
		/// <summary> CTor</summary>
		/// <param name="roleId">PK value for DACL_AllowDenyTable which data should be fetched into this DACL_AllowDenyTable object</param>
		/// <param name="tableId">PK value for DACL_AllowDenyTable which data should be fetched into this DACL_AllowDenyTable object</param>
		public DACL_AllowDenyTableEntity(System.Int32 roleId, System.Int32 tableId):base("DACL_AllowDenyTableEntity")
		{
			// This only assigns the two key values on a new, empty entity. Nothing is fetched
			// here, and IsNew stays true from InitClassEmpty.
			InitClassEmpty(null, CreateFields());
			this.RoleId = roleId;
			this.TableId = tableId;
		}

		/// <summary> CTor</summary>
		/// <param name="roleId">PK value for DACL_AllowDenyTable which data should be fetched into this DACL_AllowDenyTable object</param>
		/// <param name="tableId">PK value for DACL_AllowDenyTable which data should be fetched into this DACL_AllowDenyTable object</param>
		/// <param name="validator">The custom validator object for this DACL_AllowDenyTableEntity</param>
		public DACL_AllowDenyTableEntity(System.Int32 roleId, System.Int32 tableId, IValidator validator):base("DACL_AllowDenyTableEntity")
		{
			// The same as the two-key constructor, with the given validator attached.
			InitClassEmpty(validator, CreateFields());
			this.RoleId = roleId;
			this.TableId = tableId;
		}

		/// <summary>Protected CTor for deserialization purposes.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected DACL_AllowDenyTableEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// With fast serialization the related role and table are not written or read here, so
			// after such a round trip both references stay null and only the base state is
			// restored.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_roleId_To_ACL_Role = (ACL_RoleEntity)info.GetValue("_roleId_To_ACL_Role", typeof(ACL_RoleEntity));
				if(_roleId_To_ACL_Role!=null)
				{
					// The AfterSave handler is attached again to the restored related entity so
					// that a save of that entity is still reported to this one.
					_roleId_To_ACL_Role.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				_tableId_To_DACL_Table = (DACL_TableEntity)info.GetValue("_tableId_To_DACL_Table", typeof(DACL_TableEntity));
				if(_tableId_To_DACL_Table!=null)
				{
					_tableId_To_DACL_Table.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				// This runs only after both related references have been restored, so the fix-up
				// sees the complete graph.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		#endregion


		/// <summary>Performs the desync setup when a FK field changed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// When a foreign key field is given a new value, the related object it pointed to no
			// longer matches. It is dropped and signalled, but the foreign key field is not reset,
			// because resetting it would overwrite the value just set.
			switch((DACL_AllowDenyTableFieldIndex)fieldIndex)
			{
				case DACL_AllowDenyTableFieldIndex.RoleId:
					DesetupSyncRoleId_To_ACL_Role(true, false);
					break;
				case DACL_AllowDenyTableFieldIndex.TableId:
					DesetupSyncTableId_To_DACL_Table(true, false);
					break;
				// Fields that are not foreign keys go to the base handling unchanged.
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Gets the inheritance info provider instance of this entity. This method is a patch to fix a problem with entity inheritance in the designer</summary>
		/// <returns>Inheritance information provider instance of this entity</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Sets a related entity property directly. Used internally, but can also be used to set up sync logic for unit tests. This method doesn't set the related entity as changed.</summary>
		/// <param name="propertyName">Name of the property to set the related entity on</param>
		/// <param name="entity">Entity to set as the related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			// Unknown property names are ignored. A known name with an entity of the wrong type
			// throws InvalidCastException from the cast.
			switch(propertyName)
			{
				case "RoleId_To_ACL_Role":
					this.RoleId_To_ACL_Role = (ACL_RoleEntity)entity;
					break;
				case "TableId_To_DACL_Table":
					this.TableId_To_DACL_Table = (DACL_TableEntity)entity;
					break;
				default:
					break;
			}
		}
		
		/// <summary> Determines which relations exist for the field with the name specified and returns these, if any as a RelationCollection</summary>
		/// <param name="fieldName">Name of the field to get the relations for.</param>
		/// <returns>RelationCollection with the relation objects which exist for the field with the name given.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return DACL_AllowDenyTableEntity.GetRelationsForField(fieldName);
		}

		/// <summary> Determines which relations exist for the field with the name specified and returns these, if any as a RelationCollection</summary>
		/// <param name="fieldName">Name of the field to get the relations for.</param>
		/// <returns>RelationCollection with the relation objects which exist for the field with the name given.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			// An unknown field name gives an empty collection, not null. Each known name gives
			// exactly one relation.
			switch(fieldName)
			{
				case "RoleId_To_ACL_Role":
					toReturn.Add(DACL_AllowDenyTableEntity.Relations.ACL_RoleEntityUsingRoleId);
					break;
				case "TableId_To_DACL_Table":
					toReturn.Add(DACL_AllowDenyTableEntity.Relations.DACL_TableEntityUsingTableId);
					break;
				default: 
					break;
			}
			return toReturn;
		}

		/// <summary>Checks if the relation mapped by the property with the name specified is a one way relation. If the passed in name is null, it&#39;ll check
		/// if there is at least one relation which is a one way relation. If the propertyname is non-null, it tries to find the relation property and if found,
		/// it&#39;ll return the outcome of that check.</summary>
		/// <param name="propertyName">Name of the property mapped onto the relation to check for 1:1 on non PK side, or null, in which case all relations
		/// of this type are checked</param>
		/// <returns>true if the relation is a one way relation, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// This entity maps no one-way relations. A specific name goes straight to the base,
			// and null also checks the base.
			int numberOfOneWayRelations = 0;
			switch (propertyName)
			{
				case null:
					break;
				default:
					return base.CheckOneWayRelations(propertyName);
			}
			return numberOfOneWayRelations > 0 || base.CheckOneWayRelations(null);
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the field which maps onto the property to set the related entity to</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "RoleId_To_ACL_Role":
					this.SetupSyncRoleId_To_ACL_Role(relatedEntity);
					break;
				case "TableId_To_DACL_Table":
					this.SetupSyncTableId_To_DACL_Table(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property. If the property is a collection, it will remove the entity specified from that collection</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the field which maps onto the property to unset the relation for</param>
		/// <param name="signalRelatedEntityManyToOne">eventual parameter to signal the other end of a 1:1 or m:1 relation with name fieldname that the current entity is being removed as its related entity.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "RoleId_To_ACL_Role":
					// Here the other side started the unset, so it is not signalled back. The
					// foreign key field is reset because this entity no longer points at that
					// object.
					DesetupSyncRoleId_To_ACL_Role(false, true);
					break;
				case "TableId_To_DACL_Table":
					DesetupSyncTableId_To_DACL_Table(false, true);
					break;
				default:
					break;
			}
		}
	
		/// <summary> Gets a list of all entities which depend on this entity, i.e. the related entities on the FK side of a relation with this entity.</summary>
		/// <returns>List with the depending related entities.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// No entity sits on the foreign key side of a relation with this one, so the list is
			// always empty.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary> Gets a list of all entities this entity depends on, i.e. the related entities on the PK side of a relation with this entity.</summary>
		/// <returns>List with the dependent related entities which are set.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			// Only related objects that are actually set are returned, the role before the table.
			// The list is empty when neither is set.
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_roleId_To_ACL_Role!=null)
			{
				toReturn.Add(_roleId_To_ACL_Role);
			}
			if(_tableId_To_DACL_Table!=null)
			{
				toReturn.Add(_tableId_To_DACL_Table);
			}
			return toReturn;
		}

		/// <summary> Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>List with the member entity collections.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// This entity holds no member collections, so the list is always empty.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}		
		
		/// <inheritdoc/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A related entity is serialized only while this entity is not marked for
				// deletion; a deleted row is written with null for both references, and
				// deserializing it leaves both fields null.
				info.AddValue("_roleId_To_ACL_Role", (!this.MarkedForDeletion?_roleId_To_ACL_Role:null));
				info.AddValue("_tableId_To_DACL_Table", (!this.MarkedForDeletion?_tableId_To_DACL_Table:null));
			}
			
			base.GetObjectData(info, context);
		}

		/// <summary> Determines if the field represented by the enum value passed in is null, or if the property
		/// of the field with the name passed in is null</summary>
		/// <param name="fieldIndex">Index in the field index enum of the field to check.</param>
		/// <returns>true if the field's current in-memory value is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(DACL_AllowDenyTableFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Determines if the current value of the field represented by the enum value passed in is null.</summary>
		/// <param name="fieldIndex">Index in the field index enum of the field to check.</param>
		/// <returns>true if the field's current value is null, false otherwise.</returns>
		public bool TestCurrentFieldValueForNull(DACL_AllowDenyTableFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets all relations of this entity, as well as the relations of subtypes, if any</summary>
		public override List<IEntityRelation> GetAllRelations()
		{ 
			return new DACL_AllowDenyTableRelations().GetAllRelations();
		}

		/// <summary> Gets the IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'ACL_Role'		/// by traversing relation 'RoleId_To_ACL_Role'
		/// </summary>
		/// <returns>IRelationPredicateBucket ready to use for fetching a single related element.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoRoleId_To_ACL_Role()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// The filter uses this entity's current RoleId, so it works whether or not the role
			// object has been fetched. If RoleId is changed later, this bucket keeps the old
			// value.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, null, ComparisonOperator.Equal, this.RoleId));
			return bucket;
		}
		/// <summary> Gets the IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'DACL_Table'		/// by traversing relation 'TableId_To_DACL_Table'
		/// </summary>
		/// <returns>IRelationPredicateBucket ready to use for fetching a single related element.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoTableId_To_DACL_Table()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// The filter uses this entity's current TableId, so it works without the table object
			// having been fetched.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.DACL_TableFields.TableId, null, ComparisonOperator.Equal, this.TableId));
			return bucket;
		}
		
		/// <summary> Returns a new IEntityFields2 object which is set up to match the fields in this Entity. </summary>
		/// <returns>the IEntityFields2 implementation</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyTableEntity);
		}

		/// <summary> Creates new ITypeDefaultValuesProvider instance, which will provide the default values for the fields specific for this entity object type</summary>
		/// <returns>ITypeDefaultValues implementation</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ALROREX.Infrastructure.DAL.HelperClasses.TypeDefaultValue() ;
		}

		/// <summary>Gets the entity factory for this entity type.</summary>
		/// <returns>the entity factory for this type</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyTableEntityFactory));
		}

		/// <summary>Adds the member entity collections with their generated factory objects to collectionsQueue, so all member entity collections of this entity can be 
		/// saved recursively.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Gets the entity collections from the collectionsQueue for all referenced elements of this entity. Which ones are fetched depends on the implementation of this 
		/// entity type.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Determines whether this entity has populated member entity collections, either by a fetch or by addition of a related entity.</summary>
		/// <returns>true if the entity has previously populated member entity collections</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue and fills it with all EntityCollection objects which have to be saved. Which ones are saved depend on the implementation of this
		/// entity type.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		/// <summary>Returns the dictionary with related entities, ready for inserting into graphs. Key is the (navigator) property name leading to the related entity</summary>
		/// <returns>Dictionary with related entity objects.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// Both keys are always present. A value is null when that related object has not been
			// set.
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("RoleId_To_ACL_Role", _roleId_To_ACL_Role);
			toReturn.Add("TableId_To_DACL_Table", _tableId_To_DACL_Table);
			return toReturn;
		}

		/// <summary>Adds the internals to the active context, if the entity exists in another scope of the current thread. </summary>
		/// <exception cref="ORMContextBindingException">Thrown when a entity is added to a context, with a related entity
		/// of which the entity is already added to the context, but not to this scope.</exception>
		protected override void AddInternalsToContext()
		{
			// Only related objects that are set are moved into the active context; null references
			// are skipped.
			if(_roleId_To_ACL_Role!=null)
			{
				_roleId_To_ACL_Role.ActiveContext = base.ActiveContext;
			}
			if(_tableId_To_DACL_Table!=null)
			{
				_tableId_To_DACL_Table.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Both related references start as null, meaning not fetched and not set.
			_roleId_To_ACL_Role = null;
			_tableId_To_DACL_Table = null;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Runs once, from the static constructor. Every mapped field gets its own empty
			// dictionary, so a lookup by any field name in FieldsCustomProperties finds an entry.
			// A duplicate name would throw ArgumentException here and break type initialization.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RoleId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TableId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("CanRead", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("CanCreate", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("CanUpdate", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("CanDelete", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DefaultField_CanSet", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DefaultField_CanGet", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DefaultField_CanSetNew", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}
		
		/// <summary>Removes the sync logic for member _roleId_To_ACL_Role</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncRoleId_To_ACL_Role(bool signalRelatedEntity, bool resetFKFields)
		{
			// The name passed here must be the same one the RoleId_To_ACL_Role setter passes to
			// the role entity, or the two sides would refer to different collections.
			this.PerformDesetupSyncRelatedEntity( _roleId_To_ACL_Role, new PropertyChangedEventHandler( OnRoleId_To_ACL_RolePropertyChanged ), "RoleId_To_ACL_Role", DACL_AllowDenyTableEntity.Relations.ACL_RoleEntityUsingRoleId, true, signalRelatedEntity, "DACL_AllowDenyTable_CollectionVia_RoleId", resetFKFields, new int[] { (int)DACL_AllowDenyTableFieldIndex.RoleId } );
			_roleId_To_ACL_Role = null;
		}
		
		/// <summary>setups the sync logic for member _roleId_To_ACL_Role</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncRoleId_To_ACL_Role(IEntity2 relatedEntity)
		{
			// Assigning the object that is already set does nothing. Without this check the desync
			// below would clear the foreign key of an unchanged relation.
			if(_roleId_To_ACL_Role!=relatedEntity)
			{		
				// The old role is detached, signalled and its foreign key reset before the new one
				// is stored, so the old role never keeps this entity as related.
				DesetupSyncRoleId_To_ACL_Role(true, true);
				_roleId_To_ACL_Role = (ACL_RoleEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _roleId_To_ACL_Role, new PropertyChangedEventHandler( OnRoleId_To_ACL_RolePropertyChanged ), "RoleId_To_ACL_Role", DACL_AllowDenyTableEntity.Relations.ACL_RoleEntityUsingRoleId, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are sent by directly related entity _roleId_To_ACL_Role</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event args.</param>
		private void OnRoleId_To_ACL_RolePropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			string propertyName = e.PropertyName;
			switch(propertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Removes the sync logic for member _tableId_To_DACL_Table</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncTableId_To_DACL_Table(bool signalRelatedEntity, bool resetFKFields)
		{
			// The name passed here must be the same one the TableId_To_DACL_Table setter passes to
			// the table entity.
			this.PerformDesetupSyncRelatedEntity( _tableId_To_DACL_Table, new PropertyChangedEventHandler( OnTableId_To_DACL_TablePropertyChanged ), "TableId_To_DACL_Table", DACL_AllowDenyTableEntity.Relations.DACL_TableEntityUsingTableId, true, signalRelatedEntity, "DACL_AllowDenyTable_CollectionVia_TableId", resetFKFields, new int[] { (int)DACL_AllowDenyTableFieldIndex.TableId } );
			_tableId_To_DACL_Table = null;
		}
		
		/// <summary>setups the sync logic for member _tableId_To_DACL_Table</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncTableId_To_DACL_Table(IEntity2 relatedEntity)
		{
			// Assigning the table object that is already set does nothing, for the same reason as
			// for the role.
			if(_tableId_To_DACL_Table!=relatedEntity)
			{		
				// The old table is detached, signalled and its foreign key reset before the new
				// one is stored.
				DesetupSyncTableId_To_DACL_Table(true, true);
				_tableId_To_DACL_Table = (DACL_TableEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _tableId_To_DACL_Table, new PropertyChangedEventHandler( OnTableId_To_DACL_TablePropertyChanged ), "TableId_To_DACL_Table", DACL_AllowDenyTableEntity.Relations.DACL_TableEntityUsingTableId, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are sent by directly related entity _tableId_To_DACL_Table</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event args.</param>
		private void OnTableId_To_DACL_TablePropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			string propertyName = e.PropertyName;
			switch(propertyName)
			{
				default:
					break;
			}
		}
		

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this DACL_AllowDenyTableEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// OnInitializing runs before the fields are assigned, so code hooked there cannot read
			// field values yet.
			OnInitializing();
			this.Fields = fields;
			// Every entity built through this path starts as new, including the ones given their
			// key values.
			this.IsNew = true;
			this.Validator = validator;

			// InitClassMembers runs after the fields and validator are set, so injected code and
			// OnInitClassMembersComplete can use them.
			InitClassMembers();
			
	

			OnInitialized();
		}

		#region Relations Property/ies
		/// <summary> Creates new DACL_AllowDenyTableRelations instance.</summary>
		public static DACL_AllowDenyTableRelations Relations
		{
			// Every access returns a new instance, so a caller may change it without affecting
			// other callers.
			get	{ return new DACL_AllowDenyTableRelations(); }
		}

		/// <summary> Returns prefetch path element which can be used for eager loading of related 'ACL_RoleRoleId_To_ACL_Role'.</summary>
		public static IPrefetchPathElement2 PrefetchPathRoleId_To_ACL_Role
		{
			// Indexing [0] relies on GetRelationsForField returning one relation for this name.
			// Every read of this property builds a new prefetch element.
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory))), (IEntityRelation)GetRelationsForField("RoleId_To_ACL_Role")[0], (int)ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyTableEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, 0, null, null, null, null, "RoleId_To_ACL_Role", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary> Returns prefetch path element which can be used for eager loading of related 'DACL_TableTableId_To_DACL_Table'.</summary>
		public static IPrefetchPathElement2 PrefetchPathTableId_To_DACL_Table
		{
			// Indexing [0] relies on GetRelationsForField returning one relation for this name.
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableEntityFactory))), (IEntityRelation)GetRelationsForField("TableId_To_DACL_Table")[0], (int)ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyTableEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, 0, null, null, null, null, "TableId_To_DACL_Table", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}
		#endregion
		
		#region Custom Properties
		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>The more specific derived entity class is used to provide the actual value.</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return DACL_AllowDenyTableEntity.CustomProperties;}}

		/// <summary>Returns a hashtable to retrieve the custom properties per field for the type of this entity instance.</summary>
		/// <remarks>The more specific derived entity class is used to provide the actual value.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;}}

		/// <summary> Returns a hashtable to retrieve the custom properties per field for the type of this entity instance.</summary>
		/// <remarks>The more specific derived entity class is used to provide the actual value.</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return DACL_AllowDenyTableEntity.FieldsCustomProperties;}}
		
		/// <summary>The custom properties for this entity type.</summary>
		/// <remarks>The more specific derived entity class will consult its own hashtable. Only use this entity class if you want the root class custom properties.</remarks>
		public static Dictionary<string, string> CustomProperties{ get { return _customProperties;}}
		
		#endregion

		#region Fields of Entity

		/// <summary>The RoleId property of the Entity DACL_AllowDenyTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_AllowDenyTable"."RoleId".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int32 RoleId
		{
			get { return (System.Int32)GetValue((int)DACL_AllowDenyTableFieldIndex.RoleId, true); }
			set { SetValue((int)DACL_AllowDenyTableFieldIndex.RoleId, value); }
		}

		/// <summary>The TableId property of the Entity DACL_AllowDenyTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_AllowDenyTable"."TableId".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int32 TableId
		{
			get { return (System.Int32)GetValue((int)DACL_AllowDenyTableFieldIndex.TableId, true); }
			set { SetValue((int)DACL_AllowDenyTableFieldIndex.TableId, value); }
		}

		/// <summary>The CanRead property of the Entity DACL_AllowDenyTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_AllowDenyTable"."CanRead".<br/>Table field type characteristics (type, precision, scale, length): BIT, 1, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Boolean> CanRead
		{
			get { return (Nullable<System.Boolean>)GetValue((int)DACL_AllowDenyTableFieldIndex.CanRead, false); }
			set { SetValue((int)DACL_AllowDenyTableFieldIndex.CanRead, value); }
		}

		/// <summary>The CanCreate property of the Entity DACL_AllowDenyTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_AllowDenyTable"."CanCreate".<br/>Table field type characteristics (type, precision, scale, length): BIT, 1, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Boolean> CanCreate
		{
			get { return (Nullable<System.Boolean>)GetValue((int)DACL_AllowDenyTableFieldIndex.CanCreate, false); }
			set { SetValue((int)DACL_AllowDenyTableFieldIndex.CanCreate, value); }
		}

		/// <summary>The CanUpdate property of the Entity DACL_AllowDenyTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_AllowDenyTable"."CanUpdate".<br/>Table field type characteristics (type, precision, scale, length): BIT, 1, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Boolean> CanUpdate
		{
			get { return (Nullable<System.Boolean>)GetValue((int)DACL_AllowDenyTableFieldIndex.CanUpdate, false); }
			set { SetValue((int)DACL_AllowDenyTableFieldIndex.CanUpdate, value); }
		}

		/// <summary>The CanDelete property of the Entity DACL_AllowDenyTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_AllowDenyTable"."CanDelete".<br/>Table field type characteristics (type, precision, scale, length): BIT, 1, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Boolean> CanDelete
		{
			get { return (Nullable<System.Boolean>)GetValue((int)DACL_AllowDenyTableFieldIndex.CanDelete, false); }
			set { SetValue((int)DACL_AllowDenyTableFieldIndex.CanDelete, value); }
		}

		/// <summary>The DefaultField_CanSet property of the Entity DACL_AllowDenyTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_AllowDenyTable"."DefaultField_CanSet".<br/>Table field type characteristics (type, precision, scale, length): BIT, 1, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Boolean> DefaultField_CanSet
		{
			get { return (Nullable<System.Boolean>)GetValue((int)DACL_AllowDenyTableFieldIndex.DefaultField_CanSet, false); }
			set { SetValue((int)DACL_AllowDenyTableFieldIndex.DefaultField_CanSet, value); }
		}

		/// <summary>The DefaultField_CanGet property of the Entity DACL_AllowDenyTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_AllowDenyTable"."DefaultField_CanGet".<br/>Table field type characteristics (type, precision, scale, length): BIT, 1, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Boolean> DefaultField_CanGet
		{
			get { return (Nullable<System.Boolean>)GetValue((int)DACL_AllowDenyTableFieldIndex.DefaultField_CanGet, false); }
			set { SetValue((int)DACL_AllowDenyTableFieldIndex.DefaultField_CanGet, value); }
		}

		/// <summary>The DefaultField_CanSetNew property of the Entity DACL_AllowDenyTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_AllowDenyTable"."DefaultField_CanSetNew".<br/>Table field type characteristics (type, precision, scale, length): BIT, 1, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Boolean> DefaultField_CanSetNew
		{
			get { return (Nullable<System.Boolean>)GetValue((int)DACL_AllowDenyTableFieldIndex.DefaultField_CanSetNew, false); }
			set { SetValue((int)DACL_AllowDenyTableFieldIndex.DefaultField_CanSetNew, value); }
		}

		/// <summary>The TimeStamp property of the Entity DACL_AllowDenyTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_AllowDenyTable"."TimeStamp".<br/>Table field type characteristics (type, precision, scale, length): TIMESTAMP, 0, 0, 8.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Byte[] TimeStamp
		{
			// There is no setter. The database supplies this value, and it is read as non-null
			// bytes.
			get { return (System.Byte[])GetValue((int)DACL_AllowDenyTableFieldIndex.TimeStamp, true); }
		}
		#endregion
		
		#region Relations

		/// <summary>Gets / sets related entity of type 'ACL_RoleEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ACL_RoleEntity RoleId_To_ACL_Role
		{
			get
			{
				return _roleId_To_ACL_Role;
			}
			set
			{
				// While deserializing, the reference is wired up directly instead of going through
				// the related entity, whose own state may not be restored yet.
				if(base.IsDeserializing)
				{
					SetupSyncRoleId_To_ACL_Role(value);
				}
				else
				{
					// Assigning null when no role is set does nothing. Otherwise the role is asked
					// to remove this entity, so both ends change together.
					if(value==null)
					{
						if(_roleId_To_ACL_Role != null)
						{
							_roleId_To_ACL_Role.UnsetRelatedEntity(this, "DACL_AllowDenyTable_CollectionVia_RoleId");
						}
					}
					else
					{
						// A non-null role is set through the role entity itself, and only when it
						// differs from the current one, so the role side and this side stay in
						// step.
						if(_roleId_To_ACL_Role!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "DACL_AllowDenyTable_CollectionVia_RoleId");
						}
					}
				}
			}
		}
		/// <summary>Gets / sets related entity of type 'DACL_TableEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual DACL_TableEntity TableId_To_DACL_Table
		{
			get
			{
				return _tableId_To_DACL_Table;
			}
			set
			{
				// While deserializing, the table reference is wired up directly, as for the role.
				if(base.IsDeserializing)
				{
					SetupSyncTableId_To_DACL_Table(value);
				}
				else
				{
					// Assigning null when no table is set does nothing. Otherwise the table entity
					// is asked to remove this entity.
					if(value==null)
					{
						if(_tableId_To_DACL_Table != null)
						{
							_tableId_To_DACL_Table.UnsetRelatedEntity(this, "DACL_AllowDenyTable_CollectionVia_TableId");
						}
					}
					else
					{
						// A non-null table is set through the table entity itself, and only when
						// it differs from the current one.
						if(_tableId_To_DACL_Table!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "DACL_AllowDenyTable_CollectionVia_TableId");
						}
					}
				}
			}
		}

		#endregion
	
		#region LLBLGenProIsInHierarchyOfType property

		/// <summary>This entity is not part of an inheritance hierarchy.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		#endregion
	
		#region LLBLGenProIsSubType property

		/// <summary>This entity is not a subtype.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		#endregion

		#region LLBLGenProEntityTypeValue property

		/// <summary> Determines the EntityType instance for the entity represented by this instance is.</summary>
		/// <returns>the EntityType enum value for this type. </returns>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue 
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyTableEntity; }
		}

		#endregion

		/// <summary>
		/// RelationId1 reads and writes RoleId, and RelationId2 reads and writes TableId. Swapping
		/// them would link a role id to a table id.
		/// </summary>
		int IEntityFromRelation2.RelationId1
		{
			get
			{
				return RoleId;
			}
			set
			{
				RoleId = value;
			}
		}
		int IEntityFromRelation2.RelationId2
		{
			get
			{
				return TableId;
			}
			set
			{
				TableId = value;
			}
		}
	}
}
