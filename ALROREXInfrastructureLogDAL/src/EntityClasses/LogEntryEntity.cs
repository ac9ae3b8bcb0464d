using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
	
using SD.LLBLGen.Pro.ORMSupportClasses;

using ALROREX.Infrastructure.LogDAL;
using ALROREX.Infrastructure.LogDAL.RelationClasses;
using ALROREX.Infrastructure.LogDAL.HelperClasses;
using ALROREX.Infrastructure.LogDAL.FactoryClasses;
using ALROREX.Infrastructure.LogDAL.EntityClasses;

namespace ALROREX.Infrastructure.LogDAL.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'LogEntry'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class LogEntryEntity : CommonEntityBase, ISerializable
	{
		private EntityCollection<LogEntryEntity> _childLogEntries;
		private LogCategoryEntity _logCategory;
		private LogEntryEntity _parentLogEntry;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static LogEntryEntity()
		{
			SetupCustomPropertyHashtables();
		}
		
		/// <summary> CTor</summary>
		public LogEntryEntity():base("LogEntryEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		/// </summary>
		public LogEntryEntity(IEntityFields2 fields):base("LogEntryEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this LogEntryEntity</param>
		public LogEntryEntity(IValidator validator):base("LogEntryEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
				
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for LogEntry which data should be fetched into this LogEntry object</param>
		public LogEntryEntity(System.Int32 iD):base("LogEntryEntity")
		{
			InitClassEmpty(null, CreateFields());
			// Assigned after initialization because the fields object must exist first. Nothing in
			// this constructor loads the row.
			this.ID = iD;
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for LogEntry which data should be fetched into this LogEntry object</param>
		/// <param name="validator">The custom validator object for this LogEntryEntity</param>
		public LogEntryEntity(System.Int32 iD, IValidator validator):base("LogEntryEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}

		/// <summary>Private CTor, for (de)serialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]		
		protected LogEntryEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Runs only when the serialization optimization is not Fast, the same condition
			// GetObjectData uses to write these values. With Fast, the related members are not
			// restored here and no fixup runs.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// The key names read here must match the ones written in GetObjectData exactly. A
				// renamed key makes SerializationInfo.GetValue throw during deserialization.
				this._childLogEntries = (EntityCollection<LogEntryEntity>)info.GetValue("_childLogEntries", typeof(EntityCollection<LogEntryEntity>));
				this._logCategory = (LogCategoryEntity)info.GetValue("_logCategory", typeof(LogCategoryEntity));
				if(this._logCategory!=null)
				{
					// Only a related entity that was actually restored gets the AfterSave handler.
					// Null means none was written, for example because this entity was marked for
					// deletion.
					this._logCategory.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				this._parentLogEntry = (LogEntryEntity)info.GetValue("_parentLogEntry", typeof(LogEntryEntity));
				if(this._parentLogEntry!=null)
				{
					this._parentLogEntry.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
			
				// Kept after all three members are assigned, so the fixup runs with the related
				// members already in place.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}
		
		/// <summary>Performs the desync setup when an FK field has been changed. The entity referenced based on the FK field will be dereferenced and sync info will be removed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Only the two foreign key fields need handling here. Assigning a new LogCategoryID or
			// ParentLogEntryID drops the now stale related object and signals it, but keeps the
			// newly set key value because resetFKFields is false. All other fields go to the base
			// class.
			switch((LogEntryFieldIndex)fieldIndex)
			{
				case LogEntryFieldIndex.LogCategoryID:
					DesetupSyncLogCategory(true, false);
					break;
				case LogEntryFieldIndex.ParentLogEntryID:
					DesetupSyncParentLogEntry(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Creates a new instance of the InheritanceInfoProvider</summary>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
				/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			// Unknown property names are ignored without error. For ChildLogEntries the entity is
			// appended to the collection rather than replacing it.
			switch(propertyName)
			{
				case "LogCategory":
					this.LogCategory = (LogCategoryEntity)entity;
					break;
				case "ParentLogEntry":
					this.ParentLogEntry = (LogEntryEntity)entity;
					break;
				case "ChildLogEntries":
					this.ChildLogEntries.Add((LogEntryEntity)entity);
					break;
				default:
					break;
			}
		}

		/// <summary> Checks if this entity has related entities available in the field represented by the fieldName specified. This method is only
		/// usable for related entity fields, not for back-reference or foreign key (id) fields.
		/// </summary>
		/// <returns>RelationCollection of the relations which are available in this entity to fetch related entities from.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}


		/// <summary> Gets all relations of this entity with a particular entity. This method is only usable for fetching
		/// related data directly from the persistent storage
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns>RelationCollection with relations of this entity which relate to the entity with the name <seealso cref="Transporteer.IntermediateModel.EntityType"/></returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{
				case "LogCategory":
					relations.Add(LogEntryEntity.Relations.LogCategoryEntityUsingLogCategoryID);
					break;
				case "ParentLogEntry":
					// Parent and children use two different relations on the same self-referencing
					// table, so swapping them turns a parent lookup into a children lookup. The
					// prefetch path properties take element [0] of this result, so each of the
					// three names must keep yielding exactly one relation.
					relations.Add(LogEntryEntity.Relations.LogEntryEntityUsingIDParentLogEntryID);
					break;
				case "ChildLogEntries":
					relations.Add(LogEntryEntity.Relations.LogEntryEntityUsingParentLogEntryID);
					break;
				// Unrecognised names return an empty collection, never null.
				default:
					break;
			}

			return relations;
		}
		
		/// <summary> Returns true if the property with the name specified is a one-way set entity (so a related entity) which is not a
		/// referential constraint based related entity. 
		/// </summary>
		/// <param name="propertyName">Name of the property which is to be evaluated</param>
		/// <returns>True if the property points to a related entity and has no referential constraint, false otherwise.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]		
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					// This entity has no one-way relations, so the count stays zero and the answer
					// for null comes from the base class alone.
					return (numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null);
			}
			return base.CheckOneWayRelations(propertyName);
		}
		
		/// <summary> Sets a 'new' related entity. It tries to set the related entity directly, however when the related entity object
		/// is detected to be already persisted, it'll look for it in the persistent storage and will set the one found there. For example,
		/// if you call this method with a customer entity which points to an already persisted address entity, the address will be fetched from the
		/// persistent storage. This method is basically a merge method which makes sure related entities on the new direction will
		/// found, either because they're manually set, or because they're already persisted. Use this method when you want to set a new
		/// related entity manually and it is possible that you've already persisted it. </summary>
		/// <param name="relatedEntity">Entity to set as the related entity of this entity. Must implement IEntity2.</param>
		/// <param name="fieldName">Name of the field at which the related entity is set.</param>
		/// <remarks>Be aware that fieldName does not have to be a relational field. The fieldName is used to pass it to this Entity's
		/// SetRelatedEntity() implementation ultimately (in this method), so you can regulate the merge proccess
		/// based on the fieldName specified. This proccess however depends on the implementation of the SetRelatedEntity() method of this
		/// Entity.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]		
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			// This is the receiving end of the property setters. Setting ParentLogEntry on a child
			// calls this method on the parent with "ChildLogEntries", which appends the child to
			// the parent's collection.
			switch(fieldName)
			{
				case "LogCategory":
					SetupSyncLogCategory(relatedEntity);
					break;
				case "ParentLogEntry":
					SetupSyncParentLogEntry(relatedEntity);
					break;
				case "ChildLogEntries":
					this.ChildLogEntries.Add((LogEntryEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the related entity property to NULL. If the property is a collection, it will remove the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// Here the foreign key fields are reset and the related entity is not signalled, the
			// reverse of the flags used in PerformDesyncSetupFKFieldChange.
			switch(fieldName)
			{
				case "LogCategory":
					DesetupSyncLogCategory(false, true);
					break;
				case "ParentLogEntry":
					DesetupSyncParentLogEntry(false, true);
					break;
				case "ChildLogEntries":
					this.PerformRelatedEntityRemoval(this.ChildLogEntries, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities this entity is needed for directly by way of a one-to-one relation.</summary>
		/// <returns>List of all entities this entity is needed for directly, which don't have to be fetched in any particular order.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// Always returns an empty list. The category and parent are reported by
			// GetDependentRelatedEntities instead.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		

		/// <summary>Gets a list of all entities this entity instance depends on directly by way of a many-to-one or one-to-one relation.</summary>
		/// <returns>List of all entities this entity depends on, which don't have to be fetched in any particular order.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// Unset members are skipped, so the list holds zero, one or two entities.
			if(_logCategory!=null)
			{
				toReturn.Add(_logCategory);
			}
			if(_parentLogEntry!=null)
			{
				toReturn.Add(_parentLogEntry);
			}
			return toReturn;
		}
		

		/// <summary> Gets a list of all entities which are aggregated by this entity.</summary>
		/// <returns>List of all entities aggregated.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// Goes through the property, which creates the collection if needed, so this list
			// never holds null.
			toReturn.Add(this.ChildLogEntries);
			return toReturn;
		}
		

		/// <summary>Implementation of the GetObjectData function which is required by the ISerializable interface. This method is only used for
		/// .NET Remoting serialization / deserialization.</summary>
		/// <param name="info">info</param>
		/// <param name="context">context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Children are written only when the collection exists, is non-empty and the
				// entity is not marked for deletion. Otherwise null is stored, and the
				// ChildLogEntries getter creates an empty collection on first access after
				// deserialization.
				info.AddValue("_childLogEntries", (((_childLogEntries!=null) && (_childLogEntries.Count>0) && !this.MarkedForDeletion)?_childLogEntries:null));
				// A deleted entity sends no related entities, so its deserialized copy has neither
				// category nor parent.
				info.AddValue("_logCategory", (!this.MarkedForDeletion?_logCategory:null));
				info.AddValue("_parentLogEntry", (!this.MarkedForDeletion?_parentLogEntry:null));

			}
			base.GetObjectData(info, context);
		}
				
		/// <summary>Determines whether the field value assigned to the field indicated by fieldIndex is considered NULL. This function should not
		/// be used by code dealing with custom code directly.</summary>
		/// <param name="fieldIndex">Index of the field to check</param>
		/// <returns>true if the field's value is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(LogEntryFieldIndex fieldIndex)
		{
			// Reads the stored null flag of the field. TestCurrentFieldValueForNull checks the
			// current value instead.
			return Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Determines whether a field's value considered to be NULL for a particular property, given the value indicated by
		/// the value parameter.</summary>
		/// <param name="fieldIndex">Field index of the field to test for.</param>
		/// <returns>true if the field's value is NULL, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(LogEntryFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}
		
		/// <summary> Gets all related data objects, related using a relation mapped onto a referential constraint, stored in this entity. If the property name
		/// isn't recognized, null is returned. Otherwise a list of one or more entities is returned. </summary>
		/// <returns>A dictionary list of related entities.</returns>
		/// <remarks>Used by prefetch path logic.</remarks>
		public override System.Collections.Generic.List<IEntityRelation> GetAllRelations()
		{
			// Builds a new relations object on every call.
			return new LogEntryRelations().GetAllRelations();
		}
		
		
		/// <summary> Retrieves the related entities of type 'ChildLogEntriesEntity' using a relation of type '1:n'</summary>
		/// <returns>A IPredicateExpression which represents the filter to apply when retrieving the related entities</returns>
		public virtual IRelationPredicateBucket GetRelationInfoChildLogEntries()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(LogEntryFields.ParentLogEntryID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}

		/// <summary> Retrieves the related entity of type 'LogCategoryEntity' using a relation of type 'n:1'</summary>
		/// <returns>A IPredicateExpression which represents the filter to apply when retrieving the related entity</returns>
		public virtual IRelationPredicateBucket GetRelationInfoLogCategory()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(LogCategoryFields.ID, null, ComparisonOperator.Equal, this.LogCategoryID));
			return bucket;
		}

		/// <summary> Retrieves the related entity of type 'LogEntryEntity' using a relation of type 'n:1'</summary>
		/// <returns>A IPredicateExpression which represents the filter to apply when retrieving the related entity</returns>
		public virtual IRelationPredicateBucket GetRelationInfoParentLogEntry()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(LogEntryFields.ID, null, ComparisonOperator.Equal, this.ParentLogEntryID));
			return bucket;
		}
		

		/// <summary>Creates the fields objects collection for this object using the IEntityFieldsFactory related to this entity</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.LogDAL.EntityType.LogEntryEntity);
		}
		
		/// <summary> Creates a new instance of the TypeDefault instance related to this entity. </summary>
		/// <returns>An object which implements the ITypeDefaultValue interface.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
        
		/// <summary> Creates a new instance of the EntityFactory related to this entity. </summary>
		/// <returns>An object which implements the IEntityFactory related to this entity. </returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(LogEntryEntityFactory));
		}
				
		/// <summary> Adds the member collections which are referenced by this entity to the queue specified. This method is used by prefetch path logic.</summary>
		/// <param name="collectionsQueue">The queue to save the member collections to</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			// Base collections are enqueued first and this entity's after them.
			// GetFromMemberEntityCollectionsQueue and CreateMemberEntityCollectionsQueue must keep
			// the same order, or collections end up in the wrong members.
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// Uses the field, not the property, so null is enqueued when no child collection
			// exists. The matching Dequeue relies on that slot always being present.
			collectionsQueue.Enqueue(_childLogEntries);
		}
		
		/// <summary> Gets the member collections which are referenced by this entity from the queue specified. This method is used by prefetch path logic.</summary>
		/// <param name="collectionsQueue">The queue to get the member collections items from</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// Consumes exactly one slot, mirroring the single Enqueue in
			// AddToMemberEntityCollectionsQueue; a null slot leaves the collection unset until the
			// getter creates it.
			_childLogEntries = (EntityCollection<LogEntryEntity>)collectionsQueue.Dequeue();
		}

		/// <summary> Determines whether this entity has populated member collections, thus member collections
		/// which have been changed or have had items added to them or have been retrieved from the database with populated collections.</summary>
		/// <returns>True if there are any populated member collections</returns>		
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// True as soon as the collection object exists, even when it is empty. Merely reading
			// ChildLogEntries creates it and so makes this true.
			if(_childLogEntries!=null)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}
		
		/// <summary> Creates the member collections queue which are referenced by this entity. This method is used by prefetch path logic and can be used
		/// to replace the default member collections with other member collections</summary>
		/// <param name="collectionsQueue">The queue to save the member collections to</param>
		/// <param name="requiredQueue">The queue to indicate which member collections should be recreated anew with a default factory collection</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One flag is taken from requiredQueue for each member collection, in the same order.
			// False stores a null slot instead of a new collection.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<LogEntryEntity>(EntityFactoryCache2.GetEntityFactory(typeof(LogEntryEntityFactory))) : null);
		}
		
		/// <summary> Gets all related data objects, stored in properties using RelationAttributes. </summary>
		/// <returns>A dictionary list of objects which are related to this entity.</returns>
		/// <remarks>Used by prefetch path logic.</remarks>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData() 		
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("LogCategory", _logCategory);
			toReturn.Add("ParentLogEntry", _parentLogEntry);
			toReturn.Add("ChildLogEntries", _childLogEntries);
			return toReturn;
		}
		
		/// <summary>Passes the active context of this entity on to the related entities and collections held by this entity.</summary>
		protected override void AddInternalsToContext() 		 
		{
			if((this._childLogEntries != null))
			{
				this._childLogEntries.ActiveContext = base.ActiveContext;
			}
			if((this._logCategory != null))
			{
				this._logCategory.ActiveContext = base.ActiveContext;
			}
			if((this._parentLogEntry != null))
			{
				this._parentLogEntry.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>
		/// ClassInitialize, called after a entity is initialized. Important: don't do any DB ops inside this method. 
		/// </summary>
		protected virtual void InitClassMembers()
		{
			// Related members are cleared before the dependency injection and completion hooks
			// run, so those hooks see an entity without related objects.
			_childLogEntries = null;
			_logCategory = null;
			_parentLogEntry = null;


			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		
		/// <summary>Method which initializes the hashtables for custom property hashtables available in this class.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Runs once per application domain, from the static constructor. Every per-field
			// dictionary starts empty. Keys must stay unique, because Dictionary.Add throws on a
			// duplicate.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;

			//  ID
			#region ID
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			#endregion

			//  LogCategoryID
			#region LogCategoryID
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("LogCategoryID", fieldHashtable);
			#endregion

			//  Priority
			#region Priority
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Priority", fieldHashtable);
			#endregion

			//  UserPriority
			#region UserPriority
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("UserPriority", fieldHashtable);
			#endregion

			//  Time
			#region Time
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Time", fieldHashtable);
			#endregion

			//  Session
			#region Session
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Session", fieldHashtable);
			#endregion

			//  ParentLogEntryID
			#region ParentLogEntryID
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ParentLogEntryID", fieldHashtable);
			#endregion

			//  Title
			#region Title
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Title", fieldHashtable);
			#endregion

			//  Details
			#region Details
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Details", fieldHashtable);
			#endregion

		}
	
		/// <summary>Removes the sync logic for member _logCategory</summary>
		private void DesetupSyncLogCategory(bool signalRelatedEntity, bool resetFKFields)
		{
			// The index array lists the foreign key fields cleared when resetFKFields is true.
			// "LogEntry" is the member name on the category side, the same name the LogCategory
			// setter passes.
			base.PerformDesetupSyncRelatedEntity( _logCategory, new PropertyChangedEventHandler( OnLogCategoryPropertyChanged ), "LogCategory", LogEntryEntity.Relations.LogCategoryEntityUsingLogCategoryID, true, signalRelatedEntity, "LogEntry", resetFKFields, new int[] { (int)LogEntryFieldIndex.LogCategoryID } );		
			// Cleared only after the base call, which still needs the old reference to detach from
			// it.
			_logCategory = null;
		}
		
		/// <summary> setups the sync logic for member _logCategory</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncLogCategory(IEntity2 relatedEntity)
		{
			// Compared by reference, so passing the instance already held does nothing. Otherwise
			// the old category is detached, with signalling and a foreign key reset, before the
			// new one is stored and attached.
			if(_logCategory!=relatedEntity)
			{		
				DesetupSyncLogCategory(true, true);
				_logCategory = (LogCategoryEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _logCategory, new PropertyChangedEventHandler( OnLogCategoryPropertyChanged ), "LogCategory", LogEntryEntity.Relations.LogCategoryEntityUsingLogCategoryID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are sent by entities
		/// which are related to this entity by a relation of which this entity is the 'foreign key' side, so related to this entity.</summary>
		/// <param name="sender">The related entity which fired the event</param>
		/// <param name="e">PropertyChangedEventArgs instance. The PropertyName property of this instance contains the name of the property which changed its value.</param>
		private void OnLogCategoryPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// Has no cases, so every property change on the category is ignored. It is still
			// required, because setup and desetup must pass the same method. Delegates for the
			// same method on the same instance compare equal, which lets desetup remove the
			// handler.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Removes the sync logic for member _parentLogEntry</summary>
		private void DesetupSyncParentLogEntry(bool signalRelatedEntity, bool resetFKFields)
		{
			// Same pattern as for the category, but the reverse member on the parent is
			// "ChildLogEntries" and the field reset is ParentLogEntryID.
			base.PerformDesetupSyncRelatedEntity( _parentLogEntry, new PropertyChangedEventHandler( OnParentLogEntryPropertyChanged ), "ParentLogEntry", LogEntryEntity.Relations.LogEntryEntityUsingIDParentLogEntryID, true, signalRelatedEntity, "ChildLogEntries", resetFKFields, new int[] { (int)LogEntryFieldIndex.ParentLogEntryID } );		
			_parentLogEntry = null;
		}
		
		/// <summary> setups the sync logic for member _parentLogEntry</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncParentLogEntry(IEntity2 relatedEntity)
		{
			// Same rule as for the category: the same instance is a no-op, and otherwise the
			// previous parent is detached first.
			if(_parentLogEntry!=relatedEntity)
			{		
				DesetupSyncParentLogEntry(true, true);
				_parentLogEntry = (LogEntryEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _parentLogEntry, new PropertyChangedEventHandler( OnParentLogEntryPropertyChanged ), "ParentLogEntry", LogEntryEntity.Relations.LogEntryEntityUsingIDParentLogEntryID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are sent by entities
		/// which are related to this entity by a relation of which this entity is the 'foreign key' side, so related to this entity.</summary>
		/// <param name="sender">The related entity which fired the event</param>
		/// <param name="e">PropertyChangedEventArgs instance. The PropertyName property of this instance contains the name of the property which changed its value.</param>
		private void OnParentLogEntryPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="fields">Fields object to set for this entity</param>
		/// <param name="validator">The validator object for this LogEntryEntity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Fields and the validator are assigned before InitClassMembers, so the hooks called
			// from there find them set. IsNew is true here even for the constructors that then
			// assign an ID.
			OnInitializing();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;
		
			InitClassMembers();

			
			OnInitialized();
		}
		
		#region Custom Property Hashtable Setup


		/// <summary>The CustomProperties for this entity type</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}


		/// <summary>The custom properties for the type of this entity instance.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}
		
		#endregion
		
		#region Custom Field Hashtable Setup


		/// <summary>The FieldsCustomProperties for this entity type</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>The custom properties for the fields of the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}
		
		#endregion

		
		#region Relations explorer
		
		/// <summary>Returns a new instance of the relation collector for this entity type</summary>
		public static LogEntryRelations Relations
		{
			// Each access builds a new relations object.
			get	{ return new LogEntryRelations(); }
		}
		
		#endregion
			
		#region Collection initializers (only used by code in the class)

		/// <summary> PrefetchPath Element creator for the 1:n related entity 'ChildLogEntriesEntity'</summary>
		public static IPrefetchPathElement2 PrefetchPathChildLogEntries { get { return new PrefetchPathElement2(new EntityCollection<LogEntryEntity>(EntityFactoryCache2.GetEntityFactory(typeof(LogEntryEntityFactory))), (IEntityRelation)GetRelationsForField("ChildLogEntries")[0], (int)ALROREX.Infrastructure.LogDAL.EntityType.LogEntryEntity, (int)ALROREX.Infrastructure.LogDAL.EntityType.LogEntryEntity, 0, null, null, null, null, "ChildLogEntries", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } }
		/// <summary> PrefetchPath Element creator for the n:1 related entity 'LogCategoryEntity'</summary>
		public static IPrefetchPathElement2 PrefetchPathLogCategory { get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(LogCategoryEntityFactory))), (IEntityRelation)GetRelationsForField("LogCategory")[0], (int)ALROREX.Infrastructure.LogDAL.EntityType.LogEntryEntity, (int)ALROREX.Infrastructure.LogDAL.EntityType.LogCategoryEntity, 0, null, null, null, null, "LogCategory", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }
		/// <summary> PrefetchPath Element creator for the n:1 related entity 'ParentLogEntry'</summary>
		public static IPrefetchPathElement2 PrefetchPathParentLogEntry { get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(LogEntryEntityFactory))), (IEntityRelation)GetRelationsForField("ParentLogEntry")[0], (int)ALROREX.Infrastructure.LogDAL.EntityType.LogEntryEntity, (int)ALROREX.Infrastructure.LogDAL.EntityType.LogEntryEntity, 0, null, null, null, null, "ParentLogEntry", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }
		
		#endregion
		
		
		/// <summary>The ID property of the Entity LogEntry<br/><br/></summary>
		/// <remarks>Mapped on  table field: "LogEntry"."ID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 ID
		{
			// The true argument asks for a default value when the field is null, so the cast to a
			// non-nullable type does not fail. ParentLogEntryID passes false because its type can
			// hold null.
			get { return (System.Int32)GetValue((int)LogEntryFieldIndex.ID, true); }
			set	{ SetValue((int)LogEntryFieldIndex.ID, value); }
		}
			
		/// <summary>The LogCategoryID property of the Entity LogEntry<br/><br/></summary>
		/// <remarks>Mapped on  table field: "LogEntry"."LogCategoryID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 LogCategoryID
		{
			get { return (System.Int32)GetValue((int)LogEntryFieldIndex.LogCategoryID, true); }
			set	{ SetValue((int)LogEntryFieldIndex.LogCategoryID, value); }
		}
			
		/// <summary>The Priority property of the Entity LogEntry<br/><br/></summary>
		/// <remarks>Mapped on  table field: "LogEntry"."Priority".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 Priority
		{
			get { return (System.Int32)GetValue((int)LogEntryFieldIndex.Priority, true); }
			set	{ SetValue((int)LogEntryFieldIndex.Priority, value); }
		}
			
		/// <summary>The UserPriority property of the Entity LogEntry<br/><br/></summary>
		/// <remarks>Mapped on  table field: "LogEntry"."UserPriority".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 UserPriority
		{
			get { return (System.Int32)GetValue((int)LogEntryFieldIndex.UserPriority, true); }
			set	{ SetValue((int)LogEntryFieldIndex.UserPriority, value); }
		}
			
		/// <summary>The Time property of the Entity LogEntry<br/><br/></summary>
		/// <remarks>Mapped on  table field: "LogEntry"."Time".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 23, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime Time
		{
			get { return (System.DateTime)GetValue((int)LogEntryFieldIndex.Time, true); }
			set	{ SetValue((int)LogEntryFieldIndex.Time, value); }
		}
			
		/// <summary>The Session property of the Entity LogEntry<br/><br/></summary>
		/// <remarks>Mapped on  table field: "LogEntry"."Session".<br/>Table field type characteristics (type, precision, scale, length): AnsiString, 0, 0, 50.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Session
		{
			get { return (System.String)GetValue((int)LogEntryFieldIndex.Session, true); }
			set	{ SetValue((int)LogEntryFieldIndex.Session, value); }
		}
			
		/// <summary>The ParentLogEntryID property of the Entity LogEntry<br/><br/></summary>
		/// <remarks>Mapped on  table field: "LogEntry"."ParentLogEntryID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> ParentLogEntryID
		{
			// False keeps a database null as null, which is how an entry without a parent is
			// represented.
			get { return (Nullable<System.Int32>)GetValue((int)LogEntryFieldIndex.ParentLogEntryID, false); }
			set	{ SetValue((int)LogEntryFieldIndex.ParentLogEntryID, value); }
		}
			
		/// <summary>The Title property of the Entity LogEntry<br/><br/></summary>
		/// <remarks>Mapped on  table field: "LogEntry"."Title".<br/>Table field type characteristics (type, precision, scale, length): AnsiString, 0, 0, 100.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Title
		{
			get { return (System.String)GetValue((int)LogEntryFieldIndex.Title, true); }
			set	{ SetValue((int)LogEntryFieldIndex.Title, value); }
		}
			
		/// <summary>The Details property of the Entity LogEntry<br/><br/></summary>
		/// <remarks>Mapped on  table field: "LogEntry"."Details".<br/>Table field type characteristics (type, precision, scale, length): AnsiString, 0, 0, 2147483647.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Details
		{
			get { return (System.String)GetValue((int)LogEntryFieldIndex.Details, true); }
			set	{ SetValue((int)LogEntryFieldIndex.Details, value); }
		}
			
		/// <summary>Gets / sets related entity of type 'LogEntryEntity' which has to be added to the 1:n relation of type 'LogEntryEntity'</summary>
		[ TypeContainedAttribute(typeof(LogEntryEntity ))]
		public virtual EntityCollection<LogEntryEntity> ChildLogEntries
		{
			get
			{ 
				// check if we've got to init the collection
				if(_childLogEntries==null)
				{
					// Created on first read, so this property never returns null. The
					// containing-entity info names "ParentLogEntry" as the member on each child
					// that points back to this entry.
					_childLogEntries = new EntityCollection<LogEntryEntity>(EntityFactoryCache2.GetEntityFactory(typeof(LogEntryEntityFactory)));
					_childLogEntries.SetContainingEntityInfo(this, "ParentLogEntry");
				}
				return _childLogEntries;
			}
		}

		/// <summary>Gets / sets related entity of type 'LogCategoryEntity' which has to be added to the 'LogCategory' relation of type 'n:1'. </summary>
		[Browsable(false)]
		public virtual LogCategoryEntity LogCategory
		{
			get
			{ 
				return _logCategory;
			}

			set
			{
				// During deserialization the member is wired directly. Otherwise the change is
				// routed through the related entity so both sides stay in step.
				if(this.IsDeserializing)
				{
					SetupSyncLogCategory(value);
				}
				else
				{
					if(value==null)
					{
						// Assigning null when no category is held does nothing.
						if(_logCategory != null)
						{
							_logCategory.UnsetRelatedEntity(this, "LogEntry");
						}
					}
					else
					{
						// Assigning the category already held does nothing.
						if(_logCategory!=value)
						{
							value.SetRelatedEntity(this, "LogEntry");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets related entity of type 'LogEntryEntity' which has to be added to the 'ParentLogEntry' relation of type 'n:1'. </summary>
		[Browsable(false)]
		public virtual LogEntryEntity ParentLogEntry
		{
			get
			{ 
				return _parentLogEntry;
			}

			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncParentLogEntry(value);
				}
				else
				{
					if(value==null)
					{
						// Assigning null when no parent is held does nothing.
						if(_parentLogEntry != null)
						{
							_parentLogEntry.UnsetRelatedEntity(this, "ChildLogEntries");
						}
					}
					else
					{
						if(_parentLogEntry!=value)
						{
							// value is the new parent. Its SetRelatedEntity adds this entry to its
							// ChildLogEntries.
							value.SetRelatedEntity(this, "ChildLogEntries");
						}
					}
				}
			}
		}

		/// <summary>Indicates what type this entity is in the inheritance hierarchy of a TargetPerEntity / TargetPerEntityHierarchy / TargetsPerEntityHierarchyRoot inheritance hierarchy.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None;}}

		/// <summary>Indicates if this entity is a subtype in an inheritance type, other than TargetPerEntityHierarchy i.e. if it inherits data from another entity. </summary>
		protected override bool LLBLGenProIsSubType { get { return false;}}

		/// <summary>Returns the value of the constant in the datastructure which represents the current entity (type). </summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{
			get { return (int)ALROREX.Infrastructure.LogDAL.EntityType.LogEntryEntity; }
		}

		/// <summary>The names of the related entity members of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name LogCategory</summary>
			public static readonly string LogCategory = "LogCategory";
			/// <summary>Member name ParentLogEntry</summary>
			public static readonly string ParentLogEntry = "ParentLogEntry";
			/// <summary>Member name ChildLogEntries</summary>
			public static readonly string ChildLogEntries = "ChildLogEntries";
		}
		
	}
}
