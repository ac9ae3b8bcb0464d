using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;



using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>
    /// Entity class which represents the entity 'DACL_AllowDenyField'.<br/><br/>
	/// </summary>
	[Serializable]
	public partial class DACL_AllowDenyFieldEntity : CommonEntityBase, ISerializable
		, IEntityFromRelation2
    {
		private ACL_RoleEntity _roleId_To_ACL_Role;
		private DACL_FieldEntity _fieldId_To_DACL_Field;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;


		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static DACL_AllowDenyFieldEntity()
        {
			SetupCustomPropertyHashtables();
        }


		/// <summary>CTor</summary>
		/// <remarks>This class will be mapped on the following relations: 
		/// <ul><li>DACL_AllowDenyFieldEntity many:1- ACL_Role via RoleId</li>
		/// <li>DACL_AllowDenyFieldEntity many:1- DACL_Field via FieldId</li>
		/// </ul></remarks>
		public DACL_AllowDenyFieldEntity():base("DACL_AllowDenyFieldEntity")
        {
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields of this entity</param>
		/// <remarks>This class will be mapped on the following relations: 
		/// <ul><li>DACL_AllowDenyFieldEntity many:1- ACL_Role via RoleId</li>
		/// <li>DACL_AllowDenyFieldEntity many:1- DACL_Field via FieldId</li>
		/// </ul></remarks>
		public DACL_AllowDenyFieldEntity(IEntityFields2 fields):base("DACL_AllowDenyFieldEntity")
        {
			InitClassEmpty(null, fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this DACL_AllowDenyFieldEntity</param>
		/// <remarks>This class will be mapped on the following relations: 
		/// <ul><li>DACL_AllowDenyFieldEntity many:1- ACL_Role via RoleId</li>
		/// <li>DACL_AllowDenyFieldEntity many:1- DACL_Field via FieldId</li>
		/// </ul></remarks>
		public DACL_AllowDenyFieldEntity(IValidator validator):base("DACL_AllowDenyFieldEntity")
        {
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="roleId">PK value for DACL_AllowDenyField which data should be fetched into this DACL_AllowDenyField object</param>
		/// <param name="fieldId">PK value for DACL_AllowDenyField which data should be fetched into this DACL_AllowDenyField object</param>
		public DACL_AllowDenyFieldEntity(System.Int32 roleId, System.Int32 fieldId):base("DACL_AllowDenyFieldEntity")
		{
			InitClassEmpty(null, CreateFields());
			this.RoleId = roleId;
			this.FieldId = fieldId;
		}

		/// <summary> CTor</summary>
		/// <param name="roleId">PK value for DACL_AllowDenyField which data should be fetched into this DACL_AllowDenyField object</param>
		/// <param name="fieldId">PK value for DACL_AllowDenyField which data should be fetched into this DACL_AllowDenyField object</param>
		/// <param name="validator">The custom validator object for this DACL_AllowDenyFieldEntity</param>
		public DACL_AllowDenyFieldEntity(System.Int32 roleId, System.Int32 fieldId, IValidator validator):base("DACL_AllowDenyFieldEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.RoleId = roleId;
			this.FieldId = fieldId;
		}

#if !CF
		/// <summary>Protected Constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected DACL_AllowDenyFieldEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if(SerializationHelper.Optimization == SerializationOptimization.Fast)
			{
				return;
			}

			this._roleId_To_ACL_Role = (ACL_RoleEntity)info.GetValue("_roleId_To_ACL_Role", typeof(ACL_RoleEntity));
			if(this._roleId_To_ACL_Role!= null)
			{
				this._roleId_To_ACL_Role.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			this._fieldId_To_DACL_Field = (DACL_FieldEntity)info.GetValue("_fieldId_To_DACL_Field", typeof(DACL_FieldEntity));
			if(this._fieldId_To_DACL_Field!= null)
			{
				this._fieldId_To_DACL_Field.AfterSave+=new EventHandler(OnEntityAfterSave);
			}

			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
		}
#endif
		/// <summary>Performs the desync setup when a FK field value is set to null, for the FK fields mapping onto this entity.</summary>
		/// <param name="fieldIndex">Index of the field which was set to null</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((DACL_AllowDenyFieldFieldIndex)fieldIndex)
			{
				case DACL_AllowDenyFieldFieldIndex.RoleId:
					DesetupSyncRoleId_To_ACL_Role(true, false);
					break;
				case DACL_AllowDenyFieldFieldIndex.FieldId:
					DesetupSyncFieldId_To_DACL_Field(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

#if !CF
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as a related entity.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "RoleId_To_ACL_Role":
					this.RoleId_To_ACL_Role = (ACL_RoleEntity)entity;
					break;
				case "FieldId_To_DACL_Field":
					this.FieldId_To_DACL_Field = (DACL_FieldEntity)entity;
					break;
			}
		}
#endif
		/// <summary>Gets the relations of this entity, with the entity specified. (resolves in: RelationsFactory.Create[FieldName]Relations) </summary>
		/// <param name="fieldName">Name of the field which is mapped onto the other entity.</param>
		/// <returns>Relations with the entity specified, for the field specified.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return DACL_AllowDenyFieldEntity.GetRelationsForField(fieldName);
		}
		

		/// <summary> Gets the relations of this entity, which represent a relationship via a many:1. (resolves in RelationFactory.Create[FieldName]Relations)</summary>
		/// <param name="fieldName">Name of the field which is mapped onto a related entity.</param>
		/// <returns>Relations of this entity which represent a relationship via a many:1.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "RoleId_To_ACL_Role":
					toReturn.Add(Relations.ACL_RoleEntityUsingRoleId);
					break;
				case "FieldId_To_DACL_Field":
					toReturn.Add(Relations.DACL_FieldEntityUsingFieldId);
					break;
			}
			return toReturn;
		}

#if !CF
		/// <summary>Checks if the one way relations have their counterpart related entity set, which is required for these to be able to save. If there are no counterpart relations for one-way relations, this method will always return true.</summary>
		/// <param name="propertyName">Name of the property which should be ignored in the check.</param>
		/// <returns>True if the check succeeded, false otherwise.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfNonRelatedOneWayRelatedEntities = 0;
			switch(propertyName)
			{
				case null:
					// all props
					break;
				default:
					return base.CheckOneWayRelations(propertyName);
			}
			return (numberOfNonRelatedOneWayRelatedEntities <= 0) && base.CheckOneWayRelations(null);
		}
#endif
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of the property.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "RoleId_To_ACL_Role":
					SetupSyncRoleId_To_ACL_Role(relatedEntity);
					break;
				case "FieldId_To_DACL_Field":
					SetupSyncFieldId_To_DACL_Field(relatedEntity);
					break;
			}
		}
		
		/// <summary>Unsets the related entity property, and removes the 'opposite' relation of the related entity.</summary>
		/// <param name="relatedEntity">Entity to unset</param>
		/// <param name="fieldName">Name of the property.</param>
		/// <param name="signalRelatedEntityManyToOne">If set to true it will call a method on the related entity to unset this relation (a call to UnsetRelatedEntity on the opposite relation object)</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "RoleId_To_ACL_Role":
					DesetupSyncRoleId_To_ACL_Role(false, true);
					break;
				case "FieldId_To_DACL_Field":
					DesetupSyncFieldId_To_DACL_Field(false, true);
					break;
			}
		}



		/// <summary>
		/// Returns a list with all entities which have a direct dependency on the current entity. The entities returned have to be deleted before the current entity can be deleted: the references from the returned entities to
		/// the current entity are all mandatory (but the references might be part of m:n relations which can be persisted)
		/// </summary>
		/// <returns>List with all entities which are referencing this entity via references which are mandatory and cascading both ways</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		
		
		/// <summary>
		/// Returns a list with all entities which have a direct relatedness to the current entity. The entities returned have to be saved for saving the current entity.
		/// Entities returned are entities referenced by the current entity using a mandatory reference.
		/// </summary>
		/// <returns>Entities with a direct relatedness to the current entity</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(this._roleId_To_ACL_Role != null)
			{
				toReturn.Add(this._roleId_To_ACL_Role);
			}
			if(this._fieldId_To_DACL_Field != null)
			{
				toReturn.Add(this._fieldId_To_DACL_Field);
			}
			return toReturn;
		}
		

		/// <summary>
		/// Returns a list with all entity collections stored in member variables of this entity.
		/// </summary>
		/// <returns>All entity collections held by this entity.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			var toReturn = new List<IEntityCollection2>();
			return toReturn;
		}



