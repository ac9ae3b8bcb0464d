using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Schema_WRColumnBase'.
	/// </summary>
	[Serializable]
	public class Schema_WRColumnBaseEntity : CommonEntityBase, ISerializable
	{
		private EntityCollection<View_SubViewEntity> _view_SubView_CollectionVia_SubFKColumnID;
		private EntityCollection<View_ViewEntity> _view_View_CollectionVia_View_SubView_;
		private EntityCollection<View_ViewEntity> _view_View_CollectionVia_View_SubView;
		private Schema_ColumnBaseEntity _columnID_To_Schema_ColumnBase;

		#region Statics

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name ColumnID_To_Schema_ColumnBase</summary>
			public static readonly string ColumnID_To_Schema_ColumnBase = "ColumnID_To_Schema_ColumnBase";

			/// <summary>Member name View_SubView_CollectionVia_SubFKColumnID</summary>
			public static readonly string View_SubView_CollectionVia_SubFKColumnID = "View_SubView_CollectionVia_SubFKColumnID";

			/// <summary>Member name View_View_CollectionVia_View_SubView_</summary>
			public static readonly string View_View_CollectionVia_View_SubView_ = "View_View_CollectionVia_View_SubView_";

			/// <summary>Member name View_View_CollectionVia_View_SubView</summary>
			public static readonly string View_View_CollectionVia_View_SubView = "View_View_CollectionVia_View_SubView";
		}

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance is created or any static members are accessed.</summary>
		static Schema_WRColumnBaseEntity()
		{
			SetupCustomPropertyHashtables();
		}
		#endregion

				
		/// <summary> CTor</summary>
		internal Schema_WRColumnBaseEntity():base("Schema_WRColumnBaseEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		internal Schema_WRColumnBaseEntity(IEntityFields2 fields):base("Schema_WRColumnBaseEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this Schema_WRColumnBaseEntity</param>
		internal Schema_WRColumnBaseEntity(IValidator validator):base("Schema_WRColumnBaseEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Schema_WRColumnBase which data should be fetched into this Schema_WRColumnBase object</param>
		internal Schema_WRColumnBaseEntity(System.Int32 iD):base("Schema_WRColumnBaseEntity")
		{
			InitClassEmpty(null, CreateFields());
			this.ID = iD;
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Schema_WRColumnBase which data should be fetched into this Schema_WRColumnBase object</param>
		/// <param name="validator">The custom validator object for this Schema_WRColumnBaseEntity</param>
		internal Schema_WRColumnBaseEntity(System.Int32 iD, IValidator validator):base("Schema_WRColumnBaseEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Schema_WRColumnBaseEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Member collections and the related column entity are read from the stream only when
			// serialization is not in Fast mode, and this matches the same check in GetObjectData;
			// changing one side without the other would make the stream keys disagree.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_view_SubView_CollectionVia_SubFKColumnID = (EntityCollection<View_SubViewEntity>)info.GetValue("_view_SubView_CollectionVia_SubFKColumnID", typeof(EntityCollection<View_SubViewEntity>));
				_view_View_CollectionVia_View_SubView_ = (EntityCollection<View_ViewEntity>)info.GetValue("_view_View_CollectionVia_View_SubView_", typeof(EntityCollection<View_ViewEntity>));
				_view_View_CollectionVia_View_SubView = (EntityCollection<View_ViewEntity>)info.GetValue("_view_View_CollectionVia_View_SubView", typeof(EntityCollection<View_ViewEntity>));
				_columnID_To_Schema_ColumnBase = (Schema_ColumnBaseEntity)info.GetValue("_columnID_To_Schema_ColumnBase", typeof(Schema_ColumnBaseEntity));
				if(_columnID_To_Schema_ColumnBase!=null)
				{
					// The after-save handler is not serialized, so it is reattached here to the
					// deserialized parent column entity; without it, this entity would not be
					// notified when that entity is saved.
					_columnID_To_Schema_ColumnBase.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				// Fixup runs after every member field is restored, so that relation syncing sees
				// the fully rebuilt object graph.
				FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}

		}

		/// <summary>Performs desync setup related to deserialization work for the foreign key fields by neutralizing the objects and removing the back references</summary>
		/// <param name="fieldIndex">The field index</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((Schema_WRColumnBaseFieldIndex)fieldIndex)
			{
				case Schema_WRColumnBaseFieldIndex.ColumnID:
					// A change to the ColumnID foreign key detaches the in-memory column entity
					// without resetting the field itself, because the new value has already been
					// set.
					DesetupSyncColumnID_To_Schema_ColumnBase(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Returns the InheritanceInfoProvider instance of the project this entity instance is located in.</summary>
		/// <returns>Ready to use IInheritanceInfoProvider instance.</returns>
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
				case "ColumnID_To_Schema_ColumnBase":
					this.ColumnID_To_Schema_ColumnBase = (Schema_ColumnBaseEntity)entity;
					break;
				case "View_SubView_CollectionVia_SubFKColumnID":
					this.View_SubView_CollectionVia_SubFKColumnID.Add((View_SubViewEntity)entity);
					break;
				case "View_View_CollectionVia_View_SubView_":
					// This m:n collection is kept read-only by its getter, so it is unlocked only
					// for this single add and then locked again; if the add throws, the collection
					// stays writable.
					this.View_View_CollectionVia_View_SubView_.IsReadOnly=false;
					this.View_View_CollectionVia_View_SubView_.Add((View_ViewEntity)entity);
					this.View_View_CollectionVia_View_SubView_.IsReadOnly=true;
					break;
				case "View_View_CollectionVia_View_SubView":
					// Same unlock, add and relock as the other m:n collection; the flag must be
					// restored so callers cannot add view rows directly.
					this.View_View_CollectionVia_View_SubView.IsReadOnly=false;
					this.View_View_CollectionVia_View_SubView.Add((View_ViewEntity)entity);
					this.View_View_CollectionVia_View_SubView.IsReadOnly=true;
					break;
				default:
					break;
			}
		}

		/// <summary>Gets the relations in relation to the requested fieldName</summary>
		/// <param name="fieldName">Name of the field to get the relations for</param>
		/// <returns>Relations for a field, or an empty relation collection if the field has no relations or isn't public</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations in relation to the requested fieldName</summary>
		/// <param name="fieldName">Name of the field to get the relations for</param>
		/// <returns>Relations for a field, or an empty relation collection if the field has no relations or isn't public</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ColumnID_To_Schema_ColumnBase":
					toReturn.Add(Relations.Schema_ColumnBaseEntityUsingColumnID);
					break;
				case "View_SubView_CollectionVia_SubFKColumnID":
					toReturn.Add(Relations.View_SubViewEntityUsingSubFKColumnID);
					break;
				case "View_View_CollectionVia_View_SubView_":
					// The m:n path goes through View_SubView under the alias "View_SubView_", and
					// this entity is aliased "Schema_WRColumnBaseEntity__"; the filter in
					// GetRelationInfoView_View_CollectionVia_View_SubView_ depends on that exact
					// alias.
					toReturn.Add(Relations.View_SubViewEntityUsingSubFKColumnID, "Schema_WRColumnBaseEntity__", "View_SubView_", JoinHint.None);
					// This variant reaches View_View through the sub-view row's ParentViewID, so
					// the collection holds the views that contain a sub-view using this column.
					toReturn.Add(View_SubViewEntity.Relations.View_ViewEntityUsingParentViewID, "View_SubView_", string.Empty, JoinHint.None);
					break;
				case "View_View_CollectionVia_View_SubView":
					toReturn.Add(Relations.View_SubViewEntityUsingSubFKColumnID, "Schema_WRColumnBaseEntity__", "View_SubView_", JoinHint.None);
					// This variant joins on SubViewID, not ParentViewID, which is the only
					// difference between the two View_View collections.
					toReturn.Add(View_SubViewEntity.Relations.View_ViewEntityUsingSubViewID, "View_SubView_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Checks whether the relation mapped by the property with the name specified is a one way relation.</summary>
		/// <param name="propertyName">Name of the property which is mapped onto the relation to check</param>
		/// <returns>true if the relation is a one way relation, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default:
					break;
			}
			// No relation of this entity is one-way, so the result always comes from the base
			// class.
			return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(propertyName));
		}

		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ColumnID_To_Schema_ColumnBase":
					SetupSyncColumnID_To_Schema_ColumnBase(relatedEntity);
					break;
				case "View_SubView_CollectionVia_SubFKColumnID":
					this.View_SubView_CollectionVia_SubFKColumnID.Add((View_SubViewEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity()</summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ColumnID_To_Schema_ColumnBase":
					// Here the FK field is reset and the related entity is not signalled, because
					// the call comes from that related entity's side.
					DesetupSyncColumnID_To_Schema_ColumnBase(false, true);
					break;
				case "View_SubView_CollectionVia_SubFKColumnID":
					base.PerformRelatedEntityRemoval(View_SubView_CollectionVia_SubFKColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities which depend on this entity (PK side)</summary>
		/// <returns>List of depending entities</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// No entity depends on this one through a foreign key that this class tracks, so the
			// list is always empty.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity depends on (FK side)</summary>
		/// <returns>List of referenced entities</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The parent column entity is included only when it is loaded; a ColumnID value alone
			// does not add anything.
			if(_columnID_To_Schema_ColumnBase!=null)
			{
				toReturn.Add(_columnID_To_Schema_ColumnBase);
			}
			return toReturn;
		}

		/// <summary>Gets a collection of all related entity collections to this entity and returns them in a List. Can be used for
		/// general purpose code where relations have to be iterated.</summary>
		/// <returns>List of all entity collections (1:n) related to this entity</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// Only the 1:n collection is returned; the two read-only m:n collections are left out
			// because they are not saved through this entity.
			toReturn.Add(this.View_SubView_CollectionVia_SubFKColumnID);
			return toReturn;
		}

		/// <summary>Gets the inheritance info for this entity.</summary>
		/// <returns>The inheritance info of this entity type</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IInheritanceInfo GetInheritanceInfo()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WRColumnBaseEntity", false);
		}

		#region Custom Entity code

		/// <summary>Gets a predicate expression which filters on this entity type.</summary>
		public static IPredicateExpression GetEntityTypeFilter()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_WRColumnBaseEntity", false);
		}

		/// <summary>Gets a predicate expression which filters on this entity type.</summary>
		/// <param name="negate">If true, the filter is negated</param>
		public static IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_WRColumnBaseEntity", negate);
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized. Serializes members of this entity class and uses the base class' implementation to serialize the rest.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A member collection is written only when it exists, holds at least one entity
				// and this entity is not marked for deletion; otherwise null is written, so an
				// empty collection comes back as null and is recreated lazily by its property
				// getter.
				info.AddValue("_view_SubView_CollectionVia_SubFKColumnID", ((_view_SubView_CollectionVia_SubFKColumnID!=null) && (_view_SubView_CollectionVia_SubFKColumnID.Count>0) && !this.MarkedForDeletion)?_view_SubView_CollectionVia_SubFKColumnID:null);
				info.AddValue("_view_View_CollectionVia_View_SubView_", ((_view_View_CollectionVia_View_SubView_!=null) && (_view_View_CollectionVia_View_SubView_.Count>0) && !this.MarkedForDeletion)?_view_View_CollectionVia_View_SubView_:null);
				info.AddValue("_view_View_CollectionVia_View_SubView", ((_view_View_CollectionVia_View_SubView!=null) && (_view_View_CollectionVia_View_SubView.Count>0) && !this.MarkedForDeletion)?_view_View_CollectionVia_View_SubView:null);
				// The related column entity is dropped from the stream when this entity is marked
				// for deletion, so that a deleted entity does not carry its parent along.
				info.AddValue("_columnID_To_Schema_ColumnBase", (!this.MarkedForDeletion?_columnID_To_Schema_ColumnBase:null));
			}
			// The base class writes the fields and state after the members above; this runs in
			// Fast mode as well, where the members are skipped.
			base.GetObjectData(info, context);
		}

		/// <summary>Tests if the originally fetched field value was NULL. Only useful if field represents is a nullable field.</summary>
		/// <param name="fieldIndex">Index of the field which to test for NULL value</param>
		/// <returns>True if the value of the field with index was NULL when the entity was fetched into memory, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(Schema_WRColumnBaseFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Tests if the current in-memory field value is NULL. Only useful if the field is nullable.</summary>
		/// <param name="fieldIndex">Index of the field which to test for NULL value</param>
		/// <returns>True if the value of the current field with index is NULL, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(Schema_WRColumnBaseFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}

		/// <summary>Returns true if this entity is a subType of the entity represented by the passed in type</summary>
		/// <param name="typeOfEntity">Type of entity.</param>
		/// <returns>True if this entity is in the hierarchy of the entity represented by the passed in type, false otherwise.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("Schema_WRColumnBaseEntity", ((EntityType)typeOfEntity).ToString());
		}

		/// <summary>Returns all the mappings of fields / properties with one or more relations</summary>
		/// <returns>List of all relation info objects for this type</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Schema_WRColumnBaseRelations().GetAllRelations();
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'View_SubView' to this entity.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoView_SubView_CollectionVia_SubFKColumnID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// No relations are added, because the sub-view rows are filtered directly on their
			// SubFKColumnID foreign key, which equals this ID.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(HelperClasses.View_SubViewFields.SubFKColumnID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'View_View' to this entity.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoView_View_CollectionVia_View_SubView_()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.Relations.AddRange(GetRelationsForFieldOfType("View_View_CollectionVia_View_SubView_"));

			// The filter is on this entity's ID under the alias "Schema_WRColumnBaseEntity__" set
			// in GetRelationsForField; a different alias would not match the joined table.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(HelperClasses.Schema_WRColumnBaseFields.ID, null, ComparisonOperator.Equal, this.ID, "Schema_WRColumnBaseEntity__"));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'View_View' to this entity.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoView_View_CollectionVia_View_SubView()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.Relations.AddRange(GetRelationsForFieldOfType("View_View_CollectionVia_View_SubView"));

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(HelperClasses.Schema_WRColumnBaseFields.ID, null, ComparisonOperator.Equal, this.ID, "Schema_WRColumnBaseEntity__"));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'Schema_ColumnBase' to this entity.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoColumnID_To_Schema_ColumnBase()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// ColumnID is nullable; when it is null, the predicate compares against null.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(HelperClasses.Schema_ColumnBaseFields.ID, null, ComparisonOperator.Equal, this.ColumnID));
			return bucket;
		}

		/// <summary>Creates the entity fields object for this entity type.</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity);
		}

		/// <summary>Creates the ITypeDefaultValue instance used to provide default values for value types</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_WRColumnBaseEntityFactory));
		}

		/// <summary>Adds the member entity containers to the queue, for recursive saving.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			// The order of enqueueing must match GetFromMemberEntityCollectionsQueue and
			// CreateMemberEntityCollectionsQueue exactly, because the entries are matched by
			// position and not by name.
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			collectionsQueue.Enqueue(_view_SubView_CollectionVia_SubFKColumnID);
			collectionsQueue.Enqueue(_view_View_CollectionVia_View_SubView_);
			collectionsQueue.Enqueue(_view_View_CollectionVia_View_SubView);
		}

		/// <summary>Gets the member entity containers from the queue, for recursive saving.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// The entries are dequeued in the same order as AddToMemberEntityCollectionsQueue put
			// them in; the casts would fail or swap collections if the order changed.
			_view_SubView_CollectionVia_SubFKColumnID = (EntityCollection<View_SubViewEntity>)collectionsQueue.Dequeue();
			_view_View_CollectionVia_View_SubView_ = (EntityCollection<View_ViewEntity>)collectionsQueue.Dequeue();
			_view_View_CollectionVia_View_SubView = (EntityCollection<View_ViewEntity>)collectionsQueue.Dequeue();
		}

		/// <summary>Determines whether there are populated member collections or related entities which have to be persisted</summary>
		/// <returns>True if there are populated member collections or member related entities which have to be persisted, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// Any collection that has been created counts as populated, even when it is empty, so
			// touching a getter is enough to return true.
			if(_view_SubView_CollectionVia_SubFKColumnID != null)
			{
				return true;
			}
			if(_view_View_CollectionVia_View_SubView_ != null)
			{
				return true;
			}
			if(_view_View_CollectionVia_View_SubView != null)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity containers queue, for recursive creation. Foreach of the member entity collections / queues required is produced and enqueued to the queue passed in.</summary>
		/// <param name="collectionsQueue">The queue to enqueue created collections onto</param>
		/// <param name="requiredQueue">The queue to enqueue required booleans which indicate if the collection queue is requested by a user, or some dependent child.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// Each boolean in requiredQueue matches one collection in the same order; a collection
			// is built only when requested, otherwise null keeps the position in the queue.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_SubViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_SubViewEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_ViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_ViewEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_ViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_ViewEntityFactory))) : null);
		}

		/// <summary>Returns a dictionary with all the relations of this entity type and their cardinalities, so the user can inspect which entities are available through this
		/// entity. The name of the field in the entity is used to reference the fields, as they're (sometimes) better readable.</summary>
		/// <returns>Dictionary with per related field name the related entity or collection</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ColumnID_To_Schema_ColumnBase", _columnID_To_Schema_ColumnBase);
			toReturn.Add("View_SubView_CollectionVia_SubFKColumnID", _view_SubView_CollectionVia_SubFKColumnID);
			toReturn.Add("View_View_CollectionVia_View_SubView_", _view_View_CollectionVia_View_SubView_);
			toReturn.Add("View_View_CollectionVia_View_SubView", _view_View_CollectionVia_View_SubView);
			return toReturn;
		}

		/// <summary>Adds the internals to the context.</summary>
		protected override void AddInternalsToContext()
		{
			if(_view_SubView_CollectionVia_SubFKColumnID != null)
			{
				_view_SubView_CollectionVia_SubFKColumnID.ActiveContext = base.ActiveContext;
			}
			if(_view_View_CollectionVia_View_SubView_ != null)
			{
				_view_View_CollectionVia_View_SubView_.ActiveContext = base.ActiveContext;
			}
			if(_view_View_CollectionVia_View_SubView != null)
			{
				_view_View_CollectionVia_View_SubView.ActiveContext = base.ActiveContext;
			}
			if(_columnID_To_Schema_ColumnBase!=null)
			{
				_columnID_To_Schema_ColumnBase.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_view_SubView_CollectionVia_SubFKColumnID = null;
			_view_View_CollectionVia_View_SubView_ = null;
			_view_View_CollectionVia_View_SubView = null;
			_columnID_To_Schema_ColumnBase = null;

			// Dependency injection runs after the members are reset to null, so injected values
			// are not overwritten.
			PerformDependencyInjection();
		
			OnInitClassMembersComplete();
		}
		#endregion
		
		#region Custom Entity code
	
		/// <summary>Sets up the hashtables for the custom properties and fields custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			
			Dictionary<string, string> fieldHashtable = null;
			
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ColumnID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Sequence", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsFixedColumn", fieldHashtable);
		}
		
		/// <summary> Removes the sync logic for member _columnID_To_Schema_ColumnBase</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncColumnID_To_Schema_ColumnBase(bool signalRelatedEntity, bool resetFKFields)
		{
			// ColumnID is listed as the FK field to reset when resetFKFields is true; the field is
			// set to null only after the base call has used it to unhook handlers.
			base.PerformDesetupSyncRelatedEntity( _columnID_To_Schema_ColumnBase, new PropertyChangedEventHandler( OnColumnID_To_Schema_ColumnBasePropertyChanged ), "ColumnID_To_Schema_ColumnBase", Relations.Schema_ColumnBaseEntityUsingColumnID, true, signalRelatedEntity, "Schema_WRColumnBase_CollectionVia_ColumnID", resetFKFields, new int[] { (int)Schema_WRColumnBaseFieldIndex.ColumnID } );
			_columnID_To_Schema_ColumnBase = null;
		}
		
		/// <summary> setups the sync logic for member _columnID_To_Schema_ColumnBase</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncColumnID_To_Schema_ColumnBase(IEntity2 relatedEntity)
		{
			// Assigning the same instance again is a no-op, which avoids unhooking and rehooking
			// the handlers.
			if(_columnID_To_Schema_ColumnBase!= relatedEntity)
			{			
				// The previous parent is unhooked, with a signal and an FK reset, before the new
				// one is stored, so the old entity does not keep this one in its collection.
				DesetupSyncColumnID_To_Schema_ColumnBase(true, true);
				_columnID_To_Schema_ColumnBase = (Schema_ColumnBaseEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _columnID_To_Schema_ColumnBase, new PropertyChangedEventHandler( OnColumnID_To_Schema_ColumnBasePropertyChanged ), "ColumnID_To_Schema_ColumnBase", Relations.Schema_ColumnBaseEntityUsingColumnID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which did not result from database synchronization, and resets FK fields if necessary.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
		private void OnColumnID_To_Schema_ColumnBasePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// No property of the parent column entity needs an FK reset, so every notification is
			// ignored.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Schema_WRColumnBaseEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Fields must be set before IsNew and the members, because the property setters and
			// hooks read them.
			OnInitializing();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;

			InitClassMembers();
		
			OnInitialized();
		}
	
		#endregion

		#region Class Property Declarations
		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static Schema_WRColumnBaseRelations Relations {get { return new Schema_WRColumnBaseRelations(); }}

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties {get { return _customProperties;}}

		/// <summary>Returns a new IPrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_SubView' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathView_SubView_CollectionVia_SubFKColumnID { get { return new PrefetchPathElement2(new EntityCollection<View_SubViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_SubViewEntityFactory))), (IEntityRelation)GetRelationsForField("View_SubView_CollectionVia_SubFKColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity, 0, null, null, null, null, "View_SubView_CollectionVia_SubFKColumnID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);}}

		/// <summary>Returns a new IPrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_View' for this entity, via View_SubView.</summary>
		public static IPrefetchPathElement2 PrefetchPathView_View_CollectionVia_View_SubView_
		{
			get
			{
				// Relations returns a new object on each call, so setting aliases here does not
				// affect other users of this relation.
				IEntityRelation intermediateRelation = Relations.View_SubViewEntityUsingSubFKColumnID;
				// The intermediate alias "View_SubView_" must match the alias used in
				// GetRelationsForField for this path.
				intermediateRelation.SetAliases(string.Empty, "View_SubView_");
				return new PrefetchPathElement2(new EntityCollection<View_ViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_ViewEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, 0, null, null, GetRelationsForField("View_View_CollectionVia_View_SubView_"), null, "View_View_CollectionVia_View_SubView_", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary>Returns a new IPrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_View' for this entity, via View_SubView.</summary>
		public static IPrefetchPathElement2 PrefetchPathView_View_CollectionVia_View_SubView
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.View_SubViewEntityUsingSubFKColumnID;
				intermediateRelation.SetAliases(string.Empty, "View_SubView_");
				return new PrefetchPathElement2(new EntityCollection<View_ViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_ViewEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, 0, null, null, GetRelationsForField("View_View_CollectionVia_View_SubView"), null, "View_View_CollectionVia_View_SubView", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary>Returns a new IPrefetchPathElement2 object which contains all the information to prefetch the related entity of type 'Schema_ColumnBase' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathColumnID_To_Schema_ColumnBase { get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_ColumnBaseEntityFactory))), (IEntityRelation)GetRelationsForField("ColumnID_To_Schema_ColumnBase")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity, 0, null, null, null, null, "ColumnID_To_Schema_ColumnBase", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);}}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return Schema_WRColumnBaseEntity.CustomProperties;} }

		/// <summary>The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname (of this type) a hashtable with name value pairs.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties {get { return _fieldsCustomProperties;}}

		/// <summary>The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname (of this type) a hashtable with name value pairs.</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return Schema_WRColumnBaseEntity.FieldsCustomProperties;} }

		/// <summary>Gets / sets the value of the ID field<br/><br/></summary>
		public virtual System.Int32 ID
		{
			// ID is read with a true flag while ColumnID uses false, since ColumnID is the only
			// nullable field.
			get { return (System.Int32)GetValue((int)Schema_WRColumnBaseFieldIndex.ID, true); }
			set	{ SetValue((int)Schema_WRColumnBaseFieldIndex.ID, value);}
		}

		/// <summary>Gets / sets the value of the ColumnID field<br/><br/></summary>
		public virtual System.Nullable<System.Int32> ColumnID
		{
			get { return (System.Nullable<System.Int32>)GetValue((int)Schema_WRColumnBaseFieldIndex.ColumnID, false); }
			set	{ SetValue((int)Schema_WRColumnBaseFieldIndex.ColumnID, value);}
		}

		/// <summary>Gets / sets the value of the Sequence field<br/><br/></summary>
		public virtual System.Int32 Sequence
		{
			get { return (System.Int32)GetValue((int)Schema_WRColumnBaseFieldIndex.Sequence, true); }
			set	{ SetValue((int)Schema_WRColumnBaseFieldIndex.Sequence, value);}
		}

		/// <summary>Gets / sets the value of the IsFixedColumn field<br/><br/></summary>
		public virtual System.Boolean IsFixedColumn
		{
			get { return (System.Boolean)GetValue((int)Schema_WRColumnBaseFieldIndex.IsFixedColumn, true); }
			set	{ SetValue((int)Schema_WRColumnBaseFieldIndex.IsFixedColumn, value);}
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'View_SubViewEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(View_SubViewEntity))]
		public virtual EntityCollection<View_SubViewEntity> View_SubView_CollectionVia_SubFKColumnID
		{
			get
			{
				// The collection is created on first access, and its containing entity info links
				// added sub-views back to this entity through their
				// SubFKColumnID_To_Schema_WRColumnBase property.
				if(_view_SubView_CollectionVia_SubFKColumnID==null)
				{
					_view_SubView_CollectionVia_SubFKColumnID = new EntityCollection<View_SubViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_SubViewEntityFactory)));
					_view_SubView_CollectionVia_SubFKColumnID.SetContainingEntityInfo(this, "SubFKColumnID_To_Schema_WRColumnBase");
				}
				return _view_SubView_CollectionVia_SubFKColumnID;
			}
		}

		/// <summary>Gets the read-only EntityCollection with the related entities of type 'View_ViewEntity' which are related to this entity via a relation of type 'm:n'.</summary>
		[TypeContainedAttribute(typeof(View_ViewEntity))]
		public virtual EntityCollection<View_ViewEntity> View_View_CollectionVia_View_SubView_
		{
			get
			{
				if(_view_View_CollectionVia_View_SubView_==null)
				{
					_view_View_CollectionVia_View_SubView_ = new EntityCollection<View_ViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_ViewEntityFactory)));
					// The collection is locked on creation; only SetRelatedEntityProperty unlocks
					// it briefly to add fetched views.
					_view_View_CollectionVia_View_SubView_.IsReadOnly=true;
				}
				return _view_View_CollectionVia_View_SubView_;
			}
		}

		/// <summary>Gets the read-only EntityCollection with the related entities of type 'View_ViewEntity' which are related to this entity via a relation of type 'm:n'.</summary>
		[TypeContainedAttribute(typeof(View_ViewEntity))]
		public virtual EntityCollection<View_ViewEntity> View_View_CollectionVia_View_SubView
		{
			get
			{
				if(_view_View_CollectionVia_View_SubView==null)
				{
					_view_View_CollectionVia_View_SubView = new EntityCollection<View_ViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_ViewEntityFactory)));
					_view_View_CollectionVia_View_SubView.IsReadOnly=true;
				}
				return _view_View_CollectionVia_View_SubView;
			}
		}

		/// <summary>Gets / sets the contained parent related entity of type 'Schema_ColumnBaseEntity' which  is related to this entity via a relation of type 'm:1'</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Schema_ColumnBaseEntity ColumnID_To_Schema_ColumnBase
		{
			get { return _columnID_To_Schema_ColumnBase; }
			set
			{
				// During deserialization the sync is set up directly, without signalling the other
				// side, because that entity is also being rebuilt.
				if(base.IsDeserializing)
				{
					SetupSyncColumnID_To_Schema_ColumnBase(value);
				}
				else
				{
					if(value==null)
					{
						if(_columnID_To_Schema_ColumnBase != null)
						{
							// Clearing the property asks the old parent to remove this entity; the
							// field itself is then cleared through that parent's callback.
							_columnID_To_Schema_ColumnBase.UnsetRelatedEntity(this, "Schema_WRColumnBase_CollectionVia_ColumnID");
						}
					}
					else
					{
						// Setting a new parent goes through the parent's SetRelatedEntity, which
						// calls back into SetRelatedEntity here to hook up the sync.
						if(_columnID_To_Schema_ColumnBase!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Schema_WRColumnBase_CollectionVia_ColumnID");
						}
					}
				}
			}
		}


		/// <summary>Gets the inheritance hierarchy type this entity instance is in.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.TargetPerEntity;}}

		/// <summary>Indicates whether this entity instance is a subtype of another entity.</summary>
		protected override bool LLBLGenProIsSubType { get { return false;}}

		/// <summary>Gets the type value of this entity</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity; }
		}
		#endregion
	}
}
