using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'View_WR_Column'.<br/><br/>
	/// </summary>
	[Serializable]
	public class View_WR_ColumnEntity : Schema_WRColumnBaseEntity, ISerializable
	{
		private EntityCollection <Profile_GroupByColumnSeqEntity> _profile_GroupByColumnSeq_CollectionVia_ViewColumnID;
		private EntityCollection <Profile_HiddenColumnEntity> _profile_HiddenColumn_CollectionVia_ViewColumnID;
		private EntityCollection <Profile_OrderByColumnSeqEntity> _profile_OrderByColumnSeq_CollectionVia_ViewColumnID;
		private EntityCollection <Profile_ReOrderColumnEntity> _profile_ReOrderColumn_CollectionVia_ViewColumnID;
		private EntityCollection <View_WR_RefColumnChainEntity> _view_WR_RefColumnChain_CollectionVia_ViewColumnID;
		private EntityCollection <Profile_ProfileEntity> _profile_Profile_CollectionVia_Profile_OrderByColumnSeq;
		private EntityCollection <Profile_ProfileEntity> _profile_Profile_CollectionVia_Profile_ReOrderColumn;
		private EntityCollection <Profile_ProfileEntity> _profile_Profile_CollectionVia_Profile_GroupByColumnSeq;
		private EntityCollection <Profile_ProfileEntity> _profile_Profile_CollectionVia_Profile_HiddenColumn;
		private View_ViewEntity _viewID_To_View_View;
		
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is created.</summary>
		static View_WR_ColumnEntity()
		{
			// The tables are filled once per AppDomain before any instance exists. Every field has
			// an empty dictionary, so a lookup by field name finds an entry for every field
			// registered here.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public View_WR_ColumnEntity() : base()
		{
			SetName("View_WR_ColumnEntity");
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public View_WR_ColumnEntity(IEntityFields2 fields) : base(fields)
		{
			SetName("View_WR_ColumnEntity");
		}
		
		/// <summary> CTor</summary>
		/// <param name="validator">The validator object for this View_WR_ColumnEntity</param>
		public View_WR_ColumnEntity(IValidator validator) : base(validator)
		{
			SetName("View_WR_ColumnEntity");
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for View_WR_Column which data should be fetched into this View_WR_Column object</param>
		public View_WR_ColumnEntity(System.Int32 iD) : base(iD)
		{
			SetName("View_WR_ColumnEntity");
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for View_WR_Column which data should be fetched into this View_WR_Column object</param>
		/// <param name="validator">The custom validator object for this View_WR_ColumnEntity</param>
		public View_WR_ColumnEntity(System.Int32 iD, IValidator validator) : base(iD, validator)
		{
			SetName("View_WR_ColumnEntity");
		}

		/// <summary> Protected CTor, for (de)serialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected View_WR_ColumnEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The read order and key names here must match GetObjectData exactly. In Fast mode
			// none of these values are written, so none are read, and the base class restores the
			// graph instead.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_profile_GroupByColumnSeq_CollectionVia_ViewColumnID = (EntityCollection<Profile_GroupByColumnSeqEntity>)info.GetValue("_profile_GroupByColumnSeq_CollectionVia_ViewColumnID", typeof(EntityCollection<Profile_GroupByColumnSeqEntity>));
				_profile_HiddenColumn_CollectionVia_ViewColumnID = (EntityCollection<Profile_HiddenColumnEntity>)info.GetValue("_profile_HiddenColumn_CollectionVia_ViewColumnID", typeof(EntityCollection<Profile_HiddenColumnEntity>));
				_profile_OrderByColumnSeq_CollectionVia_ViewColumnID = (EntityCollection<Profile_OrderByColumnSeqEntity>)info.GetValue("_profile_OrderByColumnSeq_CollectionVia_ViewColumnID", typeof(EntityCollection<Profile_OrderByColumnSeqEntity>));
				_profile_ReOrderColumn_CollectionVia_ViewColumnID = (EntityCollection<Profile_ReOrderColumnEntity>)info.GetValue("_profile_ReOrderColumn_CollectionVia_ViewColumnID", typeof(EntityCollection<Profile_ReOrderColumnEntity>));
				_view_WR_RefColumnChain_CollectionVia_ViewColumnID = (EntityCollection<View_WR_RefColumnChainEntity>)info.GetValue("_view_WR_RefColumnChain_CollectionVia_ViewColumnID", typeof(EntityCollection<View_WR_RefColumnChainEntity>));
				_profile_Profile_CollectionVia_Profile_OrderByColumnSeq = (EntityCollection<Profile_ProfileEntity>)info.GetValue("_profile_Profile_CollectionVia_Profile_OrderByColumnSeq", typeof(EntityCollection<Profile_ProfileEntity>));
				_profile_Profile_CollectionVia_Profile_ReOrderColumn = (EntityCollection<Profile_ProfileEntity>)info.GetValue("_profile_Profile_CollectionVia_Profile_ReOrderColumn", typeof(EntityCollection<Profile_ProfileEntity>));
				_profile_Profile_CollectionVia_Profile_GroupByColumnSeq = (EntityCollection<Profile_ProfileEntity>)info.GetValue("_profile_Profile_CollectionVia_Profile_GroupByColumnSeq", typeof(EntityCollection<Profile_ProfileEntity>));
				_profile_Profile_CollectionVia_Profile_HiddenColumn = (EntityCollection<Profile_ProfileEntity>)info.GetValue("_profile_Profile_CollectionVia_Profile_HiddenColumn", typeof(EntityCollection<Profile_ProfileEntity>));
				_viewID_To_View_View = (View_ViewEntity)info.GetValue("_viewID_To_View_View", typeof(View_ViewEntity));
				// Deserialization bypasses the property setter, so the save callback on the
				// restored view has to be re-attached by hand.
				if(_viewID_To_View_View!=null)
				{
					_viewID_To_View_View.AfterSave += new EventHandler(OnEntityAfterSave);
				}

				// The related data is restored through this fixup step. It must run after every
				// reference above is set.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Performs the desync setup when a FK field has been changed. The related entity (if any) aliased through the FK field will be dereferenced so the relation is removed,
		/// userd by the FK handling update logic The entity referenced will be updated as well if the referenced entity is currently fetched into that entity or if an update is pending. If the relation isn't 1:1, the reference
		/// will be set to null (removing it from the collection it is currently member of). If the relation is 1:1, the referenced entity (if its not already set to be deleted), will be set to be deleted when the entity is saved.
		/// this method is called from the property setter of a FK field, before the field is actually changed. </summary>
		/// <param name="fieldIndex">Index of the field which is being changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((View_WR_ColumnFieldIndex)fieldIndex)
			{
				case View_WR_ColumnFieldIndex.ViewID:
					// When ViewID is about to change, the cached view reference no longer matches
					// it and is dropped first. Here the view is signalled, but ViewID itself is
					// not reset, because the caller is in the middle of writing a new value.
					DesetupSyncViewID_To_View_View(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Gets the inheritance information for the type. This is required to refetch an entity of the right sub-type if only the base type is fetched.</summary>
		/// <returns>Singleton with the inheritance information provider instance for this type.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "ViewID_To_View_View":
					this.ViewID_To_View_View = (View_ViewEntity)entity;
					break;
				case "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID":
					this.Profile_GroupByColumnSeq_CollectionVia_ViewColumnID.Add((Profile_GroupByColumnSeqEntity)entity);
					break;
				case "Profile_HiddenColumn_CollectionVia_ViewColumnID":
					this.Profile_HiddenColumn_CollectionVia_ViewColumnID.Add((Profile_HiddenColumnEntity)entity);
					break;
				case "Profile_OrderByColumnSeq_CollectionVia_ViewColumnID":
					this.Profile_OrderByColumnSeq_CollectionVia_ViewColumnID.Add((Profile_OrderByColumnSeqEntity)entity);
					break;
				case "Profile_ReOrderColumn_CollectionVia_ViewColumnID":
					this.Profile_ReOrderColumn_CollectionVia_ViewColumnID.Add((Profile_ReOrderColumnEntity)entity);
					break;
				case "View_WR_RefColumnChain_CollectionVia_ViewColumnID":
					this.View_WR_RefColumnChain_CollectionVia_ViewColumnID.Add((View_WR_RefColumnChainEntity)entity);
					break;
				case "Profile_Profile_CollectionVia_Profile_OrderByColumnSeq":
					// The four profile collections reached through a link table are read-only for
					// callers. The framework still has to fill them when prefetching or rebuilding
					// the graph, so each add briefly lifts the flag. The flag must be restored
					// afterwards or callers could add profiles without a link row.
					this.Profile_Profile_CollectionVia_Profile_OrderByColumnSeq.IsReadOnly = false;
					this.Profile_Profile_CollectionVia_Profile_OrderByColumnSeq.Add((Profile_ProfileEntity)entity);
					this.Profile_Profile_CollectionVia_Profile_OrderByColumnSeq.IsReadOnly = true;
					break;
				case "Profile_Profile_CollectionVia_Profile_ReOrderColumn":
					this.Profile_Profile_CollectionVia_Profile_ReOrderColumn.IsReadOnly = false;
					this.Profile_Profile_CollectionVia_Profile_ReOrderColumn.Add((Profile_ProfileEntity)entity);
					this.Profile_Profile_CollectionVia_Profile_ReOrderColumn.IsReadOnly = true;
					break;
				case "Profile_Profile_CollectionVia_Profile_GroupByColumnSeq":
					this.Profile_Profile_CollectionVia_Profile_GroupByColumnSeq.IsReadOnly = false;
					this.Profile_Profile_CollectionVia_Profile_GroupByColumnSeq.Add((Profile_ProfileEntity)entity);
					this.Profile_Profile_CollectionVia_Profile_GroupByColumnSeq.IsReadOnly = true;
					break;
				case "Profile_Profile_CollectionVia_Profile_HiddenColumn":
					this.Profile_Profile_CollectionVia_Profile_HiddenColumn.IsReadOnly = false;
					this.Profile_Profile_CollectionVia_Profile_HiddenColumn.Add((Profile_ProfileEntity)entity);
					this.Profile_Profile_CollectionVia_Profile_HiddenColumn.IsReadOnly = true;
					break;
				default:
					base.SetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary>Gets the relations of this entity with a particular fieldname. Used for RelationPredicateBucket object support. If there are no relations for the fieldname, this method will return an empty set.</summary>
		/// <param name="fieldName">Name of field mapped onto the relation to retrieve</param>
		/// <returns>Set with implementations of IEntityRelation of all relations for the passed in field name</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity with a particular fieldname. Used for RelationPredicateBucket object support. If there are no relations for the fieldname, this method will return an empty set.</summary>
		/// <param name="fieldName">Name of field mapped onto the relation to retrieve</param>
		/// <returns>Set with implementations of IEntityRelation of all relations for the passed in field name</returns> 
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ViewID_To_View_View":
					toReturn.Add(Relations.View_ViewEntityUsingViewID);
					break;
				case "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID":
					toReturn.Add(Relations.Profile_GroupByColumnSeqEntityUsingViewColumnID);
					break;
				case "Profile_HiddenColumn_CollectionVia_ViewColumnID":
					toReturn.Add(Relations.Profile_HiddenColumnEntityUsingViewColumnID);
					break;
				case "Profile_OrderByColumnSeq_CollectionVia_ViewColumnID":
					toReturn.Add(Relations.Profile_OrderByColumnSeqEntityUsingViewColumnID);
					break;
				case "Profile_ReOrderColumn_CollectionVia_ViewColumnID":
					toReturn.Add(Relations.Profile_ReOrderColumnEntityUsingViewColumnID);
					break;
				case "View_WR_RefColumnChain_CollectionVia_ViewColumnID":
					toReturn.Add(Relations.View_WR_RefColumnChainEntityUsingViewColumnID);
					break;
				case "Profile_Profile_CollectionVia_Profile_OrderByColumnSeq":
					// For the m:n paths, the link relation is aliased "View_WR_ColumnEntity__" to
					// the link alias, and the second hop joins from that link alias to the
					// profile. GetRelationInfoProfile_Profile_* filters on the
					// "View_WR_ColumnEntity__" alias, so these alias strings must stay identical
					// in both places.
					toReturn.Add(Relations.Profile_OrderByColumnSeqEntityUsingViewColumnID, "View_WR_ColumnEntity__", "Profile_OrderByColumnSeq_", JoinHint.None);
					toReturn.Add(Profile_OrderByColumnSeqEntity.Relations.Profile_ProfileEntityUsingProfileID, "Profile_OrderByColumnSeq_", string.Empty, JoinHint.None);
					break;
				case "Profile_Profile_CollectionVia_Profile_ReOrderColumn":
					toReturn.Add(Relations.Profile_ReOrderColumnEntityUsingViewColumnID, "View_WR_ColumnEntity__", "Profile_ReOrderColumn_", JoinHint.None);
					toReturn.Add(Profile_ReOrderColumnEntity.Relations.Profile_ProfileEntityUsingProfileID, "Profile_ReOrderColumn_", string.Empty, JoinHint.None);
					break;
				case "Profile_Profile_CollectionVia_Profile_GroupByColumnSeq":
					toReturn.Add(Relations.Profile_GroupByColumnSeqEntityUsingViewColumnID, "View_WR_ColumnEntity__", "Profile_GroupByColumnSeq_", JoinHint.None);
					toReturn.Add(Profile_GroupByColumnSeqEntity.Relations.Profile_ProfileEntityUsingProfileID, "Profile_GroupByColumnSeq_", string.Empty, JoinHint.None);
					break;
				case "Profile_Profile_CollectionVia_Profile_HiddenColumn":
					toReturn.Add(Relations.Profile_HiddenColumnEntityUsingViewColumnID, "View_WR_ColumnEntity__", "Profile_HiddenColumn_", JoinHint.None);
					toReturn.Add(Profile_HiddenColumnEntity.Relations.Profile_ProfileEntityUsingProfileID, "Profile_HiddenColumn_", string.Empty, JoinHint.None);
					break;
					default:
					// Any other field name falls through to the base entity's relations. If
					// neither class knows the name, an empty collection comes back rather than an
					// error.
					toReturn = Schema_WRColumnBaseEntity.GetRelationsForField(fieldName);
					break;
			}
			return toReturn;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// No one-way relations are declared for this type, so the answer comes entirely from
			// the base class.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default:
					break;
			}
			return (numberOfOneWayRelations > 0 || base.CheckOneWayRelations(propertyName));
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ViewID_To_View_View":
					SetupSyncViewID_To_View_View(relatedEntity);
					break;
				case "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID":
					this.Profile_GroupByColumnSeq_CollectionVia_ViewColumnID.Add((Profile_GroupByColumnSeqEntity)relatedEntity);
					break;
				case "Profile_HiddenColumn_CollectionVia_ViewColumnID":
					this.Profile_HiddenColumn_CollectionVia_ViewColumnID.Add((Profile_HiddenColumnEntity)relatedEntity);
					break;
				case "Profile_OrderByColumnSeq_CollectionVia_ViewColumnID":
					this.Profile_OrderByColumnSeq_CollectionVia_ViewColumnID.Add((Profile_OrderByColumnSeqEntity)relatedEntity);
					break;
				case "Profile_ReOrderColumn_CollectionVia_ViewColumnID":
					this.Profile_ReOrderColumn_CollectionVia_ViewColumnID.Add((Profile_ReOrderColumnEntity)relatedEntity);
					break;
				case "View_WR_RefColumnChain_CollectionVia_ViewColumnID":
					this.View_WR_RefColumnChain_CollectionVia_ViewColumnID.Add((View_WR_RefColumnChainEntity)relatedEntity);
					break;
				default:
					base.SetRelatedEntity(relatedEntity, fieldName);
					break;
			}
		}
			
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ViewID_To_View_View":
					// When the view removes this column from its side, the related entity is not
					// signalled back (false). Signalling back would recurse into the view's
					// removal logic. The foreign-key field is reset (true).
					DesetupSyncViewID_To_View_View(false, true);
					break;
				case "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID":
					base.PerformRelatedEntityRemoval(this.Profile_GroupByColumnSeq_CollectionVia_ViewColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Profile_HiddenColumn_CollectionVia_ViewColumnID":
					base.PerformRelatedEntityRemoval(this.Profile_HiddenColumn_CollectionVia_ViewColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Profile_OrderByColumnSeq_CollectionVia_ViewColumnID":
					base.PerformRelatedEntityRemoval(this.Profile_OrderByColumnSeq_CollectionVia_ViewColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Profile_ReOrderColumn_CollectionVia_ViewColumnID":
					base.PerformRelatedEntityRemoval(this.Profile_ReOrderColumn_CollectionVia_ViewColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "View_WR_RefColumnChain_CollectionVia_ViewColumnID":
					base.PerformRelatedEntityRemoval(this.View_WR_RefColumnChain_CollectionVia_ViewColumnID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
					break;
			}
		}
		
		/// <summary>Gets a list of all entities which depend upon this entity. By persisting this entity first, those returned can be saved. Used for persistence
		/// or delete actions.</summary>
		/// <returns>List of entities which depend upon this entity.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// This class adds no collections of its own that must be saved after it, so the list
			// comes only from the base.
			List<IEntity2> toReturn = new List<IEntity2>();
			toReturn.AddRange(base.GetDependingRelatedEntities());
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity is depending on, meaning, the entities returned by this method have to be persisted first before this entity can be persisted.
		/// The related entities are those entities which are referenced by the FK fields of this entity.</summary>
		/// <returns>List of entities from related entities this entity depends upon.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The view is listed when it is set because the ViewID foreign key points at it, so it
			// has to be saved before this column.
			if(_viewID_To_View_View!=null)
			{
				toReturn.Add(_viewID_To_View_View);
			}
			toReturn.AddRange(base.GetDependentRelatedEntities());

			return toReturn;
		}

		/// <summary>Gets a list of all EntityCollections this entity references.</summary>
		/// <returns>List of EntityCollections this entity references.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// The four m:n profile collections are left out here on purpose. They are views over
			// link rows, and the five link-entity collections above already carry what gets saved.
			// Accessing the properties here creates them if they are still null.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(Profile_GroupByColumnSeq_CollectionVia_ViewColumnID);
			toReturn.Add(Profile_HiddenColumn_CollectionVia_ViewColumnID);
			toReturn.Add(Profile_OrderByColumnSeq_CollectionVia_ViewColumnID);
			toReturn.Add(Profile_ReOrderColumn_CollectionVia_ViewColumnID);
			toReturn.Add(View_WR_RefColumnChain_CollectionVia_ViewColumnID);
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}

		/// <summary> Gets the inheritance info object for this type hierarchy. Is the same object as returned by the .InheritanceInfoProvider property of this entity</summary>
		/// <returns>The inheritance info object for this type</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IInheritanceInfo GetInheritanceInfo()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", false);
		}

		/// <summary>Returns a IPredicateExpression which filters on this entity. Inheritance info providers need type filters in the where clauses of all inheritance related queries. </summary>
		/// <returns>A predicate filter which filters on this entity type</returns>
		public static IPredicateExpression GetEntityTypeFilter()
		{
			// Because this type is in a TargetPerEntity hierarchy, queries on the joined tables need
			// this type filter to skip rows of sibling types.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("View_WR_ColumnEntity", false);
		}

		/// <summary>Returns a IPredicateExpression which filters on this entity. Inheritance info providers need type filters in the where clauses of all inheritance related queries. </summary>
		/// <param name="negate">Flag to produce the negated version of the filter (NOT-filter)</param>
		/// <returns>A predicate filter which filters on this entity type</returns>
		public static IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("View_WR_ColumnEntity", negate);
		}

		/// <summary>Gets the object data which is persisted to the persistent storage.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// An empty collection, or any collection on an entity marked for deletion, is
				// written as null to shrink the payload. The reader then gets a null field, which
				// the lazy getters later replace with a fresh empty collection.
				info.AddValue("_profile_GroupByColumnSeq_CollectionVia_ViewColumnID", ((_profile_GroupByColumnSeq_CollectionVia_ViewColumnID!=null) && (_profile_GroupByColumnSeq_CollectionVia_ViewColumnID.Count>0) && !this.MarkedForDeletion)?_profile_GroupByColumnSeq_CollectionVia_ViewColumnID:null);
				info.AddValue("_profile_HiddenColumn_CollectionVia_ViewColumnID", ((_profile_HiddenColumn_CollectionVia_ViewColumnID!=null) && (_profile_HiddenColumn_CollectionVia_ViewColumnID.Count>0) && !this.MarkedForDeletion)?_profile_HiddenColumn_CollectionVia_ViewColumnID:null);
				info.AddValue("_profile_OrderByColumnSeq_CollectionVia_ViewColumnID", ((_profile_OrderByColumnSeq_CollectionVia_ViewColumnID!=null) && (_profile_OrderByColumnSeq_CollectionVia_ViewColumnID.Count>0) && !this.MarkedForDeletion)?_profile_OrderByColumnSeq_CollectionVia_ViewColumnID:null);
				info.AddValue("_profile_ReOrderColumn_CollectionVia_ViewColumnID", ((_profile_ReOrderColumn_CollectionVia_ViewColumnID!=null) && (_profile_ReOrderColumn_CollectionVia_ViewColumnID.Count>0) && !this.MarkedForDeletion)?_profile_ReOrderColumn_CollectionVia_ViewColumnID:null);
				info.AddValue("_view_WR_RefColumnChain_CollectionVia_ViewColumnID", ((_view_WR_RefColumnChain_CollectionVia_ViewColumnID!=null) && (_view_WR_RefColumnChain_CollectionVia_ViewColumnID.Count>0) && !this.MarkedForDeletion)?_view_WR_RefColumnChain_CollectionVia_ViewColumnID:null);
				info.AddValue("_profile_Profile_CollectionVia_Profile_OrderByColumnSeq", ((_profile_Profile_CollectionVia_Profile_OrderByColumnSeq!=null) && (_profile_Profile_CollectionVia_Profile_OrderByColumnSeq.Count>0) && !this.MarkedForDeletion)?_profile_Profile_CollectionVia_Profile_OrderByColumnSeq:null);
				info.AddValue("_profile_Profile_CollectionVia_Profile_ReOrderColumn", ((_profile_Profile_CollectionVia_Profile_ReOrderColumn!=null) && (_profile_Profile_CollectionVia_Profile_ReOrderColumn.Count>0) && !this.MarkedForDeletion)?_profile_Profile_CollectionVia_Profile_ReOrderColumn:null);
				info.AddValue("_profile_Profile_CollectionVia_Profile_GroupByColumnSeq", ((_profile_Profile_CollectionVia_Profile_GroupByColumnSeq!=null) && (_profile_Profile_CollectionVia_Profile_GroupByColumnSeq.Count>0) && !this.MarkedForDeletion)?_profile_Profile_CollectionVia_Profile_GroupByColumnSeq:null);
				info.AddValue("_profile_Profile_CollectionVia_Profile_HiddenColumn", ((_profile_Profile_CollectionVia_Profile_HiddenColumn!=null) && (_profile_Profile_CollectionVia_Profile_HiddenColumn.Count>0) && !this.MarkedForDeletion)?_profile_Profile_CollectionVia_Profile_HiddenColumn:null);
				// The view is still sent when it is null, so the key is always present for the
				// matching GetValue call in the deserialization constructor.
				info.AddValue("_viewID_To_View_View", (!this.MarkedForDeletion?_viewID_To_View_View:null));
			}
			// The base data goes last so that it follows this class's related data.
			base.GetObjectData(info, context);
		}

		/// <summary>Tests if the original field value for field was NULL. </summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		/// <returns>True if field value is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(View_WR_ColumnFieldIndex fieldIndex)
		{
			// This reads the field's null state as it was loaded, not as it is now.
			// TestCurrentFieldValueForNull covers the current value.
			return ((IEntityFieldCore)base.Fields[(int)fieldIndex]).IsNull;
		}
		
		/// <summary>Tests if the current field value for field is NULL.  </summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		/// <returns>True if field value is NULL, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(View_WR_ColumnFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Checks if this entity is a subtype of the passed in enum value (representing the enum value of the type)</summary>
		/// <param name="typeOfEntity">The enum value which represents the type value of this entity</param>
		/// <returns>True if this enum value represents a subtype of this entity, false otherwise.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// The int argument is cast to EntityType and compared by its name. A value outside
			// that enum gives a name that no hierarchy entry matches.
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("View_WR_ColumnEntity",((EntityType) typeOfEntity).ToString());
		}

		/// <summary>Gets the relations this entity type has with other entities. Required by the Meta Data functionality.</summary>
		/// <returns>List of relationships this entity type has with other entities</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new View_WR_ColumnRelations().GetAllRelations();
		}


		/// <summary>Gets a predicateexpression which filters on the primary key(s), stored in the fields of this entity.</summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_GroupByColumnSeq_CollectionVia_ViewColumnID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// This filters the link rows directly on their ViewColumnID. No join is needed because
			// the foreign key lives in the link table, and this.ID is the key that was in place
			// when the method was called.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_GroupByColumnSeqFields.ViewColumnID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		


		/// <summary>Gets a predicateexpression which filters on the primary key(s), stored in the fields of this entity.</summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_HiddenColumn_CollectionVia_ViewColumnID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_HiddenColumnFields.ViewColumnID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		


		/// <summary>Gets a predicateexpression which filters on the primary key(s), stored in the fields of this entity.</summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_OrderByColumnSeq_CollectionVia_ViewColumnID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_OrderByColumnSeqFields.ViewColumnID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		


		/// <summary>Gets a predicateexpression which filters on the primary key(s), stored in the fields of this entity.</summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_ReOrderColumn_CollectionVia_ViewColumnID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_ReOrderColumnFields.ViewColumnID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		


		/// <summary>Gets a predicateexpression which filters on the primary key(s), stored in the fields of this entity.</summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_WR_RefColumnChain_CollectionVia_ViewColumnID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_WR_RefColumnChainFields.ViewColumnID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		


		/// <summary>Gets a predicateexpression which filters on the primary key(s), stored in the fields of this entity.</summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_Profile_CollectionVia_Profile_OrderByColumnSeq()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("Profile_Profile_CollectionVia_Profile_OrderByColumnSeq"));
			// The primary key filter uses the column alias from GetRelationsForField. Without the
			// alias, the ID field would not bind to the joined column table.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_WR_ColumnFields.ID, null, ComparisonOperator.Equal, this.ID, "View_WR_ColumnEntity__"));
			return bucket;
		}
		


		/// <summary>Gets a predicateexpression which filters on the primary key(s), stored in the fields of this entity.</summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_Profile_CollectionVia_Profile_ReOrderColumn()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("Profile_Profile_CollectionVia_Profile_ReOrderColumn"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_WR_ColumnFields.ID, null, ComparisonOperator.Equal, this.ID, "View_WR_ColumnEntity__"));
			return bucket;
		}
		


		/// <summary>Gets a predicateexpression which filters on the primary key(s), stored in the fields of this entity.</summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_Profile_CollectionVia_Profile_GroupByColumnSeq()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("Profile_Profile_CollectionVia_Profile_GroupByColumnSeq"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_WR_ColumnFields.ID, null, ComparisonOperator.Equal, this.ID, "View_WR_ColumnEntity__"));
			return bucket;
		}
		


		/// <summary>Gets a predicateexpression which filters on the primary key(s), stored in the fields of this entity.</summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_Profile_CollectionVia_Profile_HiddenColumn()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("Profile_Profile_CollectionVia_Profile_HiddenColumn"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_WR_ColumnFields.ID, null, ComparisonOperator.Equal, this.ID, "View_WR_ColumnEntity__"));
			return bucket;
		}
		


		/// <summary>Gets a predicateexpression which filters on the primary key(s), stored in the fields of this entity.</summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoViewID_To_View_View()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// This filters on the view's primary key using this entity's current ViewID, so it
			// reflects an unsaved change to ViewID.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_ViewFields.ID, null, ComparisonOperator.Equal, this.ViewID));
			return bucket;
		}
		




		/// <summary>Creates the Fields collection with the use of the IEntityFields2 factory object for this type. The fields are referenced by the IEntityField2 instances
		/// inside the returned IEntityFields2 type collection. To get a list of Fields supported by this entity, enumerate this collection and read the Name property.</summary>
		/// <returns>Ready to use IEntityFields2 object.</returns>
		protected override IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity);
		}
				
		/// <summary>Creates a new ITypeDefaultValue object using a concrete TypeDefaultValue implementation</summary>
		/// <returns>TypeDefaultValue implementation</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary> Gets the factory to use to produce new IEntityFactory2 instances</summary>/// <returns>The IEntityFactory2 factory to use.</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_WR_ColumnEntityFactory));
		}

		/// <summary> Adds the member collections to queue specified. Used by DAO class.</summary>
		/// <param name="collectionsQueue">The collections queue to add the member collections to.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			// The base class enqueues first and dequeues first in both methods, so its entries sit
			// ahead of this class's in the queue.
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The enqueue order here must match the dequeue order in
			// GetFromMemberEntityCollectionsQueue and the order in
			// CreateMemberEntityCollectionsQueue. The queue carries no names, so inserting or
			// reordering one line silently swaps collections of different types.
			collectionsQueue.Enqueue(_profile_GroupByColumnSeq_CollectionVia_ViewColumnID);
			collectionsQueue.Enqueue(_profile_HiddenColumn_CollectionVia_ViewColumnID);
			collectionsQueue.Enqueue(_profile_OrderByColumnSeq_CollectionVia_ViewColumnID);
			collectionsQueue.Enqueue(_profile_ReOrderColumn_CollectionVia_ViewColumnID);
			collectionsQueue.Enqueue(_view_WR_RefColumnChain_CollectionVia_ViewColumnID);
			collectionsQueue.Enqueue(_profile_Profile_CollectionVia_Profile_OrderByColumnSeq);
			collectionsQueue.Enqueue(_profile_Profile_CollectionVia_Profile_ReOrderColumn);
			collectionsQueue.Enqueue(_profile_Profile_CollectionVia_Profile_GroupByColumnSeq);
			collectionsQueue.Enqueue(_profile_Profile_CollectionVia_Profile_HiddenColumn);
		}

		/// <summary> Gets the member collections from the queue specified. Used by DAO class.</summary>
		/// <param name="collectionsQueue">The collections queue to get the member collections from.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// Each cast assumes the slot matches the order used in
			// AddToMemberEntityCollectionsQueue. A mismatch fails here with an
			// InvalidCastException, or goes unnoticed between the four Profile_ProfileEntity
			// slots, which share a type.
			_profile_GroupByColumnSeq_CollectionVia_ViewColumnID = (EntityCollection<Profile_GroupByColumnSeqEntity>)collectionsQueue.Dequeue();
			_profile_HiddenColumn_CollectionVia_ViewColumnID = (EntityCollection<Profile_HiddenColumnEntity>)collectionsQueue.Dequeue();
			_profile_OrderByColumnSeq_CollectionVia_ViewColumnID = (EntityCollection<Profile_OrderByColumnSeqEntity>)collectionsQueue.Dequeue();
			_profile_ReOrderColumn_CollectionVia_ViewColumnID = (EntityCollection<Profile_ReOrderColumnEntity>)collectionsQueue.Dequeue();
			_view_WR_RefColumnChain_CollectionVia_ViewColumnID = (EntityCollection<View_WR_RefColumnChainEntity>)collectionsQueue.Dequeue();
			_profile_Profile_CollectionVia_Profile_OrderByColumnSeq = (EntityCollection<Profile_ProfileEntity>)collectionsQueue.Dequeue();
			_profile_Profile_CollectionVia_Profile_ReOrderColumn = (EntityCollection<Profile_ProfileEntity>)collectionsQueue.Dequeue();
			_profile_Profile_CollectionVia_Profile_GroupByColumnSeq = (EntityCollection<Profile_ProfileEntity>)collectionsQueue.Dequeue();
			_profile_Profile_CollectionVia_Profile_HiddenColumn = (EntityCollection<Profile_ProfileEntity>)collectionsQueue.Dequeue();
		}

		/// <summary>Determines whether this entity has populated member entity collections.</summary>
		/// <returns>true if at least one member entity collection is set, false otherwise.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// A collection counts as populated as soon as it has been created, even if it is
			// empty. The lazy getters create one on first read, so reading any of these properties
			// makes this return true.
			if(_profile_GroupByColumnSeq_CollectionVia_ViewColumnID!=null)
			{
				return true;
			}
			if(_profile_HiddenColumn_CollectionVia_ViewColumnID!=null)
			{
				return true;
			}
			if(_profile_OrderByColumnSeq_CollectionVia_ViewColumnID!=null)
			{
				return true;
			}
			if(_profile_ReOrderColumn_CollectionVia_ViewColumnID!=null)
			{
				return true;
			}
			if(_view_WR_RefColumnChain_CollectionVia_ViewColumnID!=null)
			{
				return true;
			}
			if(_profile_Profile_CollectionVia_Profile_OrderByColumnSeq!=null)
			{
				return true;
			}
			if(_profile_Profile_CollectionVia_Profile_ReOrderColumn!=null)
			{
				return true;
			}
			if(_profile_Profile_CollectionVia_Profile_GroupByColumnSeq!=null)
			{
				return true;
			}
			if(_profile_Profile_CollectionVia_Profile_HiddenColumn!=null)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary> Creates the member entity collections queue, for a fetch of this entity. Used by DAO class.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required collections queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// Each flag in requiredQueue decides whether a slot gets an empty collection to fetch
			// into or a null placeholder. A null is still enqueued, so the positions stay aligned.
			// There must be exactly nine flags for this class after the base takes its own.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_GroupByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_GroupByColumnSeqEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_HiddenColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_HiddenColumnEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_OrderByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_OrderByColumnSeqEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_ReOrderColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ReOrderColumnEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_WR_RefColumnChainEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_RefColumnChainEntityFactory))) : null);
			// The four Profile_ProfileEntity slots follow the order OrderByColumnSeq,
			// ReOrderColumn, GroupByColumnSeq, HiddenColumn, as in the member fields.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))) : null);
		}

		/// <summary>Gets the related data of this entity, which isn't the FK related data of this entity (that's contained in the fields collection)
		/// but of related entities through RelationPredicateBucket instances. </summary>
		/// <returns>Dictionary with per member name the related entity or entity collection.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// The base entries come first, and Add fails on a duplicate key. No navigator name
			// here may also be used by the base class.
			Dictionary<string, object> toReturn = base.GetRelatedData();
			toReturn.Add("ViewID_To_View_View", _viewID_To_View_View);
			toReturn.Add("Profile_GroupByColumnSeq_CollectionVia_ViewColumnID", _profile_GroupByColumnSeq_CollectionVia_ViewColumnID);
			toReturn.Add("Profile_HiddenColumn_CollectionVia_ViewColumnID", _profile_HiddenColumn_CollectionVia_ViewColumnID);
			toReturn.Add("Profile_OrderByColumnSeq_CollectionVia_ViewColumnID", _profile_OrderByColumnSeq_CollectionVia_ViewColumnID);
			toReturn.Add("Profile_ReOrderColumn_CollectionVia_ViewColumnID", _profile_ReOrderColumn_CollectionVia_ViewColumnID);
			toReturn.Add("View_WR_RefColumnChain_CollectionVia_ViewColumnID", _view_WR_RefColumnChain_CollectionVia_ViewColumnID);
			toReturn.Add("Profile_Profile_CollectionVia_Profile_OrderByColumnSeq", _profile_Profile_CollectionVia_Profile_OrderByColumnSeq);
			toReturn.Add("Profile_Profile_CollectionVia_Profile_ReOrderColumn", _profile_Profile_CollectionVia_Profile_ReOrderColumn);
			toReturn.Add("Profile_Profile_CollectionVia_Profile_GroupByColumnSeq", _profile_Profile_CollectionVia_Profile_GroupByColumnSeq);
			toReturn.Add("Profile_Profile_CollectionVia_Profile_HiddenColumn", _profile_Profile_CollectionVia_Profile_HiddenColumn);
			return toReturn;
		}

		/// <summary> Adds the internals to the context passed in. </summary>
		protected override void AddInternalsToContext()
		{
			// Every created collection and the view join this entity's context, so entities
			// reached through the graph resolve to the same instances as this one.
			if(_profile_GroupByColumnSeq_CollectionVia_ViewColumnID != null)
			{
				_profile_GroupByColumnSeq_CollectionVia_ViewColumnID.ActiveContext = base.ActiveContext;
			}
			if(_profile_HiddenColumn_CollectionVia_ViewColumnID != null)
			{
				_profile_HiddenColumn_CollectionVia_ViewColumnID.ActiveContext = base.ActiveContext;
			}
			if(_profile_OrderByColumnSeq_CollectionVia_ViewColumnID != null)
			{
				_profile_OrderByColumnSeq_CollectionVia_ViewColumnID.ActiveContext = base.ActiveContext;
			}
			if(_profile_ReOrderColumn_CollectionVia_ViewColumnID != null)
			{
				_profile_ReOrderColumn_CollectionVia_ViewColumnID.ActiveContext = base.ActiveContext;
			}
			if(_view_WR_RefColumnChain_CollectionVia_ViewColumnID != null)
			{
				_view_WR_RefColumnChain_CollectionVia_ViewColumnID.ActiveContext = base.ActiveContext;
			}
			if(_profile_Profile_CollectionVia_Profile_OrderByColumnSeq != null)
			{
				_profile_Profile_CollectionVia_Profile_OrderByColumnSeq.ActiveContext = base.ActiveContext;
			}
			if(_profile_Profile_CollectionVia_Profile_ReOrderColumn != null)
			{
				_profile_Profile_CollectionVia_Profile_ReOrderColumn.ActiveContext = base.ActiveContext;
			}
			if(_profile_Profile_CollectionVia_Profile_GroupByColumnSeq != null)
			{
				_profile_Profile_CollectionVia_Profile_GroupByColumnSeq.ActiveContext = base.ActiveContext;
			}
			if(_profile_Profile_CollectionVia_Profile_HiddenColumn != null)
			{
				_profile_Profile_CollectionVia_Profile_HiddenColumn.ActiveContext = base.ActiveContext;
			}
			if(_viewID_To_View_View != null)
			{
				_viewID_To_View_View.ActiveContext = base.ActiveContext;
			}
			base.AddInternalsToContext();
		}

		/// <summary> Initializes the class members</summary>
		protected override void InitClassMembers()
		{
			base.InitClassMembers();
			// Nulls here mark every collection as not fetched, so the lazy getters create them on
			// demand.
			_profile_GroupByColumnSeq_CollectionVia_ViewColumnID = null;
			_profile_HiddenColumn_CollectionVia_ViewColumnID = null;
			_profile_OrderByColumnSeq_CollectionVia_ViewColumnID = null;
			_profile_ReOrderColumn_CollectionVia_ViewColumnID = null;
			_view_WR_RefColumnChain_CollectionVia_ViewColumnID = null;
			_profile_Profile_CollectionVia_Profile_OrderByColumnSeq = null;
			_profile_Profile_CollectionVia_Profile_ReOrderColumn = null;
			_profile_Profile_CollectionVia_Profile_GroupByColumnSeq = null;
			_profile_Profile_CollectionVia_Profile_HiddenColumn = null;
			_viewID_To_View_View = null;
		}

		/// <summary> Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets its own empty dictionary rather than a shared one, so adding a
			// property to one field later does not leak to the others.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ViewID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ViewColumnType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Title", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Formula", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ShowInMaster", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("MasterOrder", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ShowInDetails", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DetailOrder", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TotalFunction", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HasTotal", fieldHashtable);
		}

		/// <summary>Removes the sync logic for member _viewID_To_View_View</summary>
		private void DesetupSyncViewID_To_View_View(bool signalRelatedEntity, bool resetFKFields)
		{
			// The "View_WR_Column_CollectionVia_ViewID" name must match the view's navigator name
			// exactly, or the view side is not told to drop this column. The int array lists
			// ViewID as the only foreign-key field that may be reset here.
			base.PerformDesetupSyncRelatedEntity( _viewID_To_View_View, new PropertyChangedEventHandler( OnViewID_To_View_ViewPropertyChanged ), "ViewID_To_View_View", Relations.View_ViewEntityUsingViewID, true, signalRelatedEntity, "View_WR_Column_CollectionVia_ViewID", resetFKFields, new int[] { (int)View_WR_ColumnFieldIndex.ViewID } );		
			// The field is cleared after the framework call, because that call still needs the old
			// reference to unsubscribe and signal.
			_viewID_To_View_View = null;
		}
		
		/// <summary>setups the sync logic for member _viewID_To_View_View</summary>
		private void SetupSyncViewID_To_View_View(IEntity2 relatedEntity)
		{
			// The reference check makes re-setting the same view a no-op. Without it, the old link
			// would be torn down and its foreign key reset before the same entity was bound again.
			if(_viewID_To_View_View!=relatedEntity)
			{		
				// The old view must be unhooked before the new one is stored, otherwise the
				// previous view would keep its PropertyChanged subscription and still list this
				// column. Passing true for resetFKFields clears ViewID as part of the unlink.
				DesetupSyncViewID_To_View_View(true, true);
				_viewID_To_View_View = (View_ViewEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _viewID_To_View_View, new PropertyChangedEventHandler( OnViewID_To_View_ViewPropertyChanged ), "ViewID_To_View_View", Relations.View_ViewEntityUsingViewID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are coming in from objects to which this instance has a reference to. In this method we sync certain
		/// referenced fields with this instance .</summary>
		private void OnViewID_To_View_ViewPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// No referenced fields of the view are mirrored into this column, so notifications
			// from the view are ignored. The handler still exists so that setup and teardown have
			// a delegate to subscribe and unsubscribe.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this View_WR_ColumnEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected override void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			base.InitClassEmpty(validator, fields);
		}
			

		/// <summary>Gets the Relations collection, with which this entity has a relationship. This Relations collection
		/// can be used in combination with prefetch paths and predicate expression. </summary>
		public static View_WR_ColumnRelations Relations
		{
			// A new relations object is built on each access, so aliases set on one returned
			// relation do not leak into another query.
			get	{ return new View_WR_ColumnRelations(); }
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_GroupByColumnSeq' The 
		/// related entity needs to be fetched as well, or the fetch action will fail (a SqlException will be thrown). This related entity is 
		/// fetched using a relation of type 1:n</summary>
		/// <returns>A ready to use PrefetchPathElement2 object</returns>
		public static IPrefetchPathElement2 PrefetchPathProfile_GroupByColumnSeq_CollectionVia_ViewColumnID
		{
			// Index [0] relies on GetRelationsForField returning exactly one relation for a 1:n
			// navigator name.
			get { return new PrefetchPathElement2(new EntityCollection<Profile_GroupByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_GroupByColumnSeqEntityFactory))), (IEntityRelation)GetRelationsForField("Profile_GroupByColumnSeq_CollectionVia_ViewColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_GroupByColumnSeqEntity, 0, null, null, null, null, "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID", (SD.LLBLGen.Pro.ORMSupportClasses.RelationType) SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_HiddenColumn' The 
		/// related entity needs to be fetched as well, or the fetch action will fail (a SqlException will be thrown). This related entity is 
		/// fetched using a relation of type 1:n</summary>
		/// <returns>A ready to use PrefetchPathElement2 object</returns>
		public static IPrefetchPathElement2 PrefetchPathProfile_HiddenColumn_CollectionVia_ViewColumnID
		{
			get { return new PrefetchPathElement2(new EntityCollection<Profile_HiddenColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_HiddenColumnEntityFactory))), (IEntityRelation)GetRelationsForField("Profile_HiddenColumn_CollectionVia_ViewColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_HiddenColumnEntity, 0, null, null, null, null, "Profile_HiddenColumn_CollectionVia_ViewColumnID", (SD.LLBLGen.Pro.ORMSupportClasses.RelationType) SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_OrderByColumnSeq' The 
		/// related entity needs to be fetched as well, or the fetch action will fail (a SqlException will be thrown). This related entity is 
		/// fetched using a relation of type 1:n</summary>
		/// <returns>A ready to use PrefetchPathElement2 object</returns>
		public static IPrefetchPathElement2 PrefetchPathProfile_OrderByColumnSeq_CollectionVia_ViewColumnID
		{
			get { return new PrefetchPathElement2(new EntityCollection<Profile_OrderByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_OrderByColumnSeqEntityFactory))), (IEntityRelation)GetRelationsForField("Profile_OrderByColumnSeq_CollectionVia_ViewColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_OrderByColumnSeqEntity, 0, null, null, null, null, "Profile_OrderByColumnSeq_CollectionVia_ViewColumnID", (SD.LLBLGen.Pro.ORMSupportClasses.RelationType) SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_ReOrderColumn' The 
		/// related entity needs to be fetched as well, or the fetch action will fail (a SqlException will be thrown). This related entity is 
		/// fetched using a relation of type 1:n</summary>
		/// <returns>A ready to use PrefetchPathElement2 object</returns>
		public static IPrefetchPathElement2 PrefetchPathProfile_ReOrderColumn_CollectionVia_ViewColumnID
		{
			get { return new PrefetchPathElement2(new EntityCollection<Profile_ReOrderColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ReOrderColumnEntityFactory))), (IEntityRelation)GetRelationsForField("Profile_ReOrderColumn_CollectionVia_ViewColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_ReOrderColumnEntity, 0, null, null, null, null, "Profile_ReOrderColumn_CollectionVia_ViewColumnID", (SD.LLBLGen.Pro.ORMSupportClasses.RelationType) SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_WR_RefColumnChain' The 
		/// related entity needs to be fetched as well, or the fetch action will fail (a SqlException will be thrown). This related entity is 
		/// fetched using a relation of type 1:n</summary>
		/// <returns>A ready to use PrefetchPathElement2 object</returns>
		public static IPrefetchPathElement2 PrefetchPathView_WR_RefColumnChain_CollectionVia_ViewColumnID
		{
			get { return new PrefetchPathElement2(new EntityCollection<View_WR_RefColumnChainEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_RefColumnChainEntityFactory))), (IEntityRelation)GetRelationsForField("View_WR_RefColumnChain_CollectionVia_ViewColumnID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_RefColumnChainEntity, 0, null, null, null, null, "View_WR_RefColumnChain_CollectionVia_ViewColumnID", (SD.LLBLGen.Pro.ORMSupportClasses.RelationType) SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_Profile' The 
		/// related entity needs to be fetched as well, or the fetch action will fail (a SqlException will be thrown). This related entity is 
		/// fetched using a relation of type m:n</summary>
		/// <returns>A ready to use PrefetchPathElement2 object</returns>
		public static IPrefetchPathElement2 PrefetchPathProfile_Profile_CollectionVia_Profile_OrderByColumnSeq
		{
			get
			{
				// Relations returns a new instance on each call, so setting aliases here does not
				// affect other callers. The start alias is empty and the link alias matches the
				// one used in GetRelationsForField.
				IEntityRelation intermediateRelation = Relations.Profile_OrderByColumnSeqEntityUsingViewColumnID;
				intermediateRelation.SetAliases(string.Empty, "Profile_OrderByColumnSeq_");
				return new PrefetchPathElement2(new EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_ProfileEntity, 0, null, null, GetRelationsForField("Profile_Profile_CollectionVia_Profile_OrderByColumnSeq"), null, "Profile_Profile_CollectionVia_Profile_OrderByColumnSeq", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_Profile' The 
		/// related entity needs to be fetched as well, or the fetch action will fail (a SqlException will be thrown). This related entity is 
		/// fetched using a relation of type m:n</summary>
		/// <returns>A ready to use PrefetchPathElement2 object</returns>
		public static IPrefetchPathElement2 PrefetchPathProfile_Profile_CollectionVia_Profile_ReOrderColumn
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.Profile_ReOrderColumnEntityUsingViewColumnID;
				intermediateRelation.SetAliases(string.Empty, "Profile_ReOrderColumn_");
				return new PrefetchPathElement2(new EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_ProfileEntity, 0, null, null, GetRelationsForField("Profile_Profile_CollectionVia_Profile_ReOrderColumn"), null, "Profile_Profile_CollectionVia_Profile_ReOrderColumn", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_Profile' The 
		/// related entity needs to be fetched as well, or the fetch action will fail (a SqlException will be thrown). This related entity is 
		/// fetched using a relation of type m:n</summary>
		/// <returns>A ready to use PrefetchPathElement2 object</returns>
		public static IPrefetchPathElement2 PrefetchPathProfile_Profile_CollectionVia_Profile_GroupByColumnSeq
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.Profile_GroupByColumnSeqEntityUsingViewColumnID;
				intermediateRelation.SetAliases(string.Empty, "Profile_GroupByColumnSeq_");
				return new PrefetchPathElement2(new EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_ProfileEntity, 0, null, null, GetRelationsForField("Profile_Profile_CollectionVia_Profile_GroupByColumnSeq"), null, "Profile_Profile_CollectionVia_Profile_GroupByColumnSeq", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_Profile' The 
		/// related entity needs to be fetched as well, or the fetch action will fail (a SqlException will be thrown). This related entity is 
		/// fetched using a relation of type m:n</summary>
		/// <returns>A ready to use PrefetchPathElement2 object</returns>
		public static IPrefetchPathElement2 PrefetchPathProfile_Profile_CollectionVia_Profile_HiddenColumn
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.Profile_HiddenColumnEntityUsingViewColumnID;
				intermediateRelation.SetAliases(string.Empty, "Profile_HiddenColumn_");
				return new PrefetchPathElement2(new EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_ProfileEntity, 0, null, null, GetRelationsForField("Profile_Profile_CollectionVia_Profile_HiddenColumn"), null, "Profile_Profile_CollectionVia_Profile_HiddenColumn", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}
			
		/// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View'. 
		/// The related entity needs to be fetched as well, or the fetch action will fail (a SqlException will be thrown). This related entity is 
		/// fetched using a relation of type n:1</summary>
		/// <returns>A ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathViewID_To_View_View
		{
			// This element fetches a single parent view per column, as a many-to-one relation,
			// into an untyped entity collection.
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(View_ViewEntityFactory))), (IEntityRelation)GetRelationsForField("ViewID_To_View_View")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, 0, null, null, null, null, "ViewID_To_View_View", (SD.LLBLGen.Pro.ORMSupportClasses.RelationType) SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		/// <remarks>Some of the custom properties are: 
		/// entityName, SchemaName, PKIsIdentity, (caching) MaxActiveCount, (caching) RefreshTime, (caching) Priority, (caching) SingleThreadCreate, (caching) Enabled, (pooling) Enabled, (pooling) PoolInitialSize</remarks>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return View_WR_ColumnEntity.CustomProperties;}}

		/// <summary>Gets all field custom properties</summary>
		/// <remarks>The set of field custom properties is a superset of all field custom properties of the different fields.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;} }
		
		/// <summary>Gets all field custom properties</summary>
		/// <remarks>The set of field custom properties is a superset of all field custom properties of the different fields.</remarks>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return View_WR_ColumnEntity.FieldsCustomProperties;} }

		/// <summary>The ID property of the Entity View_WR_Column<br/><br/></summary>
		public override System.Int32 ID
		{
			// The ID is overridden here so it reads and writes through this subtype's field index.
			// The base type in the hierarchy declares it too.
			get { return (System.Int32)GetValue((int)View_WR_ColumnFieldIndex.ID, true); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.ID, value); }
		}
		/// <summary>The ViewID property of the Entity View_WR_Column<br/><br/></summary>
		public virtual System.Int32 ViewID
		{
			get { return (System.Int32)GetValue((int)View_WR_ColumnFieldIndex.ViewID, true); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.ViewID, value); }
		}
		/// <summary>The ViewColumnType property of the Entity View_WR_Column<br/><br/></summary>
		public virtual System.Int32 ViewColumnType
		{
			get { return (System.Int32)GetValue((int)View_WR_ColumnFieldIndex.ViewColumnType, true); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.ViewColumnType, value); }
		}
		/// <summary>The Title property of the Entity View_WR_Column<br/><br/></summary>
		public virtual System.String Title
		{
			get { return (System.String)GetValue((int)View_WR_ColumnFieldIndex.Title, true); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.Title, value); }
		}
		/// <summary>The Formula property of the Entity View_WR_Column<br/><br/></summary>
		public virtual System.String Formula
		{
			get { return (System.String)GetValue((int)View_WR_ColumnFieldIndex.Formula, true); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.Formula, value); }
		}
		/// <summary>The ShowInMaster property of the Entity View_WR_Column<br/><br/></summary>
		public virtual Nullable<System.Boolean> ShowInMaster
		{
			// The nullable getters pass false, so an unset field returns null. The non-nullable
			// getters pass true, so they return a type default instead of failing the cast.
			get { return (Nullable<System.Boolean>)GetValue((int)View_WR_ColumnFieldIndex.ShowInMaster, false); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.ShowInMaster, value); }
		}
		/// <summary>The MasterOrder property of the Entity View_WR_Column<br/><br/></summary>
		public virtual System.Int32 MasterOrder
		{
			get { return (System.Int32)GetValue((int)View_WR_ColumnFieldIndex.MasterOrder, true); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.MasterOrder, value); }
		}
		/// <summary>The ShowInDetails property of the Entity View_WR_Column<br/><br/></summary>
		public virtual Nullable<System.Boolean> ShowInDetails
		{
			get { return (Nullable<System.Boolean>)GetValue((int)View_WR_ColumnFieldIndex.ShowInDetails, false); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.ShowInDetails, value); }
		}
		/// <summary>The DetailOrder property of the Entity View_WR_Column<br/><br/></summary>
		public virtual System.Int32 DetailOrder
		{
			get { return (System.Int32)GetValue((int)View_WR_ColumnFieldIndex.DetailOrder, true); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.DetailOrder, value); }
		}
		/// <summary>The TotalFunction property of the Entity View_WR_Column<br/><br/></summary>
		public virtual Nullable<System.Int32> TotalFunction
		{
			get { return (Nullable<System.Int32>)GetValue((int)View_WR_ColumnFieldIndex.TotalFunction, false); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.TotalFunction, value); }
		}
		/// <summary>The HasTotal property of the Entity View_WR_Column<br/><br/></summary>
		public virtual System.Boolean HasTotal
		{
			// HasTotal and TotalFunction are stored separately. This entity does not check that
			// the two agree.
			get { return (System.Boolean)GetValue((int)View_WR_ColumnFieldIndex.HasTotal, true); }
			set	{ SetValue((int)View_WR_ColumnFieldIndex.HasTotal, value); }
		}

		/// <summary>Gets the collection of related entities of type 'Profile_GroupByColumnSeqEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Profile_GroupByColumnSeqEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_GroupByColumnSeqEntity> Profile_GroupByColumnSeq_CollectionVia_ViewColumnID
		{
			get
			{
				// A getter that runs while null creates the collection, so reading the property is
				// enough to mark collections as populated for HasPopulatedMemberEntityCollections.
				if( _profile_GroupByColumnSeq_CollectionVia_ViewColumnID == null )
				{
					// The collection is created on first access and tied to this entity under
					// "ViewColumnID_To_View_WR_Column". Entities added to it get their
					// ViewColumnID foreign key from this column.
					_profile_GroupByColumnSeq_CollectionVia_ViewColumnID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_GroupByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_GroupByColumnSeqEntityFactory)));
					_profile_GroupByColumnSeq_CollectionVia_ViewColumnID.SetContainingEntityInfo(this, "ViewColumnID_To_View_WR_Column");
				}
				return _profile_GroupByColumnSeq_CollectionVia_ViewColumnID;
			}
		}
		/// <summary>Gets the collection of related entities of type 'Profile_HiddenColumnEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Profile_HiddenColumnEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_HiddenColumnEntity> Profile_HiddenColumn_CollectionVia_ViewColumnID
		{
			get
			{
				if( _profile_HiddenColumn_CollectionVia_ViewColumnID == null )
				{
					_profile_HiddenColumn_CollectionVia_ViewColumnID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_HiddenColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_HiddenColumnEntityFactory)));
					_profile_HiddenColumn_CollectionVia_ViewColumnID.SetContainingEntityInfo(this, "ViewColumnID_To_View_WR_Column");
				}
				return _profile_HiddenColumn_CollectionVia_ViewColumnID;
			}
		}
		/// <summary>Gets the collection of related entities of type 'Profile_OrderByColumnSeqEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Profile_OrderByColumnSeqEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_OrderByColumnSeqEntity> Profile_OrderByColumnSeq_CollectionVia_ViewColumnID
		{
			get
			{
				if( _profile_OrderByColumnSeq_CollectionVia_ViewColumnID == null )
				{
					_profile_OrderByColumnSeq_CollectionVia_ViewColumnID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_OrderByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_OrderByColumnSeqEntityFactory)));
					_profile_OrderByColumnSeq_CollectionVia_ViewColumnID.SetContainingEntityInfo(this, "ViewColumnID_To_View_WR_Column");
				}
				return _profile_OrderByColumnSeq_CollectionVia_ViewColumnID;
			}
		}
		/// <summary>Gets the collection of related entities of type 'Profile_ReOrderColumnEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Profile_ReOrderColumnEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ReOrderColumnEntity> Profile_ReOrderColumn_CollectionVia_ViewColumnID
		{
			get
			{
				if( _profile_ReOrderColumn_CollectionVia_ViewColumnID == null )
				{
					_profile_ReOrderColumn_CollectionVia_ViewColumnID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ReOrderColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ReOrderColumnEntityFactory)));
					_profile_ReOrderColumn_CollectionVia_ViewColumnID.SetContainingEntityInfo(this, "ViewColumnID_To_View_WR_Column");
				}
				return _profile_ReOrderColumn_CollectionVia_ViewColumnID;
			}
		}
		/// <summary>Gets the collection of related entities of type 'View_WR_RefColumnChainEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(View_WR_RefColumnChainEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_WR_RefColumnChainEntity> View_WR_RefColumnChain_CollectionVia_ViewColumnID
		{
			get
			{
				if( _view_WR_RefColumnChain_CollectionVia_ViewColumnID == null )
				{
					_view_WR_RefColumnChain_CollectionVia_ViewColumnID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_WR_RefColumnChainEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_RefColumnChainEntityFactory)));
					_view_WR_RefColumnChain_CollectionVia_ViewColumnID.SetContainingEntityInfo(this, "ViewColumnID_To_View_WR_Column");
				}
				return _view_WR_RefColumnChain_CollectionVia_ViewColumnID;
			}
		}
		/// <summary>Gets the read-only collection of related entities of type 'Profile_ProfileEntity' using the relation pathway (Profile_OrderByColumnSeq). <br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Profile_ProfileEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ProfileEntity> Profile_Profile_CollectionVia_Profile_OrderByColumnSeq
		{
			get
			{
				if(_profile_Profile_CollectionVia_Profile_OrderByColumnSeq == null)
				{
					_profile_Profile_CollectionVia_Profile_OrderByColumnSeq = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory)));
					// This collection is read-only because a profile here is only reachable
					// through a link table row. Adding to it directly would create no link, so
					// links are changed through the matching link-entity collection instead.
					_profile_Profile_CollectionVia_Profile_OrderByColumnSeq.IsReadOnly=true;
				}
				return _profile_Profile_CollectionVia_Profile_OrderByColumnSeq;
			}
		}

		/// <summary>Gets the read-only collection of related entities of type 'Profile_ProfileEntity' using the relation pathway (Profile_ReOrderColumn). <br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Profile_ProfileEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ProfileEntity> Profile_Profile_CollectionVia_Profile_ReOrderColumn
		{
			get
			{
				if(_profile_Profile_CollectionVia_Profile_ReOrderColumn == null)
				{
					_profile_Profile_CollectionVia_Profile_ReOrderColumn = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory)));
					_profile_Profile_CollectionVia_Profile_ReOrderColumn.IsReadOnly=true;
				}
				return _profile_Profile_CollectionVia_Profile_ReOrderColumn;
			}
		}

		/// <summary>Gets the read-only collection of related entities of type 'Profile_ProfileEntity' using the relation pathway (Profile_GroupByColumnSeq). <br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Profile_ProfileEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ProfileEntity> Profile_Profile_CollectionVia_Profile_GroupByColumnSeq
		{
			get
			{
				if(_profile_Profile_CollectionVia_Profile_GroupByColumnSeq == null)
				{
					_profile_Profile_CollectionVia_Profile_GroupByColumnSeq = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory)));
					_profile_Profile_CollectionVia_Profile_GroupByColumnSeq.IsReadOnly=true;
				}
				return _profile_Profile_CollectionVia_Profile_GroupByColumnSeq;
			}
		}

		/// <summary>Gets the read-only collection of related entities of type 'Profile_ProfileEntity' using the relation pathway (Profile_HiddenColumn). <br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Profile_ProfileEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ProfileEntity> Profile_Profile_CollectionVia_Profile_HiddenColumn
		{
			get
			{
				if(_profile_Profile_CollectionVia_Profile_HiddenColumn == null)
				{
					_profile_Profile_CollectionVia_Profile_HiddenColumn = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory)));
					_profile_Profile_CollectionVia_Profile_HiddenColumn.IsReadOnly=true;
				}
				return _profile_Profile_CollectionVia_Profile_HiddenColumn;
			}
		}

		/// <summary>Gets / sets related entity of type 'View_ViewEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual View_ViewEntity ViewID_To_View_View
		{
			get
			{
				return _viewID_To_View_View;
			}
			set
			{
				// While deserializing, the setter only rebinds the sync logic locally and never
				// calls the view. The view's own graph is being rebuilt at the same time, so
				// asking it to re-add this column could add it twice or act on a half-built
				// object.
				if(base.IsDeserializing)
				{
					SetupSyncViewID_To_View_View(value);
				}
				else
				{
					// Outside deserialization, the setter never assigns the field directly. It
					// asks the view to add or remove this column, and the view then calls back
					// into SetRelatedEntity or UnsetRelatedEntity. Both sides of the link and the
					// ViewID foreign key change through that one path.
					if(value==null)
					{
						if(_viewID_To_View_View != null)
						{
							_viewID_To_View_View.UnsetRelatedEntity(this, "View_WR_Column_CollectionVia_ViewID");
						}
					}
					else
					{
						// Assigning the view that is already set does nothing, which avoids a
						// pointless unlink and relink and duplicate entries in the view's column
						// collection.
						if(_viewID_To_View_View!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "View_WR_Column_CollectionVia_ViewID");
						}
					}
				}
			}
		}

		/// <summary>Returns the inheritance hierarchy type of this entity.</summary>
		/// <remarks>This entity is part of a TargetPerEntity hierarchy.</remarks>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.TargetPerEntity; } }
		/// <summary>Returns true, as this entity is a subtype in an inheritance hierarchy.</summary>
		protected override bool LLBLGenProIsSubType { get { return true; } }

		/// <summary>Returns the value object of this instance. This property is used by the DAO object to persist the entity instance without actually knowing which type it concerns.</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity; } }

		/// <summary>Member names of the navigators of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.ColumnID_To_Schema_ColumnBase'.</summary>
			public static readonly string ColumnID_To_Schema_ColumnBase = "ColumnID_To_Schema_ColumnBase";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.ViewID_To_View_View'.</summary>
			public static readonly string ViewID_To_View_View = "ViewID_To_View_View";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.Profile_GroupByColumnSeq_CollectionVia_ViewColumnID'.</summary>
			public static readonly string Profile_GroupByColumnSeq_CollectionVia_ViewColumnID = "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.Profile_HiddenColumn_CollectionVia_ViewColumnID'.</summary>
			public static readonly string Profile_HiddenColumn_CollectionVia_ViewColumnID = "Profile_HiddenColumn_CollectionVia_ViewColumnID";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.Profile_OrderByColumnSeq_CollectionVia_ViewColumnID'.</summary>
			public static readonly string Profile_OrderByColumnSeq_CollectionVia_ViewColumnID = "Profile_OrderByColumnSeq_CollectionVia_ViewColumnID";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.Profile_ReOrderColumn_CollectionVia_ViewColumnID'.</summary>
			public static readonly string Profile_ReOrderColumn_CollectionVia_ViewColumnID = "Profile_ReOrderColumn_CollectionVia_ViewColumnID";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.View_SubView_CollectionVia_SubFKColumnID'.</summary>
			public static readonly string View_SubView_CollectionVia_SubFKColumnID = "View_SubView_CollectionVia_SubFKColumnID";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.View_WR_RefColumnChain_CollectionVia_ViewColumnID'.</summary>
			public static readonly string View_WR_RefColumnChain_CollectionVia_ViewColumnID = "View_WR_RefColumnChain_CollectionVia_ViewColumnID";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.Profile_Profile_CollectionVia_Profile_HiddenColumn'.</summary>
			public static readonly string Profile_Profile_CollectionVia_Profile_HiddenColumn = "Profile_Profile_CollectionVia_Profile_HiddenColumn";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.Profile_Profile_CollectionVia_Profile_OrderByColumnSeq'.</summary>
			public static readonly string Profile_Profile_CollectionVia_Profile_OrderByColumnSeq = "Profile_Profile_CollectionVia_Profile_OrderByColumnSeq";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.Profile_Profile_CollectionVia_Profile_ReOrderColumn'.</summary>
			public static readonly string Profile_Profile_CollectionVia_Profile_ReOrderColumn = "Profile_Profile_CollectionVia_Profile_ReOrderColumn";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.Profile_Profile_CollectionVia_Profile_GroupByColumnSeq'.</summary>
			public static readonly string Profile_Profile_CollectionVia_Profile_GroupByColumnSeq = "Profile_Profile_CollectionVia_Profile_GroupByColumnSeq";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.View_View_CollectionVia_View_SubView'.</summary>
			public static readonly string View_View_CollectionVia_View_SubView = "View_View_CollectionVia_View_SubView";

			/// <summary>Represents the navigator which is mapped onto the association 'View_WR_Column.View_View_CollectionVia_View_SubView_'.</summary>
			public static readonly string View_View_CollectionVia_View_SubView_ = "View_View_CollectionVia_View_SubView_";
		}
	}
}
