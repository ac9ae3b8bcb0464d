using System;
using System.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Linq;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.EntityClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Schema_TableBase'.
	/// </summary>
	[Serializable]
	public class Schema_TableBaseEntity : CommonEntityBase
	{

		private EntityCollection<Schema_ColumnBaseEntity> _schema_ColumnBase_CollectionVia_TableID;
		private EntityCollection<Schema_DEColumnEntity> _schema_DEColumn_CollectionVia_ForeignTableID;
		private EntityCollection<View_ViewEntity> _view_View_CollectionVia_TableID;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;


		#region Class Constructors
		/// <summary>Static CTor for setting up custom property hashtables</summary>
		static Schema_TableBaseEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Schema_TableBaseEntity"/> class.
		/// </summary>
		internal Schema_TableBaseEntity():base("Schema_TableBaseEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Schema_TableBaseEntity"/> class.
		/// </summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		internal Schema_TableBaseEntity(IEntityFields2 fields):base("Schema_TableBaseEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Schema_TableBaseEntity"/> class using a custom validator object.
		/// </summary>
		/// <param name="validator">Custom validation logic handler</param>
		internal Schema_TableBaseEntity(IValidator validator):base("Schema_TableBaseEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
				
		/// <summary>
		/// Initializes a new instance of the <see cref="Schema_TableBaseEntity"/> class.
		/// </summary>
		/// <param name="iD">PK value for Schema_TableBase which data should be fetched into this Schema_TableBase object</param>
		internal Schema_TableBaseEntity(System.Int32 iD):base("Schema_TableBaseEntity")
		{
			InitClassEmpty(null, CreateFields());
			this.ID = iD;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Schema_TableBaseEntity"/> class.
		/// </summary>
		/// <param name="iD">PK value for Schema_TableBase which data should be fetched into this Schema_TableBase object</param>
		/// <param name="validator">Custom validation logic handler</param>
		internal Schema_TableBaseEntity(System.Int32 iD, IValidator validator):base("Schema_TableBaseEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}

		/// <summary>	
		/// Protected constructor, for (de)serialization
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Schema_TableBaseEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_schema_ColumnBase_CollectionVia_TableID = (EntityCollection<Schema_ColumnBaseEntity>)info.GetValue("_schema_ColumnBase_CollectionVia_TableID", typeof(EntityCollection<Schema_ColumnBaseEntity>));
				_schema_DEColumn_CollectionVia_ForeignTableID = (EntityCollection<Schema_DEColumnEntity>)info.GetValue("_schema_DEColumn_CollectionVia_ForeignTableID", typeof(EntityCollection<Schema_DEColumnEntity>));
				_view_View_CollectionVia_TableID = (EntityCollection<View_ViewEntity>)info.GetValue("_view_View_CollectionVia_TableID", typeof(EntityCollection<View_ViewEntity>));
				
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}
		#endregion
		
		/// <summary>
		/// Performs the desync setup when a FK field value is set. 
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary>
		/// Gets the inheritance info provider instance of the project this entity instance is located in.
		/// </summary>
		/// <returns>IInheritanceInfoProvider instance</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();	
		}

#region Custom Entity code

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "Schema_ColumnBase_CollectionVia_TableID":
					this.Schema_ColumnBase_CollectionVia_TableID.Add((Schema_ColumnBaseEntity)entity);
					break;
				case "Schema_DEColumn_CollectionVia_ForeignTableID":
					this.Schema_DEColumn_CollectionVia_ForeignTableID.Add((Schema_DEColumnEntity)entity);
					break;
				case "View_View_CollectionVia_TableID":
					this.View_View_CollectionVia_TableID.Add((View_ViewEntity)entity);
					break;
				default:
					break;
			}
		}

		/// <summary>Returns the RelationCollection this type has to a certain relation.</summary>
		/// <param name="fieldName">The name of the field which represents the relation.</param>
		/// <returns>The relations available in this RelationCollection</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Returns the RelationCollection this type has to a certain relation.</summary>
		/// <param name="fieldName">The name of the field which represents the relation.</param>
		/// <returns>The relations available in this RelationCollection</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Schema_ColumnBase_CollectionVia_TableID":
					toReturn.Add(Schema_TableBaseEntity.Relations.Schema_ColumnBaseEntityUsingTableID);
					break;
				case "Schema_DEColumn_CollectionVia_ForeignTableID":
					toReturn.Add(Schema_TableBaseEntity.Relations.Schema_DEColumnEntityUsingForeignTableID);
					break;
				case "View_View_CollectionVia_TableID":
					toReturn.Add(Schema_TableBaseEntity.Relations.View_ViewEntityUsingTableID);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary> Checks all one way relations of this entity and the passed in logicalentityname (if any), and sets FK fields of related entities to the PK value of this entity, if the related entities still report an IsDirty=true state.</summary>
		/// <param name="propertyName">Name of the property.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return numberOfOneWayRelations > 0 || base.CheckOneWayRelations(null);
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Schema_ColumnBase_CollectionVia_TableID":
					this.Schema_ColumnBase_CollectionVia_TableID.Add((Schema_ColumnBaseEntity)relatedEntity);
					break;
				case "Schema_DEColumn_CollectionVia_ForeignTableID":
					this.Schema_DEColumn_CollectionVia_ForeignTableID.Add((Schema_DEColumnEntity)relatedEntity);
					break;
				case "View_View_CollectionVia_TableID":
					this.View_View_CollectionVia_TableID.Add((View_ViewEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Schema_ColumnBase_CollectionVia_TableID":
					base.PerformRelatedEntityRemoval(this.Schema_ColumnBase_CollectionVia_TableID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Schema_DEColumn_CollectionVia_ForeignTableID":
					base.PerformRelatedEntityRemoval(this.Schema_DEColumn_CollectionVia_ForeignTableID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "View_View_CollectionVia_TableID":
					base.PerformRelatedEntityRemoval(this.View_View_CollectionVia_TableID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
	
		/// <summary>Gets a list of all entity references made by entities of the same type as this entity (so not of subtypes) pointing to the entity specified (so the reverse of to one related entities).</summary>
		/// <returns>List with references to this entity in other entity instances.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all related entities which are depending on this entity entity2 pointing to the entity specified. (so the entities this entity entity1 points to, using an m:1 or 1:1) </summary>
		/// <returns>List with dependent related entities</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all directly related entity collections of the entity of this instance (so related entities where one related entity points to this entity).</summary>
		/// <returns>List with related entity collections</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(Schema_ColumnBase_CollectionVia_TableID);
			toReturn.Add(Schema_DEColumn_CollectionVia_ForeignTableID);
			toReturn.Add(View_View_CollectionVia_TableID);
			return toReturn;
		}

		/// <summary>Gets the inheritance information for the entity instance. </summary>
		/// <returns>IInheritanceInfo instance, or null if the inheritance structure is broken or couldn't be created. If null is returned
		/// then this inheritance structure is not used in the project for this entity.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IInheritanceInfo GetInheritanceInfo()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_TableBaseEntity", false);
		}

		/// <summary>Returns the entity type filter predicate for this entity, null if there is no filter available/possible.</summary>
		public static IPredicateExpression GetEntityTypeFilter()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_TableBaseEntity", false);
		}
		
		/// <summary>Returns the entity type filter predicate for this entity, null if there is no filter available/possible.</summary>
		/// <param name="negate">If set to true, it will negate the filter</param>
		public static IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_TableBaseEntity", negate);
		}
			
		/// <summary>	
		/// Function which gets the object data for (de)serialization. Called by the base class on GetObjectData().
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The serialization context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				info.AddValue("_schema_ColumnBase_CollectionVia_TableID", ((_schema_ColumnBase_CollectionVia_TableID!=null) && (_schema_ColumnBase_CollectionVia_TableID.Count>0) && !this.MarkedForDeletion)?_schema_ColumnBase_CollectionVia_TableID:null);
				info.AddValue("_schema_DEColumn_CollectionVia_ForeignTableID", ((_schema_DEColumn_CollectionVia_ForeignTableID!=null) && (_schema_DEColumn_CollectionVia_ForeignTableID.Count>0) && !this.MarkedForDeletion)?_schema_DEColumn_CollectionVia_ForeignTableID:null);
				info.AddValue("_view_View_CollectionVia_TableID", ((_view_View_CollectionVia_TableID!=null) && (_view_View_CollectionVia_TableID.Count>0) && !this.MarkedForDeletion)?_view_View_CollectionVia_TableID:null);
			}
			base.GetObjectData(info, context);
		}
		
