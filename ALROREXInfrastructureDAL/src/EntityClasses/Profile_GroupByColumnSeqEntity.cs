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
	/// <summary>
	/// Entity class which represents the entity 'Profile_GroupByColumnSeq'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class Profile_GroupByColumnSeqEntity : CommonEntityBase, ISerializable
	{
		private Profile_ProfileEntity _profileID_To_Profile_Profile;
		private View_WR_ColumnEntity _viewColumnID_To_View_WR_Column;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name ProfileID_To_Profile_Profile</summary>
			public static readonly string ProfileID_To_Profile_Profile = "ProfileID_To_Profile_Profile";
			/// <summary>Member name ViewColumnID_To_View_WR_Column</summary>
			public static readonly string ViewColumnID_To_View_WR_Column = "ViewColumnID_To_View_WR_Column";
		}

		#region Class Constructors
		/// <summary>
		/// Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.
		/// </summary>
		static Profile_GroupByColumnSeqEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <remarks>Uses an empty validator object for validation, which will always validate to true. Is db agnostic, will fetch entity
		/// typed Field objects from the DQE specified by the preprocessor instruction CoreDbms</remarks>
		public Profile_GroupByColumnSeqEntity()
			: base("Profile_GroupByColumnSeqEntity")
		{
			// New instances get no validator and a fresh fields object from the factory.
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <remarks>Uses the passed fields object. It uses the passed in fields as the object's fields, so make sure it's not in use already. Construct a new EntityFields object to pass a
		/// different/new set.</remarks>
		public Profile_GroupByColumnSeqEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
			: base("Profile_GroupByColumnSeqEntity")
		{
			// The passed fields object becomes this entity's own, with no copy, so it must not be
			// shared with another entity.
			InitClassEmpty(null, fields);
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="validator">The Validator instance which has to be used to validate the entity. Won't be used if null.</param>
		/// <remarks> Is db agnostic, will fetch entity
		/// typed Field objects from the DQE specified by the preprocessor instruction CoreDbms</remarks>
		public Profile_GroupByColumnSeqEntity(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator)
			: base("Profile_GroupByColumnSeqEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
					
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="iD">PK value for Profile_GroupByColumnSeq which data should be fetched into this Profile_GroupByColumnSeq object</param>
		/// <remarks>Uses an empty validator object for validation, which will always validate to true. Is db agnostic, will fetch entity
		/// typed Field objects from the DQE specified by the preprocessor instruction CoreDbms</remarks>
		public Profile_GroupByColumnSeqEntity(System.Int32 iD):this(iD, null)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="iD">PK value for Profile_GroupByColumnSeq which data should be fetched into this Profile_GroupByColumnSeq object</param>
		/// <param name="validator">The Validator instance which has to be used to validate the entity. Won't be used if null.</param>
		/// <remarks> Is db agnostic, will fetch entity
		/// typed Field objects from the DQE specified by the preprocessor instruction CoreDbms</remarks>
		public Profile_GroupByColumnSeqEntity(System.Int32 iD, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator)
			: base("Profile_GroupByColumnSeqEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// The ID is set after InitClassEmpty, so the instance is still IsNew with only its
			// primary key filled. It holds no data from the database until an adapter fetches it.
			this.ID = iD;
		}

		/// <summary>
		/// Protected Constructor for deserialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Profile_GroupByColumnSeqEntity(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Related entities are written and read only when serialization is not in Fast mode.
			// In Fast mode this constructor leaves both navigator fields null and skips
			// FixupDeserialization, so the base class alone must restore the graph.
			if(SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				_profileID_To_Profile_Profile = (Profile_ProfileEntity)info.GetValue("_profileID_To_Profile_Profile", typeof(Profile_ProfileEntity));
				if(_profileID_To_Profile_Profile!=null)
				{
					// Event handlers are not serialized (see GetObjectData), so the AfterSave
					// subscription is re-attached to each restored related entity. Without it,
					// this record would not react when a related profile or column is saved after
					// a round trip.
					_profileID_To_Profile_Profile.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				_viewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)info.GetValue("_viewColumnID_To_View_WR_Column", typeof(View_WR_ColumnEntity));
				if(_viewColumnID_To_View_WR_Column!=null)
				{
					_viewColumnID_To_View_WR_Column.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				// Runs only after both navigator fields are assigned, so the fixup sees the
				// complete related data for this entity.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}
		#endregion
		

		/// <summary>Performs the desync setup when a field which is mapped to a PK field is changed. For that reason this method has to be called BEFORE the actual update</summary>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// This is called before a foreign key field takes its new value. Changing ProfileID or
			// ViewColumnID detaches the matching related entity and signals it, but leaves the key
			// fields as they are, since the caller is about to overwrite them.
			switch((Profile_GroupByColumnSeqFieldIndex)fieldIndex)
			{
				case Profile_GroupByColumnSeqFieldIndex.ProfileID:
					DesetupSyncProfileID_To_Profile_Profile(true, false);
					break;
				case Profile_GroupByColumnSeqFieldIndex.ViewColumnID:
					DesetupSyncViewColumnID_To_View_WR_Column(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}



		/// <summary> Returns the IInheritanceInfoProvider instance for this entity class.</summary>
		/// <returns></returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Sets the related entity property to the entity specified.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 entity)
		{
			switch(propertyName)
			{
				case "ProfileID_To_Profile_Profile":
					// The name is mapped onto the typed property, so the full two-way sync runs.
					// An unknown name is ignored.
					this.ProfileID_To_Profile_Profile = (Profile_ProfileEntity)entity;
					break;
				case "ViewColumnID_To_View_WR_Column":
					this.ViewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)entity;
					break;
				default:
					break;
			}
		}
		/// <summary>Gets the relations a certain fieldName of this entity is involved with, so it will return the relation(s) where the field referenced with
		/// fieldName is the PK or the FK side of an equal field ==.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns></returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Gets the relations a certain fieldName of this entity is involved with, so it will return the relation(s) where the field referenced with
		/// fieldName is the PK or the FK side of an equal field ==.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			// A new collection on each call. An unknown field name gives an empty collection.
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

		/// <summary>Returns true if the passed in propertyname is the name of a 1:1 relation in which this 
		/// entity is the P side. </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					if(numberOfOneWayRelations > 0)
					{
						return true;
					}
					else
					{
						return base.CheckOneWayRelations(null);
					}
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary>Sets the related entity property to the entity specified.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ProfileID_To_Profile_Profile":
					// Called by the related entity. It sets up the local link only and does not
					// signal the related entity back.
					SetupSyncProfileID_To_Profile_Profile(relatedEntity);
					break;
				case "ViewColumnID_To_View_WR_Column":
					SetupSyncViewColumnID_To_View_WR_Column(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ProfileID_To_Profile_Profile":
					// Called by the related side while it removes this record. The key field is
					// reset and the related entity is not signalled back, which avoids a second
					// round of calls.
					DesetupSyncProfileID_To_Profile_Profile(false, true);
					break;
				case "ViewColumnID_To_View_WR_Column":
					DesetupSyncViewColumnID_To_View_WR_Column(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a list of all entities which depend on this entity. </summary>
		/// <returns></returns>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities()
		{
			// Nothing depends on this record, so the list is always empty.
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			return toReturn;
		}

		/// <summary> Gets a list of all entities this entity depends on (so all m:1 related entities). </summary>
		/// <returns></returns>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities()
		{
			// The profile and the column are dependencies that must exist before this record is
			// saved. Null navigators are left out, so the list may hold zero, one or two entries.
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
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

		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns></returns>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections()
		{
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				// A record marked for deletion writes null for both related entities, so deleting
				// it does not carry its profile and column across the wire. The keys
				// "_profileID_To_Profile_Profile" and "_viewColumnID_To_View_WR_Column" must match
				// the names read back in the deserialization constructor.
				info.AddValue("_profileID_To_Profile_Profile", (!this.MarkedForDeletion?_profileID_To_Profile_Profile:null));
				info.AddValue("_viewColumnID_To_View_WR_Column", (!this.MarkedForDeletion?_viewColumnID_To_View_WR_Column:null));
			}
			// The base data is written after the navigator values in both modes. In Fast mode only
			// the base data is written.
			base.GetObjectData(info, context);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(Profile_GroupByColumnSeqFieldIndex fieldIndex)
		{
			return ((IEntityFieldCore)base.Fields[(int)fieldIndex]).IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(Profile_GroupByColumnSeqFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list of all the EntityRelation objects the type of this instance has.</summary>
		/// <returns>A list of all the EntityRelation objects the type of this instance has. Hierarchy relations are excluded.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Profile_GroupByColumnSeqRelations().GetAllRelations();
		}

		/// <summary>Returns a new IRelationPredicateBucket object which contains the filter for the related entity of type 'Profile_Profile' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfileID_To_Profile_Profile()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// This filter is built from the current ProfileID value. If the key changes after the
			// bucket is created, the bucket is not updated.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_ProfileFields.ID, null, ComparisonOperator.Equal, this.ProfileID));
			return bucket;
		}

		/// <summary>Returns a new IRelationPredicateBucket object which contains the filter for the related entity of type 'View_WR_Column' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoViewColumnID_To_View_WR_Column()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// This filter is built from the current ViewColumnID.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_WR_ColumnFields.ID, null, ComparisonOperator.Equal, this.ViewColumnID));
			return bucket;
		}

		/// <summary>Creates a new instance of the fields object for this entity.</summary>
		/// <returns>Fields object for this entity</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.Profile_GroupByColumnSeqEntity);
		}

		/// <summary>Creates a new instance of the type default value provider.</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Profile_GroupByColumnSeqEntityFactory));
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

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// Both keys are always present, and their values may be null when no related entity is
			// loaded.
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ProfileID_To_Profile_Profile", _profileID_To_Profile_Profile);
			toReturn.Add("ViewColumnID_To_View_WR_Column", _viewColumnID_To_View_WR_Column);
			return toReturn;
		}

		/// <summary> Adds the internals to the active context. </summary>
		protected override void AddInternalsToContext()
		{
			// Passes the context on to loaded related entities so that they share its unique
			// instances.
			if(_profileID_To_Profile_Profile!=null)
			{
				_profileID_To_Profile_Profile.ActiveContext = base.ActiveContext;
			}
			if(_viewColumnID_To_View_WR_Column!=null)
			{
				_viewColumnID_To_View_WR_Column.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Navigators start empty. Dependency injection runs after that, so injected members
			// are not overwritten.
			_profileID_To_Profile_Profile = null;
			_viewColumnID_To_View_WR_Column = null;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Runs once from the static constructor. Each mapped field gets an empty dictionary,
			// so lookups by these five names never fail. Any other name throws a key-not-found
			// exception.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ProfileID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ViewColumnID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsExpanded", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Sequence", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _profileID_To_Profile_Profile</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncProfileID_To_Profile_Profile(bool signalRelatedEntity, bool resetFKFields)
		{
			// Passes the ProfileID field index so that, when resetFKFields is true, that key is
			// cleared along with the reference. "Profile_GroupByColumnSeq_CollectionVia_ProfileID"
			// names the reverse side on the profile entity and must match the name used in the
			// property setter.
			base.PerformDesetupSyncRelatedEntity(_profileID_To_Profile_Profile, new PropertyChangedEventHandler(OnProfileID_To_Profile_ProfilePropertyChanged), "ProfileID_To_Profile_Profile", Relations.Profile_ProfileEntityUsingProfileID, true, signalRelatedEntity, "Profile_GroupByColumnSeq_CollectionVia_ProfileID", resetFKFields, new int[] { (int)Profile_GroupByColumnSeqFieldIndex.ProfileID });
			// The field is cleared even when it was already null, so after this call the navigator
			// is always empty.
			_profileID_To_Profile_Profile = null;
		}

		/// <summary> setups the sync logic for member _profileID_To_Profile_Profile</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncProfileID_To_Profile_Profile(IEntity2 relatedEntity)
		{
			// Reference comparison. Assigning the entity that is already set does nothing, which
			// stops endless set/unset ping-pong between the two sides.
			if(_profileID_To_Profile_Profile!=relatedEntity)
			{
				// The old profile is detached first, signalled, and its key reset, before the new
				// one is stored. Reversing this order would unsubscribe the handler from the new
				// entity instead of the old one.
				DesetupSyncProfileID_To_Profile_Profile(true, true);
				_profileID_To_Profile_Profile = (Profile_ProfileEntity)relatedEntity;
				// Subscribes to property changes and syncs ProfileID from the related entity's ID.
				// If the profile is new, the key is filled in when that profile is saved.
				base.PerformSetupSyncRelatedEntity(_profileID_To_Profile_Profile, new PropertyChangedEventHandler(OnProfileID_To_Profile_ProfilePropertyChanged), "ProfileID_To_Profile_Profile", Relations.Profile_ProfileEntityUsingProfileID, true, new string[] { });
			}
		}

		/// <summary>Handles property change events of properties in a related entity.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnProfileID_To_Profile_ProfilePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Removes the sync logic for member _viewColumnID_To_View_WR_Column</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncViewColumnID_To_View_WR_Column(bool signalRelatedEntity, bool resetFKFields)
		{
			// Mirrors the profile desync for the column side. The field index ViewColumnID and the
			// reverse name "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID" must stay paired.
			base.PerformDesetupSyncRelatedEntity(_viewColumnID_To_View_WR_Column, new PropertyChangedEventHandler(OnViewColumnID_To_View_WR_ColumnPropertyChanged), "ViewColumnID_To_View_WR_Column", Relations.View_WR_ColumnEntityUsingViewColumnID, true, signalRelatedEntity, "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID", resetFKFields, new int[] { (int)Profile_GroupByColumnSeqFieldIndex.ViewColumnID });
			_viewColumnID_To_View_WR_Column = null;
		}

		/// <summary> setups the sync logic for member _viewColumnID_To_View_WR_Column</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncViewColumnID_To_View_WR_Column(IEntity2 relatedEntity)
		{
			// Reference comparison, as for the profile navigator, so re-assigning the same column
			// is a no-op.
			if(_viewColumnID_To_View_WR_Column!=relatedEntity)
			{
				// Detach and reset the old column before storing and syncing the new one.
				DesetupSyncViewColumnID_To_View_WR_Column(true, true);
				_viewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity(_viewColumnID_To_View_WR_Column, new PropertyChangedEventHandler(OnViewColumnID_To_View_WR_ColumnPropertyChanged), "ViewColumnID_To_View_WR_Column", Relations.View_WR_ColumnEntityUsingViewColumnID, true, new string[] { });
			}
		}

		/// <summary>Handles property change events of properties in a related entity.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnViewColumnID_To_View_WR_ColumnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Profile_GroupByColumnSeqEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Order matters. The fields and the IsNew flag must be in place before
			// InitClassMembers and the OnInitialized hook run.
			OnInitializing();
			base.Fields = fields;
			// Marks the record for insert rather than update when it is saved.
			base.IsNew = true;
			base.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}
		

		/// <summary>Gets a value indicating whether the field list is generated for a derived element</summary>
		/// <value>true if this entity class is generated for a derived element</value>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}
		
		#region Class Property Declarations
		/// <summary>
		/// Gets the Relations collection with the relations defined which bind this entity to other entities in the database.
		/// </summary>
		public static ALROREX.Infrastructure.DAL.RelationClasses.Profile_GroupByColumnSeqRelations Relations
		{
			// A new relations object is returned on each access, so callers can change the result
			// without affecting each other.
			get	{ return new ALROREX.Infrastructure.DAL.RelationClasses.Profile_GroupByColumnSeqRelations(); }
		}

		/// <summary>
		/// Gets the custom properties for this entity type
		/// </summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		
		/// <summary> Gets an IPrefetchPathElement2 object which contains all the information to prefetch the related 
		/// entities for the navigator specified, for this entity. </summary>
		/// <value>IPrefetchPathElement2 ready to use in a prefetch path.</value>
		public static IPrefetchPathElement2 PrefetchPathProfileID_To_Profile_Profile
		{
			// Index 0 is safe only because GetRelationsForField returns exactly one relation for
			// this name. Renaming the navigator string in one place alone would make this throw.
			get { return new PrefetchPathElement2(new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Profile_ProfileEntityFactory))), (IEntityRelation)GetRelationsForField("ProfileID_To_Profile_Profile")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Profile_GroupByColumnSeqEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_ProfileEntity, 0, null, null, null, null, "ProfileID_To_Profile_Profile", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}
		/// <summary> Gets an IPrefetchPathElement2 object which contains all the information to prefetch the related 
		/// entities for the navigator specified, for this entity. </summary>
		/// <value>IPrefetchPathElement2 ready to use in a prefetch path.</value>
		public static IPrefetchPathElement2 PrefetchPathViewColumnID_To_View_WR_Column
		{
			// Same single-relation rule as the profile prefetch path. The relation is many-to-one,
			// so at most one column is fetched per record.
			get { return new PrefetchPathElement2(new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_WR_ColumnEntityFactory))), (IEntityRelation)GetRelationsForField("ViewColumnID_To_View_WR_Column")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Profile_GroupByColumnSeqEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, 0, null, null, null, null, "ViewColumnID_To_View_WR_Column", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>
		/// Gets the custom properties hashtable per field for this entity type
		/// </summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties for the fields of this entity type</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The ID property of the Entity Profile_GroupByColumnSeq<br/><br/></summary>
		public virtual System.Int32 ID
		{
			// The casts assume the field holds a value of the property type. A null database value
			// therefore depends on what GetValue returns for that type.
			get { return (System.Int32)GetValue((int)Profile_GroupByColumnSeqFieldIndex.ID, true); }
			set	{ SetValue((int)Profile_GroupByColumnSeqFieldIndex.ID, value); }
		}
		/// <summary> The ProfileID property of the Entity Profile_GroupByColumnSeq<br/><br/></summary>
		public virtual System.Int32 ProfileID
		{
			get { return (System.Int32)GetValue((int)Profile_GroupByColumnSeqFieldIndex.ProfileID, true); }
			set	{ SetValue((int)Profile_GroupByColumnSeqFieldIndex.ProfileID, value); }
		}
		/// <summary> The ViewColumnID property of the Entity Profile_GroupByColumnSeq<br/><br/></summary>
		public virtual System.Int32 ViewColumnID
		{
			get { return (System.Int32)GetValue((int)Profile_GroupByColumnSeqFieldIndex.ViewColumnID, true); }
			set	{ SetValue((int)Profile_GroupByColumnSeqFieldIndex.ViewColumnID, value); }
		}
		/// <summary> The IsExpanded property of the Entity Profile_GroupByColumnSeq<br/><br/></summary>
		public virtual System.Boolean IsExpanded
		{
			get { return (System.Boolean)GetValue((int)Profile_GroupByColumnSeqFieldIndex.IsExpanded, true); }
			// Whether the group is shown expanded for this profile and column.
			set	{ SetValue((int)Profile_GroupByColumnSeqFieldIndex.IsExpanded, value); }
		}
		/// <summary> The Sequence property of the Entity Profile_GroupByColumnSeq<br/><br/></summary>
		public virtual System.Int32 Sequence
		{
			get { return (System.Int32)GetValue((int)Profile_GroupByColumnSeqFieldIndex.Sequence, true); }
			// Grouping order among the grouped columns of a profile. The code itself places no
			// range or uniqueness rule on it.
			set	{ SetValue((int)Profile_GroupByColumnSeqFieldIndex.Sequence, value); }
		}
		/// <summary> Gets / sets related entity of type 'Profile_ProfileEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual Profile_ProfileEntity ProfileID_To_Profile_Profile
		{
			get	{ return _profileID_To_Profile_Profile; }
			set
			{
				// During deserialization the reverse side may not be built yet, so the link is set
				// up locally without calling back into the related entity.
				if(base.IsDeserializing)
				{
					SetupSyncProfileID_To_Profile_Profile(value);
				}
				else
				{
					// Setting null only asks the current profile to unset this record. The profile
					// then calls UnsetRelatedEntity here, which clears the field. If nothing is
					// set, null does nothing.
					if(value==null)
					{
						if(_profileID_To_Profile_Profile != null)
						{
							_profileID_To_Profile_Profile.UnsetRelatedEntity(this, "Profile_GroupByColumnSeq_CollectionVia_ProfileID");
						}
					}
					else
					{
						// A non-null value is routed through the profile's SetRelatedEntity. That
						// call adds this record to the profile's collection and calls back into
						// SetRelatedEntity here, so both sides stay in sync from one assignment.
						if(_profileID_To_Profile_Profile!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Profile_GroupByColumnSeq_CollectionVia_ProfileID");
						}
					}
				}
			}
		}
		/// <summary> Gets / sets related entity of type 'View_WR_ColumnEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual View_WR_ColumnEntity ViewColumnID_To_View_WR_Column
		{
			get	{ return _viewColumnID_To_View_WR_Column; }
			set
			{
				// Same as for the profile navigator: no callback into the related entity while
				// deserializing.
				if(base.IsDeserializing)
				{
					SetupSyncViewColumnID_To_View_WR_Column(value);
				}
				else
				{
					// Null unsets through the current column, which calls back and clears the
					// field here.
					if(value==null)
					{
						if(_viewColumnID_To_View_WR_Column != null)
						{
							_viewColumnID_To_View_WR_Column.UnsetRelatedEntity(this, "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID");
						}
					}
					else
					{
						// Assignment goes through the column so its collection and this reference
						// change together.
						if(_viewColumnID_To_View_WR_Column!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID");
						}
					}
				}
			}
		}

		
		/// <summary>Returns the InheritanceHierarchyType value for the inheritance hierarchy this type is in. Used for the support for entity inheritance in the Linq provider.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None; }
		}

		/// <summary>Returns a value indicating which entity this entity instance represents. If the Entity class represents the base class of an inheritance
		/// hierarchy, the returned value will specify the actual type the entity class instance represents.</summary>
		/// <value>One of the values of the EntityType enum, specifying the entity this instance represents.</value>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.Profile_GroupByColumnSeqEntity; }
		}
		#endregion
		
		#region Custom Entity Code

		#endregion

		#region Included Code

		#endregion
	}
}
