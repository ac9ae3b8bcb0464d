///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.LogDAL;
using ALROREX.Infrastructure.LogDAL.RelationClasses;
using ALROREX.Infrastructure.LogDAL.FactoryClasses;
using ALROREX.Infrastructure.LogDAL.HelperClasses;

namespace ALROREX.Infrastructure.LogDAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'LogCategory'.<br/><br/></summary>
	[Serializable]
	public class LogCategoryEntity : CommonEntityBase
		, ISerializable		{
		private EntityCollection<LogEntryEntity> _logEntry;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>
		/// The static constructor builds the custom property tables once per type, before any
		/// instance or the static properties that return them can be used.
		/// </summary>
		static LogCategoryEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public LogCategoryEntity():base("LogCategoryEntity")
		{
			// The fields come from the factory for LogCategoryEntity, so index 0 is ID, 1 is Name
			// and 2 is Description, matching LogCategoryFieldIndex.
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public LogCategoryEntity(IEntityFields2 fields):base("LogCategoryEntity")
		{
			// The passed fields are used as they are; they must follow the LogCategoryFieldIndex
			// layout, because the properties read them by position.
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this LogCategoryEntity</param>
		public LogCategoryEntity(IValidator validator):base("LogCategoryEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="iD"></param>
		public LogCategoryEntity(System.Int32 iD):base("LogCategoryEntity")
		{
			InitClassEmpty(null, CreateFields());
			// The ID is set only after InitClassEmpty, since the fields object does not exist
			// before that call; the entity still counts as new.
			this.ID = iD;
		}

		/// <summary> CTor</summary>
		/// <param name="iD"></param>
		/// <param name="validator">The custom validator object for this LogCategoryEntity</param>
		public LogCategoryEntity(System.Int32 iD, IValidator validator):base("LogCategoryEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}

		/// <summary> Private CTor, for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected LogCategoryEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The field name "_logEntry" here has to match the name written in GetObjectData, or
			// the collection is lost on a round trip.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// In Fast mode the collection is not read here, so _logEntry stays null until the
				// LogEntry getter creates an empty one.
				_logEntry = (EntityCollection<LogEntryEntity>)info.GetValue("_logEntry", typeof(EntityCollection<LogEntryEntity>));
				// Fixup runs only after the member collection has been restored, so it sees the
				// deserialized related entities.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Performs the desync setup when a FK field or PK field is changed. The entity referenced based on the (new) value in the 
		/// field is retrieved and applied to this entity's field.</summary>
		/// <param name="fieldIndex">Index of the field</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}


		/// <summary>Returns the IInheritanceInfoProvider instance for this entity which provides info about the mapped inheritance structures this entity is in</summary>
		/// <returns>The IInheritanceInfoProvider for this entity, which is a singleton</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}



		/// <summary>Sets a related entity's individual property. This method doesn't remove the passed in entity from any previously held relation, and doesn't set related properties of type entityName back to this entity.</summary>
		/// <param name="propertyName">Name of the property to set. The name needs to have the format: [PropertyName]. [PropertyName] should be a property which returns a single entity.</param>
		/// <param name="entity">Entity to set</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				// The name is matched case-sensitively; any unknown name is silently ignored
				// instead of throwing.
				case "LogEntry":
					((CollectionCore<LogEntryEntity>)this.LogEntry).Add((LogEntryEntity)entity);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets the relations this entity had/has for a field with a FK constraint defined.
		/// <br/><br/>Only use this when a FK field is present in this entity to check what relations this entity has with this 'other side'</summary>
		/// <param name="fieldName">Name of the FK field present  to check the relations for.</param>
		/// <returns>a relation collection with the relations this entity has for the field
		/// </returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations this entity had/has for a field with a FK constraint defined.
		/// <br/><br/>Only use this when a FK field is present in this entity to check what relations this entity has with this 'other side'</summary>
		/// <param name="fieldName">Name of the FK field present  to check the relations for.</param>
		/// <returns>a relation collection with the relations this entity has for the field
		/// </returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				// Only "LogEntry" yields a relation; any other name returns an empty collection,
				// not null.
				case "LogEntry":
					toReturn.Add(Relations.LogEntryEntityUsingLogCategoryID);
					break;
				default:
					break;
			}
			return toReturn;
		}
		/// <summary>Returns true if the passed in EntityCollection has entities of which the type is the same or a subtype of the type this EntityCollection is mapped on, implying that this EntityCollection (or a subtype of it) is the opposite end of the relation used in the related property.</summary>
		/// <param name="propertyName">Name of the relation property to check</param>
		/// <returns>true if type of collection is of the same type or a subtype of this entity, otherwise false</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// This entity has no one-way relations, so the count stays 0 and the decision always
			// goes to the base class.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default:
					break;
			}
			if(numberOfOneWayRelations > 0)
			{
				return true;
			}
			else
			{
				return base.CheckOneWayRelations(propertyName);
			}
		}

		
		/// <summary>Sets the related entity property to the entity specified. If the mappings are set up according to the metadata, it also will set the relation property of the <i>related</i> entity to this entity.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of field which related entity has to be set</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "LogEntry":
					((CollectionCore<LogEntryEntity>)this.LogEntry).Add((LogEntryEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the mappings are set up according to the metadata, it also will unset the relation property of the <i>previously related</i> entity to this entity.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of field which related entity has to be unset</param>
		/// <param name="signalRelatedEntityManyToOne">when set it will remove the current entity from the related entity's collection (only useful in 1:m relations)</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "LogEntry":
					// The signal flag is passed through unchanged; only "LogEntry" is handled, and
					// other names are ignored.
					PerformRelatedEntityRemoval(this.LogEntry, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
		/// <summary>Gets a list of all directly and indirectly referenced entities through RelatedEntity/EntityCollection instances. If a reference is found to an entity being processed
		/// it is skipped. This is used for recursive graph collection</summary>
		/// <returns>A list of all directly and indirectly referenced entities </returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// This always returns an empty list, because this entity holds no single-entity (m:1)
			// references.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		/// <summary>Gets a list of all directly and indirectly related entities through RelatedEntity/EntityCollection instances. If a reference is found to an entity being processed
		/// it is skipped. This is used for recursive graph collection</summary>
		/// <returns>A list of all directly and indirectly related entities</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		
		/// <summary>Gets a list of all member entity collections of this entity. (1:n related entities). If none are available, an empty list is returned.</summary>
		/// <returns>A list of all member, 1:n related entity collections.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// The LogEntry getter is used, not the field, so the list always holds a collection,
			// created empty if needed.
			toReturn.Add(this.LogEntry);
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">serialization info</param>
		/// <param name="context">streaming context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Null is written when the collection is missing or empty, or when the entity is
				// marked for deletion, so that related entries are not serialized in those cases.
				info.AddValue("_logEntry", ((_logEntry!=null) && (_logEntry.Count>0) && !this.MarkedForDeletion)?_logEntry:null);
			}
			// The base data is written last in both modes; the deserializing constructor reads the
			// base data first through its base call.
			base.GetObjectData(info, context);
		}



		/// <summary>Gets the custom properties for this entity type</summary>
		/// <remarks>Custom properties are used by the various LLBLGen Pro back-ends, and are sometimes required to produce the correct code. Usually used by generated code when custom 
		/// properties are set in the (Gen)DBMS specific format.</remarks>
		/// <returns>A dictionary with per 'key' (fieldname, elementname, etc.) a dictionary with per 'name' (customproperty) a value.</returns>
		public new static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties for this entity instance, per field.</summary>
		/// <remarks>Custom properties are used by the various LLBLGen Pro back-ends, and are sometimes required to produce the correct code. Usually used by generated code when custom 
		/// properties are set in the (Gen)DBMS specific format.</remarks>
		/// <br/><br/>This property only returns custom property information when the runtime library for the specific language / .net framework 
		/// version is used.
		/// <returns>A dictionary with per 'key' (fieldname, elementname, etc.) a dictionary with per 'name' (customproperty) a value.</returns>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}

		}

		/// <summary>Gets the custom properties for this entity instance.</summary>
		/// <returns>A dictionary with per 'name' (customproperty) a value.</returns>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary> The ID property of the Entity LogCategory<br/><br/></summary>
		/// <remarks>Mapped on  table field: "LogCategory"."ID".<br/>Table field type characteristics (type, precision, scale, length): Integer, 0, 0, 10.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 ID
		{
			// The LogCategoryFieldIndex values in these accessors are positions in the fields
			// object.
			get { return (System.Int32)GetValue((int)LogCategoryFieldIndex.ID, true); }
			set	{ SetValue((int)LogCategoryFieldIndex.ID, value); }
		}

		/// <summary> The Name property of the Entity LogCategory<br/><br/></summary>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)LogCategoryFieldIndex.Name, true); }
			set	{ SetValue((int)LogCategoryFieldIndex.Name, value); }
		}

		/// <summary> The Description property of the Entity LogCategory<br/><br/></summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)LogCategoryFieldIndex.Description, true); }
			set	{ SetValue((int)LogCategoryFieldIndex.Description, value); }
		}

		/// <summary> Gets the EntityCollection with the related entities of type LogEntryEntity which are related to this entity with a 1:n relation (PK side of the relation).</summary>
		[TypeContainedAttribute(typeof(LogEntryEntity))]
		public virtual EntityCollection<LogEntryEntity> LogEntry
		{
			get
			{
				if(_logEntry==null)
				{
					// The collection is created lazily, so reading this property never returns
					// null and the first read allocates it.
					_logEntry = new EntityCollection<LogEntryEntity>(EntityFactoryCache2.GetEntityFactory(typeof(LogEntryEntityFactory)));
					// "LogCategory" is the property name on LogEntryEntity that points back to
					// this entity; items added here are linked through it.
					_logEntry.SetContainingEntityInfo(this, "LogCategory");
				}
				return _logEntry;
			}
		}

		/// <summary>Returns the type of hierarchy this type is in</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None;}}
		/// <summary>Returns true if this instance is a subtype in an inheritance structure</summary>
		protected override bool LLBLGenProIsSubType { get { return false;}}
		/// <summary>Returns the value of the LLBLGen Pro runtime library entity type enum value for this entity</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)ALROREX.Infrastructure.LogDAL.EntityType.LogCategoryEntity; } }

		/// <summary>Returns a new LogCategoryRelations instance to be used for creating relations with this entity</summary>
		public static LogCategoryRelations Relations
		{
			// A new relations object is returned on every read, so relations taken from it are
			// never shared between callers.
			get { return new LogCategoryRelations(); }
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		/// <remarks>Custom properties are used by the various LLBLGen Pro back-ends, and are sometimes required to produce the correct code. Usually used by generated code when custom 
		/// properties are set in the (Gen)DBMS specific format.</remarks>
		/// <returns>A dictionary with per 'name' (customproperty) a value.</returns>
		public new static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}


