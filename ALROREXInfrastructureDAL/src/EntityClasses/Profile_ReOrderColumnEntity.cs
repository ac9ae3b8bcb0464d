using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Profile_ReOrderColumn'.<br/><br/>
	/// </summary>
	[Serializable]
	public class Profile_ReOrderColumnEntity : CommonEntityBase, ISerializable
		{
		private Profile_ProfileEntity _profileID_To_Profile_Profile;
		private View_WR_ColumnEntity _viewColumnID_To_View_WR_Column;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. </summary>
		static Profile_ReOrderColumnEntity()
		{
			SetupCustomPropertyHashtables();
		}


		/// <summary>CTor which will create a vanilla Profile_ReOrderColumnEntity.</summary>
		public Profile_ReOrderColumnEntity() : base("Profile_ReOrderColumnEntity")
		{
            this.InitClassEmpty(null, CreateFields());
		}

		/// <summary>CTor which will create a vanilla Profile_ReOrderColumnEntity.</summary>
		/// <remarks>Used for deserialization purposes.</remarks>
		/// <param name="fields">Fieldcollection object which will become the new entity's fieldcollection. Represents a collection of entity fields to use for the fields of the new entity. Create a collection of fields using the EntityFields Factory class inside the HelperClasses namespace.</param>
		public Profile_ReOrderColumnEntity(IEntityFields2 fields) : base("Profile_ReOrderColumnEntity")
		{
			this.InitClassEmpty(null, fields);
		}

		/// <summary>CTor which will create a vanilla Profile_ReOrderColumnEntity</summary>
		/// <param name="validator">IValidator instance which will perform the validation tasks for this entity.</param>
		public Profile_ReOrderColumnEntity(IValidator validator) : base("Profile_ReOrderColumnEntity")
		{
            this.InitClassEmpty(validator, CreateFields());
		}

		/// <summary>CTor which will create a vanilla Profile_ReOrderColumnEntity</summary>
		/// <param name="iD"></param>
		public Profile_ReOrderColumnEntity(System.Int32 iD) : base("Profile_ReOrderColumnEntity")
		{
            this.InitClassEmpty(null, CreateFields());
			this.ID = iD;
		}

		/// <summary>CTor which will create a vanilla Profile_ReOrderColumnEntity</summary>
		/// <param name="iD"></param>
		/// <param name="validator">IValidator instance which will perform the validation tasks for this entity.</param>
		public Profile_ReOrderColumnEntity(System.Int32 iD, IValidator validator) : base("Profile_ReOrderColumnEntity")
		{
            this.InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}
		
		/// <summary>Deserialization constructor. For internal use only. Used by .NET Remoting / serialization to deserialize this instance.</summary>
		/// <param name="info">The serialization info to deserialize from</param>
		/// <param name="context">The context information to deserialize from</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Profile_ReOrderColumnEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		    if(SerializationHelper.Optimization != SerializationOptimization.Fast)
		    {
				this._profileID_To_Profile_Profile = (Profile_ProfileEntity)info.GetValue("_profileID_To_Profile_Profile", typeof(Profile_ProfileEntity));
				if(_profileID_To_Profile_Profile!=null)
				{
					_profileID_To_Profile_Profile.AfterSave += new EventHandler(OnEntityAfterSave);
				}
				this._viewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)info.GetValue("_viewColumnID_To_View_WR_Column", typeof(View_WR_ColumnEntity));
				if(_viewColumnID_To_View_WR_Column!=null)
				{
					_viewColumnID_To_View_WR_Column.AfterSave += new EventHandler(OnEntityAfterSave);
				}
				// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
				// __LLBLGENPRO_USER_CODE_REGION_END	
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Performs the desync setup when a FK field changes value.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(Int32 fieldIndex)
		{
			switch((Profile_ReOrderColumnFieldIndex)fieldIndex)
			{
				case Profile_ReOrderColumnFieldIndex.ProfileID:
					DesetupSyncProfileID_To_Profile_Profile(true, false);
					break;
				case Profile_ReOrderColumnFieldIndex.ViewColumnID:
					DesetupSyncViewColumnID_To_View_WR_Column(true, false);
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

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "ProfileID_To_Profile_Profile":
					this.ProfileID_To_Profile_Profile = (Profile_ProfileEntity)entity;
					break;
				case "ViewColumnID_To_View_WR_Column":
					this.ViewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)entity;
					break;
				default:
					break;
			}
		}
		
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ProfileID_To_Profile_Profile":
					toReturn.Add(Relations.Profile_ProfileEntityUsingProfileID);
					break;
				case "ViewColumnID_To_View_WR_Column":
					toReturn.Add(Relations.View_WR_ColumnEntityUsingViewColumnID);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Checks if one-way relations target this entity instance. </summary>
		/// <param name="propertyName">Name of the property, usually used for preventing deletion of this entity.</param>
		/// <returns>True if the property is filled for relations of one-way target this instance (so this instance is the target).</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfTimesEntityIsTargetedByOneWayRelation=0;
			switch(propertyName)
			{
				case null:
					return ((numberOfTimesEntityIsTargetedByOneWayRelation > 0) || base.CheckOneWayRelations(null));
			}
			return base.CheckOneWayRelations(propertyName);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			// notify the setter routine below to signal this entity to the entity passed in, which is the entity pointed to
			// by the field fieldName, using the referenced entity's property: referencedEntityProperty. We do that to make sure OnPropertyChanged
			// events are raised in these entities for the properties which are changed as a result of this action.
			switch(fieldName)
			{
				case "ProfileID_To_Profile_Profile":
					this.SetupSyncProfileID_To_Profile_Profile(relatedEntity);
					break;
				case "ViewColumnID_To_View_WR_Column":
					this.SetupSyncViewColumnID_To_View_WR_Column(relatedEntity);
					break;
				default:
					break;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// notify the setter routine below to de-signal this entity for the entity passed in, which is the entity pointed to
			// by the field fieldName, using the referenced entity's property: referencedEntityProperty. We do that to make sure OnPropertyChanged
			// events are raised in that entities for the properties which are changed as a result of this action.
			switch(fieldName)
			{
				case "ProfileID_To_Profile_Profile":
					DesetupSyncProfileID_To_Profile_Profile(false, true);
					break;
				case "ViewColumnID_To_View_WR_Column":
					DesetupSyncViewColumnID_To_View_WR_Column(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Returns all related entities of this entity over the relations the entity has, which are marked as dependent relations, in the related entities list </summary>
		/// <returns>a list of EntityBase instances</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;			
		}

		/// <summary>Returns all related entities of this entity over the relations the entity has, which are marked as dependent relations, in the dependent relations list. Dependent relations are often relations to subtypes. </summary>
		/// <returns>a list of EntityBase instances</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
            if (_profileID_To_Profile_Profile!=null)
            {
            	toReturn.Add(_profileID_To_Profile_Profile);
            }
            if(_viewColumnID_To_View_WR_Column != null)
            {
            	toReturn.Add(_viewColumnID_To_View_WR_Column);
            }
			return toReturn;			
		}

		/// <summary>Returns all member entity collections of type EntityCollection which live in this entity. </summary>
		/// <returns>A list of EntityCollection objects.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The serialization info to serialize to</param>
		/// <param name="context">The streaming context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				info.AddValue("_profileID_To_Profile_Profile", (!this.MarkedForDeletion ? _profileID_To_Profile_Profile : null));
				info.AddValue("_viewColumnID_To_View_WR_Column", (!this.MarkedForDeletion ? _viewColumnID_To_View_WR_Column : null));
			}
			base.GetObjectData(info, context);
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldOI__OI_CustomProperties = null;
			fieldOI__OI_CustomProperties = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldOI__OI_CustomProperties);
			fieldOI__OI_CustomProperties = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ProfileID", fieldOI__OI_CustomProperties);
			fieldOI__OI_CustomProperties = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ViewColumnID", fieldOI__OI_CustomProperties);
			fieldOI__OI_CustomProperties = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("MasterOrder", fieldOI__OI_CustomProperties);
			fieldOI__OI_CustomProperties = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DetailOrder", fieldOI__OI_CustomProperties);

		}
		#endregion
		
		
		#region Custom Methods
		public bool TestOriginalFieldValueForNull(Profile_ReOrderColumnFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		public bool TestCurrentFieldValueForNull(Profile_ReOrderColumnFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}
		#endregion


		
		/// <summary> Gets all relations of this entity, as well as the relations of its subtypes, if any </summary>
		/// <returns>List with all relations</returns>
		public override List<IEntityRelation> GetAllRelations() 
		{
			return new Profile_ReOrderColumnRelations().GetAllRelations();
		}


		/// <summary> Creates new RelationPredicateBucket instance which contains the predicates necessary for a relation between this entity 
		/// and an instance of the entity related to
		/// this entity. This Predicate Bucket contains predicates which define a relation back towards this entity, directly (if
		/// a direct relation is available) or through IRelationPredicateBucket objects, which we call hops. Relation
		/// Predicate Buckets contain predicates (and optionally: subhops relation predicate buckets) to specify 
		/// exactly the relation between both entities. This method will return the predicates specified inside the 
		/// more hop or direct relation which go back to this entity. This method has specific use with prefetch paths.</summary>
		/// <returns>Filled bucket</returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfileID_To_Profile_Profile()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_ProfileFields.ID, null, ComparisonOperator.Equal, ProfileID));
			return bucket;
		}

		/// <summary> Creates new RelationPredicateBucket instance which contains the predicates necessary for a relation between this entity 
		/// and an instance of the entity related to
		/// this entity. This Predicate Bucket contains predicates which define a relation back towards this entity, directly (if
		/// a direct relation is available) or through IRelationPredicateBucket objects, which we call hops. Relation
		/// Predicate Buckets contain predicates (and optionally: subhops relation predicate buckets) to specify 
		/// exactly the relation between both entities. This method will return the predicates specified inside the 
		/// more hop or direct relation which go back to this entity. This method has specific use with prefetch paths.</summary>
		/// <returns>Filled bucket</returns>
		public virtual IRelationPredicateBucket GetRelationInfoViewColumnID_To_View_WR_Column()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_WR_ColumnFields.ID, null, ComparisonOperator.Equal, ViewColumnID));
			return bucket;
		}
		

		/// <summary>Creates the fields collection for this entity.</summary>
		/// <returns>The new fields collection of this entity.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START CreateFields
			// __LLBLGENPRO_USER_CODE_REGION_END
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.Profile_ReOrderColumnEntity);
		}


		/// <summary> Creates the typed default value provider object required so the entity can determine which value has to be used
		/// when a new Nullable type value has to be assigned to a field. </summary>
		/// <returns>Newly instantiated ITypeDefaultValue instance.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary>Creates a new IEntityFactory instance which is bound to the entity this instance is related to.</summary>
		/// <returns>Ready to use IEntityFactory implementation</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Profile_ReOrderColumnEntityFactory));
		}

		/// <summary>Method which will add all member entity collections which aren't of the type EntityCollection to the queue collectionsQueue.</summary>
		/// <remarks>This method will be called from InitClassMembers if and only if HasPopulatedMemberEntityCollections() == true, so
		/// if there are not-typed member entity collections present in this entity.</remarks>
		/// <param name="collectionsQueue">Queue of entity collections which have to be refreshed. </param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary>Method which will return in collectionsQueue the entity collections which were found not empty after a save action TargettedAsEmptyCheck.</summary>
		/// <remarks>This method will be called from InitClassMembers if and only if HasPopulatedMemberEntityCollections() == true, so
		/// if there are not-typed member entity collections present in this entity.</remarks>
		/// <param name="collectionsQueue">Queue of entity collections which have to be refreshed. </param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Method which determines whether the entity has anypopulated member entity collections which aren't typed.</summary>
		/// <returns>true if the entity has populate member entity collections which aren't typed, false otherwise.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Method which will add all member entity collections which aren't of the type EntityCollection to the queue collectionsQueue,
		/// but are relations with a m:n relationtype (as well as with a RelationType of value None).</summary>
		/// <remarks>This method will be called from InitClassMembers if and only if HasPopulatedMemberEntityCollections() == true, so
		/// if there are not-typed member entity collections present in this entity.</remarks>
		/// <param name="collectionsQueue">Queue of entity collections which have to be refreshed. </param>
		/// <param name="requiredQueue">Queue of bools which contains true for every position in collectionsQueue, if the collection in collectionsQueue has to be refetched</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		/// <summary> Performs the collection of all related data stored in the members of this instance and returns this data. </summary>
		/// <returns>A dictionary which contains all related entities indexed by the related entity name (so PO_Order for OrderEntity).</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
            toReturn.Add("ProfileID_To_Profile_Profile", _profileID_To_Profile_Profile);
			toReturn.Add("ViewColumnID_To_View_WR_Column", _viewColumnID_To_View_WR_Column);
			return toReturn;
		}
		
		/// <summary>Sets the internal parameters of all active entity relations, using the context passed for all elements. </summary>
		protected override void AddInternalsToContext()
		{
			// Add the ProfileID_To_Profile_Profile entity, if there is any, to the context
            if(this._profileID_To_Profile_Profile!=null)
            {
            	this._profileID_To_Profile_Profile.ActiveContext = base.ActiveContext;
            }
			// Add the ViewColumnID_To_View_WR_Column entity, if there is any, to the context
            if(this._viewColumnID_To_View_WR_Column!=null)
            {
            	this._viewColumnID_To_View_WR_Column.ActiveContext = base.ActiveContext;
            }
		}

		/// <summary>Initializes all internal member variables during the construction of this entity. </summary>
		protected virtual void InitClassMembers()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
			// Initialize member variables
			this._profileID_To_Profile_Profile = null;
			this._viewColumnID_To_View_WR_Column = null;

			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}


		#region Sync logic for ProfileID_To_Profile_Profile
		/// <summary> Removes the sync logic for member _profileID_To_Profile_Profile</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncProfileID_To_Profile_Profile(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _profileID_To_Profile_Profile, new PropertyChangedEventHandler( OnProfileID_To_Profile_ProfilePropertyChanged ), "ProfileID_To_Profile_Profile", Relations.Profile_ProfileEntityUsingProfileID, true, signalRelatedEntity, "Profile_ReOrderColumn_CollectionVia_ProfileID", resetFKFields, new int[] { (int)Profile_ReOrderColumnFieldIndex.ProfileID } );		
			_profileID_To_Profile_Profile = null;
		}

		/// <summary> setups the sync logic for member _profileID_To_Profile_Profile</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncProfileID_To_Profile_Profile(IEntity2 relatedEntity)
		{
			if(_profileID_To_Profile_Profile!=relatedEntity)
			{		
				DesetupSyncProfileID_To_Profile_Profile(true, true);
				_profileID_To_Profile_Profile = (Profile_ProfileEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _profileID_To_Profile_Profile, new PropertyChangedEventHandler( OnProfileID_To_Profile_ProfilePropertyChanged ), "ProfileID_To_Profile_Profile", Relations.Profile_ProfileEntityUsingProfileID, true, new string[] {  } );
			}
		}

		/// <summary> Event handler for the event which is fired when properties are changed in the related entity of type Profile_ProfileEntity. </summary>
		/// <param name="sender">The entity which raised the PropertyChanged event</param>
		/// <param name="e">The EventArgs instance containing the event data.</param>
		private void OnProfileID_To_Profile_ProfilePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		#endregion
		
		
		#region Sync logic for ViewColumnID_To_View_WR_Column
		/// <summary> Removes the sync logic for member _viewColumnID_To_View_WR_Column</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncViewColumnID_To_View_WR_Column(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _viewColumnID_To_View_WR_Column, new PropertyChangedEventHandler( OnViewColumnID_To_View_WR_ColumnPropertyChanged ), "ViewColumnID_To_View_WR_Column", Relations.View_WR_ColumnEntityUsingViewColumnID, true, signalRelatedEntity, "Profile_ReOrderColumn_CollectionVia_ViewColumnID", resetFKFields, new int[] { (int)Profile_ReOrderColumnFieldIndex.ViewColumnID } );		
			_viewColumnID_To_View_WR_Column = null;
		}

		/// <summary> setups the sync logic for member _viewColumnID_To_View_WR_Column</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncViewColumnID_To_View_WR_Column(IEntity2 relatedEntity)
		{
			if(_viewColumnID_To_View_WR_Column!=relatedEntity)
			{		
				DesetupSyncViewColumnID_To_View_WR_Column(true, true);
				_viewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _viewColumnID_To_View_WR_Column, new PropertyChangedEventHandler( OnViewColumnID_To_View_WR_ColumnPropertyChanged ), "ViewColumnID_To_View_WR_Column", Relations.View_WR_ColumnEntityUsingViewColumnID, true, new string[] {  } );
			}
		}

		/// <summary> Event handler for the event which is fired when properties are changed in the related entity of type View_WR_ColumnEntity. </summary>
		/// <param name="sender">The entity which raised the PropertyChanged event</param>
		/// <param name="e">The EventArgs instance containing the event data.</param>
		private void OnViewColumnID_To_View_WR_ColumnPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		#endregion
		
	
		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this entity.</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
            this.Fields = fields;
            this.IsNew = true;
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
			Validator = validator;

			InitClassMembers();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty2
			// __LLBLGENPRO_USER_CODE_REGION_END
			OnInitialized();
		}

		/// <summary>Gets the Relations object which contains all relations of this type of entity</summary>
		public static Profile_ReOrderColumnRelations Relations
		{
			get	{ return new Profile_ReOrderColumnRelations(); }
		}

		/// <summary>Gets the custom properties dictionary which is stored in a static member.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary>Gets an IPrefetchPathElement2 object which represents the navigator 'ProfileID_To_Profile_Profile', but as a prefetch path element (so it knows all properties to retrieve the target and how to get there), which can be used to build up a path through the DAO functions / Prefetch Path Factory (PrefetchPath)</summary>
		public static IPrefetchPathElement2 PrefetchPathProfileID_To_Profile_Profile
		{
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))), (IEntityRelation)GetRelationsForField("ProfileID_To_Profile_Profile")[0], (int)Infrastructure.DAL.EntityType.Profile_ReOrderColumnEntity, (int)Infrastructure.DAL.EntityType.Profile_ProfileEntity, 0, null, null, null, null, "ProfileID_To_Profile_Profile", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}
		
		/// <summary>Gets an IPrefetchPathElement2 object which represents the navigator 'ViewColumnID_To_View_WR_Column', but as a prefetch path element (so it knows all properties to retrieve the target and how to get there), which can be used to build up a path through the DAO functions / Prefetch Path Factory (PrefetchPath)</summary>
		public static IPrefetchPathElement2 PrefetchPathViewColumnID_To_View_WR_Column
		{
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))), (IEntityRelation)GetRelationsForField("ViewColumnID_To_View_WR_Column")[0], (int)Infrastructure.DAL.EntityType.Profile_ReOrderColumnEntity, (int)Infrastructure.DAL.EntityType.View_WR_ColumnEntity, 0, null, null, null, null, "ViewColumnID_To_View_WR_Column", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Gets the custom properties dictionary for the type of entity this instance is.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}

		/// <summary>Gets the fields custom properties dictionary which is stored in a static member.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>Gets the fields custom properties for the type of entity this instance is.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary>The ID property of the Entity Profile_ReOrderColumn<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Profile_ReOrderColumn"."ID".<br/>Table field type characteristics (type, precision, scale, length): INT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)Profile_ReOrderColumnFieldIndex.ID, true); }
			set	{ SetValue((int)Profile_ReOrderColumnFieldIndex.ID, value); }		}

		/// <summary>The ProfileID property of the Entity Profile_ReOrderColumn<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Profile_ReOrderColumn"."ProfileID".<br/>Table field type characteristics (type, precision, scale, length): INT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ProfileID
		{
			get { return (System.Int32)GetValue((int)Profile_ReOrderColumnFieldIndex.ProfileID, true); }
			set	{ SetValue((int)Profile_ReOrderColumnFieldIndex.ProfileID, value); }		}

		/// <summary>The ViewColumnID property of the Entity Profile_ReOrderColumn<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Profile_ReOrderColumn"."ViewColumnID".<br/>Table field type characteristics (type, precision, scale, length): INT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ViewColumnID
		{
			get { return (System.Int32)GetValue((int)Profile_ReOrderColumnFieldIndex.ViewColumnID, true); }
			set	{ SetValue((int)Profile_ReOrderColumnFieldIndex.ViewColumnID, value); }		}

		/// <summary>The MasterOrder property of the Entity Profile_ReOrderColumn<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Profile_ReOrderColumn"."MasterOrder".<br/>Table field type characteristics (type, precision, scale, length): INT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> MasterOrder
		{
			get { return (Nullable<System.Int32>)GetValue((int)Profile_ReOrderColumnFieldIndex.MasterOrder, false); }
			set	{ SetValue((int)Profile_ReOrderColumnFieldIndex.MasterOrder, value); }		}

		/// <summary>The DetailOrder property of the Entity Profile_ReOrderColumn<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Profile_ReOrderColumn"."DetailOrder".<br/>Table field type characteristics (type, precision, scale, length): INT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> DetailOrder
		{
			get { return (Nullable<System.Int32>)GetValue((int)Profile_ReOrderColumnFieldIndex.DetailOrder, false); }
			set	{ SetValue((int)Profile_ReOrderColumnFieldIndex.DetailOrder, value); }		}




		/// <summary> Gets / sets related entity of type 'Profile_ProfileEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[Browsable(false)]
		public virtual Profile_ProfileEntity ProfileID_To_Profile_Profile
		{
			get { return _profileID_To_Profile_Profile; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncProfileID_To_Profile_Profile(value);
				}
				else
				{
					if(value==null)
					{
						if(_profileID_To_Profile_Profile != null)
						{
							_profileID_To_Profile_Profile.UnsetRelatedEntity(this, "Profile_ReOrderColumn_CollectionVia_ProfileID");
						}
					}
					else
					{
						if(_profileID_To_Profile_Profile!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Profile_ReOrderColumn_CollectionVia_ProfileID");
						}
					}
				}
			}
		}


		/// <summary> Gets / sets related entity of type 'View_WR_ColumnEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[Browsable(false)]
		public virtual View_WR_ColumnEntity ViewColumnID_To_View_WR_Column
		{
			get { return _viewColumnID_To_View_WR_Column; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncViewColumnID_To_View_WR_Column(value);
				}
				else
				{
					if(value==null)
					{
						if(_viewColumnID_To_View_WR_Column != null)
						{
							_viewColumnID_To_View_WR_Column.UnsetRelatedEntity(this, "Profile_ReOrderColumn_CollectionVia_ViewColumnID");
						}
					}
					else
					{
						if(_viewColumnID_To_View_WR_Column!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Profile_ReOrderColumn_CollectionVia_ViewColumnID");
						}
					}
				}
			}
		}

		/// <summary>Gets a value indicating the inheritance hierarchy type this instance is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None;}}

		/// <summary>Gets a value indicating whether this instance is a subtype</summary>
		protected override bool LLBLGenProIsSubType { get { return false; } }

		/// <summary>Gets the numeric value representing the actual runtime type of this instance.</summary>
		[XmlIgnore][Browsable(false)]
		public override int LLBLGenProEntityTypeValue { get {return (int)Infrastructure.DAL.EntityType.Profile_ReOrderColumnEntity; } }


		/// <summary>Member names class for ease of maintenance and code validation.</summary>
		public static class MemberNames
		{
			/// <summary>Member name ProfileID_To_Profile_Profile</summary>
			public static readonly string ProfileID_To_Profile_Profile = "ProfileID_To_Profile_Profile";

			/// <summary>Member name ViewColumnID_To_View_WR_Column</summary>
			public static readonly string ViewColumnID_To_View_WR_Column = "ViewColumnID_To_View_WR_Column";
		}
	}
}