#if !CF
		/// <summary>Gets the object data which is to be serialized for this entity</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				info.AddValue("_roleId_To_ACL_Role", (!this.MarkedForDeletion?_roleId_To_ACL_Role:null));
				info.AddValue("_fieldId_To_DACL_Field", (!this.MarkedForDeletion?_fieldId_To_DACL_Field:null));
			}
			
			base.GetObjectData(info, context);
		}
#endif
		
		/// <summary>Tests if needed original value accessors are called with null for fields which can't be used as PK field for a FK value in a related entity</summary>
		/// <param name="fieldIndex">Index of the field which has to be tested.</param>
		/// <returns>true if the field is ready for use as an FK field, false if call has to fail</returns>
		public bool TestOriginalFieldValueForNull(DACL_AllowDenyFieldFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}
		

		/// <summary>Tests if needed current value accessors are called with null for fields which can't be used as PK field for a FK value in a related entity</summary>
		/// <param name="fieldIndex">Index of the field which has to be tested.</param>
		/// <returns>true if the field is ready for use as an FK field, false if call has to fail</returns>
		public bool TestCurrentFieldValueForNull(DACL_AllowDenyFieldFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}
		


		/// <summary>Gets all relations of this entity.</summary>
		/// <returns>List with all relations for this entity.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new DACL_AllowDenyFieldRelations().GetAllRelations();
		}
		
		#region Class Property Declarations
		/// <summary>Returns a new IRelationPredicateBucket object which contains the filter for the related entity of type 'ACL_Role' to this entity.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoRoleId_To_ACL_Role()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_RoleFields.RoleId, null, ComparisonOperator.Equal, this.RoleId));
			return bucket;
		}
		
		/// <summary>Returns a new IRelationPredicateBucket object which contains the filter for the related entity of type 'DACL_Field' to this entity.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoFieldId_To_DACL_Field()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_FieldFields.FieldId, null, ComparisonOperator.Equal, this.FieldId));
			return bucket;
		}
		#endregion

		/// <summary>Creates a new EntityFields object which contains the meta-data and fieldvalues for this entity.</summary>
		/// <returns>A new EntityFields object with the meta-data and field values for this entity.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyFieldEntity);
		}

		/// <summary>Creates a new TypeDefaultValue instance which is used to retrieve defaults for types. </summary>
		/// <returns>A new TypeDefaultValue instance which is used to retrieve defaults for types. </returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		/// <returns>factory to use</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyFieldEntityFactory));
		}

		/// <summary>Adds the member entity collections to the collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Gets the member entity collections from queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}


