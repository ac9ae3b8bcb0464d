namespace ALROREX.Infrastructure.DAL.EntityClasses {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	
	using ALROREX.Infrastructure.DAL;
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.RelationClasses;
	using ALROREX.Infrastructure.DAL.HelperClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using System.Xml.Serialization;

	/// <summary>Entity class which represents the entity 'View_View'.<br/><br/></summary>
	[Serializable]
	public class View_ViewEntity : CommonEntityBase
		, ISerializable		{
		private EntityCollection<Profile_ProfileEntity> _profile_Profile_CollectionVia_ViewID;
		private EntityCollection<View_SubViewEntity> _view_SubView_CollectionVia_ParentViewID;
		private EntityCollection<View_SubViewEntity> _view_SubView_CollectionVia_SubViewID;
		private EntityCollection<View_WR_ColumnEntity> _view_WR_Column_CollectionVia_ViewID;
		private EntityCollection<View_WR_GroupByColumnSeqEntity> _view_WR_GroupByColumnSeq_CollectionVia_ViewID;
		private EntityCollection<View_WR_OrderByColumnSeqEntity> _view_WR_OrderByColumnSeq_CollectionVia_ViewID;
		private EntityCollection<Schema_WRColumnBaseEntity> _schema_WRColumnBase_CollectionVia_View_SubView_;
		private EntityCollection<Schema_WRColumnBaseEntity> _schema_WRColumnBase_CollectionVia_View_SubView;
		private Schema_TableBaseEntity _tableID_To_Schema_TableBase;

		private static Dictionary<string, string>	_customProperties;
		private static Dictionary<string, Dictionary<string, string>>	_fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name TableID_To_Schema_TableBase</summary>
			public static readonly string TableID_To_Schema_TableBase = "TableID_To_Schema_TableBase";
			/// <summary>Member name Profile_Profile_CollectionVia_ViewID</summary>
			public static readonly string Profile_Profile_CollectionVia_ViewID = "Profile_Profile_CollectionVia_ViewID";
			/// <summary>Member name View_SubView_CollectionVia_ParentViewID</summary>
			public static readonly string View_SubView_CollectionVia_ParentViewID = "View_SubView_CollectionVia_ParentViewID";
			/// <summary>Member name View_SubView_CollectionVia_SubViewID</summary>
			public static readonly string View_SubView_CollectionVia_SubViewID = "View_SubView_CollectionVia_SubViewID";
			/// <summary>Member name View_WR_Column_CollectionVia_ViewID</summary>
			public static readonly string View_WR_Column_CollectionVia_ViewID = "View_WR_Column_CollectionVia_ViewID";
			/// <summary>Member name View_WR_GroupByColumnSeq_CollectionVia_ViewID</summary>
			public static readonly string View_WR_GroupByColumnSeq_CollectionVia_ViewID = "View_WR_GroupByColumnSeq_CollectionVia_ViewID";
			/// <summary>Member name View_WR_OrderByColumnSeq_CollectionVia_ViewID</summary>
			public static readonly string View_WR_OrderByColumnSeq_CollectionVia_ViewID = "View_WR_OrderByColumnSeq_CollectionVia_ViewID";
			/// <summary>Member name Schema_WRColumnBase_CollectionVia_View_SubView_</summary>
			public static readonly string Schema_WRColumnBase_CollectionVia_View_SubView_ = "Schema_WRColumnBase_CollectionVia_View_SubView_";
			/// <summary>Member name Schema_WRColumnBase_CollectionVia_View_SubView</summary>
			public static readonly string Schema_WRColumnBase_CollectionVia_View_SubView = "Schema_WRColumnBase_CollectionVia_View_SubView";
		}

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static View_ViewEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public View_ViewEntity():base("View_ViewEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public View_ViewEntity(IEntityFields2 fields):base("View_ViewEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this View_ViewEntity</param>
		public View_ViewEntity(IValidator validator):base("View_ViewEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for View_View which data should be fetched into this View_View object</param>
		public View_ViewEntity(System.Int32 iD):base("View_ViewEntity")
		{
			InitClassEmpty(null, CreateFields());
			this.ID = iD;
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for View_View which data should be fetched into this View_View object</param>
		/// <param name="validator">The custom validator object for this View_ViewEntity</param>
		public View_ViewEntity(System.Int32 iD, IValidator validator):base("View_ViewEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}

		/// <summary>Protected CTor, for (de)serialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected View_ViewEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_profile_Profile_CollectionVia_ViewID = (EntityCollection<Profile_ProfileEntity>)info.GetValue("_profile_Profile_CollectionVia_ViewID", typeof(EntityCollection<Profile_ProfileEntity>));
				_view_SubView_CollectionVia_ParentViewID = (EntityCollection<View_SubViewEntity>)info.GetValue("_view_SubView_CollectionVia_ParentViewID", typeof(EntityCollection<View_SubViewEntity>));
				_view_SubView_CollectionVia_SubViewID = (EntityCollection<View_SubViewEntity>)info.GetValue("_view_SubView_CollectionVia_SubViewID", typeof(EntityCollection<View_SubViewEntity>));
				_view_WR_Column_CollectionVia_ViewID = (EntityCollection<View_WR_ColumnEntity>)info.GetValue("_view_WR_Column_CollectionVia_ViewID", typeof(EntityCollection<View_WR_ColumnEntity>));
				_view_WR_GroupByColumnSeq_CollectionVia_ViewID = (EntityCollection<View_WR_GroupByColumnSeqEntity>)info.GetValue("_view_WR_GroupByColumnSeq_CollectionVia_ViewID", typeof(EntityCollection<View_WR_GroupByColumnSeqEntity>));
				_view_WR_OrderByColumnSeq_CollectionVia_ViewID = (EntityCollection<View_WR_OrderByColumnSeqEntity>)info.GetValue("_view_WR_OrderByColumnSeq_CollectionVia_ViewID", typeof(EntityCollection<View_WR_OrderByColumnSeqEntity>));
				_schema_WRColumnBase_CollectionVia_View_SubView_ = (EntityCollection<Schema_WRColumnBaseEntity>)info.GetValue("_schema_WRColumnBase_CollectionVia_View_SubView_", typeof(EntityCollection<Schema_WRColumnBaseEntity>));
				_schema_WRColumnBase_CollectionVia_View_SubView = (EntityCollection<Schema_WRColumnBaseEntity>)info.GetValue("_schema_WRColumnBase_CollectionVia_View_SubView", typeof(EntityCollection<Schema_WRColumnBaseEntity>));
				_tableID_To_Schema_TableBase = (Schema_TableBaseEntity)info.GetValue("_tableID_To_Schema_TableBase", typeof(Schema_TableBaseEntity));
				if(_tableID_To_Schema_TableBase!= null)
				{
					_tableID_To_Schema_TableBase.AfterSave+= new EventHandler(OnEntityAfterSave);
				}

				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}
		/// <summary>Performs the de-synchronization code needed if a field of this entity which is a foreign key within an entity relationship has changed its value.</summary>
		/// <param name="fieldIndex">The fieldIndex of the field which value changed, which is a participating field in a relationship which needs de-normalized data to be synchronized</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((View_ViewFieldIndex)fieldIndex)
			{
				case View_ViewFieldIndex.TableID:
					DesetupSyncTableID_To_Schema_TableBase(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Returns the inheritance info provider for this entity. An info provider provides information about the inheritance hierarchy this entity is in.</summary>
		/// <returns>An IInheritanceInfoProvider instance.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider() {	return InheritanceInfoProviderSingleton.GetInstance(); }

		/// <summary> Sets the related entity property to the entity specified. If the mapping is a 1:n mapping, and the entity is a 'foreign key' entity, it will set the fkproperty of the entity as well to the value of the PK of this entity.</summary>
		/// <param name="propertyName">Name of the property which is mapped onto the related entity, can also be a navigator for nested prefetch paths, e.g. 'Order.Customer.Orders'</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "TableID_To_Schema_TableBase":
					this.TableID_To_Schema_TableBase = (Schema_TableBaseEntity)entity;
					break;
				case "Profile_Profile_CollectionVia_ViewID":
					this.Profile_Profile_CollectionVia_ViewID.Add((Profile_ProfileEntity)entity);
					break;
				case "View_SubView_CollectionVia_ParentViewID":
					this.View_SubView_CollectionVia_ParentViewID.Add((View_SubViewEntity)entity);
					break;
				case "View_SubView_CollectionVia_SubViewID":
					this.View_SubView_CollectionVia_SubViewID.Add((View_SubViewEntity)entity);
					break;
				case "View_WR_Column_CollectionVia_ViewID":
					this.View_WR_Column_CollectionVia_ViewID.Add((View_WR_ColumnEntity)entity);
					break;
				case "View_WR_GroupByColumnSeq_CollectionVia_ViewID":
					this.View_WR_GroupByColumnSeq_CollectionVia_ViewID.Add((View_WR_GroupByColumnSeqEntity)entity);
					break;
				case "View_WR_OrderByColumnSeq_CollectionVia_ViewID":
					this.View_WR_OrderByColumnSeq_CollectionVia_ViewID.Add((View_WR_OrderByColumnSeqEntity)entity);
					break;
				case "Schema_WRColumnBase_CollectionVia_View_SubView_":
					this.Schema_WRColumnBase_CollectionVia_View_SubView_.IsReadOnly = false;
					this.Schema_WRColumnBase_CollectionVia_View_SubView_.Add((Schema_WRColumnBaseEntity)entity);
					this.Schema_WRColumnBase_CollectionVia_View_SubView_.IsReadOnly = true;
					break;
				case "Schema_WRColumnBase_CollectionVia_View_SubView":
					this.Schema_WRColumnBase_CollectionVia_View_SubView.IsReadOnly = false;
					this.Schema_WRColumnBase_CollectionVia_View_SubView.Add((Schema_WRColumnBaseEntity)entity);
					this.Schema_WRColumnBase_CollectionVia_View_SubView.IsReadOnly = true;
					break;
				default:
					break;
			}
		}

		/// <summary> Gets the relations this entity has for a certain fieldname. Useful for dynamic relation handling. </summary>
		/// <param name="fieldName">Name of the field to get the relations for</param>
		/// <returns>IEntityRelations for the fieldname specified. Caller is responsible to cleanup the returned object.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return View_ViewEntity.GetRelationsForField(fieldName);
		}

		/// <summary> Gets the relations for a field by fieldname. Useful for dynamic relation handling</summary>
		/// <param name="fieldName">Name of the field to get the relations for.</param>
		/// <returns>IEntityRelations for the fieldname specified</returns>
		public static new RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "TableID_To_Schema_TableBase":	// 1:1
					toReturn.Add(View_ViewEntity.Relations.Schema_TableBaseEntityUsingTableID);
					break;
				case "Profile_Profile_CollectionVia_ViewID":	// 1:n
					toReturn.Add(View_ViewEntity.Relations.Profile_ProfileEntityUsingViewID);
					break;
				case "View_SubView_CollectionVia_ParentViewID":	// 1:n
					toReturn.Add(View_ViewEntity.Relations.View_SubViewEntityUsingParentViewID);
					break;
				case "View_SubView_CollectionVia_SubViewID":	// 1:n
					toReturn.Add(View_ViewEntity.Relations.View_SubViewEntityUsingSubViewID);
					break;
				case "View_WR_Column_CollectionVia_ViewID":	// 1:n
					toReturn.Add(View_ViewEntity.Relations.View_WR_ColumnEntityUsingViewID);
					break;
				case "View_WR_GroupByColumnSeq_CollectionVia_ViewID":	// 1:n
					toReturn.Add(View_ViewEntity.Relations.View_WR_GroupByColumnSeqEntityUsingViewID);
					break;
				case "View_WR_OrderByColumnSeq_CollectionVia_ViewID":	// 1:n
					toReturn.Add(View_ViewEntity.Relations.View_WR_OrderByColumnSeqEntityUsingViewID);
					break;
				case "Schema_WRColumnBase_CollectionVia_View_SubView_":	// m:n, from this to target
					toReturn.Add(View_ViewEntity.Relations.View_SubViewEntityUsingParentViewID, "View_ViewEntity__", "View_SubView_", JoinHint.None);
					toReturn.Add(View_SubViewEntity.Relations.Schema_WRColumnBaseEntityUsingSubFKColumnID, "View_SubView_", string.Empty, JoinHint.None);
					break;
				case "Schema_WRColumnBase_CollectionVia_View_SubView":	// m:n, from this to target
					toReturn.Add(View_ViewEntity.Relations.View_SubViewEntityUsingSubViewID, "View_ViewEntity__", "View_SubView_", JoinHint.None);
					toReturn.Add(View_SubViewEntity.Relations.Schema_WRColumnBaseEntityUsingSubFKColumnID, "View_SubView_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Checks if the relation mapped by the property with the name specified is a one way / single sided relation.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfFoundRelations = 0;
			switch(propertyName)
			{
				case null:
					break;
			}
			return numberOfFoundRelations>0 ? true : base.CheckOneWayRelations(propertyName);
		}

		/// <summary>Sets the internal member related to the fieldname passed to the related entity specified.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "TableID_To_Schema_TableBase":
					SetupSyncTableID_To_Schema_TableBase(relatedEntity);
					break;
				case "Profile_Profile_CollectionVia_ViewID":
					this.Profile_Profile_CollectionVia_ViewID.Add((Profile_ProfileEntity)relatedEntity);
					break;
				case "View_SubView_CollectionVia_ParentViewID":
					this.View_SubView_CollectionVia_ParentViewID.Add((View_SubViewEntity)relatedEntity);
					break;
				case "View_SubView_CollectionVia_SubViewID":
					this.View_SubView_CollectionVia_SubViewID.Add((View_SubViewEntity)relatedEntity);
					break;
				case "View_WR_Column_CollectionVia_ViewID":
					this.View_WR_Column_CollectionVia_ViewID.Add((View_WR_ColumnEntity)relatedEntity);
					break;
				case "View_WR_GroupByColumnSeq_CollectionVia_ViewID":
					this.View_WR_GroupByColumnSeq_CollectionVia_ViewID.Add((View_WR_GroupByColumnSeqEntity)relatedEntity);
					break;
				case "View_WR_OrderByColumnSeq_CollectionVia_ViewID":
					this.View_WR_OrderByColumnSeq_CollectionVia_ViewID.Add((View_WR_OrderByColumnSeqEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the internal member related to the fieldname passed from the related entity specified.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "TableID_To_Schema_TableBase":
					DesetupSyncTableID_To_Schema_TableBase(false, true);
					break;
				case "Profile_Profile_CollectionVia_ViewID":
					base.PerformRelatedEntityRemoval(this.Profile_Profile_CollectionVia_ViewID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "View_SubView_CollectionVia_ParentViewID":
					base.PerformRelatedEntityRemoval(this.View_SubView_CollectionVia_ParentViewID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "View_SubView_CollectionVia_SubViewID":
					base.PerformRelatedEntityRemoval(this.View_SubView_CollectionVia_SubViewID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "View_WR_Column_CollectionVia_ViewID":
					base.PerformRelatedEntityRemoval(this.View_WR_Column_CollectionVia_ViewID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "View_WR_GroupByColumnSeq_CollectionVia_ViewID":
					base.PerformRelatedEntityRemoval(this.View_WR_GroupByColumnSeq_CollectionVia_ViewID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "View_WR_OrderByColumnSeq_CollectionVia_ViewID":
					base.PerformRelatedEntityRemoval(this.View_WR_OrderByColumnSeq_CollectionVia_ViewID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
		/// <summary>Gets a list of all entities that depend on this entity, into a graph. Needed for recursive actions, for example recursive save.</summary>
		/// <returns>List of entities who needs this entity for reaching a 'CanSave' state</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();

			return toReturn;
		}
		/// <summary>Gets a list of all entities this entity depends on, into a graph. Needed for recursive actions, for example recursive delete actions.</summary>
		/// <returns>List of entities this entity needs for reaching a 'CanSave' state</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_tableID_To_Schema_TableBase!=null)
			{
				toReturn.Add(_tableID_To_Schema_TableBase);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all the member entity collections of this entity.</summary>
		/// <returns>List of IEntityCollection2 objects.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			return new List<IEntityCollection2> {
				this.Profile_Profile_CollectionVia_ViewID, this.View_SubView_CollectionVia_ParentViewID, this.View_SubView_CollectionVia_SubViewID, this.View_WR_Column_CollectionVia_ViewID, this.View_WR_GroupByColumnSeq_CollectionVia_ViewID, this.View_WR_OrderByColumnSeq_CollectionVia_ViewID
			};
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized. Serializes members of this entity class and uses the base class' implementation to serialize the rest.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				info.AddValue("_profile_Profile_CollectionVia_ViewID", ((_profile_Profile_CollectionVia_ViewID!=null) && (_profile_Profile_CollectionVia_ViewID.Count>0) && !this.MarkedForDeletion)?_profile_Profile_CollectionVia_ViewID:null);
				info.AddValue("_view_SubView_CollectionVia_ParentViewID", ((_view_SubView_CollectionVia_ParentViewID!=null) && (_view_SubView_CollectionVia_ParentViewID.Count>0) && !this.MarkedForDeletion)?_view_SubView_CollectionVia_ParentViewID:null);
				info.AddValue("_view_SubView_CollectionVia_SubViewID", ((_view_SubView_CollectionVia_SubViewID!=null) && (_view_SubView_CollectionVia_SubViewID.Count>0) && !this.MarkedForDeletion)?_view_SubView_CollectionVia_SubViewID:null);
				info.AddValue("_view_WR_Column_CollectionVia_ViewID", ((_view_WR_Column_CollectionVia_ViewID!=null) && (_view_WR_Column_CollectionVia_ViewID.Count>0) && !this.MarkedForDeletion)?_view_WR_Column_CollectionVia_ViewID:null);
				info.AddValue("_view_WR_GroupByColumnSeq_CollectionVia_ViewID", ((_view_WR_GroupByColumnSeq_CollectionVia_ViewID!=null) && (_view_WR_GroupByColumnSeq_CollectionVia_ViewID.Count>0) && !this.MarkedForDeletion)?_view_WR_GroupByColumnSeq_CollectionVia_ViewID:null);
				info.AddValue("_view_WR_OrderByColumnSeq_CollectionVia_ViewID", ((_view_WR_OrderByColumnSeq_CollectionVia_ViewID!=null) && (_view_WR_OrderByColumnSeq_CollectionVia_ViewID.Count>0) && !this.MarkedForDeletion)?_view_WR_OrderByColumnSeq_CollectionVia_ViewID:null);
				info.AddValue("_schema_WRColumnBase_CollectionVia_View_SubView_", ((_schema_WRColumnBase_CollectionVia_View_SubView_!=null) && (_schema_WRColumnBase_CollectionVia_View_SubView_.Count>0) && !this.MarkedForDeletion)?_schema_WRColumnBase_CollectionVia_View_SubView_:null);
				info.AddValue("_schema_WRColumnBase_CollectionVia_View_SubView", ((_schema_WRColumnBase_CollectionVia_View_SubView!=null) && (_schema_WRColumnBase_CollectionVia_View_SubView.Count>0) && !this.MarkedForDeletion)?_schema_WRColumnBase_CollectionVia_View_SubView:null);
				info.AddValue("_tableID_To_Schema_TableBase", (!this.MarkedForDeletion?_tableID_To_Schema_TableBase:null));
			}	
				
			base.GetObjectData(info, context);
		}
		/// <summary>Tests whether the original value of the field with index fieldIndex is null.</summary>
		/// <param name="fieldIndex">Field to test</param>
		public bool TestOriginalFieldValueForNull(View_ViewFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Tests whether the current value of the field with index fieldIndex is null.</summary>
		/// <param name="fieldIndex">Field to test</param>
		public bool TestCurrentFieldValueForNull(View_ViewFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list of all Relations objects that represent a relationship between this entity and another.</summary>
		/// <returns>List of IEntityRelation objects.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new View_ViewRelations().GetAllRelations();
		}


		/// <summary>Returns the relation info based on the 1:n relation for this entity, which relates this entity on the pk side to the other entity.</summary>
		/// <returns>IRelationPredicateBucket which contains the predicates and relation info necessary to create a query based on this relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoProfile_Profile_CollectionVia_ViewID() 
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Profile_ProfileFields.ViewID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		/// <summary>Returns the relation info based on the 1:n relation for this entity, which relates this entity on the pk side to the other entity.</summary>
		/// <returns>IRelationPredicateBucket which contains the predicates and relation info necessary to create a query based on this relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_SubView_CollectionVia_ParentViewID() 
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_SubViewFields.ParentViewID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		/// <summary>Returns the relation info based on the 1:n relation for this entity, which relates this entity on the pk side to the other entity.</summary>
		/// <returns>IRelationPredicateBucket which contains the predicates and relation info necessary to create a query based on this relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_SubView_CollectionVia_SubViewID() 
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_SubViewFields.SubViewID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		/// <summary>Returns the relation info based on the 1:n relation for this entity, which relates this entity on the pk side to the other entity.</summary>
		/// <returns>IRelationPredicateBucket which contains the predicates and relation info necessary to create a query based on this relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_WR_Column_CollectionVia_ViewID() 
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_WR_ColumnFields.ViewID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		/// <summary>Returns the relation info based on the 1:n relation for this entity, which relates this entity on the pk side to the other entity.</summary>
		/// <returns>IRelationPredicateBucket which contains the predicates and relation info necessary to create a query based on this relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_WR_GroupByColumnSeq_CollectionVia_ViewID() 
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_WR_GroupByColumnSeqFields.ViewID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		/// <summary>Returns the relation info based on the 1:n relation for this entity, which relates this entity on the pk side to the other entity.</summary>
		/// <returns>IRelationPredicateBucket which contains the predicates and relation info necessary to create a query based on this relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoView_WR_OrderByColumnSeq_CollectionVia_ViewID() 
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_WR_OrderByColumnSeqFields.ViewID, null, ComparisonOperator.Equal, this.ID));
			return bucket;
		}
		/// <summary>Returns the relation info based on the a m:n relationship defined on this entity type. </summary>
		/// <returns>IRelationPredicateBucket which contains the predicates and relation info necessary to create a query based on this relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoSchema_WRColumnBase_CollectionVia_View_SubView_() 
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("Schema_WRColumnBase_CollectionVia_View_SubView_"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_ViewFields.ID, null, ComparisonOperator.Equal , this.ID, "View_ViewEntity__"));
			return bucket;
		}
		/// <summary>Returns the relation info based on the a m:n relationship defined on this entity type. </summary>
		/// <returns>IRelationPredicateBucket which contains the predicates and relation info necessary to create a query based on this relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoSchema_WRColumnBase_CollectionVia_View_SubView() 
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.AddRange(GetRelationsForFieldOfType("Schema_WRColumnBase_CollectionVia_View_SubView"));
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(View_ViewFields.ID, null, ComparisonOperator.Equal , this.ID, "View_ViewEntity__"));
			return bucket;
		}

		/// <summary>Returns the relation info based on the 1:1 relation for this entity, which relates this entity to the Schema_TableBase entity via TableID.</summary>
		/// <returns>IRelationPredicateBucket which contains the predicates and relation info necessary to create a query based on this relation.</returns>
		public virtual IRelationPredicateBucket GetRelationInfoTableID_To_Schema_TableBase() 
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(Schema_TableBaseFields.ID, null, ComparisonOperator.Equal, this.TableID));
			return bucket;
		}

		/// <summary>Creates new fields collection object. This method is called in the constructor of this entity. Override this method to create your own fields collection object (e.g. in case of TargetPerEntity inheritance)</summary>
		/// <returns>Fully initialized fields collection</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity);
		}

		/// <summary>Creates the typed value provider this entity uses.</summary>
		/// <returns>A typed value provider implementation.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates the EntityFactory object to use for this entity in the EntityFactoryCache</summary>
		/// <returns>An EntityFactory instance</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(View_ViewEntityFactory));
		}
		/// <summary>Populates the queue with the member entity collection fields of this entity (and all it's subtype within an inheritance structure).</summary>
		/// <param name="collectionsQueue">The queue to populate.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			collectionsQueue.Enqueue(_profile_Profile_CollectionVia_ViewID);
			collectionsQueue.Enqueue(_view_SubView_CollectionVia_ParentViewID);
			collectionsQueue.Enqueue(_view_SubView_CollectionVia_SubViewID);
			collectionsQueue.Enqueue(_view_WR_Column_CollectionVia_ViewID);
			collectionsQueue.Enqueue(_view_WR_GroupByColumnSeq_CollectionVia_ViewID);
			collectionsQueue.Enqueue(_view_WR_OrderByColumnSeq_CollectionVia_ViewID);
			collectionsQueue.Enqueue(_schema_WRColumnBase_CollectionVia_View_SubView_);
			collectionsQueue.Enqueue(_schema_WRColumnBase_CollectionVia_View_SubView);
		}

		/// <summary>Populates this entity with the member entity collection properties of this entity (and all it's subtype within an inheritance structure) out of the specified queue.</summary>
		/// <param name="collectionsQueue">The queue to get the collections from.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			_profile_Profile_CollectionVia_ViewID = (EntityCollection<Profile_ProfileEntity>)(collectionsQueue.Dequeue());
			_view_SubView_CollectionVia_ParentViewID = (EntityCollection<View_SubViewEntity>)(collectionsQueue.Dequeue());
			_view_SubView_CollectionVia_SubViewID = (EntityCollection<View_SubViewEntity>)(collectionsQueue.Dequeue());
			_view_WR_Column_CollectionVia_ViewID = (EntityCollection<View_WR_ColumnEntity>)(collectionsQueue.Dequeue());
			_view_WR_GroupByColumnSeq_CollectionVia_ViewID = (EntityCollection<View_WR_GroupByColumnSeqEntity>)(collectionsQueue.Dequeue());
			_view_WR_OrderByColumnSeq_CollectionVia_ViewID = (EntityCollection<View_WR_OrderByColumnSeqEntity>)(collectionsQueue.Dequeue());
			_schema_WRColumnBase_CollectionVia_View_SubView_ = (EntityCollection<Schema_WRColumnBaseEntity>)(collectionsQueue.Dequeue());
			_schema_WRColumnBase_CollectionVia_View_SubView = (EntityCollection<Schema_WRColumnBaseEntity>)(collectionsQueue.Dequeue());
		}

		/// <summary>Determines whether there are member entity collections within this entity (or it's subtypes within an inheritance structure) which have been created.</summary>
		/// <returns>True if at least 1 member entity collection has been created, otherwise the result of the base class.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			if(_profile_Profile_CollectionVia_ViewID != null)
			{
				return true;
			}
			if(_view_SubView_CollectionVia_ParentViewID != null)
			{
				return true;
			}
			if(_view_SubView_CollectionVia_SubViewID != null)
			{
				return true;
			}
			if(_view_WR_Column_CollectionVia_ViewID != null)
			{
				return true;
			}
			if(_view_WR_GroupByColumnSeq_CollectionVia_ViewID != null)
			{
				return true;
			}
			if(_view_WR_OrderByColumnSeq_CollectionVia_ViewID != null)
			{
				return true;
			}
			if(_schema_WRColumnBase_CollectionVia_View_SubView_ != null)
			{
				return true;
			}
			if(_schema_WRColumnBase_CollectionVia_View_SubView != null)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collection properties in the specified queue, including the queue of required flags. For use with the EntityCollection cache only.</summary>
		/// <param name="collectionsQueue">The queue to add the new instanced collections to.</param>
		/// <param name="requiredQueue">The queue of 'requiredflags', to create the collections for.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_SubViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_SubViewEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_SubViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_SubViewEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_WR_GroupByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_GroupByColumnSeqEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<View_WR_OrderByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_OrderByColumnSeqEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Schema_WRColumnBaseEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_WRColumnBaseEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<Schema_WRColumnBaseEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_WRColumnBaseEntityFactory))) : null);
		}


		/// <summary>Returns an IDictionary with per member name of a member variable a reference to this member variable. Used by the base class for (de)serialization functionality. This method is called during the serialization process.</summary>
		/// <returns></returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("TableID_To_Schema_TableBase", _tableID_To_Schema_TableBase);
			toReturn.Add("Profile_Profile_CollectionVia_ViewID", _profile_Profile_CollectionVia_ViewID);
			toReturn.Add("View_SubView_CollectionVia_ParentViewID", _view_SubView_CollectionVia_ParentViewID);
			toReturn.Add("View_SubView_CollectionVia_SubViewID", _view_SubView_CollectionVia_SubViewID);
			toReturn.Add("View_WR_Column_CollectionVia_ViewID", _view_WR_Column_CollectionVia_ViewID);
			toReturn.Add("View_WR_GroupByColumnSeq_CollectionVia_ViewID", _view_WR_GroupByColumnSeq_CollectionVia_ViewID);
			toReturn.Add("View_WR_OrderByColumnSeq_CollectionVia_ViewID", _view_WR_OrderByColumnSeq_CollectionVia_ViewID);
			toReturn.Add("Schema_WRColumnBase_CollectionVia_View_SubView_", _schema_WRColumnBase_CollectionVia_View_SubView_);
			toReturn.Add("Schema_WRColumnBase_CollectionVia_View_SubView", _schema_WRColumnBase_CollectionVia_View_SubView);
			return toReturn;
		}

		/// <summary>Adds the internals to the active context. Used during cloning / refetch. </summary>
		protected override void AddInternalsToContext()
		{
			if(_profile_Profile_CollectionVia_ViewID != null)
			{
				_profile_Profile_CollectionVia_ViewID.ActiveContext = base.ActiveContext;
			}
			if(_view_SubView_CollectionVia_ParentViewID != null)
			{
				_view_SubView_CollectionVia_ParentViewID.ActiveContext = base.ActiveContext;
			}
			if(_view_SubView_CollectionVia_SubViewID != null)
			{
				_view_SubView_CollectionVia_SubViewID.ActiveContext = base.ActiveContext;
			}
			if(_view_WR_Column_CollectionVia_ViewID != null)
			{
				_view_WR_Column_CollectionVia_ViewID.ActiveContext = base.ActiveContext;
			}
			if(_view_WR_GroupByColumnSeq_CollectionVia_ViewID != null)
			{
				_view_WR_GroupByColumnSeq_CollectionVia_ViewID.ActiveContext = base.ActiveContext;
			}
			if(_view_WR_OrderByColumnSeq_CollectionVia_ViewID != null)
			{
				_view_WR_OrderByColumnSeq_CollectionVia_ViewID.ActiveContext = base.ActiveContext;
			}
			if(_schema_WRColumnBase_CollectionVia_View_SubView_ != null)
			{
				_schema_WRColumnBase_CollectionVia_View_SubView_.ActiveContext = base.ActiveContext;
			}
			if(_schema_WRColumnBase_CollectionVia_View_SubView != null)
			{
				_schema_WRColumnBase_CollectionVia_View_SubView.ActiveContext = base.ActiveContext;
			}
			if(_tableID_To_Schema_TableBase!=null)
			{
				_tableID_To_Schema_TableBase.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_profile_Profile_CollectionVia_ViewID = null;
			_view_SubView_CollectionVia_ParentViewID = null;
			_view_SubView_CollectionVia_SubViewID = null;
			_view_WR_Column_CollectionVia_ViewID = null;
			_view_WR_GroupByColumnSeq_CollectionVia_ViewID = null;
			_view_WR_OrderByColumnSeq_CollectionVia_ViewID = null;
			_schema_WRColumnBase_CollectionVia_View_SubView_ = null;
			_schema_WRColumnBase_CollectionVia_View_SubView = null;
			_tableID_To_Schema_TableBase = null;


			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TableID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RowServerFilter", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RowClientFilter", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PageSize", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PagingMode", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsEditable", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _tableID_To_Schema_TableBase</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncTableID_To_Schema_TableBase(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _tableID_To_Schema_TableBase, new PropertyChangedEventHandler( OnTableID_To_Schema_TableBasePropertyChanged ), "TableID_To_Schema_TableBase", View_ViewEntity.Relations.Schema_TableBaseEntityUsingTableID, true, signalRelatedEntity, "View_View_CollectionVia_TableID", resetFKFields, new int[] { (int)View_ViewFieldIndex.TableID } );
			_tableID_To_Schema_TableBase = null;
		}

		/// <summary> setups the sync logic for member _tableID_To_Schema_TableBase</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncTableID_To_Schema_TableBase(IEntity2 relatedEntity)
		{
			if(_tableID_To_Schema_TableBase!=relatedEntity)
			{
				DesetupSyncTableID_To_Schema_TableBase(true, true);
				_tableID_To_Schema_TableBase = (Schema_TableBaseEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _tableID_To_Schema_TableBase, new PropertyChangedEventHandler( OnTableID_To_Schema_TableBasePropertyChanged ), "TableID_To_Schema_TableBase", View_ViewEntity.Relations.Schema_TableBaseEntityUsingTableID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change events of properties in a related entity.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTableID_To_Schema_TableBasePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this View_ViewEntity</param>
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

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public  static View_ViewRelations Relations
		{
			get	{ return new View_ViewRelations(); }
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public  static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_Profile' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathProfile_Profile_CollectionVia_ViewID
		{
			get	{ return new PrefetchPathElement2( new EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))), (IEntityRelation)GetRelationsForField("Profile_Profile_CollectionVia_ViewID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_ProfileEntity, 0, null, null, null, null, "Profile_Profile_CollectionVia_ViewID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);	}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_SubView' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathView_SubView_CollectionVia_ParentViewID
		{
			get	{ return new PrefetchPathElement2( new EntityCollection<View_SubViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_SubViewEntityFactory))), (IEntityRelation)GetRelationsForField("View_SubView_CollectionVia_ParentViewID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity, 0, null, null, null, null, "View_SubView_CollectionVia_ParentViewID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);	}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_SubView' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathView_SubView_CollectionVia_SubViewID
		{
			get	{ return new PrefetchPathElement2( new EntityCollection<View_SubViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_SubViewEntityFactory))), (IEntityRelation)GetRelationsForField("View_SubView_CollectionVia_SubViewID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity, 0, null, null, null, null, "View_SubView_CollectionVia_SubViewID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);	}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_WR_Column' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathView_WR_Column_CollectionVia_ViewID
		{
			get	{ return new PrefetchPathElement2( new EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))), (IEntityRelation)GetRelationsForField("View_WR_Column_CollectionVia_ViewID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, 0, null, null, null, null, "View_WR_Column_CollectionVia_ViewID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);	}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_WR_GroupByColumnSeq' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathView_WR_GroupByColumnSeq_CollectionVia_ViewID
		{
			get	{ return new PrefetchPathElement2( new EntityCollection<View_WR_GroupByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_GroupByColumnSeqEntityFactory))), (IEntityRelation)GetRelationsForField("View_WR_GroupByColumnSeq_CollectionVia_ViewID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_GroupByColumnSeqEntity, 0, null, null, null, null, "View_WR_GroupByColumnSeq_CollectionVia_ViewID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);	}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_WR_OrderByColumnSeq' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathView_WR_OrderByColumnSeq_CollectionVia_ViewID
		{
			get	{ return new PrefetchPathElement2( new EntityCollection<View_WR_OrderByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_OrderByColumnSeqEntityFactory))), (IEntityRelation)GetRelationsForField("View_WR_OrderByColumnSeq_CollectionVia_ViewID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_OrderByColumnSeqEntity, 0, null, null, null, null, "View_WR_OrderByColumnSeq_CollectionVia_ViewID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);	}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Schema_WRColumnBase' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathSchema_WRColumnBase_CollectionVia_View_SubView_
		{
			get
			{
				IEntityRelation intermediateRelation = View_ViewEntity.Relations.View_SubViewEntityUsingParentViewID;
				intermediateRelation.SetAliases(string.Empty, "View_SubView_");
				return new PrefetchPathElement2(new EntityCollection<Schema_WRColumnBaseEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_WRColumnBaseEntityFactory))), intermediateRelation,
					(int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity, 0, null, null, GetRelationsForField("Schema_WRColumnBase_CollectionVia_View_SubView_"), null, "Schema_WRColumnBase_CollectionVia_View_SubView_", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Schema_WRColumnBase' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathSchema_WRColumnBase_CollectionVia_View_SubView
		{
			get
			{
				IEntityRelation intermediateRelation = View_ViewEntity.Relations.View_SubViewEntityUsingSubViewID;
				intermediateRelation.SetAliases(string.Empty, "View_SubView_");
				return new PrefetchPathElement2(new EntityCollection<Schema_WRColumnBaseEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_WRColumnBaseEntityFactory))), intermediateRelation,
					(int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity, 0, null, null, GetRelationsForField("Schema_WRColumnBase_CollectionVia_View_SubView"), null, "Schema_WRColumnBase_CollectionVia_View_SubView", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Schema_TableBase' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathTableID_To_Schema_TableBase
		{
			get	{ return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(Schema_TableBaseEntityFactory))), (IEntityRelation)GetRelationsForField("TableID_To_Schema_TableBase")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity, 0, null, null, null, null, "TableID_To_Schema_TableBase", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

#if !CF
		/// <summary>Required for designer serialization, but also used for entity serialization and databinding</summary>
		[Browsable(false), XmlIgnore]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			get { return View_ViewEntity.CustomProperties;}
		}
#endif

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public  static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

#if !CF
		/// <summary>Required for designer serialization, but also used for entity serialization and databinding</summary>
		[Browsable(false), XmlIgnore]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return View_ViewEntity.FieldsCustomProperties;}
		}
