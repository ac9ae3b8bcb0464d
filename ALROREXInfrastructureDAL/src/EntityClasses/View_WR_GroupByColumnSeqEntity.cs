using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'View_WR_GroupByColumnSeq'.<br/><br/></summary>
	[Serializable]
	public class View_WR_GroupByColumnSeqEntity : Schema_WRColumnBaseEntity, ISerializable
	{
		/// <summary>
		/// Cached related View_View entity behind the ViewID foreign key. It is null until the
		/// entity is fetched or assigned, and the sync helpers below keep it and the ViewID field
		/// in step.
		/// </summary>
		private View_ViewEntity _viewID_To_View_View;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>
		/// The static constructor fills the custom property tables once per type, before any
		/// instance or the static CustomProperties accessors can be used.
		/// </summary>
		static View_WR_GroupByColumnSeqEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public View_WR_GroupByColumnSeqEntity()
		{
			SetName("View_WR_GroupByColumnSeqEntity");
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public View_WR_GroupByColumnSeqEntity(IEntityFields2 fields):
			base(fields)
		{
			SetName("View_WR_GroupByColumnSeqEntity");
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this entity instance.</param>
		public View_WR_GroupByColumnSeqEntity(IValidator validator):
			base(validator)
		{
			SetName("View_WR_GroupByColumnSeqEntity");
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for View_WR_GroupByColumnSeq which data should be fetched into this View_WR_GroupByColumnSeq object</param>
		public View_WR_GroupByColumnSeqEntity(System.Int32 id):
			base(id)
		{
			SetName("View_WR_GroupByColumnSeqEntity");
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for View_WR_GroupByColumnSeq which data should be fetched into this View_WR_GroupByColumnSeq object</param>
		/// <param name="validator">The custom validator object for this entity instance.</param>
		public View_WR_GroupByColumnSeqEntity(System.Int32 id, IValidator validator):
			base(id, validator)
		{
			SetName("View_WR_GroupByColumnSeqEntity");
		}

		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2229")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected View_WR_GroupByColumnSeqEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// When serialization optimization is All, the related view is never written by
			// GetObjectData, so there is nothing to read back here.
			if (SerializationHelper.Optimization != SerializationOptimization.All)
			{
				// The key must match the name used in GetObjectData. If it is renamed on only one
				// side, deserialization fails to find the value.
				_viewID_To_View_View = (View_ViewEntity)info.GetValue("_viewID_To_View_View", typeof(View_ViewEntity));
				if (_viewID_To_View_View!=null)
				{
					// Subscribing again to the view's AfterSave restores the event wiring, because
					// event subscriptions do not survive serialization.
					_viewID_To_View_View.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				// This fixup runs only after the related view has been restored, so it sees the
				// complete object graph.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Performs the desync setup when a FK field has been changed. The entity referenced based on the FK field will be dereferenced and if possible a new related entity object is created and referenced which is set sync'ed. If that's not possible the reference is set to null.</summary>
		/// <param name="fieldIndex">Index of the field which represents the FK field.</param>
		protected override void PerformDesyncSetupFKFieldChange(System.Int32 fieldIndex)
		{
			switch((View_WR_GroupByColumnSeqFieldIndex)fieldIndex)
			{
				// A change to ViewID makes the cached view stale. The reference is dropped and the
				// view is signalled, but the FK field is left alone because it already holds the
				// new value.
				case View_WR_GroupByColumnSeqFieldIndex.ViewID:
					DesetupSyncViewID_To_View_View(true, false);
					break;
				// Any other FK, such as the column link, belongs to the base column entity.
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>returns the inheritance info provider instance of the project this entity instance is located in.</summary>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				// The case string must match the navigator name used in MemberNames,
				// GetRelatedData and the prefetch path.
				case "ViewID_To_View_View":
					this.ViewID_To_View_View = (View_ViewEntity)entity;
					break;
				default:
					base.SetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}
		/// <summary>Gets the relations collection which maps between the field specified and a 0..1 / 1 relationship</summary>
		/// <returns>the requested RelationCollection</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations collection which maps between the field specified and a 0..1 / 1 relationship</summary>
		/// <returns>the requested RelationCollection</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ViewID_To_View_View":
					toReturn.Add(Relations.View_ViewEntityUsingViewID);
					break;
				// Field names this type does not know fall through to the base type, so inherited
				// navigators still resolve. For those names the locally created collection is
				// thrown away.
				default:
					toReturn = Schema_WRColumnBaseEntity.GetRelationsForField(fieldName);
					break;
			}
 			return toReturn;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// This entity adds no one-way relations of its own, so the count stays 0 and the
			// answer for null comes entirely from the base.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return (numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null);
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ViewID_To_View_View":
					SetupSyncViewID_To_View_View(relatedEntity);
					break;
				default:
					base.SetRelatedEntity(relatedEntity, fieldName);
					break;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				// The resetFKFields argument is true here, so unsetting from the view side also
				// clears ViewID. The signal argument is false because the view started the call
				// and must not be called back.
				case "ViewID_To_View_View":
					DesetupSyncViewID_To_View_View(false, true);
					break;
				default:
					base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
					break;
			}
		}

		/// <summary>Gets a list of all entities which depend on this entity. This means that those entities can't be deleted without de-relating them from this entity first.</summary>
		/// <returns>A list with all entity objects which depend on this entity</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			toReturn.AddRange(base.GetDependingRelatedEntities());
			return toReturn;
		}
		/// <summary>Gets a collection of all entities which are related with this entity and this entity has a dependency on. This means that the referenced entities can't be deleted when this entity has to be deleted, without first de-relating them from this entity.</summary>
		/// <returns>A list with all entity objects which are related with this entity and this entity has a dependency on.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The owning view is returned as something this row depends on, so the view cannot be
			// deleted before this row is detached.
			if(_viewID_To_View_View!=null)
			{
				toReturn.Add(_viewID_To_View_View);
			}
			toReturn.AddRange(base.GetDependentRelatedEntities());
			return toReturn;
		}

		/// <summary>Gets a list with 1:n or n:m related collections.</summary>
		/// <returns>A list with all 1:n and n:m related collections</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override IInheritanceInfo GetInheritanceInfo()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_GroupByColumnSeqEntity", false);
		}
		
		/// <summary>returns a predicate expression which filters on this entity</summary>
		/// <returns>a predicate expression to apply as a filter in a query</returns>
		public static IPredicateExpression GetEntityTypeFilter()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("View_WR_GroupByColumnSeqEntity", false);
		}

		/// <summary>returns a predicate expression which filters on this entity</summary>
		/// <param name="negate">Flag to produce a NOT filter, so NOT (entity type filter)</param>
		/// <returns>a predicate expression to apply as a filter in a query</returns>
		public static IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("View_WR_GroupByColumnSeqEntity", negate);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// This condition must mirror the one in the deserialization constructor, otherwise the
			// reader expects a value that was never written.
			if (SerializationHelper.Optimization != SerializationOptimization.All)
			{
				// An entity marked for deletion serializes a null view, so the deleted row does
				// not carry its parent graph along.
				info.AddValue("_viewID_To_View_View", (!this.MarkedForDeletion?_viewID_To_View_View:null));
			}

			base.GetObjectData(info, context);

		}

		/// <summary>Tests the original value of the field represented by the passed in field index for NULL</summary>
		/// <param name="fieldIndex">field index</param>
		public bool TestOriginalFieldValueForNull(View_WR_GroupByColumnSeqFieldIndex fieldIndex)
		{
			// This reads the field's stored null state rather than the current value, unlike
			// TestCurrentFieldValueForNull below.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Tests the current value of the field represented by the passed in field index for NULL</summary>
		/// <param name="fieldIndex">field index</param>
		public bool TestCurrentFieldValueForNull(View_WR_GroupByColumnSeqFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		/// <summary>Checks whether this entity object is of the type specified by the type filter.</summary>
		/// <param name="typeOfEntity">The type filter (EntityType) to compare this entity object's inheritance hierarchy type against.</param>
		/// <returns>true if this entity is of the type specified by the type filter, false otherwise</returns>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(System.Int32 typeOfEntity)
		{
			return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("View_WR_GroupByColumnSeqEntity", ((EntityType)typeOfEntity).ToString());
		}

		/// <summary>Returns a list of all relations of this entity with target entities EXCLUDING m:n related entities, which are 'topmost' in the entity inheritance structure (are not a subtype itself) </summary>
		/// <returns>a list of IEntityRelation instances</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new View_WR_GroupByColumnSeqRelations().GetAllRelations();
		}

		/// <summary>Returns a new relation predicate bucket which filters on the View_View entity related to this entity.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoViewID_To_View_View()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// The bucket is built from the current ViewID, so it can be used to fetch the parent
			// view without loading it first.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_ViewFields.ID, null, ComparisonOperator.Equal, this.ViewID));

			return bucket;
		}

		/// <summary>CreateFields template method of EntityFactory implementation class. Override this method to create your own IEntityFields object (factory) and return it.</summary>
		/// <returns>With the core framework issued EntityFields object.</returns>
		protected override IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.View_WR_GroupByColumnSeqEntity);
		}

		/// <summary>DefaultValueInitialiser aid method for the entity factory to initialize a default value for a given field based on the fieldType passed in.</summary>
		/// <returns>default value provider for the fields.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ALROREX.Infrastructure.DAL.HelperClasses.TypeDefaultValue();
		}

		/// <summary>CreateFactory template method. Override in derived class to specify the IEntityFactory object for this entity.</summary>
		/// <returns>The freshly created factory object.</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_WR_GroupByColumnSeqEntityFactory));
		}

		/// <summary>Adds the member entity collections queue with related entity collections. Override in derived class if the entity has related entities..</summary>
		/// <param name="collectionsQueue">queue to add the collections to.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Gets the from member entity collections queue with the member entity collections stored in the queue. Used by entity injection infrastructure.Override in derived class if the entity has related entities..</summary>
		/// <param name="collectionsQueue">queue to get the collections from.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Determines whether this entity has the populated member entity collections.</summary>
		/// <returns>true if at least one member entity collection is populated. En entity in the inheritance hierarchy returns always true.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue to store member entity collections in.</summary>
		/// <param name="collectionsQueue">queue to create the collections in.</param>
		/// <param name="requiredQueue">required queue to create bit array stating which member entity collections are actually required to fetch. Useful for entities which are a subtype. It will only fetch those collections which are mentioned as required. For other collections, new (empty) collections objects are created.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		/// <summary>Gets a dictionary with the name of a navigator as the key and the related entity as the value.</summary>
		/// <returns>A Dictionary with String, object pairs</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// The base dictionary already holds the inherited navigators. Adding the same key
			// twice would throw.
			var toReturn = base.GetRelatedData();
			toReturn.Add("ViewID_To_View_View", this._viewID_To_View_View);

			return toReturn;
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Each custom field table starts empty, but every field name still needs an entry so
			// lookups by field name succeed.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();

			// Entity field custom properties
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsExpanded", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ViewID", fieldHashtable);
		}
		#endregion

		/// <summary>Adds the internal sub-Entities into the ActiveContext of all sub-Entities. Used by inheritance related queries and fetches</summary>
		protected override void AddInternalsToContext()
		{
			// The related view is moved into this entity's context first, so both share one
			// unique-instance scope.
			if(_viewID_To_View_View != null)
			{
				_viewID_To_View_View.ActiveContext = base.ActiveContext;
			}
			base.AddInternalsToContext();
		}

		/// <summary>Initializes the class members</summary>
		protected override void InitClassMembers()
		{
			base.InitClassMembers();
			_viewID_To_View_View = null;
		}
		/// <summary>Clears the sync logic member _viewID_To_View_View and sets the related FK fields to NULL.</summary>
		/// <param name="signalRelatedEntity">if set to true it will call an UnsetRelatedEntity on that instance with the value 'this', resulting in a recursive delete</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncViewID_To_View_View(bool signalRelatedEntity, bool resetFKFields)
		{
			// The collection name given here must match the one the view uses for its rows. The
			// ViewID field index is the FK that gets reset when resetFKFields is true.
			base.PerformDesetupSyncRelatedEntity( _viewID_To_View_View, new PropertyChangedEventHandler( OnViewID_To_View_ViewPropertyChanged ), "ViewID_To_View_View", Relations.View_ViewEntityUsingViewID, true, signalRelatedEntity, "View_WR_GroupByColumnSeq_CollectionVia_ViewID", resetFKFields, new int[] { (int)View_WR_GroupByColumnSeqFieldIndex.ViewID } );
			_viewID_To_View_View = null;
		}

		/// <summary>setups the sync logic for member _viewID_To_View_View</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncViewID_To_View_View(IEntity2 relatedEntity)
		{
			// Assigning the same instance again is a no-op. Without this check the relation would
			// be torn down and rebuilt, firing needless events.
			if(_viewID_To_View_View!= relatedEntity)
			{
				// The old view is detached and both sides are signalled before the new one is
				// stored, so the old view's collection no longer lists this row.
				DesetupSyncViewID_To_View_View(true, true);
				_viewID_To_View_View = (View_ViewEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _viewID_To_View_View, new PropertyChangedEventHandler( OnViewID_To_View_ViewPropertyChanged ), "ViewID_To_View_View", Relations.View_ViewEntityUsingViewID, true, new string[] { } );
			}
		}


		/// <summary>Handles property changed events of related entity and their subtypes.</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments.</param>
		private void OnViewID_To_View_ViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}


		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this View_WR_GroupByColumnSeqEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected override void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			base.InitClassEmpty(validator, fields);
		}

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static View_WR_GroupByColumnSeqRelations Relations
		{
			// A new relations object is created on every access, so callers must not rely on
			// reference identity.
			get	{ return new View_WR_GroupByColumnSeqRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entity of type 'View_View' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathViewID_To_View_View
		{
			get
			{
				// The prefetch path loads the single parent view as a many-to-one relation. It
				// uses the first entry of the relation collection, which is the only one for this
				// navigator.
				return new PrefetchPathElement2(new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(View_ViewEntityFactory))), (IEntityRelation)GetRelationsForField("ViewID_To_View_View")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_GroupByColumnSeqEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, 0, null, null, null, null, "ViewID_To_View_View", RelationType.ManyToOne);
			}
		}

		/// <summary>Gets the custom properties hashtable per enum value of related entity or entity field</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return View_WR_GroupByColumnSeqEntity.CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties of the entity fields. Keys are fieldnames as used in the LLBLGen Pro project.Key is fieldname, value is dictionary per user-defined fieldname / value pair.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return View_WR_GroupByColumnSeqEntity.FieldsCustomProperties;}
		}
		/// <summary> Gets / sets the value of the 'ID' field.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "WR_GroupByColumnSeq"."ID".<br/>Table field type characteristics (type, precision, scale, length): SerialIdentity, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): false, true</remarks>
		public override System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)View_WR_GroupByColumnSeqFieldIndex.ID, true); }
			set	{ SetValue((int)View_WR_GroupByColumnSeqFieldIndex.ID, value); }		}

		/// <summary> Gets / sets the value of the 'IsExpanded'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "WR_GroupByColumnSeq"."IsExpanded".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): false, false</remarks>
		public virtual System.Boolean IsExpanded
		{
			get { return (System.Boolean)GetValue((int)View_WR_GroupByColumnSeqFieldIndex.IsExpanded, true); }
			set	{ SetValue((int)View_WR_GroupByColumnSeqFieldIndex.IsExpanded, value); }		}

		/// <summary> Gets / sets the value of the 'ViewID'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "WR_GroupByColumnSeq"."ViewID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): false, false</remarks>
		public virtual System.Int32 ViewID
		{
			get { return (System.Int32)GetValue((int)View_WR_GroupByColumnSeqFieldIndex.ViewID, true); }
			set	{ SetValue((int)View_WR_GroupByColumnSeqFieldIndex.ViewID, value); }		}


		/// <summary> Gets / sets related entity of type 'View_ViewEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual View_ViewEntity ViewID_To_View_View
		{
			get { return _viewID_To_View_View; }
			set
			{
				// During deserialization the link is wired directly, because the related view's
				// collection is still being rebuilt and must not be signalled.
				if(this.IsDeserializing)
				{
					SetupSyncViewID_To_View_View(value);
				}
				else
				{
					// Setting null asks the current view to drop this row. The sync logic then
					// clears the cached reference and ViewID.
					if(value==null)
					{
						if(_viewID_To_View_View != null)
						{
							_viewID_To_View_View.UnsetRelatedEntity(this, "View_WR_GroupByColumnSeq_CollectionVia_ViewID");
						}
					}
					else
					{
						// A non-null view adds this row through the view's own collection. That
						// call comes back into SetRelatedEntity, which stores the reference and
						// copies the FK.
						if(_viewID_To_View_View!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "View_WR_GroupByColumnSeq_CollectionVia_ViewID");
						}
					}
				}
			}
		}

		/// <summary>returns the InheritanceHierarchyType value of the inheritance hierarchy this entity instance is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.TargetPerEntity; } }

		/// <summary>Gets whether this entity is a subtype.</summary>
		protected override bool LLBLGenProIsSubType { get { return true; } }
		
		/// <summary>Returns the value of the subtype indicator field. If the LLBLGenProIsSubType returns false, this property will throw a NotSupportedException.</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			// This is the discriminator value that marks a row in the shared hierarchy table as
			// this subtype.
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_GroupByColumnSeqEntity; }
		}
		#endregion


		/// <summary>Contains the field names which are used as members in this and possibly all sub entities</summary>
		public static class MemberNames
		{
			/// <summary>Member name ColumnID_To_Schema_ColumnBase</summary>
			public static readonly string ColumnID_To_Schema_ColumnBase = "ColumnID_To_Schema_ColumnBase";
			/// <summary>Member name ViewID_To_View_View</summary>
			public static readonly string ViewID_To_View_View = "ViewID_To_View_View";
			/// <summary>Member name View_SubView_CollectionVia_SubFKColumnID</summary>
			public static readonly string View_SubView_CollectionVia_SubFKColumnID = "View_SubView_CollectionVia_SubFKColumnID";
			/// <summary>Member name View_View_CollectionVia_View_SubView_</summary>
			public static readonly string View_View_CollectionVia_View_SubView_ = "View_View_CollectionVia_View_SubView_";
			/// <summary>Member name View_View_CollectionVia_View_SubView</summary>
			public static readonly string View_View_CollectionVia_View_SubView = "View_View_CollectionVia_View_SubView";
		}

	}
}
