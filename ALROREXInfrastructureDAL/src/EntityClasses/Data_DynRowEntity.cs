namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	using ALROREX.Infrastructure.DAL;
	using ALROREX.Infrastructure.DAL.HelperClasses;
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.RelationClasses;
	using ALROREX.Infrastructure.DAL.EntityClasses;
	
	using SD.LLBLGen.Pro.ORMSupportClasses;
	
	/// <summary>
	/// Entity class which represents the entity 'Data_DynRow'.<br/><br/>
	/// </summary>
	[Serializable]
	public class Data_DynRowEntity : CommonEntityBase, ISerializable, IDataRowBase, IDataEntityBase
	
	{
		#region Class Member Declarations
		private EntityCollection<Data_DynCellEntity> _data_DynCell_CollectionVia_RowID;
		private EntityCollection<Schema_DEColumnEntity> _schema_DEColumn_CollectionVia_Data_DynCell;
		private Schema_DynTableEntity _tableID_To_Schema_DynTable;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		#endregion
		
		/// <summary>Static CTor for setting up custom property hashtables. </summary>
		static Data_DynRowEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public Data_DynRowEntity() : base("Data_DynRowEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>CTor</summary>
		public Data_DynRowEntity(IEntityFields2 fields) : base("Data_DynRowEntity")
		{
			InitClassEmpty(null, fields);
		}
				
		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this Data_DynRowEntity</param>
		public Data_DynRowEntity(IValidator validator) : base("Data_DynRowEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
				
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for Data_DynRow which data should be fetched into this Data_DynRow object</param>
		public Data_DynRowEntity(System.Int32 iD) : this(iD, null)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="iD">PK value for Data_DynRow which data should be fetched into this Data_DynRow object</param>
		/// <param name="validator">The custom validator object for this Data_DynRowEntity</param>
		public Data_DynRowEntity(System.Int32 iD, IValidator validator) : base("Data_DynRowEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// ID is assigned after initialization, so the entity is still new. Assigning ID does
			// not load the row from the database.
			this.ID = iD;
		}
		
		/// <summary>Protected CTor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Data_DynRowEntity(SerializationInfo info, StreamingContext context) 
				: base(info, context)
			
		{
			// Under Fast serialization optimization the related members are neither written nor
			// read here, so a Fast-deserialized row starts with no table reference and no cell or
			// column collections.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_data_DynCell_CollectionVia_RowID = (EntityCollection<Data_DynCellEntity>)info.GetValue("_data_DynCell_CollectionVia_RowID", typeof(EntityCollection<Data_DynCellEntity>));
				_schema_DEColumn_CollectionVia_Data_DynCell = (EntityCollection<Schema_DEColumnEntity>)info.GetValue("_schema_DEColumn_CollectionVia_Data_DynCell", typeof(EntityCollection<Schema_DEColumnEntity>));
				_tableID_To_Schema_DynTable = (Schema_DynTableEntity)info.GetValue("_tableID_To_Schema_DynTable", typeof(Schema_DynTableEntity));
				// Only the table reference gets its AfterSave handler re-attached after
				// deserialization. The two collections come back without that hook.
				if(_tableID_To_Schema_DynTable!=null)
				{
					_tableID_To_Schema_DynTable.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				// Fixup runs after all related members are restored, so it sees the full graph
				// that was deserialized.
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Performs the desync setup when a FK field has been set for a  PK/FK relation marked for delete cascade. This method will desync the entity
		/// from the entity it was related to based on the setup of the relation and it will also reset the pkfield(s) of this entity to their default value.
		/// 
		/// </summary>
		/// <param name="fieldIndex">FieldIndex of the FK field of which the value has changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			Data_DynRowFieldIndex indexOfChangedField = (Data_DynRowFieldIndex)fieldIndex;
			
			switch(indexOfChangedField)
			{
				case Data_DynRowFieldIndex.TableID:
					// A new TableID value unlinks the cached table entity and signals it, but
					// leaves the FK field alone so the value just assigned is not reset.
					DesetupSyncTableID_To_Schema_DynTable(true, false);
					break;

				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					// no further action required.
					break;
			}
		}
		
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the propertyname is not found, nothing is set.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Related entity instance</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "TableID_To_Schema_DynTable":
					this.TableID_To_Schema_DynTable = (Schema_DynTableEntity)entity;
					break;
				case "Data_DynCell_CollectionVia_RowID":
					this.Data_DynCell_CollectionVia_RowID.Add((Data_DynCellEntity)entity);
					break;
				case "Schema_DEColumn_CollectionVia_Data_DynCell":
					// The column collection is kept read-only because it is reached through the
					// cells. It is unlocked only long enough to add one entity, then locked again,
					// so callers can never add columns to it directly.
					this.Schema_DEColumn_CollectionVia_Data_DynCell.IsReadOnly = false;
					this.Schema_DEColumn_CollectionVia_Data_DynCell.Add((Schema_DEColumnEntity)entity);
					this.Schema_DEColumn_CollectionVia_Data_DynCell.IsReadOnly = true;
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets the relations of this entity.</summary>
		/// <param name="fieldName">Name of field.</param>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity.</summary>
		/// <param name="fieldName">Name of field.</param>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			
			switch(fieldName)
			{
				case "TableID_To_Schema_DynTable":
					relations.Add(Data_DynRowEntity.Relations.Schema_DynTableEntityUsingTableID);
					break;
				case "Data_DynCell_CollectionVia_RowID":
					relations.Add(Data_DynRowEntity.Relations.Data_DynCellEntityUsingRowID);
					break;
				case "Schema_DEColumn_CollectionVia_Data_DynCell":
					// The many-to-many path goes row to cell to column. The alias "Data_DynCell_"
					// is the right alias of the first hop and the left alias of the second, which
					// is what joins the two hops into one chain.
					relations.Add(Data_DynRowEntity.Relations.Data_DynCellEntityUsingRowID, "Data_DynRowEntity__", "Data_DynCell_", JoinHint.None);
					// The column side has an empty alias, so the column entity is selected
					// unaliased at the end of the chain.
					relations.Add(Data_DynCellEntity.Relations.Schema_DEColumnEntityUsingColumnID, "Data_DynCell_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}

			return relations;
		}
		
		/// <summary>Checks if for the relation to the entity with the property name specified a related entity is available. For required relations is assumed
		/// they are available, for non required relations this method checks if a related instance is available, for m:1 and 1:1 relations
		/// it checks for an available entity (via the property) and for 1:m and m:n relations it checks for the availability of
		/// related entities in the collection.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					// This entity adds no one-way relations of its own. The counter stays at zero,
					// so the answer for a null property name comes only from the base class.
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the propertyname is not found, the Relation object is searched and that entity is set.</summary>
		/// <param name="relatedEntity">Related entity instance</param>
		/// <param name="fieldName">Name of the property.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "TableID_To_Schema_DynTable":
					SetupSyncTableID_To_Schema_DynTable(relatedEntity);
					break;
				case "Data_DynCell_CollectionVia_RowID":
					this.Data_DynCell_CollectionVia_RowID.Add((Data_DynCellEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property, if the property isn't found the Relation object is searched and that entity is unset. </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch (fieldName)
			{
				case "TableID_To_Schema_DynTable":
					// Unsetting from the table side resets the TableID FK field, but does not call
					// back into the table, because the table started this removal.
					DesetupSyncTableID_To_Schema_DynTable(false, true);
					break;
				case "Data_DynCell_CollectionVia_RowID":
					base.PerformRelatedEntityRemoval(this.Data_DynCell_CollectionVia_RowID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
				
		/// <summary> Determines whether this entity has dependent related entities which have to be removed first before this entity can be deleted</summary>
		/// <returns>List of related entities which block the deletion of this entity, which have to be removed first. If none, this method returns an empty list.</returns>
		/// <remarks>Only the entity itself will be checked against relations which are defined to have a 'Restrict' or 'No Action' type of delete rule</remarks>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// No related entity is returned as blocking deletion, so this list is always empty.
			List<IEntity2> toReturn = new List<IEntity2>();

			return toReturn;
		}
		
		/// <summary>Determines whether this entity has dependent related entities which will also be deleted by stored procedures in e.g. the database</summary>
		/// <returns>List of related entities which will also be deleted by stored procedures.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// Only the table is reported, and only when it is loaded. Cells are never returned
			// here, even when they are fetched.
			if(_tableID_To_Schema_DynTable!=null)
			{
				toReturn.Add(_tableID_To_Schema_DynTable);
			}

			return toReturn;
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity. This method is used for recursive operations, like
		/// refetch or delete, save, etc.</summary>
		/// <returns>List with entity collections which are referenced by this entity. </returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// Only the cell collection is listed for recursive refetch, save and delete. The
			// read-only column collection is left out on purpose.
			return new List<IEntityCollection2> {
					this.Data_DynCell_CollectionVia_RowID};
		}

		/// <summary>Implements the GetObjectData function of the ISerializable interface.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A collection is written only when it is non-null, non-empty and the row is not
				// marked for deletion. Otherwise null is written, which the deserialization
				// constructor reads back as a collection that has not been created yet.
				info.AddValue("_data_DynCell_CollectionVia_RowID", ((_data_DynCell_CollectionVia_RowID!=null) && (_data_DynCell_CollectionVia_RowID.Count > 0) && !this.MarkedForDeletion)?_data_DynCell_CollectionVia_RowID:null);
				info.AddValue("_schema_DEColumn_CollectionVia_Data_DynCell", ((_schema_DEColumn_CollectionVia_Data_DynCell!=null) && (_schema_DEColumn_CollectionVia_Data_DynCell.Count > 0) && !this.MarkedForDeletion)?_schema_DEColumn_CollectionVia_Data_DynCell:null);
				// A row marked for deletion serializes without its table reference, so the
				// receiving side does not rebuild a link to a table for a row that is being
				// removed.
				info.AddValue("_tableID_To_Schema_DynTable", (!this.MarkedForDeletion?_tableID_To_Schema_DynTable:null));
			}

			// The base data is written after the related members. The deserialization constructor
			// reads the base first through base(info, context), which is possible because
			// SerializationInfo values are looked up by name.
			base.GetObjectData(info, context);
		}
				
		/// <summary>Check to see if the fieldValue has a null value. If the Fieldname doesn't exists, it will return false.</summary>
		public bool TestOriginalFieldValueForNull(Data_DynRowFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Check to see if the fieldValue has a null value. If the Fieldname doesn't exists, it will return false.</summary>
		public bool TestCurrentFieldValueForNull(Data_DynRowFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Returns the IEntityRelation implementation objects which represent the relations this entity has with other entities.</summary>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ALROREX.Infrastructure.DAL.RelationClasses.Data_DynRowRelations().GetAllRelations();
		}

		/// <summary>Returns an IRelationPredicateBucket object which contains the information on the relation the
		/// property named propertyName represents.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoData_DynCell_CollectionVia_RowID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Data_DynCellFields.RowID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}

		/// <summary>Returns an IRelationPredicateBucket object which contains the information on the relation the
		/// property named propertyName represents.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoSchema_DEColumn_CollectionVia_Data_DynCell()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(this.GetRelationsForFieldOfType("Schema_DEColumn_CollectionVia_Data_DynCell"));
			// The row ID predicate is tied to the alias "Data_DynRowEntity__". It has to match the
			// alias used for the row in GetRelationsForField, or the predicate will not bind to
			// the joined row.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Data_DynRowFields.ID, null, ComparisonOperator.Equal, this.ID, "Data_DynRowEntity__"));
			return bucket;
		}

		/// <summary>Returns an IRelationPredicateBucket object which contains the information on the relation the
		/// property named propertyName represents.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoTableID_To_Schema_DynTable()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Schema_DynTableFields.ID, null, ComparisonOperator.Equal, this.TableID));
			return bucket;
		}
		
		/// <summary>Creates the entity fields object for this entity.</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.Data_DynRowEntity);
		}
		
		/// <summary>Creates a new instance of the TypeDefaultValue class which is used to retrieve default values for primitive typed fields.</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Data_DynRowEntityFactory));
		}
		
		/// <summary>Adds the member entity collections to the collections queue: _data_DynCell_CollectionVia_RowID</summary>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
				// The enqueue order must match the dequeue order in
				// GetFromMemberEntityCollectionsQueue and in CreateMemberEntityCollectionsQueue:
				// cells first, then columns.
				collectionsQueue.Enqueue(_data_DynCell_CollectionVia_RowID);
				collectionsQueue.Enqueue(_schema_DEColumn_CollectionVia_Data_DynCell);
		}
		
		/// <summary>Gets the member entity collections from the queue: _data_DynCell_CollectionVia_RowID</summary>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// Each Dequeue takes the next entry in enqueue order, so both collections must have
			// been enqueued, in this same order, by the matching methods.
			_data_DynCell_CollectionVia_RowID = (EntityCollection<Data_DynCellEntity>) collectionsQueue.Dequeue();
			_schema_DEColumn_CollectionVia_Data_DynCell = (EntityCollection<Schema_DEColumnEntity>) collectionsQueue.Dequeue();
		}
		
		/// <summary>Determines whether the entity has any non empty member entity collections</summary>
		/// <returns>true if the entity has any non empty member entity collections, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// This test is for non-null, not non-empty. A collection that was created lazily but
			// has nothing in it still counts as populated.
			if(_data_DynCell_CollectionVia_RowID!=null)
			{
				return true;
			}
			if(_schema_DEColumn_CollectionVia_Data_DynCell!=null)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}


		/// <summary>Creates the collections queue for the member entity collections which are referenced by this entity</summary>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// Each Dequeue consumes one required flag, in the same cells-then-columns order. When
			// a flag is false, null is queued in that slot.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Data_DynCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Data_DynCellEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Schema_DEColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_DEColumnEntityFactory))) : null);
		}

		/// <summary>Gets all related data objects, stored in member variables of this entity. The name of the member variable is the key
		/// in the dictionary where the related data is stored into. If the related data is an EntityCollection, and the collection has been sorted
		/// the name of the member variable is suffixed with ':' + the name of the sorter field. If the related data wasn't fetched, the value will be Nothing.</summary>
		/// <returns>Dictionary with name of member variable of related data -> related data, for all already fetched related data</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			var toReturn = new Dictionary<string, object>();
			toReturn.Add("TableID_To_Schema_DynTable", _tableID_To_Schema_DynTable);
			toReturn.Add("Data_DynCell_CollectionVia_RowID", _data_DynCell_CollectionVia_RowID);
			toReturn.Add("Schema_DEColumn_CollectionVia_Data_DynCell", _schema_DEColumn_CollectionVia_Data_DynCell);
			return toReturn;
		}
		
		/// <summary>Adds all internally referenced entities, which haven't got an ActiveContext yet to this ActiveContext, so all referenced entities ActiveContext members
		/// are set to the ActiveContext of this entity. This is required when a new entity is added to the context, and already referenced entities have to be added as well.</summary>
		protected override void AddInternalsToContext()
		{
			if(_data_DynCell_CollectionVia_RowID!=null)
			{
				// ActiveContext is passed to both collections and to the table reference, but only
				// when each one already exists. Lazy getters created later do not receive it here.
				_data_DynCell_CollectionVia_RowID.ActiveContext = base.ActiveContext;
			}
			if(_schema_DEColumn_CollectionVia_Data_DynCell!=null)
			{
				_schema_DEColumn_CollectionVia_Data_DynCell.ActiveContext = base.ActiveContext;
			}
			if(_tableID_To_Schema_DynTable!=null)
			{
				_tableID_To_Schema_DynTable.ActiveContext = base.ActiveContext;
			}
		}
		
		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_data_DynCell_CollectionVia_RowID = null;
			_schema_DEColumn_CollectionVia_Data_DynCell = null;
			_tableID_To_Schema_DynTable = null;
			// Dependency injection runs after the related members are cleared, so anything it sets
			// is not wiped out by the resets above.
			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom properties for hashtables for this entity</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			// Each field starts with its own empty custom-property table. The tables are built
			// once, in the static constructor, and shared by every instance.
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TableID", fieldHashtable);
		}
		
		/// <summary>Desets the sync logic for member _tableID_To_Schema_DynTable</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncTableID_To_Schema_DynTable(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _tableID_To_Schema_DynTable, new PropertyChangedEventHandler( OnTableID_To_Schema_DynTablePropertyChanged ), "TableID_To_Schema_DynTable", Data_DynRowEntity.Relations.Schema_DynTableEntityUsingTableID, true, signalRelatedEntity, "Data_DynRow_CollectionVia_TableID", resetFKFields, new int[] { (int)Data_DynRowFieldIndex.TableID } );		
			_tableID_To_Schema_DynTable = null;
		}

		/// <summary>setups the sync logic for member _tableID_To_Schema_DynTable</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncTableID_To_Schema_DynTable(IEntity2 relatedEntity)
		{
			// Assigning the table that is already linked does nothing, so no unlink and relink
			// cycle or event churn happens.
			if(_tableID_To_Schema_DynTable!=relatedEntity)
			{		
				// The old table is unlinked first, with both a signal to it and an FK reset,
				// before the new table is stored and hooked.
				DesetupSyncTableID_To_Schema_DynTable(true, true);
				_tableID_To_Schema_DynTable = (Schema_DynTableEntity)relatedEntity;
				// The empty string array means no extra property names of the table trigger
				// handling in this entity.
				this.PerformSetupSyncRelatedEntity( _tableID_To_Schema_DynTable, new PropertyChangedEventHandler( OnTableID_To_Schema_DynTablePropertyChanged ), "TableID_To_Schema_DynTable", Data_DynRowEntity.Relations.Schema_DynTableEntityUsingTableID, true, new string[] { } );
			}
		}
		

		/// <summary>Handles property change notifications which are used when this entity is contained in a LLBLGenProEntityCollection and one of its properties has changed, so the entity will be marked dirty in its container collection.</summary>
		void OnTableID_To_Schema_DynTablePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// Every property change falls through to the default branch, so the handler is wired
			// but takes no action.
			switch ( e.PropertyName )
			{
				default:
					break;
			}
		}
				
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">Validator object for this entity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields;
			// Any entity built through this path starts as new, including the constructor that
			// takes a primary key, which then only sets ID.
			this.IsNew = true;
			
			this.Validator = validator;
			InitClassMembers();

			OnInitialized();
		}
		
		#region Custom Property Hashtable Setup

		#endregion

		#region Included Code

		#endregion
		
		#region Custom Methods
		#endregion
		
		#region Deadlock detection and handling methods
		#endregion

		#region Class Property Declarations
		/// <summary>Gets the relations factory instance of this entity</summary>
		public static Data_DynRowRelations Relations 
		{
			// Every access builds a new relations object, so callers may change the relations it
			// returns without affecting each other.
			get	{ return new Data_DynRowRelations(); }
		}
		
		/// <summary>Gets the custom properties hashtable per field for this entity</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties hashtable of this entity</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Creates a new IPrefetchPathElement2 object which contains all the relevant objects to prefetch the related entities into an EntityCollection.</summary>
		public static IPrefetchPathElement2 PrefetchPathData_DynCell_CollectionVia_RowID
		{
			// Index 0 is the only relation that GetRelationsForField adds for this name.
			get { return new PrefetchPathElement2(new EntityCollection<Data_DynCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynCellEntityFactory))), (IEntityRelation)GetRelationsForField("Data_DynCell_CollectionVia_RowID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Data_DynRowEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Data_DynCellEntity, 0, null, null, null, null, "Data_DynCell_CollectionVia_RowID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		/// <summary>Creates a new IPrefetchPathElement2 object which contains all the relevant objects to prefetch the related entities into an EntityCollection.</summary>
		public static IPrefetchPathElement2 PrefetchPathSchema_DEColumn_CollectionVia_Data_DynCell
		{
			get
			{
				var relationForPath = Data_DynRowEntity.Relations.Data_DynCellEntityUsingRowID;
				// Relations returns a new instance on every access, so setting aliases here
				// changes only this prefetch path's relation object and does not affect other
				// users of the relation.
				relationForPath.SetAliases(string.Empty, "Data_DynCell_");

				return new PrefetchPathElement2(new EntityCollection<Schema_DEColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory))), 
					relationForPath, 
					(int)ALROREX.Infrastructure.DAL.EntityType.Data_DynRowEntity, 
					(int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, 
					0, null, null, GetRelationsForField("Schema_DEColumn_CollectionVia_Data_DynCell"), null, "Schema_DEColumn_CollectionVia_Data_DynCell", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany); 
			}
		}
		
		/// <summary>Creates a new IPrefetchPathElement2 object which contains all the relevant objects to prefetch the related entities into an EntityCollection.</summary>
		public static IPrefetchPathElement2 PrefetchPathTableID_To_Schema_DynTable
		{
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(Schema_DynTableEntityFactory))), (IEntityRelation)GetRelationsForField("TableID_To_Schema_DynTable")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Data_DynRowEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DynTableEntity, 0, null, null, null, null, "TableID_To_Schema_DynTable", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Gets the custom properties hashtable of this element</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return Data_DynRowEntity.CustomProperties;}
		}

		/// <summary>Gets the custom properties hashtable per field for this element</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return Data_DynRowEntity.FieldsCustomProperties;}
		}
		
		/// <summary>The ID property of the Entity Data_DynRow<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Data_DynRow"."ID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.</remarks>
		public virtual System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)Data_DynRowFieldIndex.ID, true); }
			set	{ SetValue((int)Data_DynRowFieldIndex.ID, value); }
		}

		/// <summary>The TableID property of the Entity Data_DynRow<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Data_DynRow"."TableID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.</remarks>
		public virtual System.Int32 TableID
		{
			get { return (System.Int32)GetValue((int)Data_DynRowFieldIndex.TableID, true); }
			set	{ SetValue((int)Data_DynRowFieldIndex.TableID, value); }
		}


		/// <summary>Gets the EntityCollection with the related entities of type 'Data_DynCellEntity' which are related to this entity via a relation of type '1:n'. If the EntityCollection has not yet been fetched, this property returns an empty collection.</summary>
		[TypeContainedAttribute(typeof(Data_DynCellEntity))]
		public virtual EntityCollection<Data_DynCellEntity> Data_DynCell_CollectionVia_RowID
		{
			get
			{
				if(_data_DynCell_CollectionVia_RowID == null)
				{
					// The collection is created on first read and bound to this row under
					// "RowID_To_Data_DynRow", so cells added to it are linked to this row.
					_data_DynCell_CollectionVia_RowID = new EntityCollection<Data_DynCellEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynCellEntityFactory)));
					_data_DynCell_CollectionVia_RowID.SetContainingEntityInfo(this, "RowID_To_Data_DynRow");
				}
				return _data_DynCell_CollectionVia_RowID;
			}
		}
		/// <summary>Gets the EntityCollection with the related entities of type 'Schema_DEColumnEntity' which are related to this entity via a relation of type 'm:n'. If the EntityCollection has not yet been fetched, this property returns an empty collection.</summary>
		[TypeContainedAttribute(typeof(Schema_DEColumnEntity))]
		public virtual EntityCollection<Schema_DEColumnEntity> Schema_DEColumn_CollectionVia_Data_DynCell
		{
			get
			{
				if(_schema_DEColumn_CollectionVia_Data_DynCell == null)
				{
					_schema_DEColumn_CollectionVia_Data_DynCell = new EntityCollection<Schema_DEColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory)));
					// The column collection is created read-only. Only SetRelatedEntityProperty
					// unlocks it, briefly, to add entries.
					_schema_DEColumn_CollectionVia_Data_DynCell.IsReadOnly = true;
				}
				return _schema_DEColumn_CollectionVia_Data_DynCell;
			}
		}
		
		/// <summary>Gets / sets related entity of type 'Schema_DynTableEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.</summary>
		[Browsable(false)]
		public virtual Schema_DynTableEntity TableID_To_Schema_DynTable
		{
			get
			{
				return _tableID_To_Schema_DynTable;
			}
			set
			{
				// During deserialization the link is set up directly. Outside deserialization the
				// change goes through the table entity, which calls back into this row to finish
				// the sync.
				if(this.IsDeserializing)
				{
					SetupSyncTableID_To_Schema_DynTable(value);
				}
				else
				{
					// Setting null when nothing is linked does nothing.
					if(value==null)
					{
						if(_tableID_To_Schema_DynTable != null)
						{
							// Unsetting goes through the table's cell-to-row relation name. The
							// table then calls back and this row's FK is reset.
							_tableID_To_Schema_DynTable.UnsetRelatedEntity(this, "Data_DynRow_CollectionVia_TableID");
						}
					}
					else
					{
						if(_tableID_To_Schema_DynTable!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Data_DynRow_CollectionVia_TableID");
						}
					}
				}
			}
		}
				
		/// <summary>Returns the InheritanceHierarchyType value for the inheritance hierarchy this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType 
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		
		/// <summary>Returns true if this entity is a subtype of another entity in a hierarchy</summary>
		protected override bool LLBLGenProIsSubType 
		{
			get { return false; }
		}

		/// <summary>Gets the value of the entity type enum value used to indicate the entity type of this instance in an inheritance hierarchy.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue 
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.Data_DynRowEntity; }
		}
		#endregion

		#region IData*Base Interface implementation

		/// <inheritdoc/>
		Schema_TableBaseEntity IDataRowBase.Table
		{
			get { return this.TableID_To_Schema_DynTable; }
			// The cast throws when the value is a table base entity of some other subtype. Null
			// passes through and unlinks the table.
			set { this.TableID_To_Schema_DynTable = (Schema_DynTableEntity)value; }
		}

		#endregion
		#region Custom Entity code

		#endregion

		#region Included Designer Code
		#endregion

		/// <summary>Names of the related-entity members of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>
			/// These names must match the strings used in the switch statements above. Renaming one
			/// without the others breaks the lookups silently, because unmatched names fall through
			/// to default.
			/// </summary>
			public static readonly string TableID_To_Schema_DynTable = "TableID_To_Schema_DynTable";
			public static readonly string Data_DynCell_CollectionVia_RowID = "Data_DynCell_CollectionVia_RowID";
			public static readonly string Schema_DEColumn_CollectionVia_Data_DynCell = "Schema_DEColumn_CollectionVia_Data_DynCell";
		}
	}
}