#region Custom Entity code		
		
		public static class MemberNames
		{
			public static readonly string LogEntry = "LogEntry";
		}
		
		
		/// <summary>Creates a prefetch path element structure for the relation this entity has with it's member entities. (1:n related entities)</summary>
		/// <returns>path element structure ready to use for prefetch definition</returns>
		public static IPrefetchPathElement2 PrefetchPathLogEntry
		{ 
			// [0] relies on GetRelationsForField("LogEntry") returning exactly the single relation
			// to LogEntryEntity; renaming that case would break this element.
			get { return new PrefetchPathElement2(new EntityCollection<LogEntryEntity>(EntityFactoryCache2.GetEntityFactory(typeof(LogEntryEntityFactory))), (IEntityRelation)GetRelationsForField("LogEntry")[0], (int)ALROREX.Infrastructure.LogDAL.EntityType.LogCategoryEntity, (int)ALROREX.Infrastructure.LogDAL.EntityType.LogEntryEntity, 0, null, null, null, null, "LogEntry", RelationType.OneToMany);}
		}

		/// <summary>Returns a IPredicateExpression which filters on name</summary>
		public IPredicateExpression ConstructFilterForUCName()
		{
			IPredicateExpression toReturn = new PredicateExpression();
			// The null is the persistence info; the value compared is the current Name value of
			// this entity's field.
			toReturn.Add(new FieldCompareValuePredicate(Fields[(int)LogCategoryFieldIndex.Name], null, ComparisonOperator.Equal));
			return toReturn;
		}

		/// <summary>Tests the original value for the field indicated for NULL.</summary>
		/// <param name="fieldIndex">Index of the field to test if it's null</param>
		/// <returns>true if the field's value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(LogCategoryFieldIndex fieldIndex)
		{
			// Despite the method name, this reads the IsNull flag of the current field object, not
			// a stored original value.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Tests the value for the field indicated for NULL. Performs a conversion first, if required.</summary>
		/// <param name="fieldIndex">Index of the field to test if it's null</param>
		/// <returns>true if the field's value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(LogCategoryFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
#endregion


		#region Class Property Declarations

		/// <summary>Returns the RelationCollection for all relations of this entity </summary>
		public override List<IEntityRelation> GetAllRelations() { return new LogCategoryRelations().GetAllRelations(); }

		/// <summary>Returns the relation information which links the entities of this type recursively together</summary>
		public virtual IRelationPredicateBucket GetRelationInfoLogEntry()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// This filters on this entity's current ID, so it gives a useful filter only once a
			// saved entity has its identity value.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(LogEntryFields.LogCategoryID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}

		#endregion

		#region Create/Init entity members

		/// <summary>Creates the fields collection for this entity.</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.LogDAL.EntityType.LogCategoryEntity);
		}

		/// <summary>Creates a new ITypeDefaultValue instance for this entity object. It will be used by our
		/// own proprty hooks to deal with null to default conversions. Override to inject your own
		/// implementation. This object is only created once for this entity type. Please be sure that the 
		/// object returned is threadsafe and only keeps state information per thread / async call
		/// instance.</summary>
		/// <remarks> If you want a generic default value provider, you can override CreateTypeDefaultValueProvider in an entity collection class
		/// Code example:
		/// <code>protected override ITypeDefaultValue CreateTypeDefaultValueProvider() 
		/// {
		///		return new MyDefaultValueProvider();
		/// }</code></remarks>
		/// <returns>Instance to a valid ITypeDefaultValue which will be referenced as a static member in this entity instance</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
		
			return new TypeDefaultValue();
		}

		/// <summary>Creates an entity factory instance which can be used to generate new instances of this type of Entity in a polymorphic way.
		/// Only used for code which has to work with entity instances polymorphically, for example useful in entity collection code.</summary>
		/// <returns>Instance to a newly created entity factory.</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(LogCategoryEntityFactory));
		}

		/// <summary>Method which will add all EntityCollections this entity has to the collectionsQueue for deep fetching</summary>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The enqueue order must match the dequeue order in
			// GetFromMemberEntityCollectionsQueue: base members first, then _logEntry.
			collectionsQueue.Enqueue(_logEntry);
		}

		/// <summary>Method which will fill all EntityCollections this entity has from the collectionsQueue after deep fetching</summary>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// The collection is taken in the same position it was enqueued, after the base
			// members.
			_logEntry = (EntityCollection<LogEntryEntity>)collectionsQueue.Dequeue();
		}

		/// <summary>Returns true if this entity has at least one EntityCollection with related entities (so IsOnePopulatedMemberEntityCollection is true)
		/// These entities are required for some procedures so we have a special method for it. (ex.: deep cloning).</summary>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// Any non-null collection counts, even an empty one, so reading the LogEntry getter
			// once makes this return true.
			if(_logEntry != null)
			{
				return true;
			}

			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the EntityCollections this entity has for deep fetching</summary>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One flag is taken from requiredQueue for each member collection, in the same order
			// as the other queue methods; a false flag enqueues null as a placeholder.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<LogEntryEntity>(EntityFactoryCache2.GetEntityFactory(typeof(LogEntryEntityFactory))) : null);
		}

		/// <summary>Creates from the currently loaded fields the key values in a Dictionary. The keys are the field names, the values the field values. Only fields which are not null
		/// and which have a value are added. This method is used by generic (framework) level code to get a set of fields which can be used to serialize the entity.</summary>
		/// <returns>Dictionary with field name - field value mappings of all NON NULL fields in this entity.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			// The value may be null when the collection was never touched, since this reads the
			// field rather than the getter.
			toReturn.Add("LogEntry", _logEntry);
			return toReturn;
		}

		/// <summary>Adds the internal members to the active context of LLBL.</summary>
		protected override void AddInternalsToContext()
		{
			if(_logEntry != null)
			{
				// A collection created after this call does not receive the context here.
				_logEntry.ActiveContext = this.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_logEntry = null;
			// Dependency injection runs after the members are reset, so injected values are not
			// cleared again.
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
			// The keys must match the field names used elsewhere; each field gets an empty table,
			// so lookups on these names never return null.
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The Validator instance which has to be used for this entity.</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// The order matters: the fields are set before IsNew and the members, so the hooks and
			// the injection in InitClassMembers see a complete fields object.
			OnInitializing();

			this.Fields = fields;
			this.IsNew=true;
			this.Validator = validator;
			InitClassMembers();

			OnInitialized();
		}

		#endregion
	}
}
