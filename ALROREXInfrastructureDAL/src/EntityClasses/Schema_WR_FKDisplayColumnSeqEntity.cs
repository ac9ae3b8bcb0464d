using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;

using System.Linq;
using System.Linq.Expressions;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Schema_WR_FKDisplayColumnSeq'.<br/><br/>
	/// </summary>
	[Serializable]
	public class Schema_WR_FKDisplayColumnSeqEntity : Schema_WRColumnBaseEntity, ISerializable
	{
		#region Static CustomProperty Hashtables

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		#endregion
		
		#region Static Constructor

		/// <summary> Static CTor for setting up custom property hashtables. </summary>
		static Schema_WR_FKDisplayColumnSeqEntity()
		{
			// Runs once per type, before any instance or static accessor uses the dictionaries.
			SetupCustomPropertyHashtables();
		}
		#endregion

		#region Private fields

		private Schema_ColumnBaseEntity _fKColumnID_To_Schema_ColumnBase;

		#endregion

		#region Default Constructor

		/// <summary>Initializes a new instance of the <see cref="Schema_WR_FKDisplayColumnSeqEntity"/> class.</summary>
		public Schema_WR_FKDisplayColumnSeqEntity()
			: base()
		{
			this.SetName("Schema_WR_FKDisplayColumnSeqEntity");
		}

		/// <summary>Initializes a new instance of the <see cref="Schema_WR_FKDisplayColumnSeqEntity"/> class using the passed in Fields object.</summary>
		/// <param name="fields">Fields object to use.</param>
		public Schema_WR_FKDisplayColumnSeqEntity(IEntityFields2 fields)
			: base(fields)
		{
			this.SetName("Schema_WR_FKDisplayColumnSeqEntity");
		}

		/// <summary>Initializes a new instance of the <see cref="Schema_WR_FKDisplayColumnSeqEntity"/> class using the passed in Validator object.</summary>
		/// <param name="validator">The Validator instance which will be used for validation.</param>
		public Schema_WR_FKDisplayColumnSeqEntity(IValidator validator)
			: base(validator)
		{
			this.SetName("Schema_WR_FKDisplayColumnSeqEntity");
		}

		/// <summary>Initializes a new instance of the <see cref="Schema_WR_FKDisplayColumnSeqEntity"/> class.</summary>
		/// <param name="iD">PK value for Schema_WR_FKDisplayColumnSeq which data should be fetched into this Schema_WR_FKDisplayColumnSeq object.</param>
		public Schema_WR_FKDisplayColumnSeqEntity(System.Int32 iD) : base(iD)
		{
			this.SetName("Schema_WR_FKDisplayColumnSeqEntity");
		}

		/// <summary>Initializes a new instance of the <see cref="Schema_WR_FKDisplayColumnSeqEntity"/> class.</summary>
		/// <param name="iD">PK value for Schema_WR_FKDisplayColumnSeq which data should be fetched into this Schema_WR_FKDisplayColumnSeq object.</param>
		/// <param name="validator">The custom validator object for this Schema_WR_FKDisplayColumnSeqEntity</param>
		public Schema_WR_FKDisplayColumnSeqEntity(System.Int32 iD, IValidator validator) : base(iD, validator)
		{
			this.SetName("Schema_WR_FKDisplayColumnSeqEntity");
		}

		#endregion

		#region Serialization Constructor

		/// <summary>Required for proper serialization support</summary>
		/// <param name="info">The serialization information.</param>
		/// <param name="context">The streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Schema_WR_FKDisplayColumnSeqEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// In Fast serialization mode the related entity is neither written nor read here, so
			// this constructor must mirror the same check in GetObjectData or the stream keys will
			// not match.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_fKColumnID_To_Schema_ColumnBase = (Schema_ColumnBaseEntity)info.GetValue("_fKColumnID_To_Schema_ColumnBase", typeof(Schema_ColumnBaseEntity));
				if(_fKColumnID_To_Schema_ColumnBase!=null)
				{
					// The AfterSave handler is not kept by binary serialization, so it is attached
					// again to the deserialized related entity here.
					_fKColumnID_To_Schema_ColumnBase.AfterSave += new EventHandler(OnEntityAfterSave);
				}

				// FixupDeserialization runs only after the related entity has been restored, so it
				// sees the complete object graph.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}		
		#endregion

				/// <summary>
		/// Refreshes the state of the FK fields, on the perform desync setup after PK amount of FK fields has changed for an FK field.
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((Schema_WR_FKDisplayColumnSeqFieldIndex)fieldIndex)
			{
				case Schema_WR_FKDisplayColumnSeqFieldIndex.FKColumnID:
					// A direct change of the FKColumnID value no longer matches the loaded related
					// entity, so the link is dropped without resetting the field the caller just
					// set.
					DesetupSyncFKColumnID_To_Schema_ColumnBase(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Returns an instance of an inheritance info provider so inheritance information for this hierarchy can be fetched.</summary>
		/// <returns>the inheritance information provider instance of the hierarchy this entity instance is in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}


		#region Custom Entity specific code

		/// <summary>
		/// Setter of Entity Property for FK properties. Does the entity maintenance for setting FK properties.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "FKColumnID_To_Schema_ColumnBase":
					this.FKColumnID_To_Schema_ColumnBase = (Schema_ColumnBaseEntity)entity;
					break;

				default:
					base.SetRelatedEntityProperty(propertyName, entity);
					break;

			}
		}


        /// <summary>
        /// Gets the relations object for a relationfield
        ///  </summary>
        /// <param name="fieldName">Name of field</param>
        /// <returns>RelationCollection result or null if not found</returns>
        public override RelationCollection GetRelationsForFieldOfType(string fieldName)
        {
            return GetRelationsForField(fieldName);
        }
        /// <summary>
        /// Gets a relationcollection object for a field
        /// </summary>
        /// <param name="fieldName">Name of field</param>
        /// <returns>RelationCollection result or null if not found</returns>
        public static RelationCollection GetRelationsForField(string fieldName)
        {
            RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{
				case "FKColumnID_To_Schema_ColumnBase":
						// The returned collection holds exactly one relation for this field, which
						// PrefetchPathFKColumnID_To_Schema_ColumnBase reads at index 0.
						relations.Add(Relations.Schema_ColumnBaseEntityUsingFKColumnID);
					break;
				default:
					// Unknown names fall through to the base type, so relations of inherited
					// fields resolve from this type too.
					relations = Schema_WRColumnBaseEntity.GetRelationsForField(fieldName);
					break;

			}

			return relations;
        }

		#endregion

		/// <summary>Checks the one-way relations. Check is only performed if there are entities associated to reprent failed referential integrity.</summary>
		/// <returns>True if one way relations hold, false otherwise.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfFailedChecks = 0;
			switch(propertyName)
			{
				// A null property name means check all one-way relations; this class adds none, so
				// the result rests on the base check.
				case null:
					return ((numberOfFailedChecks > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary>Method which is called from the public SetRelatedEntity method. Override this method in the subclasses to perform setting of related entities</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of field mapped onto the relation which has to be used for creating the relation.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "FKColumnID_To_Schema_ColumnBase":
				{
					SetupSyncFKColumnID_To_Schema_ColumnBase(relatedEntity);
					break;
				}		
				default:
				{
					base.SetRelatedEntity(relatedEntity, fieldName);
					break;
				}
			}
		}

		/// <summary>Method which is called from the public UnsetRelatedEntity method. Override this method in the subclasses to perform unsetting of related entities</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity.</param>
		/// <param name="fieldName">Fieldname of the related entity to unset.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to <c>true</c> it will signal the other end (the 1: side) of the m:1 relation, where the relation is set.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "FKColumnID_To_Schema_ColumnBase":
				{
					// Unsetting resets the FK field but does not signal the other side, since this
					// call already comes from that side.
					DesetupSyncFKColumnID_To_Schema_ColumnBase(false, true);
					break;
				}
				default:
				{
					base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
					break;
				}
			}
		}
		/// <summary>Collects all related entities for this entity, related to this entity with depending relations, so the entities which depend on this entity.</summary>
		/// <returns>List of IEntity2 instances</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			toReturn.AddRange(base.GetDependingRelatedEntities());
 
 	
			return toReturn; 
		}
		
		/// <summary>Collects all of the directly related entities which are named entities and which have a variable in this entity of their own type</summary>
		/// <returns>List of IEntity2 instances</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The related column is only included when it has been loaded or assigned; an unset
			// reference adds nothing.
			if(_fKColumnID_To_Schema_ColumnBase!=null)
			{
				toReturn.Add(_fKColumnID_To_Schema_ColumnBase);
			}
			toReturn.AddRange(base.GetDependentRelatedEntities());

			return toReturn;
		}

		/// <summary>Collects all entity collections which are aggregated by this entity, are an associated collection or are a member of this entity and are not yet persisted</summary>
		/// <returns>List of IEntityCollection2 objects</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}
				
		/// <summary>Method which efficiently retrieves the inheritance information for this entity. It has one database roundtrip maximum.</summary>
		/// <returns>IInheritanceInfo with all info to descend the InheritanceInfo hierarchy from this point in the hierarchy.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IInheritanceInfo GetInheritanceInfo()
		{
			// The name passed must match the entity name set by SetName in the constructors for
			// inheritance lookups to resolve.
			return InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_FKDisplayColumnSeqEntity", false);
		}

		/// <summary>
		/// Gets the entityType filter.
		/// </summary>
		/// <remarks>
		/// Use this method only for special purposes. Better is to use GetInheritanceInfo. This method is defined static so it can be called without an instance of this 
		/// class.
		/// </remarks>
		/// <returns></returns>
		public static IPredicateExpression GetEntityTypeFilter()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_WR_FKDisplayColumnSeqEntity", false);
		}

		/// <summary>
		/// Gets the entityType filter in special forms.
		/// </summary>
		/// <param name="negate">Enables creation of negated predicate.</param>
		/// <returns></returns>
		/// <remarks>Use this method only for special purposes. This method can be used to create a negated predicate, ie. skip the instances of this
		/// type and only fetch the base type of this hierarchy, or use it to fetch data which is re-persisted read-only to another database.</remarks>
		public static IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// With negate true the filter excludes rows of this subtype.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_WR_FKDisplayColumnSeqEntity", negate);
		}

		/// <summary>Gets the object data for serialization. Is used when using binary serialization.</summary>
		/// <param name="info">The SerializationInfo instance where serialized content is written to.</param>
		/// <param name="context">The StreamingContect to use during serialization.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// An entity marked for deletion is serialized without its related column, so after
				// deserialization the reference comes back null instead of pointing at a row about
				// to be removed.
				info.AddValue("_fKColumnID_To_Schema_ColumnBase", (!this.MarkedForDeletion ? _fKColumnID_To_Schema_ColumnBase : null));
				base.GetObjectData(info, context);
			}
			else
			{
				base.GetObjectData(info, context);
			}
		}

		/// <summary>Tests the value in the field with index passed in for NULL. Index should be a value of the enum Schema_WR_FKDisplayColumnSeqFieldIndex</summary>
		/// <param name="fieldIndex">Index.</param>
		/// <returns></returns>
		public bool TestOriginalFieldValueForNull(Schema_WR_FKDisplayColumnSeqFieldIndex fieldIndex)
		{
			return (base.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary>Tests the value in the field with index passed in for NULL. Index should be a value of the enum Schema_WR_FKDisplayColumnSeqFieldIndex</summary>
		/// <param name="fieldIndex">Index.</param>
		/// <returns></returns>
		public bool TestCurrentFieldValueForNull(Schema_WR_FKDisplayColumnSeqFieldIndex fieldIndex)
		{
			return (base.CheckIfCurrentFieldValueIsNull((int)fieldIndex));
		}

		/// <summary>Method to check if the entity type this entity instance represents is a suptype of the passed entity type value</summary>
		/// <param name="typeOfEntity">EntityType value to check against.</param>
		/// <returns>true if the passed in value represents a supertype of this entity instance, false otherwise.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// The int is cast to EntityType and compared by its name, so it must be a defined
			// EntityType value.
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("Schema_WR_FKDisplayColumnSeqEntity", ((EntityType)typeOfEntity).ToString());
		}

		/// <summary>Gets all relations of this entity. Usefull for entity-independent (= not knowing the type of entity) lookups into
		/// referential integrity information</summary>
		/// <returns>all IEntityRelation objects which represent the relations for this entity</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Schema_WR_FKDisplayColumnSeqRelations().GetAllRelations();
		}
			/// <summary>Gets the relationinfo based on a complete predicate bucket, alias free, needed for sub-queries</summary>
		public virtual IRelationPredicateBucket GetRelationInfoFKColumnID_To_Schema_ColumnBase()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			// Matches the related row by its ID equal to this entity's current FKColumnID, so the
			// bucket reflects unsaved FK changes too.
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(Schema_ColumnBaseFields.ID, null, ComparisonOperator.Equal, this.FKColumnID));
			return bucketToReturn;
		}

		#region Custom Entity code

		/// <summary>Creates the entity fields object for the Schema_WR_FKDisplayColumnSeqEntity. Chosen is to have 1 method in this partial class
		/// to make centralized code updates possible and to keep the rest of the class more readable by excluding the large amount of lines
		/// of this method.</summary>
		/// <returns>The entity fields object</returns>
		protected override IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.Schema_WR_FKDisplayColumnSeqEntity);
		}

		/// <summary>Creates a new ITypeDefaultValue instance for fetching purposes</summary>
		/// <returns>The type default value provider</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates a new IEntityFactory2 instance</summary>
		/// <returns>A new factory which is able to create instances of this object.</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Schema_WR_FKDisplayColumnSeqEntityFactory));
		}

		/// <summary>Adds the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Gets the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Determines whether this instance has populated member entity collections.</summary>
		/// <returns>True if population was requested and it was done, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue used to populate the collections.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}
		
		
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = base.GetRelatedData();

			// Added even when null, so consumers always find the key.
			toReturn.Add("FKColumnID_To_Schema_ColumnBase", _fKColumnID_To_Schema_ColumnBase);
			return toReturn;
		}

		protected override void AddInternalsToContext()
		{
			// The related entity joins the same context as this one, keeping a single instance per
			// row within that context.
			if(_fKColumnID_To_Schema_ColumnBase!=null)
			{
				_fKColumnID_To_Schema_ColumnBase.ActiveContext = ActiveContext;
			}
			base.AddInternalsToContext();
		}
		
		
		/// <summary>Initializes the class members</summary>
		protected override void InitClassMembers()
		{
			base.InitClassMembers();
			// The base members are initialized first, then the related reference is cleared.
			_fKColumnID_To_Schema_ColumnBase = null;
		}


		#endregion
		
		#region Custom Property Hashtable Setup
		/// <summary>
		/// Every mapped field gets an entry, even when it has no custom properties, so lookups by
		/// field name never miss for ID, FKColumnID or DisplayTitle.
		/// </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null; 
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FKColumnID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DisplayTitle", fieldHashtable);
		}
		#endregion


		#region Related Entity/Collection handling

		#region Methods to setup sync with related entities/collections
		/// <summary>Desetups the sync machinery for property FKColumnID_To_Schema_ColumnBase</summary>
		/// <param name="signalRelatedEntity">If set to true it will call UnsetRelatedEntity on the property FKColumnID_To_Schema_ColumnBase</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncFKColumnID_To_Schema_ColumnBase(bool signalRelatedEntity, bool resetFKFields)
		{
			// The field array holds only FKColumnID, the single FK field reset when resetFKFields
			// is true.
			base.PerformDesetupSyncRelatedEntity( _fKColumnID_To_Schema_ColumnBase, new PropertyChangedEventHandler( OnFKColumnID_To_Schema_ColumnBasePropertyChanged ), "FKColumnID_To_Schema_ColumnBase", Relations.Schema_ColumnBaseEntityUsingFKColumnID, true, signalRelatedEntity, "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID", resetFKFields, new int[] { (int)Schema_WR_FKDisplayColumnSeqFieldIndex.FKColumnID } );		
			// The reference is cleared after the framework call, because
			// PerformDesetupSyncRelatedEntity needs the old instance to unhook its PropertyChanged
			// handler.
			_fKColumnID_To_Schema_ColumnBase = null;
		}

		/// <summary>setups the sync logic for member _fKColumnID_To_Schema_ColumnBase</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncFKColumnID_To_Schema_ColumnBase(IEntity2 relatedEntity)
		{
			// Re-linking the same instance is skipped; otherwise the old link is torn down with
			// signalling and FK reset before the new one is stored, so the old related entity
			// never keeps this one in its collection.
			if(_fKColumnID_To_Schema_ColumnBase!=relatedEntity)
			{		
				DesetupSyncFKColumnID_To_Schema_ColumnBase(true, true);
				_fKColumnID_To_Schema_ColumnBase = (Schema_ColumnBaseEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _fKColumnID_To_Schema_ColumnBase, new PropertyChangedEventHandler( OnFKColumnID_To_Schema_ColumnBasePropertyChanged ), "FKColumnID_To_Schema_ColumnBase", Relations.Schema_ColumnBaseEntityUsingFKColumnID, true, new string[] {  } );
			}
		}
		
		/// <summary>Event handler for the PropertyChanged event on the related entity FKColumnID_To_Schema_ColumnBase</summary>
		private void OnFKColumnID_To_Schema_ColumnBasePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		#endregion
		#endregion


		/// <summary>Initializes the Entity's empty (so not linked to a row in the database) instance when needed.</summary>
		/// <remarks>After this method has been called, the Entity instance has this state: IsNew = true, IsDirty = false, all fields set to it's default value (set in the constructor), Contained in no EntityCollection and all Entity references set to null.</remarks>
		/// <param name="validator">The IValidator implementation used for validation of the entity. If null, validation will be skipped.</param>
		/// <param name="fields">the IEntityFields2 implementation which holds the state of this entity.</param>
		protected override void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			base.InitClassEmpty(validator, fields);
		}


		#region LLBLGen Pro designer related code

		/// <summary>Gets the relations collection of ALROREX.Infrastructure.DAL.RelationClasses.Schema_WR_FKDisplayColumnSeqRelations</summary>
		public static ALROREX.Infrastructure.DAL.RelationClasses.Schema_WR_FKDisplayColumnSeqRelations Relations
		{
			// A new relations object is built on every access.
			get	{ return new ALROREX.Infrastructure.DAL.RelationClasses.Schema_WR_FKDisplayColumnSeqRelations(); }
		}


		/// <summary>Gets a hashtable with custom properties for this type</summary>
		/// <remarks>Does not include the custom properties mapped on a per-field basis</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary>Prefetch path element creator for the 'FKColumnID_To_Schema_ColumnBase' relation</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathFKColumnID_To_Schema_ColumnBase
		{
			// The prefetch element is built fresh on each get, so callers may modify it without
			// affecting others.
			get	{ return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((IEntityCollection2) (new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(Schema_ColumnBaseEntityFactory)))),
					(IEntityRelation)GetRelationsForField("FKColumnID_To_Schema_ColumnBase")[0], (int) ALROREX.Infrastructure.DAL.EntityType.Schema_WR_FKDisplayColumnSeqEntity, (int) ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity, 0, null, null, null, null, "FKColumnID_To_Schema_ColumnBase", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne); }
		}
		
		/// <summary>Gets a hashtable with custom properties for a field on this type</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return Schema_WR_FKDisplayColumnSeqEntity.CustomProperties; }
		}
		
		/// <summary>Gets a hashtable with custom properties of each field for this type</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>Gets a hashtable with custom properties of each field for this type</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get	{ return Schema_WR_FKDisplayColumnSeqEntity.FieldsCustomProperties; }
		}
		

		/// <summary> The ID property of the Entity Schema_WR_FKDisplayColumnSeq<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CtlBase.Schema_WR_FKDisplayColumnSeq"."ID"<br/>
		/// Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, true, true<br/>
		/// </remarks>
		public override System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)Schema_WR_FKDisplayColumnSeqFieldIndex.ID, true); }
			set	{ SetValue((int)Schema_WR_FKDisplayColumnSeqFieldIndex.ID, value); }
		}

		/// <summary> The FKColumnID property of the Entity Schema_WR_FKDisplayColumnSeq<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CtlBase.Schema_WR_FKDisplayColumnSeq"."FKColumnID"<br/>
		/// Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, false, false<br/>
		/// </remarks>
		public virtual System.Int32 FKColumnID
		{
			get { return (System.Int32)GetValue((int)Schema_WR_FKDisplayColumnSeqFieldIndex.FKColumnID, true); }
			set	{ SetValue((int)Schema_WR_FKDisplayColumnSeqFieldIndex.FKColumnID, value); }
		}

		/// <summary> The DisplayTitle property of the Entity Schema_WR_FKDisplayColumnSeq<br/><br/></summary>
		/// <remarks>Mapped on  table field: "CtlBase.Schema_WR_FKDisplayColumnSeq"."DisplayTitle"<br/>
		/// Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 100<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): true, false, false<br/>
		/// </remarks>
		public virtual System.String DisplayTitle
		{
			get { return (System.String)GetValue((int)Schema_WR_FKDisplayColumnSeqFieldIndex.DisplayTitle, true); }
			set	{ SetValue((int)Schema_WR_FKDisplayColumnSeqFieldIndex.DisplayTitle, value); }
		}




		/// <summary> Gets / sets related entity of type 'Schema_ColumnBaseEntity' which has a 1:1 relation with this entity. This relation is not a parent/child relation.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Schema_ColumnBaseEntity FKColumnID_To_Schema_ColumnBase
		{
			get { return _fKColumnID_To_Schema_ColumnBase; }
			set
			{
				// While deserializing, sync is set up directly; the other end is not asked to link
				// back because it is itself still being rebuilt and the link is restored from the
				// stream on both sides.
				if(this.IsDeserializing)
				{
					SetupSyncFKColumnID_To_Schema_ColumnBase(value);
				}
				else
				{
					// Setting null asks the current related entity to drop this one; that path
					// ends in UnsetRelatedEntity here, which clears the field. If nothing is
					// linked, null is a no-op.
					if(value==null)
					{
						if(_fKColumnID_To_Schema_ColumnBase != null)
						{
							_fKColumnID_To_Schema_ColumnBase.UnsetRelatedEntity(this, "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID");
						}
					}
					else
					{
						// Assigning the entity already linked does nothing, so the reverse
						// collection gets no duplicate entry.
						if(_fKColumnID_To_Schema_ColumnBase!=value)
						{
							// The link is made from the related side first, which then calls back
							// into SetRelatedEntity here, so both ends and the FKColumnID field
							// stay in step.
							value.SetRelatedEntity(this, "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID");
						}
					}
				}
			}
		}



		/// <summary>Returns a value indicating which sub type this instance is, when inheritance is specified on the entity.</summary>
		/// <remarks>Inheritance type of the hierarchy this entity instance is a part of.</remarks>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get{ return InheritanceHierarchyType.TargetPerEntity;}
		}

		/// <summary>Returns a value indicating whether this entity represents the root type in its inheritance hierarchy.</summary>
		protected override bool LLBLGenProIsSubType
		{
			// This type is a subtype in a target-per-entity hierarchy, which is why the
			// table-based type filters above apply.
			get{ return true;}
		}

		/// <summary>Gets the numeric value of the entity type of this instance</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get	{ return (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WR_FKDisplayColumnSeqEntity; }
		}

		#endregion

		/// <summary> Models the constraintnames of with a entity is involved. </summary>
		public static class MemberNames
		{
			/// <summary>Member name FKColumnID_To_Schema_ColumnBase</summary>
			public static readonly string FKColumnID_To_Schema_ColumnBase = "FKColumnID_To_Schema_ColumnBase";
			/// <summary>Member name ColumnID_To_Schema_ColumnBase</summary>
			public static readonly string ColumnID_To_Schema_ColumnBase = "ColumnID_To_Schema_ColumnBase";
			/// <summary>Member name View_SubView_CollectionVia_SubFKColumnID</summary>
			public static readonly string View_SubView_CollectionVia_SubFKColumnID = "View_SubView_CollectionVia_SubFKColumnID";
			/// <summary>Member name View_View_CollectionVia_View_SubView_</summary>
			public static readonly string View_View_CollectionVia_View_SubView_ = "View_View_CollectionVia_View_SubView_";
			/// <summary>Member name View_View_CollectionVia_View_SubView</summary>
			public static readonly string View_View_CollectionVia_View_SubView = "View_View_CollectionVia_View_SubView";
		}
	}
}
