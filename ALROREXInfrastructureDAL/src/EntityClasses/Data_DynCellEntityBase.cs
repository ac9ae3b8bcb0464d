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
	/// <summary>Entity class which represents the entity 'Data_DynCell'.<br/><br/></summary>
	[Serializable]
	public class Data_DynCellEntity : CommonEntityBase, ISerializable, IDataCellBase
	{
		private Data_DynRowEntity _rowID_To_Data_DynRow;
		private Schema_DEColumnEntity _columnID_To_Schema_DEColumn;

		private static  Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name RowID_To_Data_DynRow</summary>
			public static readonly string RowID_To_Data_DynRow = "RowID_To_Data_DynRow";
			/// <summary>Member name ColumnID_To_Schema_DEColumn</summary>
			public static readonly string ColumnID_To_Schema_DEColumn = "ColumnID_To_Schema_DEColumn";
		}

		/// <summary>
		/// Runs once per type, before any instance exists, so the static property dictionaries are
		/// ready for all entities.
		/// </summary>
		static Data_DynCellEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public Data_DynCellEntity():base("Data_DynCellEntity")
		{
			// A new entity gets fresh field metadata and no validator.
			InitClassEmpty(null, CreateFields());
		}
		
		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		/// <remarks>Only used internally for entity materialization.</remarks>
		public Data_DynCellEntity(IEntityFields2 fields):base("Data_DynCellEntity")
		{
			// Fields passed in are used as they are; the entity is still marked new until the
			// caller changes that.
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this Data_DynCellEntity</param>
		public Data_DynCellEntity(IValidator validator):base("Data_DynCellEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
				
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Data_DynCell which data should be fetched into this Data_DynCell object</param>
		public Data_DynCellEntity(System.Int32 iD):base("Data_DynCellEntity")
		{
			InitClassEmpty(null, CreateFields());
			// Setting the ID only fills the PK field. No fetch happens in this constructor.
			this.ID = iD;
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Data_DynCell which data should be fetched into this Data_DynCell object</param>
		/// <param name="validator">The custom validator object for this Data_DynCellEntity</param>
		public Data_DynCellEntity(System.Int32 iD, IValidator validator):base("Data_DynCellEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}
		
		/// <summary> Protected CTor for deserialization.</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Data_DynCellEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Relation members are written and read only when serialization is not in Fast mode,
			// so this check must match the one in GetObjectData. Otherwise the stream and the
			// reader disagree on which values exist.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A row serialized while this cell was marked for deletion comes back as null,
				// because GetObjectData writes null for it. The null check below covers that case.
				this._rowID_To_Data_DynRow = (Data_DynRowEntity)info.GetValue("_rowID_To_Data_DynRow", typeof(Data_DynRowEntity));
				if(this._rowID_To_Data_DynRow!=null)
				{
					// Event subscriptions are not serialized, so the AfterSave handler must be
					// attached again to each restored related entity. Without it, a save of the
					// row after deserialization would not reach this cell.
					this._rowID_To_Data_DynRow.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				this._columnID_To_Schema_DEColumn = (Schema_DEColumnEntity)info.GetValue("_columnID_To_Schema_DEColumn", typeof(Schema_DEColumnEntity));
				if(this._columnID_To_Schema_DEColumn!=null)
				{
					this._columnID_To_Schema_DEColumn.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				// Runs after both related members are restored, so the fixup sees the full object
				// graph.
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Performs the desync setup when a FK field has been set directly, not through the relation property.</summary>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// A direct change to RowID or ColumnID breaks the link to the related object. The link
			// is dropped with signalRelatedEntity true and resetFKFields false, so the value just
			// set is kept.
			switch((Data_DynCellFieldIndex)fieldIndex)
			{
				case Data_DynCellFieldIndex.RowID:
					DesetupSyncRowID_To_Data_DynRow(true, false);
					break;
				case Data_DynCellFieldIndex.ColumnID:
					DesetupSyncColumnID_To_Schema_DEColumn(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>InheritanceInfoProvider instance</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary>Method which allows for setting a related entity property by its name. This method is used during use of a Relation, and can specify the propertyname for the related entity property</summary>
		/// <param name="propertyName">the name of the property to set.</param>
		/// <param name="entity">the value to set</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "RowID_To_Data_DynRow":
					this.RowID_To_Data_DynRow = (Data_DynRowEntity)entity;
					break;
				case "ColumnID_To_Schema_DEColumn":
					this.ColumnID_To_Schema_DEColumn = (Schema_DEColumnEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary> Returns a collection with all the RelationCollection instances for the entity type belonging to fieldName, or null if fieldName is not found.</summary>
		/// <param name="fieldName">The propertyname of the field to get the related RelationCollection of</param>
		/// <returns>null if no RelationCollection is present for this fieldName, otherwise the relation collection</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary> Returns a collection with all the RelationCollection instances for the entity type belonging to fieldName, or null if fieldName is not found.</summary>
		/// <param name="fieldName">The propertyname of the field to get the related RelationCollection of</param>
		/// <returns>null if no RelationCollection is present for this fieldName, otherwise the relation collection</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// An unknown field name gives an empty collection, not null. Callers that index [0]
			// must pass a known name.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "RowID_To_Data_DynRow":
					toReturn.Add(Relations.Data_DynRowEntityUsingRowID);
					break;
				case "ColumnID_To_Schema_DEColumn":
					toReturn.Add(Relations.Schema_DEColumnEntityUsingColumnID);
					break;
				default:
					break;
			}
			return toReturn;
		}


		/// <summary>Checks if the relation mapped by the property with the name specified is a one way / single sided relation. If the passed in name is null, it
		/// returns if the entity has any single-sided relations.</summary>
		/// <param name="propertyName">Name of the property which is mapped onto the relation to check, or null to check if the entity has any relations at all which are single sided.</param>
		/// <returns>true if the relation is single sided (so the entity at the opposite site doesn't know this entity), false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					// No one-way relations are declared here, so the count stays 0 and the answer
					// for null comes from the base class.
					return (numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null);
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
	
		/// <summary> Sets a related entity to this entity, without it knowing about it or managing it. This method is only for internal use.</summary>
		/// <param name="relatedEntity">The related entity to set.</param>
		/// <param name="fieldName">The field name which defines the relation to the related entity.</param>
		/// <remarks>This method is used by a lot of different classes, including generated code. </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "RowID_To_Data_DynRow":
					SetupSyncRowID_To_Data_DynRow(relatedEntity);
					break;
				case "ColumnID_To_Schema_DEColumn":
					SetupSyncColumnID_To_Schema_DEColumn(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity managed member of the passed in entity, for the passed in field name.
		/// </summary>
		/// <param name="relatedEntity">The related entity to unset.</param>
		/// <param name="fieldName">The field name which defines the relation to the related entity.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will signal the related entity</param>
		/// <remarks>This method is used by a lot of different classes, including generated code. </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "RowID_To_Data_DynRow":
					// Called by the related entity itself. It is not signalled back, which would
					// recurse, but the FK field is reset.
					DesetupSyncRowID_To_Data_DynRow(false, true);
					break;
				case "ColumnID_To_Schema_DEColumn":
					DesetupSyncColumnID_To_Schema_DEColumn(false, true);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list of all entities which depend on this entity, that is, they will be deleted if this entity is deleted. This method
		/// only returns direct dependencies, not those of deps which were encountered during the recursion.</summary>
		/// <returns>List of IEntity2 objects which depend (FK(s)) on this entity</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		
		/// <summary>Gets a list of all entities referenced by this entity, that is, they will be saved before this entity is saved. This
		/// method only returns direct dependents, not those entities encountered during the recursion.</summary>
		/// <returns>List of IEntity2 objects which are referenced (should be saved) by this entity</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(this._rowID_To_Data_DynRow!=null)
			{
				toReturn.Add(this._rowID_To_Data_DynRow);
			}
			if(this._columnID_To_Schema_DEColumn!=null)
			{
				toReturn.Add(this._columnID_To_Schema_DEColumn);
			}

			return toReturn;
		}
		
		/// <summary>Gets a list of all entity collections which are referenced by this entity, that is, they will be saved before this entity is
		/// saved. This method only returns direct dependent entity-collection, not those entity-collections encountered during the recursion.
		/// Included as well are EntityCollections referenced into this entity through a m:1 or 1:1 relation.</summary>
		/// <returns>List of IEntityCollection objects which are referenced (should be saved) by this entity</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized. Serializes members of this entity class and uses the base class' implementation to serialize the rest.</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A cell marked for deletion serializes its relations as null. This stops a
				// deleted cell from dragging its row and column back into the stream.
				info.AddValue("_rowID_To_Data_DynRow", (!this.MarkedForDeletion?_rowID_To_Data_DynRow:null));
				info.AddValue("_columnID_To_Schema_DEColumn", (!this.MarkedForDeletion?_columnID_To_Schema_DEColumn:null));
			}
			// The base call comes after the members are added. It serializes the fields and state
			// that the base class owns.
			base.GetObjectData(info, context);
		}
		
		/// <summary>Adds the member entity collections associated with this entity to the passed queue.</summary>
		/// <param name="collectionsQueue">queue to add the collections to.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}


		/// <summary>Gets the member entity collections from the passed queue.</summary>
		/// <param name="collectionsQueue">queue to take the collections from.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}


		/// <summary>Gets if any of the member entity collections is populated. </summary>
		/// <returns></returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}


		/// <summary>Creates the member entity collections queue for cyclic save checks. </summary>
		/// <returns></returns>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}
		
		/// <summary>Gets a data structure with the FK relations this entity has with other entities. Used by refactoring code, so public</summary>
		/// <returns>dictionary with as key the name of the relation property and as value the related entity</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("RowID_To_Data_DynRow", this._rowID_To_Data_DynRow);
			toReturn.Add("ColumnID_To_Schema_DEColumn", this._columnID_To_Schema_DEColumn);
			return toReturn;
		}

		/// <summary>Adds the internals to the context passed in. Dataaccesslayer use only.</summary>
		protected override void AddInternalsToContext()
		{
			if(_rowID_To_Data_DynRow!=null)
			{
				// Related entities join this entity's active context so that the same instances
				// are tracked together.
				_rowID_To_Data_DynRow.ActiveContext = base.ActiveContext;
			}
			if(_columnID_To_Schema_DEColumn!=null)
			{
				_columnID_To_Schema_DEColumn.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_rowID_To_Data_DynRow = null;
			_columnID_To_Schema_DEColumn = null;

			// Injection runs after both relation members are cleared, so injected code never sees
			// stale links.
			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}

		/// <summary>Setups the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets its own empty dictionary. Lookups by field name therefore find an
			// entry for each field listed here, and a name not listed throws.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ColumnID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("NvarcharNoIndex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("NvarcharIndex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Ntext", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IntNoIndex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IntIndex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FloatNoIndex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FloatIndex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BitNoIndex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BitIndex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DatetimeNoIndex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DatetimeIndex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Varbinary", fieldHashtable);
		}
        
        /// <summary>Removes the sync logic for property RowID_To_Data_DynRow</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncRowID_To_Data_DynRow(bool signalRelatedEntity, bool resetFKFields)
		{
			// The field index array names RowID as the FK field to reset when resetFKFields is
			// true. "Data_DynCell_CollectionVia_RowID" is the name by which the row knows this
			// cell, and it must match the name used in the RowID_To_Data_DynRow setter.
			this.PerformDesetupSyncRelatedEntity( _rowID_To_Data_DynRow, new PropertyChangedEventHandler( OnRowID_To_Data_DynRowPropertyChanged ), "RowID_To_Data_DynRow", Relations.Data_DynRowEntityUsingRowID, true, signalRelatedEntity, "Data_DynCell_CollectionVia_RowID", resetFKFields, new int[] { (int)Data_DynCellFieldIndex.RowID } );		
			// The member is cleared only after the base helper has used the old reference to
			// remove handlers.
			_rowID_To_Data_DynRow = null;
		}
		
		/// <summary>setups the sync logic for member _rowID_To_Data_DynRow</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRowID_To_Data_DynRow(IEntity2 relatedEntity)
		{
			// Reference comparison: assigning the same instance again is a no-op. This avoids
			// detaching and reattaching the sync handlers and clearing the RowID foreign key for
			// nothing.
			if(_rowID_To_Data_DynRow!=relatedEntity)
			{		
				// The old row is detached first, with a signal to it and a reset of the FK field,
				// before the new one is stored. Reversing the order would unhook the new row
				// instead of the old one.
				DesetupSyncRowID_To_Data_DynRow(true, true);
				_rowID_To_Data_DynRow = (Data_DynRowEntity)relatedEntity;
				// The empty array means no field of the row is pulled into this entity when the
				// row changes.
				this.PerformSetupSyncRelatedEntity( _rowID_To_Data_DynRow, new PropertyChangedEventHandler( OnRowID_To_Data_DynRowPropertyChanged ), "RowID_To_Data_DynRow", Relations.Data_DynRowEntityUsingRowID, true, new string[] {  } );
			}
		}
		
		/// <summary>Event handler for property change events in member RowID_To_Data_DynRow</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">Event arguments</param>
		private void OnRowID_To_Data_DynRowPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
			}
		}



		/// <summary>Removes the sync logic for property ColumnID_To_Schema_DEColumn</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncColumnID_To_Schema_DEColumn(bool signalRelatedEntity, bool resetFKFields)
		{
			// The name "Data_DynCell_CollectionVia_ColumnID" must match the one used in the
			// ColumnID_To_Schema_DEColumn setter.
			this.PerformDesetupSyncRelatedEntity( _columnID_To_Schema_DEColumn, new PropertyChangedEventHandler( OnColumnID_To_Schema_DEColumnPropertyChanged ), "ColumnID_To_Schema_DEColumn", Relations.Schema_DEColumnEntityUsingColumnID, true, signalRelatedEntity, "Data_DynCell_CollectionVia_ColumnID", resetFKFields, new int[] { (int)Data_DynCellFieldIndex.ColumnID } );		
			_columnID_To_Schema_DEColumn = null;
		}
		
		/// <summary>setups the sync logic for member _columnID_To_Schema_DEColumn</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncColumnID_To_Schema_DEColumn(IEntity2 relatedEntity)
		{
			// Same rule as for the row: the same instance is a no-op, and a different one detaches
			// the old column first.
			if(_columnID_To_Schema_DEColumn!=relatedEntity)
			{		
				DesetupSyncColumnID_To_Schema_DEColumn(true, true);
				_columnID_To_Schema_DEColumn = (Schema_DEColumnEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _columnID_To_Schema_DEColumn, new PropertyChangedEventHandler( OnColumnID_To_Schema_DEColumnPropertyChanged ), "ColumnID_To_Schema_DEColumn", Relations.Schema_DEColumnEntityUsingColumnID, true, new string[] {  } );
			}
		}
		
		/// <summary>Event handler for property change events in member ColumnID_To_Schema_DEColumn</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">Event arguments</param>
		private void OnColumnID_To_Schema_DEColumnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
			}
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">Validator object for this entity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Order matters: fields and IsNew are set before InitClassMembers, so dependency
			// injection and the completion hook see a ready entity.
			OnInitializing();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;

			InitClassMembers();

			OnInitialized();
		}

		/// <summary>Returns whether the original value of the field with the index specified is null.</summary>
		public bool TestOriginalFieldValueForNull(Data_DynCellFieldIndex fieldIndex)
		{
			// This reads the field's IsNull flag from the Fields collection.
			return Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Returns whether the current value of the field with the index specified is null.</summary>
		public bool TestCurrentFieldValueForNull(Data_DynCellFieldIndex fieldIndex)
		{
			// This asks the base class about the current value, which may differ from the IsNull
			// flag read by TestOriginalFieldValueForNull.
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		#region RelationClasses, included with RelationInfo collection for DataAccessAdapter

		/// <summary>Gets all relations of this entity, as a list of IEntityRelation objects. Used by LLBLGen Pro runtime framework when relations has to be traversed dynamically.</summary>
		/// <returns>List of IEntityRelation with all the relations of this entity</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Data_DynCellRelations().GetAllRelations();
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'Data_DynRow' to this entity.</summary>
		/// <returns>Ready to use predicate bucket.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoRowID_To_Data_DynRow()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The related row is matched on ID equal to this cell's current RowID. An unsaved
			// RowID matches whatever value the field holds.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Data_DynRowFields.ID, null, ComparisonOperator.Equal, this.RowID));
			return bucket;
		}
		
		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'Schema_DEColumn' to this entity.</summary>
		/// <returns>Ready to use predicate bucket.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoColumnID_To_Schema_DEColumn()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The related column is matched on ID equal to this cell's current ColumnID.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Schema_DEColumnFields.ID, null, ComparisonOperator.Equal, this.ColumnID));
			return bucket;
		}
		#endregion
		
		/// <summary>Creates the Fields collection with all the metadata for the fields for this entity type</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.Data_DynCellEntity);
		}
		
		/// <summary>Creates a new ITypeDefaultValue instance used by the entity's constructor to set the default values for the fields. Can be overriden by inheriting classes.</summary>
		/// <returns>Instance of a TypeDefaultValue class.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary>Creates a new IEntityFactory2 instance used by the TypedListDAO.GetMultiAsDataReader() method to produce datareaders. Can be overriden by inheriting classes.</summary>
		/// <returns>Instance of an EntityFactory class if a custom IEntityFactory2 wasn't injected.</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Data_DynCellEntityFactory));
		}

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public  static Data_DynCellRelations Relations
		{
			// A new relations object is created on every access.
			get	{ return new Data_DynCellRelations(); }
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		public  static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Data_DynRow' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathRowID_To_Data_DynRow
		{
			get
			{
				// The first entity type is this entity's own (LLBLGenProEntityTypeValue). Indexing
				// [0] relies on GetRelationsForField returning exactly one relation for this name.
				return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynRowEntityFactory))), (IEntityRelation)GetRelationsForField("RowID_To_Data_DynRow")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Data_DynCellEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Data_DynRowEntity, 0, null, null, null, null, "RowID_To_Data_DynRow", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Schema_DEColumn' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathColumnID_To_Schema_DEColumn
		{
			get
			{
				// Built the same way as the row path; only the related factory, the relation and
				// the second entity type differ.
				return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory))), (IEntityRelation)GetRelationsForField("ColumnID_To_Schema_DEColumn")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Data_DynCellEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, 0, null, null, null, null, "ColumnID_To_Schema_DEColumn", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type.</summary>
		public  static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the fields of the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The ID property of the Entity Data_DynCell</summary>
		public virtual System.Int32 ID
		{
			// The getter passes true and the Nullable getters pass false. The non-nullable ID,
			// RowID and ColumnID always come back as an Int32.
			get { return (System.Int32)GetValue((int)Data_DynCellFieldIndex.ID, true); }
			set	{ SetValue((int)Data_DynCellFieldIndex.ID, value); }
		}

		/// <summary> The RowID property of the Entity Data_DynCell</summary>
		public virtual System.Int32 RowID
		{
			get { return (System.Int32)GetValue((int)Data_DynCellFieldIndex.RowID, true); }
			set	{ SetValue((int)Data_DynCellFieldIndex.RowID, value); }
		}

		/// <summary> The ColumnID property of the Entity Data_DynCell</summary>
		public virtual System.Int32 ColumnID
		{
			get { return (System.Int32)GetValue((int)Data_DynCellFieldIndex.ColumnID, true); }
			set	{ SetValue((int)Data_DynCellFieldIndex.ColumnID, value); }
		}

		/// <summary> The NvarcharNoIndex property of the Entity Data_DynCell</summary>
		public virtual System.String NvarcharNoIndex
		{
			get { return (System.String)GetValue((int)Data_DynCellFieldIndex.NvarcharNoIndex, true); }
			set	{ SetValue((int)Data_DynCellFieldIndex.NvarcharNoIndex, value); }
		}

		/// <summary> The NvarcharIndex property of the Entity Data_DynCell</summary>
		public virtual System.String NvarcharIndex
		{
			get { return (System.String)GetValue((int)Data_DynCellFieldIndex.NvarcharIndex, true); }
			set	{ SetValue((int)Data_DynCellFieldIndex.NvarcharIndex, value); }
		}

		/// <summary> The Ntext property of the Entity Data_DynCell</summary>
		public virtual System.String Ntext
		{
			get { return (System.String)GetValue((int)Data_DynCellFieldIndex.Ntext, true); }
			set	{ SetValue((int)Data_DynCellFieldIndex.Ntext, value); }
		}

		/// <summary> The IntNoIndex property of the Entity Data_DynCell</summary>
		public virtual Nullable<System.Int32> IntNoIndex
		{
			// Passes false so a database null is returned as null rather than a type default.
			get { return (Nullable<System.Int32>)GetValue((int)Data_DynCellFieldIndex.IntNoIndex, false); }
			set	{ SetValue((int)Data_DynCellFieldIndex.IntNoIndex, value); }
		}

		/// <summary> The IntIndex property of the Entity Data_DynCell</summary>
		public virtual Nullable<System.Int32> IntIndex
		{
			get { return (Nullable<System.Int32>)GetValue((int)Data_DynCellFieldIndex.IntIndex, false); }
			set	{ SetValue((int)Data_DynCellFieldIndex.IntIndex, value); }
		}

		/// <summary> The FloatNoIndex property of the Entity Data_DynCell</summary>
		public virtual Nullable<System.Double> FloatNoIndex
		{
			get { return (Nullable<System.Double>)GetValue((int)Data_DynCellFieldIndex.FloatNoIndex, false); }
			set	{ SetValue((int)Data_DynCellFieldIndex.FloatNoIndex, value); }
		}

		/// <summary> The FloatIndex property of the Entity Data_DynCell</summary>
		public virtual Nullable<System.Double> FloatIndex
		{
			get { return (Nullable<System.Double>)GetValue((int)Data_DynCellFieldIndex.FloatIndex, false); }
			set	{ SetValue((int)Data_DynCellFieldIndex.FloatIndex, value); }
		}

		/// <summary> The BitNoIndex property of the Entity Data_DynCell</summary>
		public virtual Nullable<System.Boolean> BitNoIndex
		{
			get { return (Nullable<System.Boolean>)GetValue((int)Data_DynCellFieldIndex.BitNoIndex, false); }
			set	{ SetValue((int)Data_DynCellFieldIndex.BitNoIndex, value); }
		}

		/// <summary> The BitIndex property of the Entity Data_DynCell</summary>
		public virtual Nullable<System.Boolean> BitIndex
		{
			get { return (Nullable<System.Boolean>)GetValue((int)Data_DynCellFieldIndex.BitIndex, false); }
			set	{ SetValue((int)Data_DynCellFieldIndex.BitIndex, value); }
		}

		/// <summary> The DatetimeNoIndex property of the Entity Data_DynCell</summary>
		public virtual Nullable<System.DateTime> DatetimeNoIndex
		{
			get { return (Nullable<System.DateTime>)GetValue((int)Data_DynCellFieldIndex.DatetimeNoIndex, false); }
			set	{ SetValue((int)Data_DynCellFieldIndex.DatetimeNoIndex, value); }
		}

		/// <summary> The DatetimeIndex property of the Entity Data_DynCell</summary>
		public virtual Nullable<System.DateTime> DatetimeIndex
		{
			get { return (Nullable<System.DateTime>)GetValue((int)Data_DynCellFieldIndex.DatetimeIndex, false); }
			set	{ SetValue((int)Data_DynCellFieldIndex.DatetimeIndex, value); }
		}

		/// <summary> The Varbinary property of the Entity Data_DynCell</summary>
		public virtual System.Byte[] Varbinary
		{
			// A null binary value may be returned as null; callers must check before use.
			get { return (System.Byte[])GetValue((int)Data_DynCellFieldIndex.Varbinary, true); }
			set	{ SetValue((int)Data_DynCellFieldIndex.Varbinary, value); }
		}

		/// <summary> Gets / sets related entity of type 'Data_DynRowEntity' which has to be set using a fetch action earlier.</summary>
		[Browsable(false)]
		public virtual Data_DynRowEntity RowID_To_Data_DynRow
		{
			get	{ return _rowID_To_Data_DynRow; }
			set
			{
				// While deserializing, the sync is set up locally without calling back into the
				// row, because the row may not be fully restored yet.
				if(this.IsDeserializing)
				{
					SetupSyncRowID_To_Data_DynRow(value);
				}
				else
				{
					// Setting null when no row is attached does nothing. Otherwise the row is
					// asked to unset this cell, which in turn calls back into UnsetRelatedEntity
					// here.
					if(value==null)
					{
						if(_rowID_To_Data_DynRow != null)
						{
							_rowID_To_Data_DynRow.UnsetRelatedEntity(this, "Data_DynCell_CollectionVia_RowID");
						}
					}
					else
					{
						// The link is made from the row's side, so the row's collection and this
						// member are updated together through SetRelatedEntity.
						if(_rowID_To_Data_DynRow!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Data_DynCell_CollectionVia_RowID");
						}
					}
				}
			}
		}

		/// <summary> Gets / sets related entity of type 'Schema_DEColumnEntity' which has to be set using a fetch action earlier.</summary>
		[Browsable(false)]
		public virtual Schema_DEColumnEntity ColumnID_To_Schema_DEColumn
		{
			get	{ return _columnID_To_Schema_DEColumn; }
			set
			{
				// The rules here mirror the RowID_To_Data_DynRow setter: direct sync while
				// deserializing, otherwise the column entity drives the link.
				if(this.IsDeserializing)
				{
					SetupSyncColumnID_To_Schema_DEColumn(value);
				}
				else
				{
					if(value==null)
					{
						if(_columnID_To_Schema_DEColumn != null)
						{
							_columnID_To_Schema_DEColumn.UnsetRelatedEntity(this, "Data_DynCell_CollectionVia_ColumnID");
						}
					}
					else
					{
						if(_columnID_To_Schema_DEColumn!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Data_DynCell_CollectionVia_ColumnID");
						}
					}
				}
			}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary> Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Returns the EntityType enum value for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.Data_DynCellEntity; }
		}

		/// <summary>The row this cell belongs to.</summary>
		IDataRowBase IDataCellBase.Row
		{
			get { return this.RowID_To_Data_DynRow; }
			set { this.RowID_To_Data_DynRow = (Data_DynRowEntity)value; }
		}
		#endregion
	}
}