#if !CF
		/// <summary> Creates a new, empty PredicateExpression which contains a filter on the UniqueConstraint TableName</summary>
		public IPredicateExpression ConstructFilterForUCTableName()
		{
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(Fields[(int)Schema_TableBaseFieldIndex.TableName], null, ComparisonOperator.Equal));
			return filter;
		}
#endif
		
#endregion

		/// <summary>Check if the field value of the fieldIndex specified for this entity is the NULL value for that field. Not available in CF.NET 1.0.
		/// <br/><br/>Will only work if the fields of this object is actually populated, otherwise it will always return false.</summary>
		/// <param name="fieldIndex">Field index of the field which value to test.</param>
		/// <returns>True if the original value of the field with fieldindex Schema_TableBaseFieldIndex.FieldIndex specified is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(Schema_TableBaseFieldIndex fieldIndex)
		{
			return ((IEntityFieldCore)Fields[(int)fieldIndex]).IsNull;
		}
		
		/// <summary>Check if the field value of the fieldIndex specified for this entity is the NULL value for that field. Not available in CF.NET 1.0.
		/// <br/><br/>Will only work if the fields of this object is actually populated, otherwise it will always return false.</summary>
		/// <param name="fieldIndex">Field index of the field which value to test.</param>
		/// <returns>True if the current value of the field with fieldindex Schema_TableBaseFieldIndex.FieldIndex specified is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(Schema_TableBaseFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Check if this entity object instance is of entity type passed in, or a subtype of that entity type.</summary>
		/// <param name="typeOfEntity">The type of entity.</param>
		/// <returns>true if the entity of this instance is of the type passed in or a subtype of that type in the inheritance hierarchy, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("Schema_TableBaseEntity", ((EntityType)typeOfEntity).ToString());
		}

		/// <summary>Gets the list of all relations available for this entity.</summary>
		/// <returns>IList with IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Schema_TableBaseRelations().GetAllRelations();
		}

		/// <summary>Gets the set of relations related to the passed in Schema_ColumnBase_CollectionVia_TableID relation</summary>
		/// <returns>IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoSchema_ColumnBase_CollectionVia_TableID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.Schema_ColumnBaseFields.TableID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		/// <summary>Gets the set of relations related to the passed in Schema_DEColumn_CollectionVia_ForeignTableID relation</summary>
		/// <returns>IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoSchema_DEColumn_CollectionVia_ForeignTableID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.ForeignTableID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		/// <summary>Gets the set of relations related to the passed in View_View_CollectionVia_TableID relation</summary>
		/// <returns>IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_View_CollectionVia_TableID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.View_ViewFields.TableID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}


		/// <summary>Creates the fields object for this entity.</summary>
		/// <returns>Fields object for this entity</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity);
		}

		/// <summary>
		/// Creates a new ITypeDefaultValue instance.
		/// </summary>
		/// <returns>A new ITypeDefaultValue instance.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary>
		/// Creates the entity factory instance for this entity. Called by the factory cache to fill the factory cache.
		/// </summary>
		/// <returns>A new entity factory.</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			
			return EntityFactoryCache2.GetEntityFactory(typeof(Schema_TableBaseEntityFactory));
		}
		
		/// <summary>
		/// Adds the member entity collections to the collections queue.
		/// </summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			collectionsQueue.Enqueue(this._schema_ColumnBase_CollectionVia_TableID);
			collectionsQueue.Enqueue(this._schema_DEColumn_CollectionVia_ForeignTableID);
			collectionsQueue.Enqueue(this._view_View_CollectionVia_TableID);
		}
		
		/// <summary>
		/// Gets the member entity collections from the collections queue.
		/// </summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			_schema_ColumnBase_CollectionVia_TableID = (EntityCollection<Schema_ColumnBaseEntity>) collectionsQueue.Dequeue();
			_schema_DEColumn_CollectionVia_ForeignTableID = (EntityCollection<Schema_DEColumnEntity>) collectionsQueue.Dequeue();
			_view_View_CollectionVia_TableID = (EntityCollection<View_ViewEntity>) collectionsQueue.Dequeue();
		}
		
		/// <summary>
		/// Determines whether this entity has populated member entity collections.
		/// </summary>
		/// <returns>true if this instance has populated member entity collections; otherwise, false.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			if(_schema_ColumnBase_CollectionVia_TableID != null)
			{
				return true;
			}
			if(_schema_DEColumn_CollectionVia_ForeignTableID != null)
			{
				return true;
			}
			if(_view_View_CollectionVia_TableID != null)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}
		
		/// <summary>
		/// Creates the member entity collections queue.
		/// </summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Schema_ColumnBaseEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_ColumnBaseEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Schema_DEColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_ViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_ViewEntityFactory))) : null);
		}
	
		/// <summary>
		/// Gets the related data available in this instance, keyed by the name of the member the related data is associated with.
		/// </summary>
		/// <returns>Dictionary with as Key the name of the member the related data is associated with and as value the related data</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("Schema_ColumnBase_CollectionVia_TableID", _schema_ColumnBase_CollectionVia_TableID);
			toReturn.Add("Schema_DEColumn_CollectionVia_ForeignTableID", _schema_DEColumn_CollectionVia_ForeignTableID);
			toReturn.Add("View_View_CollectionVia_TableID", _view_View_CollectionVia_TableID);

			return toReturn;
		}

		/// <summary>
		/// Adds the internals of this entity to the active context.
		/// </summary>
		protected override void AddInternalsToContext()
		{
			if(_schema_ColumnBase_CollectionVia_TableID != null) 
			{
				_schema_ColumnBase_CollectionVia_TableID.ActiveContext = base.ActiveContext;
			}
			if(_schema_DEColumn_CollectionVia_ForeignTableID != null) 
			{
				_schema_DEColumn_CollectionVia_ForeignTableID.ActiveContext = base.ActiveContext;
			}
			if(_view_View_CollectionVia_TableID != null) 
			{
				_view_View_CollectionVia_TableID.ActiveContext = base.ActiveContext;
			}
		}
		
		/// <summary>
		/// Initializes the class members
		/// </summary>
		protected virtual void InitClassMembers()
		{
			_schema_ColumnBase_CollectionVia_TableID = null;
			_schema_DEColumn_CollectionVia_ForeignTableID = null;
			_view_View_CollectionVia_TableID = null;
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		
		/// <summary>
		/// Initializes the custom property hashtables.
		/// </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TableName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RowValidator", fieldHashtable);
		}
		
		/// <summary>
		/// Initializes the class with empty data, as if it is a new Entity.
		/// </summary>
		/// <param name="fields">Fields of this entity</param>
		/// <param name="validator">The validator object for this Schema_TableBaseEntity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields;
			this.IsNew = true;

			this.Validator = validator;
			InitClassMembers();

			OnInitialized();
		}

		/// <summary>Gets the Relations collection with all the relations of this type</summary>
		public static Schema_TableBaseRelations Relations
		{
			get	{ return new Schema_TableBaseRelations(); }
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}


		/// <summary>Gets a relation prefetch path element applicable for this entity type.</summary>
		public static IPrefetchPathElement2 PrefetchPathSchema_ColumnBase_CollectionVia_TableID
		{
			get { return new PrefetchPathElement2(new EntityCollection<Schema_ColumnBaseEntity>((IEntityFactory2)EntityFactoryCache2.GetEntityFactory(typeof(Schema_ColumnBaseEntityFactory))), (IEntityRelation)GetRelationsForField("Schema_ColumnBase_CollectionVia_TableID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity, 0, null, null, null, null, "Schema_ColumnBase_CollectionVia_TableID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Gets a relation prefetch path element applicable for this entity type.</summary>
		public static IPrefetchPathElement2 PrefetchPathSchema_DEColumn_CollectionVia_ForeignTableID
		{
			get { return new PrefetchPathElement2(new EntityCollection<Schema_DEColumnEntity>((IEntityFactory2)EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory))), (IEntityRelation)GetRelationsForField("Schema_DEColumn_CollectionVia_ForeignTableID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, 0, null, null, null, null, "Schema_DEColumn_CollectionVia_ForeignTableID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Gets a relation prefetch path element applicable for this entity type.</summary>
		public static IPrefetchPathElement2 PrefetchPathView_View_CollectionVia_TableID
		{
			get { return new PrefetchPathElement2(new EntityCollection<View_ViewEntity>((IEntityFactory2)EntityFactoryCache2.GetEntityFactory(typeof(View_ViewEntityFactory))), (IEntityRelation)GetRelationsForField("View_View_CollectionVia_TableID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, 0, null, null, null, null, "View_View_CollectionVia_TableID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{ 
			get { return Schema_TableBaseEntity.CustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type, per fieldname a dictionary of name-value pairs.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. Don't use this property
		/// to add new name-value pairs at runtime.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{ 
			get { return Schema_TableBaseEntity.FieldsCustomProperties;}
		}

		/// <summary>The ID property of the Entity Schema_TableBase</summary>
		public virtual System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)Schema_TableBaseFieldIndex.ID, true); }
			set	{ SetValue((int)Schema_TableBaseFieldIndex.ID, value); }
		}

		/// <summary>The TableName property of the Entity Schema_TableBase</summary>
		public virtual System.String TableName
		{
			get { return (System.String)GetValue((int)Schema_TableBaseFieldIndex.TableName, true); }
			set	{ SetValue((int)Schema_TableBaseFieldIndex.TableName, value); }
		}

		/// <summary>The RowValidator property of the Entity Schema_TableBase</summary>
		public virtual System.String RowValidator
		{
			get { return (System.String)GetValue((int)Schema_TableBaseFieldIndex.RowValidator, true); }
			set	{ SetValue((int)Schema_TableBaseFieldIndex.RowValidator, value); }
		}

		/// <summary>Retrieves all related entities of type 'Schema_ColumnBaseEntity' using a relation of type '1:n'.</summary>
		/// <returns>A collection of related entities.</returns>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Schema_ColumnBaseEntity))]
		public virtual EntityCollection<Schema_ColumnBaseEntity> Schema_ColumnBase_CollectionVia_TableID
		{
			get
			{
				if(_schema_ColumnBase_CollectionVia_TableID==null)
				{
					_schema_ColumnBase_CollectionVia_TableID = new EntityCollection<Schema_ColumnBaseEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_ColumnBaseEntityFactory)));
					_schema_ColumnBase_CollectionVia_TableID.SetContainingEntityInfo(this, "TableID_To_Schema_TableBase");
				}
				return _schema_ColumnBase_CollectionVia_TableID;
			}
		}
		
		/// <summary>Retrieves all related entities of type 'Schema_DEColumnEntity' using a relation of type '1:n'.</summary>
		/// <returns>A collection of related entities.</returns>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Schema_DEColumnEntity))]
		public virtual EntityCollection<Schema_DEColumnEntity> Schema_DEColumn_CollectionVia_ForeignTableID
		{
			get
			{
				if(_schema_DEColumn_CollectionVia_ForeignTableID==null)
				{
					_schema_DEColumn_CollectionVia_ForeignTableID = new EntityCollection<Schema_DEColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory)));
					_schema_DEColumn_CollectionVia_ForeignTableID.SetContainingEntityInfo(this, "ForeignTableID_To_Schema_TableBase");
				}
				return _schema_DEColumn_CollectionVia_ForeignTableID;
			}
		}
		
		/// <summary>Retrieves all related entities of type 'View_ViewEntity' using a relation of type '1:n'.</summary>
		/// <returns>A collection of related entities.</returns>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(View_ViewEntity))]
		public virtual EntityCollection<View_ViewEntity> View_View_CollectionVia_TableID
		{
			get
			{
				if(_view_View_CollectionVia_TableID==null)
				{
					_view_View_CollectionVia_TableID = new EntityCollection<View_ViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_ViewEntityFactory)));
					_view_View_CollectionVia_TableID.SetContainingEntityInfo(this, "TableID_To_Schema_TableBase");
				}
				return _view_View_CollectionVia_TableID;
			}
		}
		/// <summary>Indicates whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return  false;}
		}

		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.TargetPerEntity;}
		}

		/// <summary>The EntityType property of this entity instance.
		/// This property is only for framework internal use, don't use this in your code, use the static TypeOf() methods
		/// on the Factory classes instead.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity;}
		}

		/// <summary>The names of the members of this entity which hold related entities.</summary>
		public static class MemberNames
		{
			/// <summary>Member name Schema_ColumnBase_CollectionVia_TableID</summary>
			public static readonly string Schema_ColumnBase_CollectionVia_TableID = "Schema_ColumnBase_CollectionVia_TableID";
			/// <summary>Member name Schema_DEColumn_CollectionVia_ForeignTableID</summary>
			public static readonly string Schema_DEColumn_CollectionVia_ForeignTableID = "Schema_DEColumn_CollectionVia_ForeignTableID";
			/// <summary>Member name View_View_CollectionVia_TableID</summary>
			public static readonly string View_View_CollectionVia_TableID = "View_View_CollectionVia_TableID";
		}
	}
}