#endif

		/// <summary> The ID property of the Entity View_View<br/><br/></summary>
		/// <remarks>Mapped on  table field: "View_View"."ID".<br/>Table field type characteristics (type, precision, scale, length): INT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)View_ViewFieldIndex.ID, true); }
			set { SetValue((int)View_ViewFieldIndex.ID, value); }
		}

		/// <summary> The Name property of the Entity View_View<br/><br/></summary>
		/// <remarks>Mapped on  table field: "View_View"."Name".<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 255.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)View_ViewFieldIndex.Name, true); }
			set	{ SetValue((int)View_ViewFieldIndex.Name, value); }
		}

		/// <summary> The Description property of the Entity View_View<br/><br/></summary>
		/// <remarks>Mapped on  table field: "View_View"."Description".<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 510.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)View_ViewFieldIndex.Description, true); }
			set	{ SetValue((int)View_ViewFieldIndex.Description, value); }
		}

		/// <summary> The TableID property of the Entity View_View<br/><br/></summary>
		/// <remarks>Mapped on  table field: "View_View"."TableID".<br/>Table field type characteristics (type, precision, scale, length): INT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 TableID
		{
			get { return (System.Int32)GetValue((int)View_ViewFieldIndex.TableID, true); }
			set	{ SetValue((int)View_ViewFieldIndex.TableID, value); }
		}

		/// <summary> The RowServerFilter property of the Entity View_View<br/><br/></summary>
		/// <remarks>Mapped on  table field: "View_View"."RowServerFilter".<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 2147483646.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String RowServerFilter
		{
			get { return (System.String)GetValue((int)View_ViewFieldIndex.RowServerFilter, true); }
			set	{ SetValue((int)View_ViewFieldIndex.RowServerFilter, value); }
		}

		/// <summary> The RowClientFilter property of the Entity View_View<br/><br/></summary>
		/// <remarks>Mapped on  table field: "View_View"."RowClientFilter".<br/>Table field type characteristics (type, precision, scale, length): NVARCHAR, 0, 0, 255.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String RowClientFilter
		{
			get { return (System.String)GetValue((int)View_ViewFieldIndex.RowClientFilter, true); }
			set	{ SetValue((int)View_ViewFieldIndex.RowClientFilter, value); }
		}

		/// <summary> The PageSize property of the Entity View_View<br/><br/></summary>
		/// <remarks>Mapped on  table field: "View_View"."PageSize".<br/>Table field type characteristics (type, precision, scale, length): INT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 PageSize
		{
			get { return (System.Int32)GetValue((int)View_ViewFieldIndex.PageSize, true); }
			set	{ SetValue((int)View_ViewFieldIndex.PageSize, value); }
		}

		/// <summary> The PagingMode property of the Entity View_View<br/><br/></summary>
		/// <remarks>Mapped on  table field: "View_View"."PagingMode".<br/>Table field type characteristics (type, precision, scale, length): BIT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Boolean> PagingMode
		{
			get { return (Nullable<System.Boolean>)GetValue((int)View_ViewFieldIndex.PagingMode, false); }
			set	{ SetValue((int)View_ViewFieldIndex.PagingMode, value); }
		}

		/// <summary> The IsEditable property of the Entity View_View<br/><br/></summary>
		/// <remarks>Mapped on  table field: "View_View"."IsEditable".<br/>Table field type characteristics (type, precision, scale, length): BIT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Boolean IsEditable
		{
			get { return (System.Boolean)GetValue((int)View_ViewFieldIndex.IsEditable, true); }
			set	{ SetValue((int)View_ViewFieldIndex.IsEditable, value); }
		}





		/// <summary> Represents the navigator which is mapped onto the association 'View_View.ProfileCollection - (Profile_ProfileEntity.ViewID:View_View.ID)' which is an 1:n relation. </summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Profile_ProfileEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ProfileEntity> Profile_Profile_CollectionVia_ViewID
		{
			get
			{
				if(_profile_Profile_CollectionVia_ViewID == null)
				{
					_profile_Profile_CollectionVia_ViewID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Profile_ProfileEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory)));
					((EntityCollection<Profile_ProfileEntity>)_profile_Profile_CollectionVia_ViewID).SetContainingEntityInfo(this, "ViewID_To_View_View");
				}
				return _profile_Profile_CollectionVia_ViewID;
			}
		}

		/// <summary> Represents the navigator which is mapped onto the association 'View_View.View_SubViewCollection - (View_SubViewEntity.ParentViewID:View_View.ID)' which is an 1:n relation. </summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(View_SubViewEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_SubViewEntity> View_SubView_CollectionVia_ParentViewID
		{
			get
			{
				if(_view_SubView_CollectionVia_ParentViewID == null)
				{
					_view_SubView_CollectionVia_ParentViewID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_SubViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_SubViewEntityFactory)));
					((EntityCollection<View_SubViewEntity>)_view_SubView_CollectionVia_ParentViewID).SetContainingEntityInfo(this, "ParentViewID_To_View_View");
				}
				return _view_SubView_CollectionVia_ParentViewID;
			}
		}

		/// <summary> Represents the navigator which is mapped onto the association 'View_View.View_SubViewCollection - (View_SubViewEntity.SubViewID:View_View.ID)' which is an 1:n relation. </summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(View_SubViewEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_SubViewEntity> View_SubView_CollectionVia_SubViewID
		{
			get
			{
				if(_view_SubView_CollectionVia_SubViewID == null)
				{
					_view_SubView_CollectionVia_SubViewID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_SubViewEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_SubViewEntityFactory)));
					((EntityCollection<View_SubViewEntity>)_view_SubView_CollectionVia_SubViewID).SetContainingEntityInfo(this, "SubViewID_To_View_View");
				}
				return _view_SubView_CollectionVia_SubViewID;
			}
		}

		/// <summary> Represents the navigator which is mapped onto the association 'View_View.View_WR_ColumnCollection - (View_WR_ColumnEntity.ViewID:View_View.ID)' which is an 1:n relation. </summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(View_WR_ColumnEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_WR_ColumnEntity> View_WR_Column_CollectionVia_ViewID
		{
			get
			{
				if(_view_WR_Column_CollectionVia_ViewID == null)
				{
					_view_WR_Column_CollectionVia_ViewID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_WR_ColumnEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory)));
					((EntityCollection<View_WR_ColumnEntity>)_view_WR_Column_CollectionVia_ViewID).SetContainingEntityInfo(this, "ViewID_To_View_View");
				}
				return _view_WR_Column_CollectionVia_ViewID;
			}
		}

		/// <summary> Represents the navigator which is mapped onto the association 'View_View.View_WR_GroupByColumnSeqCollection - (View_WR_GroupByColumnSeqEntity.ViewID:View_View.ID)' which is an 1:n relation. </summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(View_WR_GroupByColumnSeqEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_WR_GroupByColumnSeqEntity> View_WR_GroupByColumnSeq_CollectionVia_ViewID
		{
			get
			{
				if(_view_WR_GroupByColumnSeq_CollectionVia_ViewID == null)
				{
					_view_WR_GroupByColumnSeq_CollectionVia_ViewID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_WR_GroupByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_GroupByColumnSeqEntityFactory)));
					((EntityCollection<View_WR_GroupByColumnSeqEntity>)_view_WR_GroupByColumnSeq_CollectionVia_ViewID).SetContainingEntityInfo(this, "ViewID_To_View_View");
				}
				return _view_WR_GroupByColumnSeq_CollectionVia_ViewID;
			}
		}

		/// <summary> Represents the navigator which is mapped onto the association 'View_View.View_WR_OrderByColumnSeqCollection - (View_WR_OrderByColumnSeqEntity.ViewID:View_View.ID)' which is an 1:n relation. </summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(View_WR_OrderByColumnSeqEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_WR_OrderByColumnSeqEntity> View_WR_OrderByColumnSeq_CollectionVia_ViewID
		{
			get
			{
				if(_view_WR_OrderByColumnSeq_CollectionVia_ViewID == null)
				{
					_view_WR_OrderByColumnSeq_CollectionVia_ViewID = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<View_WR_OrderByColumnSeqEntity>(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_OrderByColumnSeqEntityFactory)));
					((EntityCollection<View_WR_OrderByColumnSeqEntity>)_view_WR_OrderByColumnSeq_CollectionVia_ViewID).SetContainingEntityInfo(this, "ViewID_To_View_View");
				}
				return _view_WR_OrderByColumnSeq_CollectionVia_ViewID;
			}
		}

		/// <summary> Represents the navigator which is mapped onto the association 'View_View.Schema_WRColumnBase_CollectionVia_View_SubView_' which is an m:n relation. </summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Schema_WRColumnBaseEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity> Schema_WRColumnBase_CollectionVia_View_SubView_
		{
			get
			{
				// m:n, PredicateExpression Path should be used on queries.
				if(_schema_WRColumnBase_CollectionVia_View_SubView_ == null)
				{
					_schema_WRColumnBase_CollectionVia_View_SubView_ = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_WRColumnBaseEntityFactory)));
					((EntityCollection<Schema_WRColumnBaseEntity>)_schema_WRColumnBase_CollectionVia_View_SubView_).IsReadOnly = true;
				}
				return _schema_WRColumnBase_CollectionVia_View_SubView_;
			}
		}

		/// <summary> Represents the navigator which is mapped onto the association 'View_View.Schema_WRColumnBase_CollectionVia_View_SubView' which is an m:n relation. </summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(Schema_WRColumnBaseEntity))]
		public virtual ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity> Schema_WRColumnBase_CollectionVia_View_SubView
		{
			get
			{
				// m:n, PredicateExpression Path should be used on queries.
				if(_schema_WRColumnBase_CollectionVia_View_SubView == null)
				{
					_schema_WRColumnBase_CollectionVia_View_SubView = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<Schema_WRColumnBaseEntity>(EntityFactoryCache2.GetEntityFactory(typeof(Schema_WRColumnBaseEntityFactory)));
					((EntityCollection<Schema_WRColumnBaseEntity>)_schema_WRColumnBase_CollectionVia_View_SubView).IsReadOnly = true;
				}
				return _schema_WRColumnBase_CollectionVia_View_SubView;
			}
		}



		/// <summary> Represents the navigator which is mapped onto the association 'Schema_TableBase.View_View_CollectionVia_TableID - (TableID - ID)'. This property will not return a new instance, but will return the instance which is persisted, if available. So multiple calls to this property will return the same instance. To set a new single entity instance, create the instance first, then assign it to this property.
		/// <br/><br/>This entity might have a relation to 1 Schema_TableBaseEntity instance which is related to this instance using the referenced relation.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Schema_TableBaseEntity TableID_To_Schema_TableBase
		{
			get { return _tableID_To_Schema_TableBase; }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncTableID_To_Schema_TableBase(value);
				}
				else
				{
					if(value==null)
					{
						if(_tableID_To_Schema_TableBase != null)
						{
							_tableID_To_Schema_TableBase.UnsetRelatedEntity(this, "View_View_CollectionVia_TableID");
						}
					}
					else
					{
						if(_tableID_To_Schema_TableBase!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "View_View_CollectionVia_TableID");
						}
					}
				}
			}
		}

	
		/// <summary> Gets the type of the inheritance hierarchy this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return  InheritanceHierarchyType.None;}
		}

		/// <summary>Returns true if this entity is a subtype, false otherwise. In a non-TargetPerEntity inheritance scenario, it will always return false.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Returns the value of the entity type. For subtypes within an inheritance model, this value can be different from the actual
		/// type. The 'TargetType' property will return the actual type, while this property is used when persisting the entities of an inheritance model</summary>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity; }
		}
		#endregion
	
	}
}
