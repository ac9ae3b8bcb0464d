using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses {
	/// <summary>Entity class which represents the entity 'Data_ExtCell'.<br/><br/></summary>
	[Serializable]
	public partial class Data_ExtCellEntity : CommonEntityBase, ISerializable, IDataCellBase
	{
		/// <summary>
		/// Holds the row this cell belongs to; it is null until a row is fetched or assigned, and
		/// the RowID field can still be set without it.
		/// </summary>
		private Data_ExtRowEntity _rowID_To_Data_ExtRow;
		/// <summary>
		/// Holds the column definition this cell belongs to, on the same terms as the row
		/// reference.
		/// </summary>
		private Schema_DEColumnEntity _columnID_To_Schema_DEColumn;
		/// <summary>
		/// These dictionaries are shared by every instance of the entity, so a change made through
		/// one entity is seen by all of them.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static Data_ExtCellEntity()
		{
			// This must run before any instance exists, because CustomPropertiesOfType and
			// FieldsCustomPropertiesOfType hand out these static dictionaries directly.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public Data_ExtCellEntity():base("Data_ExtCellEntity")
		{
			// A new entity gets fresh fields and is marked new, so saving it inserts a row rather
			// than updating one.
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Data_ExtCellEntity(IEntityFields2 fields):base("Data_ExtCellEntity")
		{
			// The caller supplies the fields object, and no validator is attached to the entity.
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this Data_ExtCellEntity</param>
		public Data_ExtCellEntity(IValidator validator):base("Data_ExtCellEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Data_ExtCell which data should be fetched into this Data_ExtCell object</param>
		public Data_ExtCellEntity(System.Int32 iD):base("Data_ExtCellEntity")
		{
			InitClassEmpty(null, CreateFields());
			// Setting ID only fills the primary key field; nothing is fetched here, and IsNew
			// stays true until an adapter fetch fills the entity.
			this.ID = iD;
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Data_ExtCell which data should be fetched into this Data_ExtCell object</param>
		/// <param name="validator">The custom validator object for this Data_ExtCellEntity</param>
		public Data_ExtCellEntity(System.Int32 iD, IValidator validator):base("Data_ExtCellEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}
		/// <summary> Private CTor, for (de)serialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Data_ExtCellEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// With Fast optimization the related entities are not written by GetObjectData, so
			// nothing is read back here either; both sides must use the same setting or the stream
			// and the reads will not match.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				this._rowID_To_Data_ExtRow = (Data_ExtRowEntity)info.GetValue("_rowID_To_Data_ExtRow", typeof(Data_ExtRowEntity));
				if(this._rowID_To_Data_ExtRow!=null)
				{
					// Re-subscribes to the row's AfterSave event, because event subscriptions are
					// not carried through serialization; without it the cell would miss the row's
					// save.
					this._rowID_To_Data_ExtRow.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				this._columnID_To_Schema_DEColumn = (Schema_DEColumnEntity)info.GetValue("_columnID_To_Schema_DEColumn", typeof(Schema_DEColumnEntity));
				if(this._columnID_To_Schema_DEColumn!=null)
				{
					this._columnID_To_Schema_DEColumn.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				// Restores the field info that serialization does not carry; it runs only after
				// both related entities are read back.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary> Performs the desync setup when a FK field has been changed. The related entity is retrieved, and the relation is synched based on the given fieldIndex.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// A changed foreign key field drops the in-memory related entity that it no longer
			// matches, and the field value itself is kept (resetFKFields is false).
			switch((Data_ExtCellFieldIndex)fieldIndex)
			{
				case Data_ExtCellFieldIndex.RowID:
					DesetupSyncRowID_To_Data_ExtRow(true, false);
					break;
				case Data_ExtCellFieldIndex.ColumnID:
					DesetupSyncColumnID_To_Schema_DEColumn(true, false);
					break;
				default:
					// Any other field index is handed to the base class unchanged.
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as a related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			// Property names that match neither relation are ignored without an error.
			switch(propertyName)
			{
				case "RowID_To_Data_ExtRow":
					// This goes through the property setter, so the row side of the relation is
					// synced as well.
					this.RowID_To_Data_ExtRow = (Data_ExtRowEntity)entity;
					break;
				case "ColumnID_To_Schema_DEColumn":
					this.ColumnID_To_Schema_DEColumn = (Schema_DEColumnEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary> returns the datafactory to use for the related entity property called 'fieldName'</summary>
		/// <param name="fieldName">Name of the field to get the related entity for.</param>
		/// <returns>RelationCollection with the relations responsible for this field.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary> returns the datafactory to use for the related entity property called 'fieldName'. Used by this class and by GeneralEntity, to avoid code duplication.</summary>
		/// <param name="fieldName">Name of the field to get the related entity for</param>
		/// <returns>RelationCollection with the relations responsible for this field.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			// An unknown field name returns an empty collection and not null; the prefetch paths
			// read index 0, so they depend on these names matching.
			switch(fieldName)
			{
				case "RowID_To_Data_ExtRow":
					toReturn.Add(Relations.Data_ExtRowEntityUsingRowID);
					break;
				case "ColumnID_To_Schema_DEColumn":
					toReturn.Add(Relations.Schema_DEColumnEntityUsingColumnID);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary> Checks whether a field has a related entity or not, in one-way relations. If so, it returns it.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// This entity has no one-way relations, so only the base class can report one.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return numberOfOneWayRelations > 0 || base.CheckOneWayRelations(null);
			}
			return base.CheckOneWayRelations(propertyName);
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity's property.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			// Links only this side, and is reached from the related entity's SetRelatedEntity; an
			// unknown field name is ignored.
			switch(fieldName)
			{
				case "RowID_To_Data_ExtRow":
					SetupSyncRowID_To_Data_ExtRow(relatedEntity);
					break;
				case "ColumnID_To_Schema_DEColumn":
					SetupSyncColumnID_To_Schema_DEColumn(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property which relates to the field called 'fieldName'. If the property is a collection, it will remove the entity specified from that collection.
		/// If the related entities collection is specified (is not null), the entity is removed from that collection. In that case, if signalRelatedEntityManyToOne is true and it's a m:1 relation, 
		/// it will see the sibling relations of the entity being unassigned for deletion (when the entity itself is marked for delete).</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Fieldname which points to the property which stores the related entity.</param>
		/// <param name="signalRelatedEntityManyToOne">If set to true, and the relation is a m:1/1:1 relation, the entity currently stored in the property fieldname will signal its sibling entities
		/// to see if they have to be deleted as well (cascade).</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "RowID_To_Data_ExtRow":
					// The related entity is not signalled back, because it started the unset, and
					// the RowID foreign key field is reset.
					DesetupSyncRowID_To_Data_ExtRow(false, true);
					break;
				case "ColumnID_To_Schema_DEColumn":
					DesetupSyncColumnID_To_Schema_DEColumn(false, true);
					break;
				default:
					break;
			}
		}
		/// <summary> Gets a list of all entities referenced by this entity which depend on this entity. (e.g. this entity is the 'one' side of the relation(s) to the related entities)</summary>
		/// <returns>List with referencing entities which depend on this entity. List will de empty when no such entities are referenced.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// A cell is never the one side of a relation, so this list is always empty.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		/// <summary> Gets a list of all entities referenced by this entity which this entity depends on. (this entity is the 'many' side of the relation(s) to the related entities)</summary>
		/// <returns>List with referencing entities which this entity depends on. List will de empty when no such entities are referenced.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// Only related entities already loaded in memory are returned; a foreign key value set
			// with no entity attached is not included.
			if(_rowID_To_Data_ExtRow!=null)
			{
				toReturn.Add(_rowID_To_Data_ExtRow);
			}
			if(_columnID_To_Schema_DEColumn!=null)
			{
				toReturn.Add(_columnID_To_Schema_DEColumn);
			}
			return toReturn;
		}
		/// <summary> Gets a list of all EntityCollections stored as member variables in this entity. </summary>
		/// <returns>List with EntityCollections which are referenced by this entity.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>Function which serializes the enclosed info to the passed SerializationInfo.</summary>
		/// <param name="info">The SerializationInfo to write the data to.</param>
		/// <param name="context">Streaming context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// When the cell is marked for deletion its related entities are not serialized, so
				// the graph they drag along is not carried across.
				info.AddValue("_rowID_To_Data_ExtRow", (!this.MarkedForDeletion?_rowID_To_Data_ExtRow:null));
				info.AddValue("_columnID_To_Schema_DEColumn", (!this.MarkedForDeletion?_columnID_To_Schema_DEColumn:null));
			}
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
			base.GetObjectData(info, context);
		}

		/// <summary> Checks if the passed in ID field is null or contains the default value for that field</summary>
		/// <param name="fieldIndex">Field to check</param>
		/// <returns>true if the field's value isn't null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(Data_ExtCellFieldIndex fieldIndex)
		{
			// This checks the field's IsNull flag, despite what the method name suggests.
			return (base.Fields[(int)fieldIndex]).IsNull;
		}
	
		/// <summary> Checks if the current value for the field specified equals the default value for that field.</summary>
		/// <param name="fieldIndex">Field to check the current value for</param>
		/// <returns>true if the field's value equals the default value, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(Data_ExtCellFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}

		/// <summary>Gets all relations of this entity, as well as the relations of subtypes, if any</summary>
		/// <returns>A list with IEntityRelation objects, which contain all relations of this entity, whether it's a 
		/// target or a source in that relation</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Data_ExtCellRelations().GetAllRelations();
		}

		/// <summary> Returns a new IRelationPredicateBucket object which contains the filter for the related entity of type 'Data_ExtRow' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoRowID_To_Data_ExtRow()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The filter uses the current RowID value, so fetching with it before RowID is set
			// looks for the field's default value.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Data_ExtRowFields.ID, null, ComparisonOperator.Equal, this.RowID));
			return bucket;
		}

		/// <summary> Returns a new IRelationPredicateBucket object which contains the filter for the related entity of type 'Schema_DEColumn' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoColumnID_To_Schema_DEColumn()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The filter uses the current ColumnID value, with the same caveat as the row filter
			// above.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Schema_DEColumnFields.ID, null, ComparisonOperator.Equal, this.ColumnID));
			return bucket;
		}

		/// <summary>Creates the fields object for this entity.</summary>
		/// <returns>Fields object for this entity type</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.Data_ExtCellEntity);
		}

		/// <summary>Creates a new instance of the type default value provider.</summary>
		/// <returns>A new type default value provider</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates the entity factory for this type.</summary>
		/// <returns>The entity factory of this entity type</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// The factory comes from a shared cache, so every instance of this type reuses the
			// same factory object.
			return EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtCellEntityFactory));
		}

		/// <summary>Adds the member collections to the collections queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue) 
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Gets the member collections queue from the queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Determines whether the entity has populated member collections</summary>
		/// <returns>true if the entity has populated member collections.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue) 
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		/// <summary>Gets all related data objects, related to this entity as a collection or single entity property. Only related entities which have been fetched (so the related data of this entity) 
		/// are returned, related entities which are directly referenced by this entity (due to a m:1/1:1) are not returned. The name of the property
		/// (the key into the dictionary) equals the member variable name. If for example a one-on-one relation with field name 'Customer' is present, the propertyname stored in the list of relations for
		/// this entity is called /&quot;Customer&quot;. (without &quot;_&quot;). A one-on-one type relation has a single valued (entity) related entity field in the entity, while a m:1 has an EntityCollection field. When the field is
		/// a collection, it contains only related entities of that entity object, and not subtypes in that collection. So for example when you have a collection of Message objects and two CommentMessages
		/// and a PostMessage is there as well, the Comments and Post collection properties of those objects will NOT contain the CommentMessages and PostMessage objects. <b>This function is only 
		/// available when this entity is contained in a typed collection</b>.</summary>
		/// <returns>Dictionary with related entities, keyed on member variable name, one entry per relation which is contained in the collection. Values can be a
		/// singular related entity (in case of m:1's or 1:1's) or an EntityCollection (in the case of 1:n's). When there are no related entities in the collection,
		/// the dictionary is empty.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// Both keys are always present, and their values are null when the related entity has
			// not been loaded.
			return new Dictionary<string, object>()
			{   
				{ "RowID_To_Data_ExtRow", _rowID_To_Data_ExtRow },
				{ "ColumnID_To_Schema_DEColumn", _columnID_To_Schema_DEColumn },
			};
		}

		/// <summary> Adds the internal to context. Is used to add the PK of a newly saved entity to all entities in the graph which have a mapped field on that PK</summary>
		protected override void AddInternalsToContext()
		{
			// Related entities join the same context so that a newly saved primary key can reach
			// this cell's foreign key fields.
			if(_rowID_To_Data_ExtRow!=null)
			{
				_rowID_To_Data_ExtRow.ActiveContext = base.ActiveContext;
			}
			if(_columnID_To_Schema_DEColumn!=null)
			{
				_columnID_To_Schema_DEColumn.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Both references are cleared before dependency injection runs, so anything injected
			// never sees an old link.
			this._rowID_To_Data_ExtRow = null;
			this._columnID_To_Schema_DEColumn = null;
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
			PerformDependencyInjection();
		
			// This is a hook for partial-class code, and it runs after dependency injection.
			OnInitClassMembersComplete();
		}

		#region Custom Property Hashtable Setup
        /// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
        private static void SetupCustomPropertyHashtables() 
        {
			// Each field gets its own empty dictionary; code that reads FieldsCustomProperties by
			// field name expects every field name to be present.
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
 			System.Collections.Generic.Dictionary<string, string> fieldHashtable;
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ColumnID", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("NvarcharNoIndex", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("NvarcharIndex", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Ntext", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IntNoIndex", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IntIndex", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("FloatNoIndex", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("FloatIndex", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("BitNoIndex", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("BitIndex", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("DatetimeNoIndex", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("DatetimeIndex", fieldHashtable);
 			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Varbinary", fieldHashtable);
		}
		#endregion
		
		#region Custom Methods		
		/// <summary>
		/// Will desynchronize a sync'ed relation, connected by the relation with .MemberName equal to 'relationName', to this entity. Removes the relation by itself.
		/// </summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method
		/// to break the bidirectional relation at the other entity's side (if it's bidirectional) :: Related Entity</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the related entity.</param>
		private void DesetupSyncRowID_To_Data_ExtRow(bool signalRelatedEntity, bool resetFKFields) {
			// The reference is cleared only after the desync step has unhooked the change handler
			// and the relation.
			this.PerformDesetupSyncRelatedEntity( _rowID_To_Data_ExtRow, new PropertyChangedEventHandler( OnRowID_To_Data_ExtRowPropertyChanged ), "RowID_To_Data_ExtRow", Relations.Data_ExtRowEntityUsingRowID, true, signalRelatedEntity, "Data_ExtCell_CollectionVia_RowID", resetFKFields, new int[] { (int)Data_ExtCellFieldIndex.RowID } );		
			_rowID_To_Data_ExtRow = null;
		}

		/// <summary> setups the sync logic for member _rowID_To_Data_ExtRow</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRowID_To_Data_ExtRow(IEntity2 relatedEntity)
		{
			// Assigning the same entity again does nothing, which stops the two entities from
			// syncing each other in an endless loop.
			if(_rowID_To_Data_ExtRow!=relatedEntity)
			{
				// The old row must be unlinked first, or it would keep this cell and its handler
				// after the switch.
				DesetupSyncRowID_To_Data_ExtRow(true, true);
				_rowID_To_Data_ExtRow = (Data_ExtRowEntity)relatedEntity;

				this.PerformSetupSyncRelatedEntity( _rowID_To_Data_ExtRow, new PropertyChangedEventHandler( OnRowID_To_Data_ExtRowPropertyChanged ), "RowID_To_Data_ExtRow", Relations.Data_ExtRowEntityUsingRowID, true, new string[] {  } );
			}
		}
	
		/// <summary>Handles property change notifications which occurred in the related entity called _rowID_To_Data_ExtRow. This can be used to execute some cascaded logic which is needed when properties change in those entities.</summary>
		/// <param name="sender">The entity which raised the event</param>
		/// <param name="e">The property changed values</param>
		private void OnRowID_To_Data_ExtRowPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// There is no cascaded logic yet, and every property change from the row is ignored.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>
		/// Will desynchronize a sync'ed relation, connected by the relation with .MemberName equal to 'relationName', to this entity. Removes the relation by itself.
		/// </summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method
		/// to break the bidirectional relation at the other entity's side (if it's bidirectional) :: Related Entity</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the related entity.</param>
		private void DesetupSyncColumnID_To_Schema_DEColumn(bool signalRelatedEntity, bool resetFKFields) {
			// The reference is cleared only after the desync step has run, in the same way as for
			// the row.
			this.PerformDesetupSyncRelatedEntity( _columnID_To_Schema_DEColumn, new PropertyChangedEventHandler( OnColumnID_To_Schema_DEColumnPropertyChanged ), "ColumnID_To_Schema_DEColumn", Relations.Schema_DEColumnEntityUsingColumnID, true, signalRelatedEntity, "Data_ExtCell_CollectionVia_ColumnID", resetFKFields, new int[] { (int)Data_ExtCellFieldIndex.ColumnID } );		
			_columnID_To_Schema_DEColumn = null;
		}

		/// <summary> setups the sync logic for member _columnID_To_Schema_DEColumn</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncColumnID_To_Schema_DEColumn(IEntity2 relatedEntity)
		{
			// Assigning the same column again does nothing, which stops the two entities from
			// syncing each other in an endless loop.
			if(_columnID_To_Schema_DEColumn!=relatedEntity)
			{
				DesetupSyncColumnID_To_Schema_DEColumn(true, true);
				_columnID_To_Schema_DEColumn = (Schema_DEColumnEntity)relatedEntity;

				this.PerformSetupSyncRelatedEntity( _columnID_To_Schema_DEColumn, new PropertyChangedEventHandler( OnColumnID_To_Schema_DEColumnPropertyChanged ), "ColumnID_To_Schema_DEColumn", Relations.Schema_DEColumnEntityUsingColumnID, true, new string[] {  } );
			}
		}
	
		/// <summary>Handles property change notifications which occurred in the related entity called _columnID_To_Schema_DEColumn. This can be used to execute some cascaded logic which is needed when properties change in those entities.</summary>
		/// <param name="sender">The entity which raised the event</param>
		/// <param name="e">The property changed values</param>
		private void OnColumnID_To_Schema_DEColumnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

				
		/// <summary>Initializes the EntityClass with the empty values for all fields.</summary>
		/// <param name="validator">The validator object for this DataClass</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Order matters here: the fields must be assigned before IsNew, the validator and the
			// member set-up use them.
			OnInitializing();

			this.Fields=fields;
			
			this.IsNew=true;
			this.Validator=validator;

			InitClassMembers();
		
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
			OnInitialized();
		}
		#endregion
		
		#region Included code

		#endregion
	}
}
