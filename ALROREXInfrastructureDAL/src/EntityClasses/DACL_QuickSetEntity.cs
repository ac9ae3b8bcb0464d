namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Collections;
#if !CF && !SILVERLIGHT
	using System.Data.SqlTypes;
#endif
	using System.Collections.Generic;
	using System.Xml.Serialization;

	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.HelperClasses;
	using ALROREX.Infrastructure.DAL.RelationClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;	

	/// <summary>Entity class which represents the entity 'DACL_QuickSet'.<br/><br/></summary>
	[Serializable]
	public class DACL_QuickSetEntity : CommonEntityBase, ISerializable, IEntityWithAutoIntPK
	{ 
		private EntityCollection<DACL_TableInQuickSetEntity> _dACL_TableInQuickSet_CollectionVia_QuickSetId;
		private EntityCollection<DACL_TableEntity> _dACL_Table_CollectionVia_DACL_TableInQuickSet;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name DACL_TableInQuickSet_CollectionVia_QuickSetId</summary>
			public static readonly string DACL_TableInQuickSet_CollectionVia_QuickSetId = "DACL_TableInQuickSet_CollectionVia_QuickSetId";
			/// <summary>Member name DACL_Table_CollectionVia_DACL_TableInQuickSet</summary>
			public static readonly string DACL_Table_CollectionVia_DACL_TableInQuickSet = "DACL_Table_CollectionVia_DACL_TableInQuickSet";
		}

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static DACL_QuickSetEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public DACL_QuickSetEntity():base("DACL_QuickSetEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor which takes a fieldscollection instance, which will become the fields object for this object instance.</summary>
		/// <param name="fields">Fields object to associate with this entity instance. Will be used in Fields property and internal operations.</param>
		public DACL_QuickSetEntity(IEntityFields2 fields):base("DACL_QuickSetEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this DACL_QuickSetEntity</param>
		public DACL_QuickSetEntity(IValidator validator):base("DACL_QuickSetEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="quickSetId">PK value for DACL_QuickSet which data should be fetched into this DACL_QuickSet object</param>
		public DACL_QuickSetEntity(System.Int32 quickSetId):base("DACL_QuickSetEntity")
		{
			InitClassEmpty(null, CreateFields());
			this.QuickSetId = quickSetId;
		}

		/// <summary> CTor</summary>
		/// <param name="quickSetId">PK value for DACL_QuickSet which data should be fetched into this DACL_QuickSet object</param>
		/// <param name="validator">The custom validator object for this DACL_QuickSetEntity</param>
		public DACL_QuickSetEntity(System.Int32 quickSetId, IValidator validator):base("DACL_QuickSetEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.QuickSetId = quickSetId;
		}

		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected DACL_QuickSetEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_dACL_TableInQuickSet_CollectionVia_QuickSetId = (EntityCollection<DACL_TableInQuickSetEntity>)info.GetValue("_dACL_TableInQuickSet_CollectionVia_QuickSetId", typeof(EntityCollection<DACL_TableInQuickSetEntity>));
				_dACL_Table_CollectionVia_DACL_TableInQuickSet = (EntityCollection<DACL_TableEntity>)info.GetValue("_dACL_Table_CollectionVia_DACL_TableInQuickSet", typeof(EntityCollection<DACL_TableEntity>));
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}
		
		/// <summary>Performs the desync setup when an FK field has been set. It will create the sync logic for the related field(s).</summary>
		/// <param name="fieldIndex">Index of the field which was set.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <inheritdoc />
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "DACL_TableInQuickSet_CollectionVia_QuickSetId":
					this.DACL_TableInQuickSet_CollectionVia_QuickSetId.Add((DACL_TableInQuickSetEntity)entity);
					break;
				case "DACL_Table_CollectionVia_DACL_TableInQuickSet":
					this.DACL_Table_CollectionVia_DACL_TableInQuickSet.IsReadOnly=false;
					this.DACL_Table_CollectionVia_DACL_TableInQuickSet.Add((DACL_TableEntity)entity);
					this.DACL_Table_CollectionVia_DACL_TableInQuickSet.IsReadOnly=true;
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a relationcollection  with relations which have not yet been persisted, for the fieldname specified.</summary>
		/// <param name="fieldName">Field name for which the new relations have to be retrieved.</param>
		/// <returns>RelationCollection with relations which have not been persisted yet.</returns>
		/// <remarks>This method is not recursive by design.</remarks>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return DACL_QuickSetEntity.GetRelationsForField(fieldName);
		}

		/// <summary> Gets a relationcollection  with relations which have not yet been persisted, for the fieldname specified.</summary>
		/// <param name="fieldName">Field name for which the new relations have to be retrieved.</param>
		/// <returns>RelationCollection with relations.</returns>
		/// <remarks>This method is not recursive by design.</remarks>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "DACL_TableInQuickSet_CollectionVia_QuickSetId":
					toReturn.Add(Relations.DACL_TableInQuickSetEntityUsingQuickSetId);
					break;
				case "DACL_Table_CollectionVia_DACL_TableInQuickSet":
					toReturn.Add(Relations.DACL_TableInQuickSetEntityUsingQuickSetId, "DACL_QuickSetEntity__", "DACL_TableInQuickSet_", JoinHint.None);
					toReturn.Add(DACL_TableInQuickSetEntity.Relations.DACL_TableEntityUsingTableId, "DACL_TableInQuickSet_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Checks one way relations which target this entity and which might not fulfilled yet.</summary>
		/// <param name="propertyName">Property which is used as one way relation target property</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfFulfilledOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return numberOfFulfilledOneWayRelations > 0 || base.CheckOneWayRelations(null);
			}
			return base.CheckOneWayRelations(propertyName);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity's property</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DACL_TableInQuickSet_CollectionVia_QuickSetId":
					this.DACL_TableInQuickSet_CollectionVia_QuickSetId.Add((DACL_TableInQuickSetEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Removes the sync logic for member _relatedEntity</summary>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will signal the related entity.</param>
		/// <param name="relatedEntity">Entity to unset.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) 
		{
			switch(fieldName)
			{
				case "DACL_TableInQuickSet_CollectionVia_QuickSetId":
					base.PerformRelatedEntityRemoval(this.DACL_TableInQuickSet_CollectionVia_QuickSetId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
	
	
		/// <summary>Gets a list of all entities this entity depends on.</summary>
		/// <returns>List with entity references</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities which depend on this entity.</summary>
		/// <returns>List with dependent entities</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of the directly related EntityCollections.</summary>
		/// <returns>List with references to collections with entities of type IEntity2</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			return new List<IEntityCollection2>(){DACL_TableInQuickSet_CollectionVia_QuickSetId};
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("QuickSetId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
		}
		#endregion
		
		/// <summary>Serializes the member collections of this entity, followed by the base data.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				info.AddValue("_dACL_TableInQuickSet_CollectionVia_QuickSetId", ((_dACL_TableInQuickSet_CollectionVia_QuickSetId!=null) && (_dACL_TableInQuickSet_CollectionVia_QuickSetId.Count>0) && !this.MarkedForDeletion)?_dACL_TableInQuickSet_CollectionVia_QuickSetId:null);
				info.AddValue("_dACL_Table_CollectionVia_DACL_TableInQuickSet", ((_dACL_Table_CollectionVia_DACL_TableInQuickSet!=null) && (_dACL_Table_CollectionVia_DACL_TableInQuickSet.Count>0) && !this.MarkedForDeletion)?_dACL_Table_CollectionVia_DACL_TableInQuickSet:null);
			}
			base.GetObjectData(info, context);
		}


		/// <summary> Checks whether the field specified in fieldIndex is null.</summary>
		/// <param name="fieldIndex">The index in the field index enumeration of the field to look for.</param>
		/// <returns>true if the field has IsNull set, otherwise false.</returns>
		public bool TestOriginalFieldValueForNull(DACL_QuickSetFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Checks whether the current value of the field specified as <i>fieldIndex</i> is null.</summary>
		/// <param name="fieldIndex">Fieldindex.</param>
		/// <returns>true if the current value of the field is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(DACL_QuickSetFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'DACL_TableInQuickSetEntity' to this entity instance over the 1:n relation they're related to this entity in.</summary>
		/// <returns>A new IRelationPredicateBucket object, ready for use by than actual FetchEntityCollection() methods.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_TableInQuickSet_CollectionVia_QuickSetId()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_TableInQuickSetFields.QuickSetId, null, ComparisonOperator.Equal, this.QuickSetId));
			return bucket;
		}
		
		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'DACL_TableEntity' to this entity instance using a m:n relation over an intermediate being  DACL_TableInQuickSetEntity.</summary>
		/// <returns>A new IRelationPredicateBucket object, ready for use by than actual FetchEntityCollection() methods.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_Table_CollectionVia_DACL_TableInQuickSet()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("DACL_Table_CollectionVia_DACL_TableInQuickSet"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_QuickSetFields.QuickSetId, null, ComparisonOperator.Equal, this.QuickSetId, "DACL_QuickSetEntity__"));
			return bucket;
		}
		
		/// <summary>Gets all relations of this entity with other entities. Useful for general purpose persistence frameworks, (N)Hibernate support and other scenario's. </summary>
		/// <returns>ArrayList with IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new DACL_QuickSetRelations().GetAllRelations();
		}

		/// <summary>Creates a new empty IEntityFields2 object which is ready for use with our entity type.</summary>
		/// <returns>The entity fields object</returns>		
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.DACL_QuickSetEntity);
		}

		/// <summary>Creates a new typeDefaultValue object which is ready for use with our entity type.</summary>
		/// <returns>The typedefaultvalue provider </returns>		
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates a new, empty, GeneralEntityFactory instance .</summary>
		/// <returns>The entity factory which should be used to create new entity instances of type </returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(DACL_QuickSetEntityFactory));
		}
		
		/// <summary>Adds the member collections to the collections queue. Used by the transaction controller to make sure all entities which were saved using this entity are saved as well.</summary>
		/// <param name="collectionsQueue"></param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			collectionsQueue.Enqueue(this._dACL_TableInQuickSet_CollectionVia_QuickSetId);
			collectionsQueue.Enqueue(this._dACL_Table_CollectionVia_DACL_TableInQuickSet);
		}

		/// <summary>Gets from the collections queue the next collections which are fetched by this entity. Is used by the transaction controller to make sure all entities which were fetched using this entity are saved as well.</summary>
		/// <param name="collectionsQueue"></param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			_dACL_TableInQuickSet_CollectionVia_QuickSetId = (EntityCollection<DACL_TableInQuickSetEntity>)collectionsQueue.Dequeue();
			_dACL_Table_CollectionVia_DACL_TableInQuickSet = (EntityCollection<DACL_TableEntity>)collectionsQueue.Dequeue();
		}

		/// <summary>
		/// Determines whether this entity has populated member-collections
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance has populated member-collections; otherwise, <c>false</c>.
		/// </returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			if(this._dACL_TableInQuickSet_CollectionVia_QuickSetId != null)
				return true;
			if(this._dACL_Table_CollectionVia_DACL_TableInQuickSet != null)
				return true;
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Fills the collections queue with all member entity collections of this entity, creating each one only if the required queue asks for it.</summary>
		/// <param name="collectionsQueue">Queue with member collections</param>
		/// <param name="requiredQueue">Queue with booleans which tells whether an entity collection is required or not</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_TableInQuickSetEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableInQuickSetEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_TableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableEntityFactory))) : null);
		}

		/// <summary>Gets all related data objects, stored in a dictionary with as Key the fieldname the dataobjects are mapped on, when available.</summary>
		/// <returns>A dictionary with the related data available in this entity object. Key is fieldname, value the related dataobject</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("DACL_TableInQuickSet_CollectionVia_QuickSetId", _dACL_TableInQuickSet_CollectionVia_QuickSetId);
			toReturn.Add("DACL_Table_CollectionVia_DACL_TableInQuickSet", _dACL_Table_CollectionVia_DACL_TableInQuickSet);
			return toReturn;
		}

		/// <summary>Makes sure all Entity Collections have loaded the ContainingEntity objects, so they can for example be used by UI DataBinding.</summary>
		protected override void AddInternalsToContext()
		{
			if(this._dACL_TableInQuickSet_CollectionVia_QuickSetId != null)
			{
				DACL_TableInQuickSet_CollectionVia_QuickSetId.ActiveContext = base.ActiveContext;
			}
			if(this._dACL_Table_CollectionVia_DACL_TableInQuickSet != null)
			{
				DACL_Table_CollectionVia_DACL_TableInQuickSet.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_dACL_TableInQuickSet_CollectionVia_QuickSetId = null;
			_dACL_Table_CollectionVia_DACL_TableInQuickSet = null;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this DACL_QuickSetEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields;
			this.IsNew=true;
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary> Creates a new instance of the DACL_QuickSetRelations relation object.</summary>
		public static ALROREX.Infrastructure.DAL.RelationClasses.DACL_QuickSetRelations Relations
		{
			get	{ return new ALROREX.Infrastructure.DAL.RelationClasses.DACL_QuickSetRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'DACL_TableInQuickSet' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_TableInQuickSet_CollectionVia_QuickSetId
		{
			get
			{
				return new PrefetchPathElement2(new EntityCollection<DACL_TableInQuickSetEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableInQuickSetEntityFactory))), (IEntityRelation)GetRelationsForField("DACL_TableInQuickSet_CollectionVia_QuickSetId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.DACL_QuickSetEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableInQuickSetEntity, 0, null, null, null, null, "DACL_TableInQuickSet_CollectionVia_QuickSetId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'DACL_Table' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_Table_CollectionVia_DACL_TableInQuickSet
		{
			get
			{
				IEntityRelation intermediateRelation = DACL_QuickSetEntity.Relations.DACL_TableInQuickSetEntityUsingQuickSetId;
				intermediateRelation.SetAliases(string.Empty, "DACL_TableInQuickSet_");
				return new PrefetchPathElement2(new EntityCollection<DACL_TableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableEntityFactory))), intermediateRelation,(int)ALROREX.Infrastructure.DAL.EntityType.DACL_QuickSetEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, 0, null, null, GetRelationsForField("DACL_Table_CollectionVia_DACL_TableInQuickSet"), null, "DACL_Table_CollectionVia_DACL_TableInQuickSet", RelationType.ManyToMany);
			}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. Don't use this property, instead use the FieldCustomProperties property so you'll be able to retrieve custom properties per field.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname a hashtable of name-value pairs.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>The QuickSetId property of the Entity DACL_QuickSet</summary>
		public virtual System.Int32 QuickSetId
		{
			get { return (System.Int32)GetValue((int)DACL_QuickSetFieldIndex.QuickSetId, true); }
			set	{ SetValue((int)DACL_QuickSetFieldIndex.QuickSetId, value); }
		}

		/// <summary>The Description property of the Entity DACL_QuickSet</summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)DACL_QuickSetFieldIndex.Description, true); }
			set	{ SetValue((int)DACL_QuickSetFieldIndex.Description, value); }
		}

		/// <summary>Represents the navigator which is mapped onto the DB relation which is defined by the containing Object Relation Model (ORM) meta data as the relation called: 'DACL_TableInQuickSet_CollectionVia_QuickSetId'.<br/><br/></summary> 
		[TypeContained(typeof(DACL_TableInQuickSetEntity))]
		public virtual EntityCollection<DACL_TableInQuickSetEntity> DACL_TableInQuickSet_CollectionVia_QuickSetId
		{
			get
			{
				if(_dACL_TableInQuickSet_CollectionVia_QuickSetId==null)
				{
					_dACL_TableInQuickSet_CollectionVia_QuickSetId = new EntityCollection<DACL_TableInQuickSetEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableInQuickSetEntityFactory)));
					_dACL_TableInQuickSet_CollectionVia_QuickSetId.SetContainingEntityInfo(this, "QuickSetId_To_DACL_QuickSet");
				}
				return _dACL_TableInQuickSet_CollectionVia_QuickSetId;
			}
		}

		/// <summary>Represents the m:n relation between this entity and the related entity. The set returned is readonly.</summary>
		[TypeContained(typeof(DACL_TableEntity))]
		public virtual EntityCollection<DACL_TableEntity> DACL_Table_CollectionVia_DACL_TableInQuickSet
		{
			get
			{
				if(_dACL_Table_CollectionVia_DACL_TableInQuickSet==null)
				{
					_dACL_Table_CollectionVia_DACL_TableInQuickSet = new EntityCollection<DACL_TableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableEntityFactory)));
					_dACL_Table_CollectionVia_DACL_TableInQuickSet.IsReadOnly=true;
				}
				return _dACL_Table_CollectionVia_DACL_TableInQuickSet;
			}
		}

		/// <summary> The hierarchy type of this entity.</summary>
		/// <remarks>Only useful in entity inheritance scenarios. Read only.</remarks>
		/// <returns>Hierarchical type of this entity</returns>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary>Returns true if this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary> The Entity Type of this entity instance as a int value.</summary>
		/// <remarks>Only useful in entity inheritance scenarios. Read only.</remarks>
		/// <returns>Entity type as int value.</returns>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.DACL_QuickSetEntity;}
		}

		/// <summary>The primary key value of this entity.</summary>
		int IEntityWithAutoIntPK.PrimaryId
		{
			get { return QuickSetId; }
		}
	}
}