#if !CF && !SILVERLIGHT
		/// <summary>Determines whether this instance has populated member entity collections.</summary>
		/// <returns>
		///   <c>true</c> if this instance has populated member entity collections; otherwise, <c>false</c>.
		/// </returns>
		protected override bool HasPopulatedMemberEntityCollections()
        {
            return base.HasPopulatedMemberEntityCollections();
        }
#endif

		/// <summary>Creates the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		/// <summary>Returns a dictionary which contains the navigator names with their related entity object.</summary>
		/// <returns></returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			return new Dictionary<string, object>()
				{
					{ "RoleId_To_ACL_Role", _roleId_To_ACL_Role },
					{ "FieldId_To_DACL_Field", _fieldId_To_DACL_Field },
				};
		}

		/// <summary>Adds the internal relates entities to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			if(_roleId_To_ACL_Role != null)
			{
				_roleId_To_ACL_Role.ActiveContext = base.ActiveContext;
			}
			if(_fieldId_To_DACL_Field != null)
			{
				_fieldId_To_DACL_Field.ActiveContext = base.ActiveContext;
			}
		}


		/// <summary>Inits this entity's members. Only called from CTors of this entity</summary>
		protected virtual void InitClassMembers()
		{
			this._roleId_To_ACL_Role = null;
			this._fieldId_To_DACL_Field = null;
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		

		#region Custom Property Hashtable Setup
		/// <summary>Fills the custom properties hashtables'</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RoleId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FieldId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("CanGet", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("CanSet", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("CanSetNew", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}
		#endregion



		/// <summary>Removes the sync logic for member _roleId_To_ACL_Role</summary>
		private void DesetupSyncRoleId_To_ACL_Role(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _roleId_To_ACL_Role, new PropertyChangedEventHandler( OnRoleId_To_ACL_RolePropertyChanged ), "RoleId_To_ACL_Role", Relations.ACL_RoleEntityUsingRoleId, true, signalRelatedEntity, "DACL_AllowDenyField_CollectionVia_RoleId", resetFKFields, new int[] { (int)DACL_AllowDenyFieldFieldIndex.RoleId } );		
			_roleId_To_ACL_Role = null;
		}
		
		/// <summary>setups the sync logic for member _roleId_To_ACL_Role</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncRoleId_To_ACL_Role(IEntity2 relatedEntity)
		{
			if(_roleId_To_ACL_Role!=relatedEntity)
			{		
				DesetupSyncRoleId_To_ACL_Role(true, true);
				_roleId_To_ACL_Role = (ACL_RoleEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _roleId_To_ACL_Role, new PropertyChangedEventHandler( OnRoleId_To_ACL_RolePropertyChanged ), "RoleId_To_ACL_Role", Relations.ACL_RoleEntityUsingRoleId, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'ACL_RoleEntity'</summary>
		private void OnRoleId_To_ACL_RolePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		

		/// <summary>Removes the sync logic for member _fieldId_To_DACL_Field</summary>
		private void DesetupSyncFieldId_To_DACL_Field(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _fieldId_To_DACL_Field, new PropertyChangedEventHandler( OnFieldId_To_DACL_FieldPropertyChanged ), "FieldId_To_DACL_Field", Relations.DACL_FieldEntityUsingFieldId, true, signalRelatedEntity, "DACL_AllowDenyField_CollectionVia_FieldId", resetFKFields, new int[] { (int)DACL_AllowDenyFieldFieldIndex.FieldId } );		
			_fieldId_To_DACL_Field = null;
		}
		
		/// <summary>setups the sync logic for member _fieldId_To_DACL_Field</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncFieldId_To_DACL_Field(IEntity2 relatedEntity)
		{
			if(_fieldId_To_DACL_Field!=relatedEntity)
			{		
				DesetupSyncFieldId_To_DACL_Field(true, true);
				_fieldId_To_DACL_Field = (DACL_FieldEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _fieldId_To_DACL_Field, new PropertyChangedEventHandler( OnFieldId_To_DACL_FieldPropertyChanged ), "FieldId_To_DACL_Field", Relations.DACL_FieldEntityUsingFieldId, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'DACL_FieldEntity'</summary>
		private void OnFieldId_To_DACL_FieldPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}




		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;

			InitClassMembers();


			OnInitialized();
		}


		/// <summary>Property which returns a relationfactory which contains all the methods to produce relations available for this type. Hides the static Relations object in this class file, so overriding a relation is easier</summary>
		public static new DACL_AllowDenyFieldRelations Relations
		{
			get	{ return new DACL_AllowDenyFieldRelations(); }
		}
		
		/// <summary>Custom properties which are added to the entity type. They are set up in the static constructor of this entity type.</summary>
		public static new Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}


		/// <summary>Prefetch Path Element, used in a Prefetch Path for retrieving related entities in the same query, by supplying this prefetch path element to a SelectX method call.</summary>
		/// <remarks>Will perform a left join (outer join)</remarks>
		public static IPrefetchPathElement2 PrefetchPathRoleId_To_ACL_Role { get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory))),	(IEntityRelation)GetRelationsForField("RoleId_To_ACL_Role")[0], (int)ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyFieldEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, 0, null, null, null, null, "RoleId_To_ACL_Role", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }
		
		/// <summary>Prefetch Path Element, used in a Prefetch Path for retrieving related entities in the same query, by supplying this prefetch path element to a SelectX method call.</summary>
		/// <remarks>Will perform a left join (outer join)</remarks>
		public static IPrefetchPathElement2 PrefetchPathFieldId_To_DACL_Field { get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(DACL_FieldEntityFactory))),	(IEntityRelation)GetRelationsForField("FieldId_To_DACL_Field")[0], (int)ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyFieldEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_FieldEntity, 0, null, null, null, null, "FieldId_To_DACL_Field", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }

		/// <summary>Gets the custom properties for this entity type</summary>
		/// <remarks>The returned Hashtable is shared by all entity objects of the same type</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return DACL_AllowDenyFieldEntity.CustomProperties;}}

		
		/// <summary>Gets the field custom properties for this entity type</summary>
		/// <value>Field custom properties</value>
		/// <remarks>The returned IDictionary is shared by all entity objects of the same type</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties; } }
		
		/// <summary>Gets the field custom properties for this entity type</summary>
		/// <value>Field custom properties</value>
		/// <remarks>The returned IDictionary is shared by all entity objects of the same type</remarks>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return DACL_AllowDenyFieldEntity.FieldsCustomProperties;}}

		/// <summary>The RoleId property of the Entity DACL_AllowDenyField</summary>
		public virtual System.Int32 RoleId
		{
			get { return (System.Int32)GetValue((int)DACL_AllowDenyFieldFieldIndex.RoleId, true); }
			set	{ SetValue((int)DACL_AllowDenyFieldFieldIndex.RoleId, value); }
		}

		/// <summary>The FieldId property of the Entity DACL_AllowDenyField</summary>
		public virtual System.Int32 FieldId
		{
			get { return (System.Int32)GetValue((int)DACL_AllowDenyFieldFieldIndex.FieldId, true); }
			set	{ SetValue((int)DACL_AllowDenyFieldFieldIndex.FieldId, value); }
		}

		/// <summary>The CanGet property of the Entity DACL_AllowDenyField</summary>
		public virtual Nullable<System.Boolean> CanGet
		{
			get { return (Nullable<System.Boolean>)GetValue((int)DACL_AllowDenyFieldFieldIndex.CanGet, false); }
			set	{ SetValue((int)DACL_AllowDenyFieldFieldIndex.CanGet, value); }
		}

		/// <summary>The CanSet property of the Entity DACL_AllowDenyField</summary>
		public virtual Nullable<System.Boolean> CanSet
		{
			get { return (Nullable<System.Boolean>)GetValue((int)DACL_AllowDenyFieldFieldIndex.CanSet, false); }
			set	{ SetValue((int)DACL_AllowDenyFieldFieldIndex.CanSet, value); }
		}

		/// <summary>The CanSetNew property of the Entity DACL_AllowDenyField</summary>
		public virtual Nullable<System.Boolean> CanSetNew
		{
			get { return (Nullable<System.Boolean>)GetValue((int)DACL_AllowDenyFieldFieldIndex.CanSetNew, false); }
			set	{ SetValue((int)DACL_AllowDenyFieldFieldIndex.CanSetNew, value); }
		}

		/// <summary>The TimeStamp property of the Entity DACL_AllowDenyField</summary>
		public virtual System.Byte[] TimeStamp
		{
			get { return (System.Byte[])GetValue((int)DACL_AllowDenyFieldFieldIndex.TimeStamp, true); }
		}
		

		/// <summary>Represents the navigator which is mapped onto the association 'DACL_AllowDenyField.RoleId - ACL_Role.RoleId'<br/><br/></summary>
		[Browsable(false)]
		public virtual ACL_RoleEntity RoleId_To_ACL_Role
		{
			get
			{
				return _roleId_To_ACL_Role;
			}
			set
			{
				if(this.IsDeserializing)
				{
					this.SetupSyncRoleId_To_ACL_Role(value);
				}
				else
				{
					if(value==null)
					{
						if(this._roleId_To_ACL_Role != null)
						{
							this._roleId_To_ACL_Role.UnsetRelatedEntity(this, "DACL_AllowDenyField_CollectionVia_RoleId");
						}
					}
					else
					{
						if(_roleId_To_ACL_Role!=value)
						{
							value.SetRelatedEntity(this, "DACL_AllowDenyField_CollectionVia_RoleId");
						}
					}
					// no further action required, since the related entity is responsible
				}
			}
		}
		

		/// <summary>Represents the navigator which is mapped onto the association 'DACL_AllowDenyField.FieldId - DACL_Field.FieldId'<br/><br/></summary>
		[Browsable(false)]
		public virtual DACL_FieldEntity FieldId_To_DACL_Field
		{
			get
			{
				return _fieldId_To_DACL_Field;
			}
			set
			{
				if(this.IsDeserializing)
				{
					this.SetupSyncFieldId_To_DACL_Field(value);
				}
				else
				{
					if(value==null)
					{
						if(this._fieldId_To_DACL_Field != null)
						{
							this._fieldId_To_DACL_Field.UnsetRelatedEntity(this, "DACL_AllowDenyField_CollectionVia_FieldId");
						}
					}
					else
					{
						if(_fieldId_To_DACL_Field!=value)
						{
							value.SetRelatedEntity(this, "DACL_AllowDenyField_CollectionVia_FieldId");
						}
					}
					// no further action required, since the related entity is responsible
				}
			}
		}
		

		/// <summary>Represents the InheritanceHierarchyType enum value for the entity class which represents the entity 'DACL_AllowDenyField'. Changing this value in instances of this class can/will have side effects.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None;}}
			

		/// <summary>Returns true if the current object is a subtype. Because it's a non inheritance related entity, result is always false.</summary>
		protected override bool LLBLGenProIsSubType { get { return false; }}

		/// <summary> Gets the EntityType enum value of the entity instance.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{ 
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyFieldEntity; }
		}

		#region IEntityFromRelation2 Members
			/// <summary>Gets/Sets relation property Relation1 - first relation value</summary>
			int IEntityFromRelation2.RelationId1
			{
				get { return this.RoleId; }
				set { this.RoleId = value; }
			}
			
			/// <summary>Gets/Sets relation property Relation2 - second relation value</summary>
			int IEntityFromRelation2.RelationId2
			{
				get { return this.FieldId; }
				set { this.FieldId = value; }
			}
		#endregion

		/// <summary>
		/// Class with all public const strings which are the member navigator names of this entity.
		/// </summary>
		public static class MemberNames
		{
			/// <summary>Member name RoleId_To_ACL_Role </summary>
			public static readonly string RoleId_To_ACL_Role = "RoleId_To_ACL_Role";
			/// <summary>Member name FieldId_To_DACL_Field </summary>
			public static readonly string FieldId_To_DACL_Field = "FieldId_To_DACL_Field";
		}
    }
}
