using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Profile_Profile'.<br/><br/>
	/// </summary>
	[Serializable]
	public class Profile_ProfileEntity : CommonEntityBase
		, ISerializable
	{
		#region Class Member Declarations
		private EntityCollection<Profile_GroupByColumnSeqEntity> _profile_GroupByColumnSeq_CollectionVia_ProfileID;
		private EntityCollection<Profile_HiddenColumnEntity> _profile_HiddenColumn_CollectionVia_ProfileID;
		private EntityCollection<Profile_OrderByColumnSeqEntity> _profile_OrderByColumnSeq_CollectionVia_ProfileID;
		private EntityCollection<Profile_ReOrderColumnEntity> _profile_ReOrderColumn_CollectionVia_ProfileID;
		private EntityCollection<View_WR_ColumnEntity> _view_WR_Column_CollectionVia_Profile_OrderByColumnSeq;
		private EntityCollection<View_WR_ColumnEntity> _view_WR_Column_CollectionVia_Profile_ReOrderColumn;
		private EntityCollection<View_WR_ColumnEntity> _view_WR_Column_CollectionVia_Profile_GroupByColumnSeq;
		private EntityCollection<View_WR_ColumnEntity> _view_WR_Column_CollectionVia_Profile_HiddenColumn;
		private View_ViewEntity _viewID_To_View_View;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion

		static Profile_ProfileEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>Initializes a new instance of the <see cref="Profile_ProfileEntity"/> class.</summary>
		public Profile_ProfileEntity():base("Profile_ProfileEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>Initializes a new instance of the <see cref="Profile_ProfileEntity"/> class. Used for deserialization purposes</summary>
		/// <param name="fields">Fields object.</param>
		/// <remarks>Required for fetching IEntityFields2 instances from a dynamic list</remarks>
		public Profile_ProfileEntity(IEntityFields2 fields):base("Profile_ProfileEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>Initializes a new instance of the <see cref="Profile_ProfileEntity"/> class.</summary>
		/// <param name="validator">The custom validator object for this Profile_ProfileEntity</param>
		public Profile_ProfileEntity(IValidator validator):base("Profile_ProfileEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary>Initializes a new instance of the <see cref="Profile_ProfileEntity"/> class.</summary>
		/// <param name="iD">PK value for Profile_Profile which data should be fetched into this Profile_Profile object</param>
		public Profile_ProfileEntity(System.Int32 iD):base("Profile_ProfileEntity")
		{
			InitClassEmpty(null, CreateFields());
			this.ID = iD;
		}

		/// <summary>Initializes a new instance of the <see cref="Profile_ProfileEntity"/> class.</summary>
		/// <param name="iD">PK value for Profile_Profile which data should be fetched into this Profile_Profile object</param>
		/// <param name="validator">The custom validator object for this Profile_ProfileEntity</param>
		public Profile_ProfileEntity(System.Int32 iD, IValidator validator):base("Profile_ProfileEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}
				
		/// <summary>Private constructor, for (de)serialization</summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		protected Profile_ProfileEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_profile_GroupByColumnSeq_CollectionVia_ProfileID = (EntityCollection<Profile_GroupByColumnSeqEntity>)info.GetValue("_profile_GroupByColumnSeq_CollectionVia_ProfileID", typeof(EntityCollection<Profile_GroupByColumnSeqEntity>));
				_profile_HiddenColumn_CollectionVia_ProfileID = (EntityCollection<Profile_HiddenColumnEntity>)info.GetValue("_profile_HiddenColumn_CollectionVia_ProfileID", typeof(EntityCollection<Profile_HiddenColumnEntity>));
				_profile_OrderByColumnSeq_CollectionVia_ProfileID = (EntityCollection<Profile_OrderByColumnSeqEntity>)info.GetValue("_profile_OrderByColumnSeq_CollectionVia_ProfileID", typeof(EntityCollection<Profile_OrderByColumnSeqEntity>));
				_profile_ReOrderColumn_CollectionVia_ProfileID = (EntityCollection<Profile_ReOrderColumnEntity>)info.GetValue("_profile_ReOrderColumn_CollectionVia_ProfileID", typeof(EntityCollection<Profile_ReOrderColumnEntity>));
				_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq = (EntityCollection<View_WR_ColumnEntity>)info.GetValue("_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq", typeof(EntityCollection<View_WR_ColumnEntity>));
				_view_WR_Column_CollectionVia_Profile_ReOrderColumn = (EntityCollection<View_WR_ColumnEntity>)info.GetValue("_view_WR_Column_CollectionVia_Profile_ReOrderColumn", typeof(EntityCollection<View_WR_ColumnEntity>));
				_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq = (EntityCollection<View_WR_ColumnEntity>)info.GetValue("_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq", typeof(EntityCollection<View_WR_ColumnEntity>));
				_view_WR_Column_CollectionVia_Profile_HiddenColumn = (EntityCollection<View_WR_ColumnEntity>)info.GetValue("_view_WR_Column_CollectionVia_Profile_HiddenColumn", typeof(EntityCollection<View_WR_ColumnEntity>));
				_viewID_To_View_View = (View_ViewEntity)info.GetValue("_viewID_To_View_View", typeof(View_ViewEntity));
				if(_viewID_To_View_View!=null)
				{
					_viewID_To_View_View.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

#if !CF
		/// <inheritdoc />
#endif
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((Profile_ProfileFieldIndex)fieldIndex)
			{
				case Profile_ProfileFieldIndex.ViewID:
					DesetupSyncViewID_To_View_View(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
    
		/// <summary>Returns the InheritanceInfoProviderBase to use for this entity. If it's not overriden in the entity itself, the singleton provider for this hierarchy is returned.</summary>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		/// <inheritdoc />
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "ViewID_To_View_View":
					this.ViewID_To_View_View = (View_ViewEntity)entity;
					break;
				case "Profile_GroupByColumnSeq_CollectionVia_ProfileID":
					this.Profile_GroupByColumnSeq_CollectionVia_ProfileID.Add((Profile_GroupByColumnSeqEntity)entity);
					break;
				case "Profile_HiddenColumn_CollectionVia_ProfileID":
					this.Profile_HiddenColumn_CollectionVia_ProfileID.Add((Profile_HiddenColumnEntity)entity);
					break;
				case "Profile_OrderByColumnSeq_CollectionVia_ProfileID":
					this.Profile_OrderByColumnSeq_CollectionVia_ProfileID.Add((Profile_OrderByColumnSeqEntity)entity);
					break;
				case "Profile_ReOrderColumn_CollectionVia_ProfileID":
					this.Profile_ReOrderColumn_CollectionVia_ProfileID.Add((Profile_ReOrderColumnEntity)entity);
					break;
				case "View_WR_Column_CollectionVia_Profile_OrderByColumnSeq":
					this.View_WR_Column_CollectionVia_Profile_OrderByColumnSeq.IsReadOnly = false;
					this.View_WR_Column_CollectionVia_Profile_OrderByColumnSeq.Add((View_WR_ColumnEntity)entity);
					this.View_WR_Column_CollectionVia_Profile_OrderByColumnSeq.IsReadOnly = true;
					break;
				case "View_WR_Column_CollectionVia_Profile_ReOrderColumn":
					this.View_WR_Column_CollectionVia_Profile_ReOrderColumn.IsReadOnly = false;
					this.View_WR_Column_CollectionVia_Profile_ReOrderColumn.Add((View_WR_ColumnEntity)entity);
					this.View_WR_Column_CollectionVia_Profile_ReOrderColumn.IsReadOnly = true;
					break;
				case "View_WR_Column_CollectionVia_Profile_GroupByColumnSeq":
					this.View_WR_Column_CollectionVia_Profile_GroupByColumnSeq.IsReadOnly = false;
					this.View_WR_Column_CollectionVia_Profile_GroupByColumnSeq.Add((View_WR_ColumnEntity)entity);
					this.View_WR_Column_CollectionVia_Profile_GroupByColumnSeq.IsReadOnly = true;
					break;
				case "View_WR_Column_CollectionVia_Profile_HiddenColumn":
					this.View_WR_Column_CollectionVia_Profile_HiddenColumn.IsReadOnly = false;
					this.View_WR_Column_CollectionVia_Profile_HiddenColumn.Add((View_WR_ColumnEntity)entity);
					this.View_WR_Column_CollectionVia_Profile_HiddenColumn.IsReadOnly = true;
					break;
				default:
					break;
			}
		}

		/// <inheritdoc />
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <inheritdoc />
		public static new RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ViewID_To_View_View":
					toReturn.Add(Relations.View_ViewEntityUsingViewID);
					break;
				case "Profile_GroupByColumnSeq_CollectionVia_ProfileID":
					toReturn.Add(Relations.Profile_GroupByColumnSeqEntityUsingProfileID);
					break;
				case "Profile_HiddenColumn_CollectionVia_ProfileID":
					toReturn.Add(Relations.Profile_HiddenColumnEntityUsingProfileID);
					break;
				case "Profile_OrderByColumnSeq_CollectionVia_ProfileID":
					toReturn.Add(Relations.Profile_OrderByColumnSeqEntityUsingProfileID);
					break;
				case "Profile_ReOrderColumn_CollectionVia_ProfileID":
					toReturn.Add(Relations.Profile_ReOrderColumnEntityUsingProfileID);
					break;
				case "View_WR_Column_CollectionVia_Profile_OrderByColumnSeq":
					toReturn.Add(Relations.Profile_OrderByColumnSeqEntityUsingProfileID, "Profile_ProfileEntity__", "Profile_OrderByColumnSeq_", JoinHint.None);
					toReturn.Add(Profile_OrderByColumnSeqEntity.Relations.View_WR_ColumnEntityUsingViewColumnID, "Profile_OrderByColumnSeq_", string.Empty, JoinHint.None);
					break;
				case "View_WR_Column_CollectionVia_Profile_ReOrderColumn":
					toReturn.Add(Relations.Profile_ReOrderColumnEntityUsingProfileID, "Profile_ProfileEntity__", "Profile_ReOrderColumn_", JoinHint.None);
					toReturn.Add(Profile_ReOrderColumnEntity.Relations.View_WR_ColumnEntityUsingViewColumnID, "Profile_ReOrderColumn_", string.Empty, JoinHint.None);
					break;
				case "View_WR_Column_CollectionVia_Profile_GroupByColumnSeq":
					toReturn.Add(Relations.Profile_GroupByColumnSeqEntityUsingProfileID, "Profile_ProfileEntity__", "Profile_GroupByColumnSeq_", JoinHint.None);
					toReturn.Add(Profile_GroupByColumnSeqEntity.Relations.View_WR_ColumnEntityUsingViewColumnID, "Profile_GroupByColumnSeq_", string.Empty, JoinHint.None);
					break;
				case "View_WR_Column_CollectionVia_Profile_HiddenColumn":
					toReturn.Add(Relations.Profile_HiddenColumnEntityUsingProfileID, "Profile_ProfileEntity__", "Profile_HiddenColumn_", JoinHint.None);
					toReturn.Add(Profile_HiddenColumnEntity.Relations.View_WR_ColumnEntityUsingViewColumnID, "Profile_HiddenColumn_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
#if !CF
		/// <inheritdoc />
#endif
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		/// <inheritdoc />
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ViewID_To_View_View":
					SetupSyncViewID_To_View_View(relatedEntity);
					break;
				case "Profile_GroupByColumnSeq_CollectionVia_ProfileID":
					this.Profile_GroupByColumnSeq_CollectionVia_ProfileID.Add((Profile_GroupByColumnSeqEntity)relatedEntity);
					break;
				case "Profile_HiddenColumn_CollectionVia_ProfileID":
					this.Profile_HiddenColumn_CollectionVia_ProfileID.Add((Profile_HiddenColumnEntity)relatedEntity);
					break;
				case "Profile_OrderByColumnSeq_CollectionVia_ProfileID":
					this.Profile_OrderByColumnSeq_CollectionVia_ProfileID.Add((Profile_OrderByColumnSeqEntity)relatedEntity);
					break;
				case "Profile_ReOrderColumn_CollectionVia_ProfileID":
					this.Profile_ReOrderColumn_CollectionVia_ProfileID.Add((Profile_ReOrderColumnEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <inheritdoc />
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ViewID_To_View_View":
					DesetupSyncViewID_To_View_View(false, true);
					break;
				case "Profile_GroupByColumnSeq_CollectionVia_ProfileID":
					this.PerformRelatedEntityRemoval(this.Profile_GroupByColumnSeq_CollectionVia_ProfileID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Profile_HiddenColumn_CollectionVia_ProfileID":
					this.PerformRelatedEntityRemoval(this.Profile_HiddenColumn_CollectionVia_ProfileID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Profile_OrderByColumnSeq_CollectionVia_ProfileID":
					this.PerformRelatedEntityRemoval(this.Profile_OrderByColumnSeq_CollectionVia_ProfileID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Profile_ReOrderColumn_CollectionVia_ProfileID":
					this.PerformRelatedEntityRemoval(this.Profile_ReOrderColumn_CollectionVia_ProfileID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities, contained in dependent relations to this entity</summary>
		/// <returns>List with entities, which have a dependent relation to this entity.</returns> 
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();

			return toReturn;
		}


		/// <summary>Gets a list of all entities, contained in dependent relations to this entity</summary>
		/// <returns>List with entities, which have a dependent relation to this entity.</returns> 
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_viewID_To_View_View!=null)
			{
				toReturn.Add(_viewID_To_View_View);
			}

			return toReturn;
		}



		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>List with entity collections, which are member variables stored in this entity.</returns> 
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(this.Profile_GroupByColumnSeq_CollectionVia_ProfileID);
			toReturn.Add(this.Profile_HiddenColumn_CollectionVia_ProfileID);
			toReturn.Add(this.Profile_OrderByColumnSeq_CollectionVia_ProfileID);
			toReturn.Add(this.Profile_ReOrderColumn_CollectionVia_ProfileID);
			return toReturn;
		}

		/// <inheritdoc />
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				info.AddValue("_profile_GroupByColumnSeq_CollectionVia_ProfileID", ((_profile_GroupByColumnSeq_CollectionVia_ProfileID!=null) && (_profile_GroupByColumnSeq_CollectionVia_ProfileID.Count>0) && !this.MarkedForDeletion)?_profile_GroupByColumnSeq_CollectionVia_ProfileID:null);
				info.AddValue("_profile_HiddenColumn_CollectionVia_ProfileID", ((_profile_HiddenColumn_CollectionVia_ProfileID!=null) && (_profile_HiddenColumn_CollectionVia_ProfileID.Count>0) && !this.MarkedForDeletion)?_profile_HiddenColumn_CollectionVia_ProfileID:null);
				info.AddValue("_profile_OrderByColumnSeq_CollectionVia_ProfileID", ((_profile_OrderByColumnSeq_CollectionVia_ProfileID!=null) && (_profile_OrderByColumnSeq_CollectionVia_ProfileID.Count>0) && !this.MarkedForDeletion)?_profile_OrderByColumnSeq_CollectionVia_ProfileID:null);
				info.AddValue("_profile_ReOrderColumn_CollectionVia_ProfileID", ((_profile_ReOrderColumn_CollectionVia_ProfileID!=null) && (_profile_ReOrderColumn_CollectionVia_ProfileID.Count>0) && !this.MarkedForDeletion)?_profile_ReOrderColumn_CollectionVia_ProfileID:null);
				info.AddValue("_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq", ((_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq!=null) && (_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq.Count>0) && !this.MarkedForDeletion)?_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq:null);
				info.AddValue("_view_WR_Column_CollectionVia_Profile_ReOrderColumn", ((_view_WR_Column_CollectionVia_Profile_ReOrderColumn!=null) && (_view_WR_Column_CollectionVia_Profile_ReOrderColumn.Count>0) && !this.MarkedForDeletion)?_view_WR_Column_CollectionVia_Profile_ReOrderColumn:null);
				info.AddValue("_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq", ((_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq!=null) && (_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq.Count>0) && !this.MarkedForDeletion)?_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq:null);
				info.AddValue("_view_WR_Column_CollectionVia_Profile_HiddenColumn", ((_view_WR_Column_CollectionVia_Profile_HiddenColumn!=null) && (_view_WR_Column_CollectionVia_Profile_HiddenColumn.Count>0) && !this.MarkedForDeletion)?_view_WR_Column_CollectionVia_Profile_HiddenColumn:null);
				info.AddValue("_viewID_To_View_View", (!this.MarkedForDeletion?_viewID_To_View_View:null));
			}
			base.GetObjectData(info, context);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(Profile_ProfileFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(Profile_ProfileFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets all relations of the Profile_ProfileEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Profile_ProfileRelations().GetAllRelations();
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'Profile_GroupByColumnSeq' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_GroupByColumnSeq_CollectionVia_ProfileID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_GroupByColumnSeqFields.ProfileID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'Profile_HiddenColumn' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_HiddenColumn_CollectionVia_ProfileID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_HiddenColumnFields.ProfileID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'Profile_OrderByColumnSeq' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_OrderByColumnSeq_CollectionVia_ProfileID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_OrderByColumnSeqFields.ProfileID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'Profile_ReOrderColumn' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_ReOrderColumn_CollectionVia_ProfileID()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_ReOrderColumnFields.ProfileID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'View_WR_Column' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_WR_Column_CollectionVia_Profile_OrderByColumnSeq()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("View_WR_Column_CollectionVia_Profile_OrderByColumnSeq"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_ProfileFields.ID, null, ComparisonOperator.Equal, this.ID, "Profile_ProfileEntity__"));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'View_WR_Column' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_WR_Column_CollectionVia_Profile_ReOrderColumn()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("View_WR_Column_CollectionVia_Profile_ReOrderColumn"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_ProfileFields.ID, null, ComparisonOperator.Equal, this.ID, "Profile_ProfileEntity__"));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'View_WR_Column' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_WR_Column_CollectionVia_Profile_GroupByColumnSeq()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("View_WR_Column_CollectionVia_Profile_GroupByColumnSeq"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_ProfileFields.ID, null, ComparisonOperator.Equal, this.ID, "Profile_ProfileEntity__"));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'View_WR_Column' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_WR_Column_CollectionVia_Profile_HiddenColumn()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("View_WR_Column_CollectionVia_Profile_HiddenColumn"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_ProfileFields.ID, null, ComparisonOperator.Equal, this.ID, "Profile_ProfileEntity__"));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'View_View' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoViewID_To_View_View()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_ViewFields.ID, null, ComparisonOperator.Equal, this.ViewID));
			return bucket;
		}

		/// <summary>Creates entity fields object for this entity. Used in constructor to setup this entity in a polymorphic scenario.</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.Profile_ProfileEntity);
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates the entity factory for this type.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory));
		}

		/// <summary>Adds the member collections to the collections queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue) 
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			collectionsQueue.Enqueue(_profile_GroupByColumnSeq_CollectionVia_ProfileID);
			collectionsQueue.Enqueue(_profile_HiddenColumn_CollectionVia_ProfileID);
			collectionsQueue.Enqueue(_profile_OrderByColumnSeq_CollectionVia_ProfileID);
			collectionsQueue.Enqueue(_profile_ReOrderColumn_CollectionVia_ProfileID);
			collectionsQueue.Enqueue(_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq);
			collectionsQueue.Enqueue(_view_WR_Column_CollectionVia_Profile_ReOrderColumn);
			collectionsQueue.Enqueue(_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq);
			collectionsQueue.Enqueue(_view_WR_Column_CollectionVia_Profile_HiddenColumn);
		}
		
		/// <summary>Gets the member collections queue from the queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			_profile_GroupByColumnSeq_CollectionVia_ProfileID = (EntityCollection<Profile_GroupByColumnSeqEntity>) collectionsQueue.Dequeue();
			_profile_HiddenColumn_CollectionVia_ProfileID = (EntityCollection<Profile_HiddenColumnEntity>) collectionsQueue.Dequeue();
			_profile_OrderByColumnSeq_CollectionVia_ProfileID = (EntityCollection<Profile_OrderByColumnSeqEntity>) collectionsQueue.Dequeue();
			_profile_ReOrderColumn_CollectionVia_ProfileID = (EntityCollection<Profile_ReOrderColumnEntity>) collectionsQueue.Dequeue();
			_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq = (EntityCollection<View_WR_ColumnEntity>) collectionsQueue.Dequeue();
			_view_WR_Column_CollectionVia_Profile_ReOrderColumn = (EntityCollection<View_WR_ColumnEntity>) collectionsQueue.Dequeue();
			_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq = (EntityCollection<View_WR_ColumnEntity>) collectionsQueue.Dequeue();
			_view_WR_Column_CollectionVia_Profile_HiddenColumn = (EntityCollection<View_WR_ColumnEntity>) collectionsQueue.Dequeue();
		}
		
		/// <summary>Determines whether the entity has populated member collections</summary>
		/// <returns>true if the entity has populated member collections.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return (_profile_GroupByColumnSeq_CollectionVia_ProfileID != null)
				|| (_profile_HiddenColumn_CollectionVia_ProfileID != null)
				|| (_profile_OrderByColumnSeq_CollectionVia_ProfileID != null)
				|| (_profile_ReOrderColumn_CollectionVia_ProfileID != null)
				|| (_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq != null)
				|| (_view_WR_Column_CollectionVia_Profile_ReOrderColumn != null)
				|| (_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq != null)
				|| (_view_WR_Column_CollectionVia_Profile_HiddenColumn != null)
				|| base.HasPopulatedMemberEntityCollections();
		}
		
		/// <summary>Creates the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue) 
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_GroupByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_GroupByColumnSeqEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_HiddenColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_HiddenColumnEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_OrderByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_OrderByColumnSeqEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_ReOrderColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ReOrderColumnEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))) : null);
		}

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ViewID_To_View_View", _viewID_To_View_View);
			toReturn.Add("Profile_GroupByColumnSeq_CollectionVia_ProfileID", _profile_GroupByColumnSeq_CollectionVia_ProfileID);
			toReturn.Add("Profile_HiddenColumn_CollectionVia_ProfileID", _profile_HiddenColumn_CollectionVia_ProfileID);
			toReturn.Add("Profile_OrderByColumnSeq_CollectionVia_ProfileID", _profile_OrderByColumnSeq_CollectionVia_ProfileID);
			toReturn.Add("Profile_ReOrderColumn_CollectionVia_ProfileID", _profile_ReOrderColumn_CollectionVia_ProfileID);
			toReturn.Add("View_WR_Column_CollectionVia_Profile_OrderByColumnSeq", _view_WR_Column_CollectionVia_Profile_OrderByColumnSeq);
			toReturn.Add("View_WR_Column_CollectionVia_Profile_ReOrderColumn", _view_WR_Column_CollectionVia_Profile_ReOrderColumn);
			toReturn.Add("View_WR_Column_CollectionVia_Profile_GroupByColumnSeq", _view_WR_Column_CollectionVia_Profile_GroupByColumnSeq);
			toReturn.Add("View_WR_Column_CollectionVia_Profile_HiddenColumn", _view_WR_Column_CollectionVia_Profile_HiddenColumn);
			return toReturn;
		}

		/// <summary> Adds the internals to the active context. </summary>
		protected override void AddInternalsToContext()
		{
			if(_profile_GroupByColumnSeq_CollectionVia_ProfileID!=null)
			{
				_profile_GroupByColumnSeq_CollectionVia_ProfileID.ActiveContext = base.ActiveContext;
			}
			if(_profile_HiddenColumn_CollectionVia_ProfileID!=null)
			{
				_profile_HiddenColumn_CollectionVia_ProfileID.ActiveContext = base.ActiveContext;
			}
			if(_profile_OrderByColumnSeq_CollectionVia_ProfileID!=null)
			{
				_profile_OrderByColumnSeq_CollectionVia_ProfileID.ActiveContext = base.ActiveContext;
			}
			if(_profile_ReOrderColumn_CollectionVia_ProfileID!=null)
			{
				_profile_ReOrderColumn_CollectionVia_ProfileID.ActiveContext = base.ActiveContext;
			}
			if(_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq!=null)
			{
				_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq.ActiveContext = base.ActiveContext;
			}
			if(_view_WR_Column_CollectionVia_Profile_ReOrderColumn!=null)
			{
				_view_WR_Column_CollectionVia_Profile_ReOrderColumn.ActiveContext = base.ActiveContext;
			}
			if(_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq!=null)
			{
				_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq.ActiveContext = base.ActiveContext;
			}
			if(_view_WR_Column_CollectionVia_Profile_HiddenColumn!=null)
			{
				_view_WR_Column_CollectionVia_Profile_HiddenColumn.ActiveContext = base.ActiveContext;
			}
			if(_viewID_To_View_View!=null)
			{
				_viewID_To_View_View.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_profile_GroupByColumnSeq_CollectionVia_ProfileID = null;
			_profile_HiddenColumn_CollectionVia_ProfileID = null;
			_profile_OrderByColumnSeq_CollectionVia_ProfileID = null;
			_profile_ReOrderColumn_CollectionVia_ProfileID = null;
			_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq = null;
			_view_WR_Column_CollectionVia_Profile_ReOrderColumn = null;
			_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq = null;
			_view_WR_Column_CollectionVia_Profile_HiddenColumn = null;
			_viewID_To_View_View = null;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
		
		#region Custom Property Hashtable Setup
		/// <summary> 
		/// Initializes the hashtables for the entity type and entity field custom properties. 
		/// </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();

			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("UserName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ViewID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ProfileName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Filter", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("CodeFilter", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PagingMode", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PageSize", fieldHashtable);
		}
		#endregion

		#region Architecture Alteration Setup
		/// <summary> Removes the sync logic for member _viewID_To_View_View</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will reset the FK fields that point to the related entity.</param>
		private void DesetupSyncViewID_To_View_View(bool signalRelatedEntity, bool resetFKFields)
		{
            this.PerformDesetupSyncRelatedEntity( _viewID_To_View_View, new PropertyChangedEventHandler( OnViewID_To_View_ViewPropertyChanged ), "ViewID_To_View_View", Relations.View_ViewEntityUsingViewID, true, signalRelatedEntity, "Profile_Profile_CollectionVia_ViewID", resetFKFields, new int[] { (int)Profile_ProfileFieldIndex.ViewID } );
			_viewID_To_View_View = null;
		}
		
		/// <summary> setups the sync logic for member _viewID_To_View_View</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncViewID_To_View_View(IEntity2 relatedEntity)
		{
			if(_viewID_To_View_View!=relatedEntity)
			{		
				DesetupSyncViewID_To_View_View(true, true);
				_viewID_To_View_View = (View_ViewEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _viewID_To_View_View, new PropertyChangedEventHandler( OnViewID_To_View_ViewPropertyChanged ), "ViewID_To_View_View", Relations.View_ViewEntityUsingViewID, true, new string[] {  } );
			}
		}
		
		/// <summary>	Handles property change notifications which are forwarded from a related entity of type View_ViewEntity
		/// </summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The event arg object containing the event parameters</param>
		private void OnViewID_To_View_ViewPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch ( e.PropertyName )
			{
				default:
					break;
			}
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Profile_ProfileEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}
		#endregion

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static Profile_ProfileRelations Relations
		{
			get	{ return new Profile_ProfileRelations(); }
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_GroupByColumnSeq' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathProfile_GroupByColumnSeq_CollectionVia_ProfileID
		{
			get	{ return new PrefetchPathElement2( new EntityCollection<Profile_GroupByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_GroupByColumnSeqEntityFactory))), (IEntityRelation)GetRelationsForField("Profile_GroupByColumnSeq_CollectionVia_ProfileID")[0], (int)EntityType.Profile_ProfileEntity, (int)EntityType.Profile_GroupByColumnSeqEntity, 0, null, null, null, null, "Profile_GroupByColumnSeq_CollectionVia_ProfileID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_HiddenColumn' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathProfile_HiddenColumn_CollectionVia_ProfileID
		{
			get	{ return new PrefetchPathElement2( new EntityCollection<Profile_HiddenColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_HiddenColumnEntityFactory))), (IEntityRelation)GetRelationsForField("Profile_HiddenColumn_CollectionVia_ProfileID")[0], (int)EntityType.Profile_ProfileEntity, (int)EntityType.Profile_HiddenColumnEntity, 0, null, null, null, null, "Profile_HiddenColumn_CollectionVia_ProfileID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_OrderByColumnSeq' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathProfile_OrderByColumnSeq_CollectionVia_ProfileID
		{
			get	{ return new PrefetchPathElement2( new EntityCollection<Profile_OrderByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_OrderByColumnSeqEntityFactory))), (IEntityRelation)GetRelationsForField("Profile_OrderByColumnSeq_CollectionVia_ProfileID")[0], (int)EntityType.Profile_ProfileEntity, (int)EntityType.Profile_OrderByColumnSeqEntity, 0, null, null, null, null, "Profile_OrderByColumnSeq_CollectionVia_ProfileID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_ReOrderColumn' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathProfile_ReOrderColumn_CollectionVia_ProfileID
		{
			get	{ return new PrefetchPathElement2( new EntityCollection<Profile_ReOrderColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ReOrderColumnEntityFactory))), (IEntityRelation)GetRelationsForField("Profile_ReOrderColumn_CollectionVia_ProfileID")[0], (int)EntityType.Profile_ProfileEntity, (int)EntityType.Profile_ReOrderColumnEntity, 0, null, null, null, null, "Profile_ReOrderColumn_CollectionVia_ProfileID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_WR_Column' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathView_WR_Column_CollectionVia_Profile_OrderByColumnSeq
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.Profile_OrderByColumnSeqEntityUsingProfileID;
				intermediateRelation.SetAliases(string.Empty, "Profile_OrderByColumnSeq_");
				return new PrefetchPathElement2(new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))), intermediateRelation,
					(int)EntityType.Profile_ProfileEntity, (int)EntityType.View_WR_ColumnEntity, 0, null, null, GetRelationsForField("View_WR_Column_CollectionVia_Profile_OrderByColumnSeq"), null, "View_WR_Column_CollectionVia_Profile_OrderByColumnSeq", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_WR_Column' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathView_WR_Column_CollectionVia_Profile_ReOrderColumn
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.Profile_ReOrderColumnEntityUsingProfileID;
				intermediateRelation.SetAliases(string.Empty, "Profile_ReOrderColumn_");
				return new PrefetchPathElement2(new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))), intermediateRelation,
					(int)EntityType.Profile_ProfileEntity, (int)EntityType.View_WR_ColumnEntity, 0, null, null, GetRelationsForField("View_WR_Column_CollectionVia_Profile_ReOrderColumn"), null, "View_WR_Column_CollectionVia_Profile_ReOrderColumn", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_WR_Column' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathView_WR_Column_CollectionVia_Profile_GroupByColumnSeq
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.Profile_GroupByColumnSeqEntityUsingProfileID;
				intermediateRelation.SetAliases(string.Empty, "Profile_GroupByColumnSeq_");
				return new PrefetchPathElement2(new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))), intermediateRelation,
					(int)EntityType.Profile_ProfileEntity, (int)EntityType.View_WR_ColumnEntity, 0, null, null, GetRelationsForField("View_WR_Column_CollectionVia_Profile_GroupByColumnSeq"), null, "View_WR_Column_CollectionVia_Profile_GroupByColumnSeq", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_WR_Column' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathView_WR_Column_CollectionVia_Profile_HiddenColumn
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.Profile_HiddenColumnEntityUsingProfileID;
				intermediateRelation.SetAliases(string.Empty, "Profile_HiddenColumn_");
				return new PrefetchPathElement2(new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))), intermediateRelation,
					(int)EntityType.Profile_ProfileEntity, (int)EntityType.View_WR_ColumnEntity, 0, null, null, GetRelationsForField("View_WR_Column_CollectionVia_Profile_HiddenColumn"), null, "View_WR_Column_CollectionVia_Profile_HiddenColumn", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_View' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathViewID_To_View_View
		{
			get	{ return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(View_ViewEntityFactory))), (IEntityRelation)GetRelationsForField("ViewID_To_View_View")[0], (int)EntityType.Profile_ProfileEntity, (int)EntityType.View_ViewEntity, 0, null, null, null, null, "ViewID_To_View_View", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the fields of the type of this entity instance.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The ID property of the Entity Profile_Profile</summary>
		public virtual System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)Profile_ProfileFieldIndex.ID, true); }
			set	{ SetValue((int)Profile_ProfileFieldIndex.ID, value); }
		}

		/// <summary> The UserName property of the Entity Profile_Profile</summary>
		public virtual System.String UserName
		{
			get { return (System.String)GetValue((int)Profile_ProfileFieldIndex.UserName, true); }
			set	{ SetValue((int)Profile_ProfileFieldIndex.UserName, value); }
		}

		/// <summary> The ViewID property of the Entity Profile_Profile</summary>
		public virtual System.Int32 ViewID
		{
			get { return (System.Int32)GetValue((int)Profile_ProfileFieldIndex.ViewID, true); }
			set	{ SetValue((int)Profile_ProfileFieldIndex.ViewID, value); }
		}

		/// <summary> The ProfileName property of the Entity Profile_Profile</summary>
		public virtual System.String ProfileName
		{
			get { return (System.String)GetValue((int)Profile_ProfileFieldIndex.ProfileName, true); }
			set	{ SetValue((int)Profile_ProfileFieldIndex.ProfileName, value); }
		}

		/// <summary> The Filter property of the Entity Profile_Profile</summary>
		public virtual System.String Filter
		{
			get { return (System.String)GetValue((int)Profile_ProfileFieldIndex.Filter, true); }
			set	{ SetValue((int)Profile_ProfileFieldIndex.Filter, value); }
		}

		/// <summary> The CodeFilter property of the Entity Profile_Profile</summary>
		public virtual System.String CodeFilter
		{
			get { return (System.String)GetValue((int)Profile_ProfileFieldIndex.CodeFilter, true); }
			set	{ SetValue((int)Profile_ProfileFieldIndex.CodeFilter, value); }
		}

		/// <summary> The PagingMode property of the Entity Profile_Profile</summary>
		public virtual Nullable<System.Int32> PagingMode
		{
			get { return (Nullable<System.Int32>)GetValue((int)Profile_ProfileFieldIndex.PagingMode, false); }
			set	{ SetValue((int)Profile_ProfileFieldIndex.PagingMode, value); }
		}

		/// <summary> The PageSize property of the Entity Profile_Profile</summary>
		public virtual Nullable<System.Int32> PageSize
		{
			get { return (Nullable<System.Int32>)GetValue((int)Profile_ProfileFieldIndex.PageSize, false); }
			set	{ SetValue((int)Profile_ProfileFieldIndex.PageSize, value); }
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'Profile_GroupByColumnSeqEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(Profile_GroupByColumnSeqEntity))]
		public virtual EntityCollection<Profile_GroupByColumnSeqEntity> Profile_GroupByColumnSeq_CollectionVia_ProfileID
		{
			get
			{
				if(_profile_GroupByColumnSeq_CollectionVia_ProfileID==null)
				{
					_profile_GroupByColumnSeq_CollectionVia_ProfileID = new EntityCollection<Profile_GroupByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_GroupByColumnSeqEntityFactory)));
					_profile_GroupByColumnSeq_CollectionVia_ProfileID.SetContainingEntityInfo(this, "ProfileID_To_Profile_Profile");
				}
				return _profile_GroupByColumnSeq_CollectionVia_ProfileID;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'Profile_HiddenColumnEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(Profile_HiddenColumnEntity))]
		public virtual EntityCollection<Profile_HiddenColumnEntity> Profile_HiddenColumn_CollectionVia_ProfileID
		{
			get
			{
				if(_profile_HiddenColumn_CollectionVia_ProfileID==null)
				{
					_profile_HiddenColumn_CollectionVia_ProfileID = new EntityCollection<Profile_HiddenColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_HiddenColumnEntityFactory)));
					_profile_HiddenColumn_CollectionVia_ProfileID.SetContainingEntityInfo(this, "ProfileID_To_Profile_Profile");
				}
				return _profile_HiddenColumn_CollectionVia_ProfileID;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'Profile_OrderByColumnSeqEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(Profile_OrderByColumnSeqEntity))]
		public virtual EntityCollection<Profile_OrderByColumnSeqEntity> Profile_OrderByColumnSeq_CollectionVia_ProfileID
		{
			get
			{
				if(_profile_OrderByColumnSeq_CollectionVia_ProfileID==null)
				{
					_profile_OrderByColumnSeq_CollectionVia_ProfileID = new EntityCollection<Profile_OrderByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_OrderByColumnSeqEntityFactory)));
					_profile_OrderByColumnSeq_CollectionVia_ProfileID.SetContainingEntityInfo(this, "ProfileID_To_Profile_Profile");
				}
				return _profile_OrderByColumnSeq_CollectionVia_ProfileID;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'Profile_ReOrderColumnEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(Profile_ReOrderColumnEntity))]
		public virtual EntityCollection<Profile_ReOrderColumnEntity> Profile_ReOrderColumn_CollectionVia_ProfileID
		{
			get
			{
				if(_profile_ReOrderColumn_CollectionVia_ProfileID==null)
				{
					_profile_ReOrderColumn_CollectionVia_ProfileID = new EntityCollection<Profile_ReOrderColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ReOrderColumnEntityFactory)));
					_profile_ReOrderColumn_CollectionVia_ProfileID.SetContainingEntityInfo(this, "ProfileID_To_Profile_Profile");
				}
				return _profile_ReOrderColumn_CollectionVia_ProfileID;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'View_WR_ColumnEntity' which are related to this entity via a relation of type 'm:n'.</summary>
		[TypeContainedAttribute(typeof(View_WR_ColumnEntity))]
		public virtual EntityCollection<View_WR_ColumnEntity> View_WR_Column_CollectionVia_Profile_OrderByColumnSeq
		{
			get
			{
				if(_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq==null)
				{
					_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq = new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory)));
					_view_WR_Column_CollectionVia_Profile_OrderByColumnSeq.IsReadOnly=true;
				}
				return _view_WR_Column_CollectionVia_Profile_OrderByColumnSeq;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'View_WR_ColumnEntity' which are related to this entity via a relation of type 'm:n'.</summary>
		[TypeContainedAttribute(typeof(View_WR_ColumnEntity))]
		public virtual EntityCollection<View_WR_ColumnEntity> View_WR_Column_CollectionVia_Profile_ReOrderColumn
		{
			get
			{
				if(_view_WR_Column_CollectionVia_Profile_ReOrderColumn==null)
				{
					_view_WR_Column_CollectionVia_Profile_ReOrderColumn = new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory)));
					_view_WR_Column_CollectionVia_Profile_ReOrderColumn.IsReadOnly=true;
				}
				return _view_WR_Column_CollectionVia_Profile_ReOrderColumn;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'View_WR_ColumnEntity' which are related to this entity via a relation of type 'm:n'.</summary>
		[TypeContainedAttribute(typeof(View_WR_ColumnEntity))]
		public virtual EntityCollection<View_WR_ColumnEntity> View_WR_Column_CollectionVia_Profile_GroupByColumnSeq
		{
			get
			{
				if(_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq==null)
				{
					_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq = new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory)));
					_view_WR_Column_CollectionVia_Profile_GroupByColumnSeq.IsReadOnly=true;
				}
				return _view_WR_Column_CollectionVia_Profile_GroupByColumnSeq;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'View_WR_ColumnEntity' which are related to this entity via a relation of type 'm:n'.</summary>
		[TypeContainedAttribute(typeof(View_WR_ColumnEntity))]
		public virtual EntityCollection<View_WR_ColumnEntity> View_WR_Column_CollectionVia_Profile_HiddenColumn
		{
			get
			{
				if(_view_WR_Column_CollectionVia_Profile_HiddenColumn==null)
				{
					_view_WR_Column_CollectionVia_Profile_HiddenColumn = new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory)));
					_view_WR_Column_CollectionVia_Profile_HiddenColumn.IsReadOnly=true;
				}
				return _view_WR_Column_CollectionVia_Profile_HiddenColumn;
			}
		}

		/// <summary> Gets / sets related entity of type 'View_ViewEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.</summary>
		[Browsable(false)]
		public virtual View_ViewEntity ViewID_To_View_View
		{
			get { return _viewID_To_View_View; }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncViewID_To_View_View(value);
				}
				else
				{
					if(value==null)
					{
						if(_viewID_To_View_View != null)
						{
							_viewID_To_View_View.UnsetRelatedEntity(this, "Profile_Profile_CollectionVia_ViewID");
						}
					}
					else
					{
						if(_viewID_To_View_View!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Profile_Profile_CollectionVia_ViewID");
						}
					}
				}
			}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary> Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Returns the ALROREX.Infrastructure.DAL.EntityType enum value for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)EntityType.Profile_ProfileEntity; }
		}
		#endregion

		#region Custom Entity code
		/// <summary>The names of the related members of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name ViewID_To_View_View</summary>
			public static readonly string ViewID_To_View_View = "ViewID_To_View_View";
			/// <summary>Member name Profile_GroupByColumnSeq_CollectionVia_ProfileID</summary>
			public static readonly string Profile_GroupByColumnSeq_CollectionVia_ProfileID = "Profile_GroupByColumnSeq_CollectionVia_ProfileID";
			/// <summary>Member name Profile_HiddenColumn_CollectionVia_ProfileID</summary>
			public static readonly string Profile_HiddenColumn_CollectionVia_ProfileID = "Profile_HiddenColumn_CollectionVia_ProfileID";
			/// <summary>Member name Profile_OrderByColumnSeq_CollectionVia_ProfileID</summary>
			public static readonly string Profile_OrderByColumnSeq_CollectionVia_ProfileID = "Profile_OrderByColumnSeq_CollectionVia_ProfileID";
			/// <summary>Member name Profile_ReOrderColumn_CollectionVia_ProfileID</summary>
			public static readonly string Profile_ReOrderColumn_CollectionVia_ProfileID = "Profile_ReOrderColumn_CollectionVia_ProfileID";
			/// <summary>Member name View_WR_Column_CollectionVia_Profile_OrderByColumnSeq</summary>
			public static readonly string View_WR_Column_CollectionVia_Profile_OrderByColumnSeq = "View_WR_Column_CollectionVia_Profile_OrderByColumnSeq";
			/// <summary>Member name View_WR_Column_CollectionVia_Profile_ReOrderColumn</summary>
			public static readonly string View_WR_Column_CollectionVia_Profile_ReOrderColumn = "View_WR_Column_CollectionVia_Profile_ReOrderColumn";
			/// <summary>Member name View_WR_Column_CollectionVia_Profile_GroupByColumnSeq</summary>
			public static readonly string View_WR_Column_CollectionVia_Profile_GroupByColumnSeq = "View_WR_Column_CollectionVia_Profile_GroupByColumnSeq";
			/// <summary>Member name View_WR_Column_CollectionVia_Profile_HiddenColumn</summary>
			public static readonly string View_WR_Column_CollectionVia_Profile_HiddenColumn = "View_WR_Column_CollectionVia_Profile_HiddenColumn";
		}
		#endregion
	}
}
