using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Data_ExtRow'.<br/><br/></summary>
	[Serializable]
	public partial class Data_ExtRowEntity : CommonEntityBase, ISerializable, IDataRowBase, IDataEntityBase
		
	{
		private EntityCollection<Data_ExtCellEntity> _data_ExtCell_CollectionVia_RowID;
		private EntityCollection<Schema_DEColumnEntity> _schema_DEColumn_CollectionVia_Data_ExtCell;
		private Schema_ExtTableEntity _tableID_To_Schema_ExtTable;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		public ALROREXCommonEntityBase Fixed;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static Data_ExtRowEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public Data_ExtRowEntity() : base("Data_ExtRowEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		/// <remarks>See remarks in InitClassMembers(IEntityFields2)</remarks>
		public Data_ExtRowEntity(IEntityFields2 fields) : base("Data_ExtRowEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this Data_ExtRowEntity</param>
		public Data_ExtRowEntity(IValidator validator) : base("Data_ExtRowEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
				
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Data_ExtRow which data should be fetched into this Data_ExtRow object</param>
		public Data_ExtRowEntity(System.Int32 iD) : base("Data_ExtRowEntity")
		{
			InitClassEmpty(null, CreateFields());
			this.ID = iD;
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Data_ExtRow which data should be fetched into this Data_ExtRow object</param>
		/// <param name="validator">The custom validator object for this Data_ExtRowEntity</param>
		public Data_ExtRowEntity(System.Int32 iD, IValidator validator) : base("Data_ExtRowEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Data_ExtRowEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Under Fast optimization the related members are carried by SerializeOwnedData and
			// DeserializeOwnedData instead, so they are read here only for the other modes; the
			// keys must match those written in GetObjectData.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_data_ExtCell_CollectionVia_RowID = (EntityCollection<Data_ExtCellEntity>)info.GetValue("_data_ExtCell_CollectionVia_RowID", typeof(EntityCollection<Data_ExtCellEntity>));
				_schema_DEColumn_CollectionVia_Data_ExtCell = (EntityCollection<Schema_DEColumnEntity>)info.GetValue("_schema_DEColumn_CollectionVia_Data_ExtCell", typeof(EntityCollection<Schema_DEColumnEntity>));
				_tableID_To_Schema_ExtTable = (Schema_ExtTableEntity)info.GetValue("_tableID_To_Schema_ExtTable", typeof(Schema_ExtTableEntity));
				if(_tableID_To_Schema_ExtTable!=null)
				{
					// A related table restored from the stream is not hooked up by the setter, so
					// the save event is wired by hand to keep this entity informed after the table
					// is saved.
					_tableID_To_Schema_ExtTable.AfterSave += new EventHandler(OnEntityAfterSave);
				}
				// Runs after all members are restored so field info can be re-attached with the
				// related entities in place.
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Fixed is read after the standard members; GetObjectData writes it last, under
				// the key "Fixed".
				Fixed = (ALROREXCommonEntityBase)info.GetValue("Fixed", typeof(ALROREXCommonEntityBase));
				if (Fixed != null) Fixed.AfterSave += OnEntityAfterSave;
			}
		}

		/// <summary>Performs the desync setup when a FK field value has been changed. The entity field will be marked as dirty as well.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Desync entity setup
			switch((Data_ExtRowFieldIndex)fieldIndex)
			{
				// Changing the TableID value breaks the link to the cached table object; the table
				// is signalled but the FK field is not reset, since it has just been given its new
				// value.
				case Data_ExtRowFieldIndex.TableID:
					DesetupSyncTableID_To_Schema_ExtTable(true, false);
					return;

			}
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}
		
		/// <summary>Returns the InheritanceInfoProvider instance for the hierarchy this entity is in.</summary>
		/// <returns>the IInheritanceInfoProvider instance</returns>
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
				case "TableID_To_Schema_ExtTable":
					this.TableID_To_Schema_ExtTable = (Schema_ExtTableEntity)entity;
					break;
				case "Data_ExtCell_CollectionVia_RowID":
					this.Data_ExtCell_CollectionVia_RowID.Add((Data_ExtCellEntity)entity);
					break;
				case "Schema_DEColumn_CollectionVia_Data_ExtCell":
					// The m:n collection is read-only to callers; it is opened only for this one
					// add and closed again, so prefetch can fill it while user code cannot.
					this.Schema_DEColumn_CollectionVia_Data_ExtCell.IsReadOnly = false;
					this.Schema_DEColumn_CollectionVia_Data_ExtCell.Add((Schema_DEColumnEntity)entity);
					this.Schema_DEColumn_CollectionVia_Data_ExtCell.IsReadOnly = true;
					break;
			}
		}

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on.</summary>
		/// <returns></returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on.</summary>
		/// <returns></returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			var toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "TableID_To_Schema_ExtTable":
					toReturn.Add(Relations.Schema_ExtTableEntityUsingTableID);
					break;
				case "Data_ExtCell_CollectionVia_RowID":
					toReturn.Add(Relations.Data_ExtCellEntityUsingRowID);
					break;
				case "Schema_DEColumn_CollectionVia_Data_ExtCell":
					// The m:n path joins through the cell entity under the aliases
					// "Data_ExtRowEntity__" and "Data_ExtCell_"; the predicate built for this
					// relation filters on the row ID under "Data_ExtRowEntity__", so these aliases
					// must stay in step with it.
					toReturn.Add(Relations.Data_ExtCellEntityUsingRowID, "Data_ExtRowEntity__", "Data_ExtCell_", JoinHint.None);
					toReturn.Add(Data_ExtCellEntity.Relations.Schema_DEColumnEntityUsingColumnID, "Data_ExtCell_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Checks the one way relations to make sure every entity is related to this entity, regardless how related</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>true if ok, false if not ok.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					// This entity has no one-way relations of its own, so the count stays zero and
					// the base decides.
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by EntityCollection for Add() logic.</remarks>
		/// <param name="relatedEntity">Entity to set as the related entity of this entity.</param>
		/// <param name="fieldName">Name of the field to set the related entity to.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "TableID_To_Schema_ExtTable":
					SetupSyncTableID_To_Schema_ExtTable(relatedEntity);
					break;
				case "Data_ExtCell_CollectionVia_RowID":
					this.Data_ExtCell_CollectionVia_RowID.Add((Data_ExtCellEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <remarks>Used by EntityCollection for Remove() logic.</remarks>
		/// <param name="relatedEntity">Entity to unset as the related entity of this entity.</param>
		/// <param name="fieldName">Name of the field to set the related entity to.</param>
		/// <param name="signalRelatedEntityManyToOne">bool to set if related entity should be signaled</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "TableID_To_Schema_ExtTable":
					// Called from the table side, which already handles its own collection, so
					// only the FK field is reset here and the table is not signalled back.
					DesetupSyncTableID_To_Schema_ExtTable(false, true);
					break;
				case "Data_ExtCell_CollectionVia_RowID":
					base.PerformRelatedEntityRemoval(this.Data_ExtCell_CollectionVia_RowID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities which depend on the specified entity (which are entities which cannot exist on itself). Embedded entity collections are iterated over and returned as well.</summary>
		/// <returns></returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities which are dependent by the specified entity (entities without the entity can't exist). Embedded entity collections are iterated over and returned as well.</summary>
		/// <returns></returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The table is listed as something this row depends on; with no table loaded the list
			// is empty.
			if(_tableID_To_Schema_ExtTable!=null)
			{
				toReturn.Add(_tableID_To_Schema_ExtTable);
			}
			return toReturn;
		}
		
		
		/// <summary>Gets a list of all entity collections stored as member variables in this entity. Only 1:n related collections are returned.</summary>
		/// <returns></returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			return new List<IEntityCollection2> { this.Data_ExtCell_CollectionVia_RowID };
		}
		
		/// <summary>GetObjectData Method for serialization support</summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Serialization context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Empty collections, and any related data of an entity marked for deletion, are
				// written as null to keep the stream small and avoid carrying links of a row about
				// to be removed.
				info.AddValue("_data_ExtCell_CollectionVia_RowID", ((_data_ExtCell_CollectionVia_RowID!=null) && (_data_ExtCell_CollectionVia_RowID.Count > 0) && !this.MarkedForDeletion) ? _data_ExtCell_CollectionVia_RowID : null);
				info.AddValue("_schema_DEColumn_CollectionVia_Data_ExtCell", ((_schema_DEColumn_CollectionVia_Data_ExtCell!=null) && (_schema_DEColumn_CollectionVia_Data_ExtCell.Count > 0) && !this.MarkedForDeletion) ? _schema_DEColumn_CollectionVia_Data_ExtCell : null);
				info.AddValue("_tableID_To_Schema_ExtTable", (!this.MarkedForDeletion?_tableID_To_Schema_ExtTable:null));
				info.AddValue("Fixed", (!this.MarkedForDeletion?Fixed:null));
			}
			base.GetObjectData(info, context);
		}

		/// <summary>Method which will construct a filter (predicate expression) for the unique constraint defined on the fields: TableID, ParentRowID.</summary>
		public IPredicateExpression ConstructFilterForUCTableIDParentRowID()
		{
			IPredicateExpression filter = new PredicateExpression();
			// The compare values are null; callers are expected to fill them or use the predicate
			// shape, since TableID and ParentRowID together form the unique constraint.
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)Data_ExtRowFieldIndex.TableID], null, ComparisonOperator.Equal));
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)Data_ExtRowFieldIndex.ParentRowID], null, ComparisonOperator.Equal));
			return filter;
		}

		/// <summary>Tests the original field value, see if the value is null.</summary>
		/// <param name="fieldIndex">The index of the field to test</param>
		/// <returns>Returns true if the field value was null, otherwise false.</returns>
		public bool TestOriginalFieldValueForNull(Data_ExtRowFieldIndex fieldIndex)
		{
			// Reads the stored field state rather than the current value, so a value set since the
			// fetch does not change the result.
			return this.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Tests the current field value, see if the value is null.</summary>
		/// <param name="fieldIndex">The index of the field to test</param>
		/// <returns>Returns true if the field value is null, otherwise false.</returns>
		public bool TestCurrentFieldValueForNull(Data_ExtRowFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		/// <summary>Gets all relations of this entity.</summary>
		/// <returns>A list of all relations of this entity</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Data_ExtRowRelations().GetAllRelations();
		}


		/// <summary>Returns a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'Data_ExtCellEntity' using a relation of type '1:n'</summary>
		/// <returns>a new IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoData_ExtCell_CollectionVia_RowID()
		{
			var bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Data_ExtCellFields.RowID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}

		/// <summary>Returns a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'Schema_DEColumnEntity' using a relation of type 'm:n'</summary>
		/// <returns>a new IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoSchema_DEColumn_CollectionVia_Data_ExtCell()
		{
			var bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("Schema_DEColumn_CollectionVia_Data_ExtCell"));
			// The alias must match the one given to the row side in GetRelationsForField, or the
			// filter would not bind to the joined row table.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Data_ExtRowFields.ID, null, ComparisonOperator.Equal, this.ID, "Data_ExtRowEntity__"));
			return bucket;
		}

		/// <summary>Returns a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'Schema_ExtTableEntity' using a relation of type 'n:1'</summary>
		/// <returns>a new IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoTableID_To_Schema_ExtTable()
		{
			var bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Schema_ExtTableFields.ID, null, ComparisonOperator.Equal, this.TableID));
			return bucket;
		}
		
		/// <summary>Creates a new IEntityFields2 object which is set up for this entity type.</summary>
		/// <returns>The create EntityFields object</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.Data_ExtRowEntity);
		}
		
		/// <summary>Creates a new type default value provider instance for this entity</summary>
		/// <returns>The create type default value provider</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates a new entity factory instance stored statically in memory for resolving entity factory instances fast without activation.</summary>
		/// <returns>The create entity factory</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtRowEntityFactory));
		}

		/// <summary>Adds the member entity collections of self and of all inheritors</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The order of enqueueing must match the order of dequeueing in
			// GetFromMemberEntityCollectionsQueue and in CreateMemberEntityCollectionsQueue, since
			// the queue is positional.
			collectionsQueue.Enqueue(_data_ExtCell_CollectionVia_RowID);
			collectionsQueue.Enqueue(_schema_DEColumn_CollectionVia_Data_ExtCell);
		}

		/// <summary>Gets from the queue the member entity collections of self and of all inheritors</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			_data_ExtCell_CollectionVia_RowID = (EntityCollection<Data_ExtCellEntity>)collectionsQueue.Dequeue();
			_schema_DEColumn_CollectionVia_Data_ExtCell = (EntityCollection<Schema_DEColumnEntity>)collectionsQueue.Dequeue();
		}

		/// <summary>Determines whether this entity has populated member entity collections.</summary>
		/// <returns>true if it has populated member entity collections</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// Any non-null member counts as populated, even an empty collection, because the
			// getters create collections lazily.
			if(_data_ExtCell_CollectionVia_RowID != null)
			{
				return true;
			}
			else if(_schema_DEColumn_CollectionVia_Data_ExtCell != null)
			{
				return true;
			}
			else if(base.HasPopulatedMemberEntityCollections())
			{
				return true;
			}
			return false;
		}

		/// <summary>Creates a queue and adds the member collections of self and all inheritors to it.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The queue indicating which members are required to add to the queue</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One flag is taken from requiredQueue per collection, in the same order as the
			// collections are enqueued; a null entry means that collection was not needed.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Data_ExtCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtCellEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Schema_DEColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory))) : null);
		}

		/// <summary>Gets all related data objects, stored in a dictionary per member name</summary>
		public override Dictionary<string, object> GetRelatedData()
		{
			var toReturn = new Dictionary<string, object>();
			toReturn.Add("TableID_To_Schema_ExtTable", _tableID_To_Schema_ExtTable);
			toReturn.Add("Data_ExtCell_CollectionVia_RowID", _data_ExtCell_CollectionVia_RowID);
			toReturn.Add("Schema_DEColumn_CollectionVia_Data_ExtCell", _schema_DEColumn_CollectionVia_Data_ExtCell);
			return toReturn;
		}

		/// <summary> Adds the internals to context.</summary>
		protected override void AddInternalsToContext()
		{
			if(_data_ExtCell_CollectionVia_RowID!=null)
			{
				_data_ExtCell_CollectionVia_RowID.ActiveContext = base.ActiveContext;
			}
			if(_schema_DEColumn_CollectionVia_Data_ExtCell!=null)
			{
				_schema_DEColumn_CollectionVia_Data_ExtCell.ActiveContext = base.ActiveContext;
			}
			if(_tableID_To_Schema_ExtTable!=null)
			{
				_tableID_To_Schema_ExtTable.ActiveContext = base.ActiveContext;
			}
		}
	
		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_data_ExtCell_CollectionVia_RowID = null;
			_schema_DEColumn_CollectionVia_Data_ExtCell = null;
			_tableID_To_Schema_ExtTable = null;
			// Members are cleared before dependency injection so injected values are not
			// overwritten afterwards.
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TableID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ParentRowID", fieldHashtable);
		}
		/// <summary>Removes the sync logic for member _tableID_To_Schema_ExtTable</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncTableID_To_Schema_ExtTable(bool signalRelatedEntity, bool resetFKFields)
		{
			// The table relation is always unset on the table's
			// "Data_ExtRow_CollectionVia_TableID" side, and only the TableID field is reset when
			// resetFKFields is true.
			base.PerformDesetupSyncRelatedEntity(_tableID_To_Schema_ExtTable, new PropertyChangedEventHandler( OnTableID_To_Schema_ExtTablePropertyChanged ), "TableID_To_Schema_ExtTable", ALROREX.Infrastructure.DAL.RelationClasses.StaticData_ExtRowRelations.Schema_ExtTableEntityUsingTableIDStatic, true, signalRelatedEntity, "Data_ExtRow_CollectionVia_TableID", resetFKFields, new int[] { (int)Data_ExtRowFieldIndex.TableID } );
			_tableID_To_Schema_ExtTable = null;
		}
		
		/// <summary>setups the sync logic for member _tableID_To_Schema_ExtTable</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncTableID_To_Schema_ExtTable(IEntity2 relatedEntity)
		{
			// Assigning the same table again does nothing, so its event handlers are not detached
			// and reattached.
			if(_tableID_To_Schema_ExtTable!=relatedEntity)
			{		
				// The old table is unlinked and signalled and the FK cleared before the new one is
				// linked, so no stale handler or FK value remains.
				DesetupSyncTableID_To_Schema_ExtTable(true, true);
				_tableID_To_Schema_ExtTable = (Schema_ExtTableEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity(_tableID_To_Schema_ExtTable, new PropertyChangedEventHandler( OnTableID_To_Schema_ExtTablePropertyChanged ), "TableID_To_Schema_ExtTable", Relations.Schema_ExtTableEntityUsingTableID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are sent from entities which are related to this entity through this relation, so this entity can adjust its own state based on changed properties in a related entity</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void OnTableID_To_Schema_ExtTablePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:		
					break;
			}
		}


		/// <summary> Initializes the class with empty data, as if it is a new Entity</summary>
		/// <param name="validator">The validator object for this Data_ExtRowEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			
			// Fields must be set before IsNew and members, since those steps read the field set.
			this.Fields = fields;
			this.IsNew = true;
			
			this.Validator = validator;
			InitClassMembers();

			OnInitialized();
		}

		/// <summary>Returns the Data_ExtRowRelations object which can be used to construct relations for this entity.</summary>
		public static Data_ExtRowRelations Relations
		{
			get { return new Data_ExtRowRelations(); }
		}

		/// <summary>Gets the custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Creates a new IPrefetchPathElement2 object which contains all the information to prefetch the related entities of 'Data_ExtCellEntity'</summary>
		public static IPrefetchPathElement2 PrefetchPathData_ExtCell_CollectionVia_RowID
		{
			get { return new PrefetchPathElement2(new EntityCollection<Data_ExtCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtCellEntityFactory))), (IEntityRelation)GetRelationsForField("Data_ExtCell_CollectionVia_RowID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtRowEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtCellEntity, 0, null, null, null, null, "Data_ExtCell_CollectionVia_RowID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		/// <summary>Creates a new IPrefetchPathElement2 object which contains all the information to prefetch the related entities of 'Schema_DEColumnEntity'</summary>
		public static IPrefetchPathElement2 PrefetchPathSchema_DEColumn_CollectionVia_Data_ExtCell
		{
			// Relations returns a new object on each get, so setting aliases here changes only
			// this prefetch step and no shared relation.
			get { var relationOnPrefetchStep = Relations.Data_ExtCellEntityUsingRowID;
				relationOnPrefetchStep.SetAliases(string.Empty, "Data_ExtCell_" );
				return new PrefetchPathElement2(new EntityCollection<Schema_DEColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory))), 
					relationOnPrefetchStep, (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtRowEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, 0, null, null, GetRelationsForField("Schema_DEColumn_CollectionVia_Data_ExtCell"), null, "Schema_DEColumn_CollectionVia_Data_ExtCell", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany); }
		}
		/// <summary>Creates a new IPrefetchPathElement2 object which contains all the information to prefetch the related entity of 'Schema_ExtTableEntity'</summary>
		public static IPrefetchPathElement2 PrefetchPathTableID_To_Schema_ExtTable
		{
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(Schema_ExtTableEntityFactory))), (IEntityRelation)GetRelationsForField("TableID_To_Schema_ExtTable")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtRowEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_ExtTableEntity, 0, null, null, null, null, "TableID_To_Schema_ExtTable", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		#region Custom Properties
		/// <summary>Gets all custom properties.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return Data_ExtRowEntity.CustomProperties;}
		}

		/// <summary>Gets field custom properties for this entity type.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>Gets all field custom properties.</summary>
		[XmlIgnore, Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return Data_ExtRowEntity.FieldsCustomProperties;}
		}
		#endregion

		/// <summary>The ID property of the Entity Data_ExtRow</summary>
		public virtual System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)Data_ExtRowFieldIndex.ID, true); }
			set { SetValue((int)Data_ExtRowFieldIndex.ID, value); }
		}

		/// <summary>The TableID property of the Entity Data_ExtRow</summary>
		public virtual System.Int32 TableID
		{
			get { return (System.Int32)GetValue((int)Data_ExtRowFieldIndex.TableID, true); }
			set { SetValue((int)Data_ExtRowFieldIndex.TableID, value); }
		}

		/// <summary>The ParentRowID property of the Entity Data_ExtRow</summary>
		public virtual System.Int32 ParentRowID
		{
			get { return (System.Int32)GetValue((int)Data_ExtRowFieldIndex.ParentRowID, true); }
			set { SetValue((int)Data_ExtRowFieldIndex.ParentRowID, value); }
		}
		
		/// <summary>Represents the navigator which is mapped onto the association 'Data_ExtCell.RowID_To_Data_ExtRow'</summary>
		[TypeContainedAttribute(typeof(Data_ExtCellEntity))]
		public virtual EntityCollection<Data_ExtCellEntity> Data_ExtCell_CollectionVia_RowID
		{
			get
			{
				if(_data_ExtCell_CollectionVia_RowID==null)
				{
					_data_ExtCell_CollectionVia_RowID = new EntityCollection<Data_ExtCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtCellEntityFactory)));
					// Links the lazily created collection to this row under
					// "RowID_To_Data_ExtRow", so cells added to it get their row reference synced.
					_data_ExtCell_CollectionVia_RowID.SetContainingEntityInfo(this, "RowID_To_Data_ExtRow");
				}
				return _data_ExtCell_CollectionVia_RowID;
			}
		}

		/// <summary>Represents the m:n relation navigator between the entities 'Data_ExtRowEntity' and 'Schema_DEColumnEntity' using the intermediate entity 'Data_ExtCellEntity'</summary>
		[TypeContainedAttribute(typeof(Schema_DEColumnEntity))]
		public virtual EntityCollection<Schema_DEColumnEntity> Schema_DEColumn_CollectionVia_Data_ExtCell
		{
			get
			{
				if(_schema_DEColumn_CollectionVia_Data_ExtCell==null)
				{
					_schema_DEColumn_CollectionVia_Data_ExtCell = new EntityCollection<Schema_DEColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory)));
					// Created read-only because the m:n set is derived from cells; only prefetch
					// fills it, via SetRelatedEntityProperty.
					_schema_DEColumn_CollectionVia_Data_ExtCell.IsReadOnly=true;
				}
				return _schema_DEColumn_CollectionVia_Data_ExtCell;
			}
		}

		/// <summary>Gets / sets related entity of type 'Schema_ExtTableEntity' which has to be set using a fetch action earlier.</summary>
		[Browsable(false)]
		public virtual Schema_ExtTableEntity TableID_To_Schema_ExtTable
		{
			get { return _tableID_To_Schema_ExtTable; }
			// While deserializing, the link is set up directly, since the table may not be able to
			// sync back yet. Otherwise the table side is asked to set or unset the link, and it
			// calls back into this entity; a null clears only an existing link.
			set { if(this.IsDeserializing) { SetupSyncTableID_To_Schema_ExtTable(value); } else { if(value==null) { if(_tableID_To_Schema_ExtTable != null) { _tableID_To_Schema_ExtTable.UnsetRelatedEntity(this, "Data_ExtRow_CollectionVia_TableID"); } } else { if(_tableID_To_Schema_ExtTable!=value) { ((IEntity2)value).SetRelatedEntity(this, "Data_ExtRow_CollectionVia_TableID"); } } } }
		}
		
		/// <summary>Gets the type of the inheritance hierarchy this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary>Returns true if this entity is a subtype in a hierarchy of inheritance</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Gets the value of the Entity Type property. This enables you to check the Entity Type without casting. It will yield the same result as casting with the as operator to a specific type and checking for null.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get	{ return (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtRowEntity; }
		}

		Schema_TableBaseEntity IDataRowBase.Table 
		{
			get { return TableID_To_Schema_ExtTable; }
			// The cast throws if a table base of another type is given, since the row can only
			// link to an extension table.
			set { TableID_To_Schema_ExtTable = (Schema_ExtTableEntity)value; }
		}

		/// <summary>
		/// This function performs the serialization of the data owned by the current instance.
		/// </summary>
		protected override void SerializeOwnedData(SerializationWriter writer, object context)
		{
			base.SerializeOwnedData(writer, context);
			
			// Fixed is written after the base data; DeserializeOwnedData must read it in the same
			// place.
			writer.WriteObject(Fixed);
		}

		/// <summary>
		/// This function performs the deserialization of the data owned by the current instance.
		/// The function may throw if some serialization inconsistency is detected.
		/// </summary> 
		protected override void DeserializeOwnedData(SerializationReader reader, object context)
		{
			base.DeserializeOwnedData(reader, context);
			
			// A freshly constructed entity should not yet hold Fixed when its owned data is read.
			System.Diagnostics.Debug.Assert(this.Fixed == null);
			Fixed = (ALROREXCommonEntityBase)reader.ReadObject();
		}
		
		#region Class Member Declarations
		/// <summary>Member names of the related entities and collections of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name TableID_To_Schema_ExtTable</summary>
			public static readonly string TableID_To_Schema_ExtTable = "TableID_To_Schema_ExtTable";
			/// <summary>Member name Data_ExtCell_CollectionVia_RowID</summary>
			public static readonly string Data_ExtCell_CollectionVia_RowID = "Data_ExtCell_CollectionVia_RowID";
			/// <summary>Member name Schema_DEColumn_CollectionVia_Data_ExtCell</summary>
			public static readonly string Schema_DEColumn_CollectionVia_Data_ExtCell = "Schema_DEColumn_CollectionVia_Data_ExtCell";
		}
		#endregion
	}
}
