using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Schema_DynTable'.<br/><br/></summary>
	[Serializable]
	public class Schema_DynTableEntity : Schema_TableBaseEntity, ISerializable
	{
		#region Class Member Declarations
		private ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynRowEntity> _data_DynRow_CollectionVia_TableID;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static Schema_DynTableEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public Schema_DynTableEntity() : base()
		{
			SetName("Schema_DynTableEntity");
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Schema_DynTableEntity(IEntityFields2 fields) : base(fields)
		{
			SetName("Schema_DynTableEntity");
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Schema_DynTableEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_data_DynRow_CollectionVia_TableID = (ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynRowEntity>)info.GetValue("_data_DynRow_CollectionVia_TableID", typeof(ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynRowEntity>));
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "Data_DynRow_CollectionVia_TableID":
					this.Data_DynRow_CollectionVia_TableID.Add((Data_DynRowEntity)entity);
					break;
				default:
					base.SetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on. </summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is maped on</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on. </summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is maped on</returns>
		public static new RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Data_DynRow_CollectionVia_TableID":
					toReturn.Add(Relations.Data_DynRowEntityUsingTableID);
					break;
				default:
					toReturn = Schema_TableBaseEntity.GetRelationsForField(fieldName);
					break;
			}
			return toReturn;
		}

		/// <summary> Sets the internal parameter related to the fieldname passed to the instance relatedEntity. </summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Data_DynRow_CollectionVia_TableID":
					this.Data_DynRow_CollectionVia_TableID.Add((Data_DynRowEntity)relatedEntity);
					break;
				default:
					base.SetRelatedEntity(relatedEntity, fieldName);
					break;
			}
		}

		/// <summary> Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity() </summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Data_DynRow_CollectionVia_TableID":
					base.PerformRelatedEntityRemoval(this.Data_DynRow_CollectionVia_TableID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields). </summary>
		/// <returns>Collection with 0 or more IEntity2 objects, referenced by this entity</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(this.Data_DynRow_CollectionVia_TableID);
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}

		/// <summary>Gets the inheritance info for this entity, if applicable (it's then overriden) or null if not.</summary>
		/// <returns>InheritanceInfo object if this entity is in a hierarchy of type TargetPerEntity, or null otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IInheritanceInfo GetInheritanceInfo()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DynTableEntity", false);
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized. Serializes members of this entity class and uses the base class' implementation to serialize the rest.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				info.AddValue("_data_DynRow_CollectionVia_TableID", ((_data_DynRow_CollectionVia_TableID != null) && (_data_DynRow_CollectionVia_TableID.Count > 0) && !this.MarkedForDeletion) ? _data_DynRow_CollectionVia_TableID : null);
			}
			base.GetObjectData(info, context);
		}

		/// <summary>Determines whether this entity is a subType of the entity represented by the passed in enum value, which represents a value in the ALROREX.Infrastructure.DAL.EntityType enum</summary>
		/// <param name="typeOfEntity">Type of entity.</param>
		/// <returns>true if the passed in type is a supertype of this entity, otherwise false</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("Schema_DynTableEntity", ((EntityType)typeOfEntity).ToString());
		}

		/// <summary>Gets all relations of the Schema_DynTableEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Schema_DynTableRelations().GetAllRelations();
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static new Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return CustomProperties; } }

		/// <summary>The custom properties for the fields of this entity type.</summary>
		public static new Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of the type of this entity instance.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return FieldsCustomProperties; } }

		/// <summary>Returns a new instance of the relation collector for this entity type</summary>
		public static new Schema_DynTableRelations Relations
		{
			get { return new Schema_DynTableRelations(); }
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Data_DynRow' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathData_DynRow_CollectionVia_TableID
		{
			get
			{
				return new PrefetchPathElement2(new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynRowEntityFactory))), (IEntityRelation)GetRelationsForField("Data_DynRow_CollectionVia_TableID")[0], (int)EntityType.Schema_DynTableEntity, (int)EntityType.Data_DynRowEntity, 0, null, null, null, null, "Data_DynRow_CollectionVia_TableID", RelationType.OneToMany);
			}
		}

		/// <summary> The ID property of the Entity Schema_DynTable<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Schema_DynTable"."ID"<br/>
		/// Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public override System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)Schema_DynTableFieldIndex.ID, true); }
			set	{ SetValue((int)Schema_DynTableFieldIndex.ID, value); }
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'Data_DynRowEntity' which are related to this entity via a relation of type '1:n'. If the EntityCollection hasn't been fetched yet, the collection returned will be empty.</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(ALROREX.Infrastructure.DAL.EntityClasses.Data_DynRowEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynRowEntity> Data_DynRow_CollectionVia_TableID
		{
			get
			{
				if(_data_DynRow_CollectionVia_TableID==null)
				{
					_data_DynRow_CollectionVia_TableID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynRowEntityFactory)));
					_data_DynRow_CollectionVia_TableID.SetContainingEntityInfo(this, "TableID_To_Schema_DynTable");
				}
				return _data_DynRow_CollectionVia_TableID;
			}
		}

		/// <summary>Returns the InheritanceHierarchyType value for the inheritance hierarchy this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.TargetPerEntity;} }

		/// <summary>Returns true if this entity is a subtype of another entity in a hierarchy</summary>
		protected override bool LLBLGenProIsSubType { get { return true;} }

		/// <summary>Returns the ALROREX.Infrastructure.DAL.EntityType enum value for this entity.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DynTableEntity; } }

		#region Custom Property Hashtable Setup
		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
		}
		#endregion

		/// <summary>Retrieves the related entities of type 'Data_DynRowEntity' using a relation of type '1:n'.</summary>
		/// <returns>IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoData_DynRow_CollectionVia_TableID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Data_DynRowFields.TableID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}

		/// <summary>Creates the fields object for this entity.</summary>
		protected override IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.Schema_DynTableEntity);
		}

		/// <summary>Creates the entity factory for this entity type.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Schema_DynTableEntityFactory));
		}

		#region Code for property Collections
		/// <summary> Adds the member collections to the collections queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			collectionsQueue.Enqueue(_data_DynRow_CollectionVia_TableID);
		}

		/// <summary> Gets the member collections queue from the queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			_data_DynRow_CollectionVia_TableID = (ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynRowEntity>)collectionsQueue.Dequeue();
		}

		/// <summary>Determines whether the entity has populated member collections</summary>
		/// <returns>true if the entity has populated member collections.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			if(null != _data_DynRow_CollectionVia_TableID)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Data_DynRowEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Data_DynRowEntityFactory))) : null);
		}
		#endregion

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = base.GetRelatedData();
			toReturn.Add("Data_DynRow_CollectionVia_TableID", _data_DynRow_CollectionVia_TableID);
			return toReturn;
		}

		/// <summary> Adds the internals to the active context. </summary>
		protected override void AddInternalsToContext()
		{
			if(null != _data_DynRow_CollectionVia_TableID)
			{
				_data_DynRow_CollectionVia_TableID.ActiveContext = base.ActiveContext;
			}
			base.AddInternalsToContext();
		}

		/// <summary> Initializes the class members</summary>
		protected override void InitClassMembers()
		{
			base.InitClassMembers();
			_data_DynRow_CollectionVia_TableID = null;
		}
	}
}
