namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Profile_OrderByColumnSeq'.<br/><br/>
	/// </summary>
	[System.Serializable]
	public class Profile_OrderByColumnSeqEntity : CommonEntityBase, System.Runtime.Serialization.ISerializable		{
		private Profile_ProfileEntity _profileID_To_Profile_Profile;
		private View_WR_ColumnEntity _viewColumnID_To_View_WR_Column;
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name ProfileID_To_Profile_Profile</summary>
			public static readonly string ProfileID_To_Profile_Profile = "ProfileID_To_Profile_Profile";
			/// <summary>Member name ViewColumnID_To_View_WR_Column</summary>
			public static readonly string ViewColumnID_To_View_WR_Column = "ViewColumnID_To_View_WR_Column";
		}

		static Profile_OrderByColumnSeqEntity()
		{
			// Fills the shared custom-property tables once per AppDomain, before any instance
			// exists. All instances share these dictionaries.
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor</summary>
		public Profile_OrderByColumnSeqEntity() : base("Profile_OrderByColumnSeqEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Profile_OrderByColumnSeqEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields) : base("Profile_OrderByColumnSeqEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this Profile_OrderByColumnSeqEntity</param>
		public Profile_OrderByColumnSeqEntity(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("Profile_OrderByColumnSeqEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}


		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Profile_OrderByColumnSeq which data should be fetched into this Profile_OrderByColumnSeq object</param>
		public Profile_OrderByColumnSeqEntity(System.Int32 iD) : base("Profile_OrderByColumnSeqEntity")
		{
			InitClassEmpty(null, CreateFields());
			// The primary key is assigned after initialisation, so the entity is still marked new.
			// This constructor itself performs no fetch.
			ID = iD;
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Profile_OrderByColumnSeq which data should be fetched into this Profile_OrderByColumnSeq object</param>
		/// <param name="validator">The custom validator object for this Profile_OrderByColumnSeqEntity</param>
		public Profile_OrderByColumnSeqEntity(System.Int32 iD, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("Profile_OrderByColumnSeqEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// As above, the validator is set before ID is assigned.
			ID = iD;
		}

		/// <summary>Private CTor, for (de)serialization</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected Profile_OrderByColumnSeqEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// On the Fast serialization path the related entities are not read back here, so they
			// stay null after deserialization. The keys read below must match the ones written in
			// GetObjectData, since SerializationInfo.GetValue throws when a name is missing.
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				_profileID_To_Profile_Profile = (Profile_ProfileEntity)info.GetValue("_profileID_To_Profile_Profile", typeof(Profile_ProfileEntity));
				if(_profileID_To_Profile_Profile!=null)
				{
					// Event handlers are not serialized, so the AfterSave subscription on each
					// restored related entity has to be made again here.
					_profileID_To_Profile_Profile.AfterSave+=new System.EventHandler(OnEntityAfterSave);
				}
				_viewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)info.GetValue("_viewColumnID_To_View_WR_Column", typeof(View_WR_ColumnEntity));
				if(_viewColumnID_To_View_WR_Column!=null)
				{
					_viewColumnID_To_View_WR_Column.AfterSave+=new System.EventHandler(OnEntityAfterSave);
				}

				// Fixup runs only on the non-Fast path, and only after both related references
				// have been restored and wired.
				base.FixupDeserialization(Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance());
			}
		}


		/// <summary> Performs the desync setup when a FK field has been changed. The entity referenced by the FK field is de-setup, the field will be set to the new value and the entity will be re-setup with PerformSetupSyncRelatedEntity</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// When an FK field changes, the referenced entity is detached with resetFKFields
			// false, because the field is about to receive its new value and must not be cleared
			// first.
			switch((Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex)fieldIndex)
			{
				case Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.ProfileID:
					DesetupSyncProfileID_To_Profile_Profile(true, false);
					break;
				case Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.ViewColumnID:
					DesetupSyncViewColumnID_To_View_WR_Column(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Returns an inheritance info provider instance which provides metadata for this and sub types.</summary>
		/// <returns>Inheritance info provider instance clued to this entity and any sub type of this entity</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

	
		/// <summary> Sets the related entity property to the entity specified. If the property name specified is an empty string, all applicable fields are set.</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(System.String propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 entity)
		{
			// Unknown names are ignored. A related entity of the wrong type makes the cast throw
			// InvalidCastException.
			switch (propertyName)
			{
				case "ProfileID_To_Profile_Profile":
					this.ProfileID_To_Profile_Profile = (Profile_ProfileEntity)entity;
					break;
				case "ViewColumnID_To_View_WR_Column":
					this.ViewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)entity;
					break;
			}
		}
		
		/// <see cref="CommonEntityBase.GetRelationsForFieldOfType"/>		
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(System.String fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary> Gets all relations of this entity, which are of the type 'm:1' (many to one)</summary>
		/// <param name="fieldName"></param>
		/// <returns>RelationCollection with the m:1 relations for this entity</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(System.String fieldName)
		{
			// A new collection is built on each call. An unknown field name yields an empty
			// collection.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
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

		/// <summary>Determines whether the relations property (with the name as specified) is a one way relation. If the passed in name is null, it will
		/// return true if the entity has any one-way relation</summary>
		/// <param name="propertyName">Name of the property to check on relationship, if null the check is done for any relationship</param>
		/// <returns></returns>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					// The count is always zero here, so the answer for a null name comes only from
					// the base class.
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary> Sets the related entity property to the entity specified. If the property name specified is an empty string, all applicable fields are set. Used by prefetch path logic.</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ProfileID_To_Profile_Profile":
					// Prefetch wiring skips the two-way assignment done by the public property
					// setter.
					SetupSyncProfileID_To_Profile_Profile(relatedEntity);
					break;
				case "ViewColumnID_To_View_WR_Column":
					SetupSyncViewColumnID_To_View_WR_Column(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property to the entity specified. If the property name specified is an empty string, all applicable fields are set. Used by prefetch path logic.</summary>
		/// <param name="relatedEntity">The related entity to unset the relation with</param>
		/// <param name="fieldName">Name of field mapping onto the relation to unset</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ProfileID_To_Profile_Profile":
					// Used by prefetch logic. The related entity is not signalled, and the
					// ProfileID field listed in the desetup call is reset.
					DesetupSyncProfileID_To_Profile_Profile(false, true);
					break;
				case "ViewColumnID_To_View_WR_Column":
					// Same as the profile case, for the ViewColumnID field.
					DesetupSyncViewColumnID_To_View_WR_Column(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities referencing this entity which are prefetched in previous queries and are non-empty.
		/// This entity is referenced by none.</summary>
		/// <returns>List of IEntity2 objects</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities()
		{
			// No entity references this one, so the list is always empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity references, prefetched in previous queries and is non-empty. 
		/// This means all entities referenced through foreign keys (N:1) where this entity is at the 'N' side.</summary>
		/// <returns>List of Entities</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			// Only links that are set are returned, profile first and then column. With neither
			// set, the list is empty.
			if(_profileID_To_Profile_Profile!=null)
			{
				toReturn.Add(_profileID_To_Profile_Profile);
			}
			if(_viewColumnID_To_View_WR_Column!=null)
			{
				toReturn.Add(_viewColumnID_To_View_WR_Column);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entity collections which are stored in this entity, which are related to this entity.</summary>
		/// <returns>List of entity collections which are related to this entity.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections()
		{
			// This entity holds no collections, so the list is always empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				// An entity marked for deletion writes null for its related entities, so they are
				// not carried along. On deserialization the constructor then sees null and skips
				// wiring AfterSave.
				info.AddValue("_profileID_To_Profile_Profile", (!this.MarkedForDeletion?_profileID_To_Profile_Profile:null));
				info.AddValue("_viewColumnID_To_View_WR_Column", (!this.MarkedForDeletion?_viewColumnID_To_View_WR_Column:null));
			}
			// The base data is written in both serialization modes, after the related entities.
			base.GetObjectData(info, context);
		}
		
		/// <summary> Tests if a field has a null value. If the field object doesn't exist, it will return false.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field has a null value</param>
		/// <returns>true if the field has a null value, false otherwise, and false if the field doesn't exist.</returns>
		public bool TestOriginalFieldValueForNull(Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex fieldIndex)
		{
			// Reads the IsNull flag of the stored field object directly.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Tests if a field has a null value. If the field object doesn't exist, it will return false.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field has a null value</param>
		/// <returns>true if the field has a null value, false otherwise, and false if the field doesn't exist.</returns>
		public bool TestCurrentFieldValueForNull(Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex fieldIndex)
		{
			// Delegates to the base class check on the current value.
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary> Gets all available relations of this entity object, collected in an array</summary>
		/// <returns>All relations of this entity as an array of IEntityRelation instances</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return new Infrastructure.DAL.RelationClasses.Profile_OrderByColumnSeqRelations().GetAllRelations();
		}
			
		/// <summary> Retrieves the related entities which are related to this entity by one or more m:1 relations. These relations are of the type:
		/// Profile_OrderByColumnSeqEntity -> Profile_ProfileEntity</summary>
		/// <returns>A bucket with the relation information and the predicate expression to use for the filter</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoProfileID_To_Profile_Profile()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// The filter uses the ProfileID field value rather than the linked object, so it works
			// even when the profile has not been fetched. For example, ProfileID 7 gives a filter
			// of Profile_Profile.ID = 7.
			toReturn.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(Infrastructure.DAL.HelperClasses.Profile_ProfileFields.ID, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.ProfileID));
			return toReturn;
		}

		/// <summary> Retrieves the related entities which are related to this entity by one or more m:1 relations. These relations are of the type:
		/// Profile_OrderByColumnSeqEntity -> View_WR_ColumnEntity</summary>
		/// <returns>A bucket with the relation information and the predicate expression to use for the filter</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoViewColumnID_To_View_WR_Column()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// Built from the ViewColumnID field value, so no loaded column entity is needed.
			toReturn.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(Infrastructure.DAL.HelperClasses.View_WR_ColumnFields.ID, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.ViewColumnID));
			return toReturn;
		}
		/// <summary>Creates the fields collection for this entity.</summary>
		/// <returns>A new Fields object which is bare with IEntityFieldCore objects.</returns>
		/// <remarks>Used in constructors to populate the Fields property.</remarks>
		protected virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			// Each call produces a fresh fields object, so constructors never share field state.
			return Infrastructure.DAL.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(Infrastructure.DAL.EntityType.Profile_OrderByColumnSeqEntity);
		}

		/// <summary>Creates the ITypeDefaultValue instance for this type</summary>
		/// <returns>ITypeDefaultValue the requested ITypeDefaultValue object</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new Infrastructure.DAL.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Creates a new IEntityFactory2 instance which is clued to this entity type</summary>
		/// <returns>the requested IEntityFactory2</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 CreateEntityFactory()
		{
			// The factory comes from the shared cache rather than being built per call.
			return SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(Infrastructure.DAL.FactoryClasses.Profile_OrderByColumnSeqEntityFactory));
		}

		/// <summary>Adds the member collections to the collections queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue) 
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary>Gets the member collections queue from the queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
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
		protected override void CreateMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue, System.Collections.Generic.Queue<bool> requiredQueue) 
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			System.Collections.Generic.Dictionary<string, object> toReturn = new System.Collections.Generic.Dictionary<string, object>();
			// Both keys are always present, even when the value is null.
			toReturn.Add("ProfileID_To_Profile_Profile", _profileID_To_Profile_Profile);
			toReturn.Add("ViewColumnID_To_View_WR_Column", _viewColumnID_To_View_WR_Column);
			return toReturn;
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			// One empty dictionary per mapped field, keyed by field name, five in all. Adding a
			// duplicate name would throw during type initialisation.
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ProfileID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ViewColumnID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsDescending", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Sequence", fieldHashtable);
		}
		#endregion
		
		/// <summary> Removes the sync logic for member _profileID_To_Profile_Profile</summary>
		private void DesetupSyncProfileID_To_Profile_Profile(bool signalRelatedEntity, bool resetFKFields)
		{
			// After desetup the member is always cleared, whatever the base class did with the old
			// instance.
			base.PerformDesetupSyncRelatedEntity( _profileID_To_Profile_Profile, new System.ComponentModel.PropertyChangedEventHandler( OnProfileID_To_Profile_ProfilePropertyChanged ), "ProfileID_To_Profile_Profile", Relations.Profile_ProfileEntityUsingProfileID, true, signalRelatedEntity, "Profile_OrderByColumnSeq_CollectionVia_ProfileID", resetFKFields, new int[] { (int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.ProfileID } );		
			_profileID_To_Profile_Profile = null;
		}
		
		/// <summary> Sets the private member, m_profileID_To_Profile_Profile and the InitialParameters member of the EntityRelation object
		/// to the instance passed as well as setting up the sync logic if the instance is not null</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncProfileID_To_Profile_Profile(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity)
		{
			// This is a reference comparison. Assigning the instance that is already linked does
			// nothing, so the handlers are never subscribed twice.
			if(_profileID_To_Profile_Profile!=relatedEntity)
			{		
				// The old link is torn down first, signalled and with its FK field reset, before
				// the new instance is stored and synced. With a null relatedEntity the member
				// simply ends up null.
				DesetupSyncProfileID_To_Profile_Profile(true, true);
				_profileID_To_Profile_Profile = (Profile_ProfileEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _profileID_To_Profile_Profile, new System.ComponentModel.PropertyChangedEventHandler( OnProfileID_To_Profile_ProfilePropertyChanged ), "ProfileID_To_Profile_Profile", Relations.Profile_ProfileEntityUsingProfileID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property changed events on which this entity needs to take action.</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event arguments</param>
		private void OnProfileID_To_Profile_ProfilePropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			// No property of the profile triggers any action. Subscribing and unsubscribing use
			// this same method, so the handler must stay in place.
			switch(e.PropertyName) 
			{
				default:
					break;
			}
		}
		/// <summary> Removes the sync logic for member _viewColumnID_To_View_WR_Column</summary>
		private void DesetupSyncViewColumnID_To_View_WR_Column(bool signalRelatedEntity, bool resetFKFields)
		{
			// The column member is always cleared after desetup.
			base.PerformDesetupSyncRelatedEntity( _viewColumnID_To_View_WR_Column, new System.ComponentModel.PropertyChangedEventHandler( OnViewColumnID_To_View_WR_ColumnPropertyChanged ), "ViewColumnID_To_View_WR_Column", Relations.View_WR_ColumnEntityUsingViewColumnID, true, signalRelatedEntity, "Profile_OrderByColumnSeq_CollectionVia_ViewColumnID", resetFKFields, new int[] { (int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.ViewColumnID } );		
			_viewColumnID_To_View_WR_Column = null;
		}
		
		/// <summary> Sets the private member, m_viewColumnID_To_View_WR_Column and the InitialParameters member of the EntityRelation object
		/// to the instance passed as well as setting up the sync logic if the instance is not null</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncViewColumnID_To_View_WR_Column(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity)
		{
			// Reference comparison, as for the profile link. Re-assigning the same column instance
			// is a no-op.
			if(_viewColumnID_To_View_WR_Column!=relatedEntity)
			{		
				// The old column link is removed before the new one is stored, so only one sync
				// registration exists at a time.
				DesetupSyncViewColumnID_To_View_WR_Column(true, true);
				_viewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _viewColumnID_To_View_WR_Column, new System.ComponentModel.PropertyChangedEventHandler( OnViewColumnID_To_View_WR_ColumnPropertyChanged ), "ViewColumnID_To_View_WR_Column", Relations.View_WR_ColumnEntityUsingViewColumnID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property changed events on which this entity needs to take action.</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event arguments</param>
		private void OnViewColumnID_To_View_WR_ColumnPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			// No column property triggers any action. The handler is still needed so setup and
			// desetup pass the same method.
			switch(e.PropertyName) 
			{
				default:
					break;
			}
		}


		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Profile_OrderByColumnSeqEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			// Order matters: the fields come first so that IsNew and the validator apply to them,
			// then the members are reset. OnInitializing and OnInitialized bracket the whole
			// setup.
			OnInitializing();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;

			InitClassMembers();


			OnInitialized();
		}

		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_profileID_To_Profile_Profile = null;
			_viewColumnID_To_View_WR_Column = null;
			// Dependency injection runs after the related references are cleared, so it always
			// starts from an entity with no links.
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
			
		/// <summary>Adds the internals to the datacontext</summary>
		protected override void AddInternalsToContext()
		{
			// The context is passed on only to related entities that are present. Null links are
			// skipped.
			if(_profileID_To_Profile_Profile != null)
			{
				_profileID_To_Profile_Profile.ActiveContext=base.ActiveContext;
			}
			if(_viewColumnID_To_View_WR_Column != null)
			{
				_viewColumnID_To_View_WR_Column.ActiveContext=base.ActiveContext;
			}
		}

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static Infrastructure.DAL.RelationClasses.Profile_OrderByColumnSeqRelations Relations
		{
			// Returns a new relations object on every access.
			get	{ return new Infrastructure.DAL.RelationClasses.Profile_OrderByColumnSeqRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_Profile' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathProfileID_To_Profile_Profile
		{
			get
			{
				// Index 0 is valid because GetRelationsForField returns exactly one relation for
				// this name. An unknown name would return an empty collection and the indexer
				// would throw.
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2(new Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(Infrastructure.DAL.FactoryClasses.Profile_ProfileEntityFactory))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("ProfileID_To_Profile_Profile")[0], (int)Infrastructure.DAL.EntityType.Profile_OrderByColumnSeqEntity, (int)Infrastructure.DAL.EntityType.Profile_ProfileEntity, 0, null, null, null, null, "ProfileID_To_Profile_Profile", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_WR_Column' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathViewColumnID_To_View_WR_Column
		{
			get
			{
				// Relies on the same single-relation result for the column name.
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2(new Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(Infrastructure.DAL.FactoryClasses.View_WR_ColumnEntityFactory))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("ViewColumnID_To_View_WR_Column")[0], (int)Infrastructure.DAL.EntityType.Profile_OrderByColumnSeqEntity, (int)Infrastructure.DAL.EntityType.View_WR_ColumnEntity, 0, null, null, null, null, "ViewColumnID_To_View_WR_Column", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The ID property of the Entity Profile_OrderByColumnSeq</summary>
		public virtual System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.ID, true); }
			set	{ SetValue((int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.ID, value); }
		}

		/// <summary> The ProfileID property of the Entity Profile_OrderByColumnSeq</summary>
		public virtual System.Int32 ProfileID
		{
			get { return (System.Int32)GetValue((int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.ProfileID, true); }
			set	{ SetValue((int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.ProfileID, value); }
		}

		/// <summary> The ViewColumnID property of the Entity Profile_OrderByColumnSeq</summary>
		public virtual System.Int32 ViewColumnID
		{
			get { return (System.Int32)GetValue((int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.ViewColumnID, true); }
			set	{ SetValue((int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.ViewColumnID, value); }
		}

		/// <summary> The IsDescending property of the Entity Profile_OrderByColumnSeq</summary>
		public virtual System.Boolean IsDescending
		{
			get { return (System.Boolean)GetValue((int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.IsDescending, true); }
			set	{ SetValue((int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.IsDescending, value); }
		}

		/// <summary> The Sequence property of the Entity Profile_OrderByColumnSeq</summary>
		public virtual System.Int32 Sequence
		{
			get { return (System.Int32)GetValue((int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.Sequence, true); }
			set	{ SetValue((int)Infrastructure.DAL.Profile_OrderByColumnSeqFieldIndex.Sequence, value); }
		}

		/// <summary> Gets / sets related entity of type 'Profile_ProfileEntity' which has to be set using a fetch action earlier.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Profile_ProfileEntity ProfileID_To_Profile_Profile
		{
			get { return _profileID_To_Profile_Profile; }
			set
			{
				// While deserializing, the link is wired directly on this side. Otherwise the
				// assignment is routed through the related entity so that both ends of the
				// relation are updated.
				if(this.IsDeserializing)
				{
					SetupSyncProfileID_To_Profile_Profile(value);
				}
				else
				{
					// Assigning null when no profile is linked does nothing.
					if(value==null)
					{
						if(_profileID_To_Profile_Profile != null)
						{
							_profileID_To_Profile_Profile.UnsetRelatedEntity(this, "Profile_OrderByColumnSeq_CollectionVia_ProfileID");
						}
					}
					else
					{
						// Assigning the instance that is already linked makes no call.
						if(_profileID_To_Profile_Profile!=value)
						{
							((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "Profile_OrderByColumnSeq_CollectionVia_ProfileID");
						}
					}
				}
			}
		}

		/// <summary> Gets / sets related entity of type 'View_WR_ColumnEntity' which has to be set using a fetch action earlier.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual View_WR_ColumnEntity ViewColumnID_To_View_WR_Column
		{
			get { return _viewColumnID_To_View_WR_Column; }
			set
			{
				// Same split as the profile property: direct wiring during deserialization,
				// otherwise go through the related entity.
				if(this.IsDeserializing)
				{
					SetupSyncViewColumnID_To_View_WR_Column(value);
				}
				else
				{
					if(value==null)
					{
						if(_viewColumnID_To_View_WR_Column != null)
						{
							_viewColumnID_To_View_WR_Column.UnsetRelatedEntity(this, "Profile_OrderByColumnSeq_CollectionVia_ViewColumnID");
						}
					}
					else
					{
						if(_viewColumnID_To_View_WR_Column!=value)
						{
							((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "Profile_OrderByColumnSeq_CollectionVia_ViewColumnID");
						}
					}
				}
			}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}
		
		/// <summary> Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Returns the Infrastructure.DAL.EntityType enum value for this entity.</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)Infrastructure.DAL.EntityType.Profile_OrderByColumnSeqEntity; }
		}

		#endregion

		#region Included Code

		#endregion
	}
}
