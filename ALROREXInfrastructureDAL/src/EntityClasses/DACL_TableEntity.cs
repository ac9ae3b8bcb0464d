using System;
using ALROREX.Infrastructure.DAL;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalUsingStatements
	// __LLBLGENPRO_USER_CODE_REGION_END

	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>Entity class which represents the entity 'DACL_Table'.<br/><br/></summary>
	[Serializable]
	public class DACL_TableEntity : CommonEntityBase, ISerializable, IEntityWithAutoIntPK
	{
		#region Class Member Declarations
		private EntityCollection<DACL_AllowDenyTableEntity> _dACL_AllowDenyTable_CollectionVia_TableId;
		private EntityCollection<DACL_FieldEntity> _dACL_Field_CollectionVia_TableId;
		private EntityCollection<DACL_TableInQuickSetEntity> _dACL_TableInQuickSet_CollectionVia_TableId;
		private EntityCollection<ACL_RoleEntity> _aCL_Role_CollectionVia_DACL_AllowDenyTable;
		private EntityCollection<DACL_QuickSetEntity> _dACL_QuickSet_CollectionVia_DACL_TableInQuickSet;
		private ACL_DomainEntity _domainId_To_ACL_Domain;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static DACL_TableEntity()
		{
			// The custom property maps are static and built once, before any instance exists, so
			// the static getters never return null.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public DACL_TableEntity():base("DACL_TableEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public DACL_TableEntity(IEntityFields2 fields):base("DACL_TableEntity")
		{
			InitClassEmpty(null, fields);
		}
		
		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this DACL_TableEntity</param>
		public DACL_TableEntity(IValidator validator):base("DACL_TableEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="tableId">PK value for DACL_Table which data should be fetched into this DACL_Table object</param>
		public DACL_TableEntity(System.Int32 tableId):base("DACL_TableEntity")
		{
			InitClassEmpty(null, CreateFields());
			// Only the primary key is set; the entity stays marked new, so a fetch must fill the
			// rest.
			this.TableId = tableId;
		}

		/// <summary> CTor</summary>
		/// <param name="tableId">PK value for DACL_Table which data should be fetched into this DACL_Table object</param>
		/// <param name="validator">The custom validator object for this DACL_TableEntity</param>
		public DACL_TableEntity(System.Int32 tableId, IValidator validator):base("DACL_TableEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.TableId = tableId;
		}

		/// <summary> Private CTor, for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected DACL_TableEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// With Fast optimization none of the related members were written by GetObjectData, so
			// they are not read back here and stay as the base constructor left them. The keys
			// read below must match the keys written there one for one.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				this._dACL_AllowDenyTable_CollectionVia_TableId = (EntityCollection<DACL_AllowDenyTableEntity>)info.GetValue("_dACL_AllowDenyTable_CollectionVia_TableId", typeof(EntityCollection<DACL_AllowDenyTableEntity>));
				this._dACL_Field_CollectionVia_TableId = (EntityCollection<DACL_FieldEntity>)info.GetValue("_dACL_Field_CollectionVia_TableId", typeof(EntityCollection<DACL_FieldEntity>));
				this._dACL_TableInQuickSet_CollectionVia_TableId = (EntityCollection<DACL_TableInQuickSetEntity>)info.GetValue("_dACL_TableInQuickSet_CollectionVia_TableId", typeof(EntityCollection<DACL_TableInQuickSetEntity>));
				this._aCL_Role_CollectionVia_DACL_AllowDenyTable = (EntityCollection<ACL_RoleEntity>)info.GetValue("_aCL_Role_CollectionVia_DACL_AllowDenyTable", typeof(EntityCollection<ACL_RoleEntity>));
				this._dACL_QuickSet_CollectionVia_DACL_TableInQuickSet = (EntityCollection<DACL_QuickSetEntity>)info.GetValue("_dACL_QuickSet_CollectionVia_DACL_TableInQuickSet", typeof(EntityCollection<DACL_QuickSetEntity>));
				this._domainId_To_ACL_Domain = (ACL_DomainEntity)info.GetValue("_domainId_To_ACL_Domain", typeof(ACL_DomainEntity));
				// The domain reference is assigned straight to the field, bypassing the setter, so
				// the after-save hook that SetupSync would normally attach is attached by hand
				// here. A null domain gets no handler.
				if(this._domainId_To_ACL_Domain!=null)
				{
					this._domainId_To_ACL_Domain.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				// Runs after every related member is restored, so the base fixup sees the full
				// graph of this entity.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
				// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary> Performs the desync setup when a FK field is changed. E.g. for an EntityRelation with RelationType m:1 between A and B on A.B_ID, it is called when field A.B_ID is changed</summary>
		/// <param name="fieldIndex">the enum mapping to the field index of the related field which is changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			DACL_TableFieldIndex fieldIndexAsEnum = (DACL_TableFieldIndex)fieldIndex;
			switch(fieldIndexAsEnum)
			{
				case DACL_TableFieldIndex.DomainId:
					// A changed DomainId no longer points at the loaded domain, so the reference
					// is dropped and the domain side is signalled, but the foreign key is not
					// reset, since that would undo the change just made.
					DesetupSyncDomainId_To_ACL_Domain(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}		
		
		/// <summary>Returns the inheritance info provider instance of the inheritance hierarchy this entity is in.</summary>
		/// <returns>Inheritance hierarchy info provider</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		/// <summary>Sets the related entity property to the entity specified. If the propertyname specified is empty, it will prefetch all following relatedEntityProperties in hierarchy after it excluding recursive properties. 
		/// If propertyname is empty, it will recursively walk the hierarchy after the property. If an empty property is found during the walk (so the hierarchy was deeper than the available properties) it will call SetRelatedEntityHierarchy
		/// with the remainder of the hierarchy to make sure all entities in a hierarchy are set properly before starting to prefetch the entities.</summary>
		/// <param name="propertyName">Name of property which entity should be set, or empty to set the entire hierarchy excluding recursive walks of properties.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "DomainId_To_ACL_Domain":
					this.DomainId_To_ACL_Domain = (ACL_DomainEntity)entity;
					break;
				case "DACL_AllowDenyTable_CollectionVia_TableId":
					// Prefetch adds each fetched child to the lazily created collection, one call
					// per entity.
					this.DACL_AllowDenyTable_CollectionVia_TableId.Add((DACL_AllowDenyTableEntity)entity);
					break;
				case "DACL_Field_CollectionVia_TableId":
					this.DACL_Field_CollectionVia_TableId.Add((DACL_FieldEntity)entity);
					break;
				case "DACL_TableInQuickSet_CollectionVia_TableId":
					this.DACL_TableInQuickSet_CollectionVia_TableId.Add((DACL_TableInQuickSetEntity)entity);
					break;
				case "ACL_Role_CollectionVia_DACL_AllowDenyTable":
					// The many-to-many role collection is kept read-only for callers, so prefetch
					// lifts the flag for the single add and restores it at once; an add while the
					// flag is set would be refused by the collection.
					this.ACL_Role_CollectionVia_DACL_AllowDenyTable.IsReadOnly=false;
					this.ACL_Role_CollectionVia_DACL_AllowDenyTable.Add((ACL_RoleEntity)entity);
					this.ACL_Role_CollectionVia_DACL_AllowDenyTable.IsReadOnly=true;
					break;
				case "DACL_QuickSet_CollectionVia_DACL_TableInQuickSet":
					// Same as the role collection: the quick set collection is read-only outside
					// this add, so the flag is lifted only around the single insert and set back
					// right after.
					this.DACL_QuickSet_CollectionVia_DACL_TableInQuickSet.IsReadOnly=false;
					this.DACL_QuickSet_CollectionVia_DACL_TableInQuickSet.Add((DACL_QuickSetEntity)entity);
					this.DACL_QuickSet_CollectionVia_DACL_TableInQuickSet.IsReadOnly=true;
					break;
				// Unknown property names are ignored rather than reported.
				default:
					break;
			}
		}

		/// <summary>Stores the field-&gt;relations map. The first dimension of the array is the EntityType value for the entity you want the info for, the second dimension is the fieldname for the field you want the relation info for.
		/// If there are multiple relations for that field in that entity, you will get the first one found.</summary>
		/// <param name="fieldName">The name of the field which is mapped onto a relation</param>
		/// <returns>the EntityRelation object mapping onto the relation the field points to, or null if not available/relevant.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Static method which returns the EntityRelation object for the specified fieldName.  
		/// If there are multiple relations for that field, you will get the first one found</summary>
		/// <param name="fieldName">the fieldname of the relation you want the relation object of.</param>
		/// <returns>the EntityRelation object</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "DomainId_To_ACL_Domain":
					toReturn.Add(DACL_TableEntity.Relations.ACL_DomainEntityUsingDomainId);
					break;
				case "DACL_AllowDenyTable_CollectionVia_TableId":
					toReturn.Add(DACL_TableEntity.Relations.DACL_AllowDenyTableEntityUsingTableId);
					break;
				case "DACL_Field_CollectionVia_TableId":
					toReturn.Add(DACL_TableEntity.Relations.DACL_FieldEntityUsingTableId);
					break;
				case "DACL_TableInQuickSet_CollectionVia_TableId":
					toReturn.Add(DACL_TableEntity.Relations.DACL_TableInQuickSetEntityUsingTableId);
					break;
				case "ACL_Role_CollectionVia_DACL_AllowDenyTable":
					// A many-to-many path is two joins: this table to the allow/deny rows, then
					// those rows to the roles. The alias "DACL_TableEntity__" is what the m:n
					// relation bucket below filters on, and "DACL_AllowDenyTable_" ties the two
					// joins together, so these strings must stay in step with those uses.
					toReturn.Add(DACL_TableEntity.Relations.DACL_AllowDenyTableEntityUsingTableId, "DACL_TableEntity__", "DACL_AllowDenyTable_", JoinHint.None);
					toReturn.Add(DACL_AllowDenyTableEntity.Relations.ACL_RoleEntityUsingRoleId, "DACL_AllowDenyTable_", string.Empty, JoinHint.None);
					break;
				case "DACL_QuickSet_CollectionVia_DACL_TableInQuickSet":
					// Same two-step join for quick sets, through the table-in-quick-set rows. The
					// aliases must match the ones used in
					// GetRelationInfoDACL_QuickSet_CollectionVia_DACL_TableInQuickSet and in the
					// prefetch path.
					toReturn.Add(DACL_TableEntity.Relations.DACL_TableInQuickSetEntityUsingTableId, "DACL_TableEntity__", "DACL_TableInQuickSet_", JoinHint.None);
					toReturn.Add(DACL_TableInQuickSetEntity.Relations.DACL_QuickSetEntityUsingQuickSetId, "DACL_TableInQuickSet_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			// An unknown field name yields an empty collection, never null.
			return toReturn;
		}

		/// <summary> Determines whether the particular relation with the name propertyName is a one way relation, which will be set with a create/ fetch/ delete action. </summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="propertyName">Name of Property to find out of its for a one way relation.</param>
		/// <returns>True if the relation is a one way relation (so the related entity is NOT stored in a member variable, otherwise false</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string	propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					// No relation of this entity is one-way, so the count stays zero and the
					// answer rests on the base for the null case as for any named property.
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		
		/// <summary> Sets the related entity property to NULL, to other side specified by the passed in related entity.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="relatedEntity">the entity for which the related entity property to unset.</param>
		/// <param name="fieldName">Name of the field which is mapped onto the relation.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DomainId_To_ACL_Domain":
					SetupSyncDomainId_To_ACL_Domain(relatedEntity);
					break;
				case "DACL_AllowDenyTable_CollectionVia_TableId":
					this.DACL_AllowDenyTable_CollectionVia_TableId.Add((DACL_AllowDenyTableEntity)relatedEntity);
					break;
				case "DACL_Field_CollectionVia_TableId":
					this.DACL_Field_CollectionVia_TableId.Add((DACL_FieldEntity)relatedEntity);
					break;
				case "DACL_TableInQuickSet_CollectionVia_TableId":
					this.DACL_TableInQuickSet_CollectionVia_TableId.Add((DACL_TableInQuickSetEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
				
		/// <summary> Unsets the related entity property to NULL, from the side specified by the passed in related entity. Will also update the FK field if it's a m:1 or 1:1 relation.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="relatedEntity">the entity for which the related entity property to unset.</param>
		/// <param name="fieldName">Name of the field which is mapped onto the relation.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "DomainId_To_ACL_Domain":
					// Called from the domain side, so that side is not signalled back, which
					// avoids a loop, while the foreign key is reset because the link is gone.
					DesetupSyncDomainId_To_ACL_Domain(false, true);
					break;
				case "DACL_AllowDenyTable_CollectionVia_TableId":
					base.PerformRelatedEntityRemoval(this.DACL_AllowDenyTable_CollectionVia_TableId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "DACL_Field_CollectionVia_TableId":
					base.PerformRelatedEntityRemoval(this.DACL_Field_CollectionVia_TableId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "DACL_TableInQuickSet_CollectionVia_TableId":
					base.PerformRelatedEntityRemoval(this.DACL_TableInQuickSet_CollectionVia_TableId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities which depend on this entity. By default it returns an empty list, override in derived classes to do more.</summary>
		/// <returns>entity instances which depend on this entity, empty list if there are none.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity depends on.</summary>
		/// <returns>entity instances this entity depends on, empty list if there are none.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The domain is the only related entity listed; the collections are reported through
			// GetMemberEntityCollections.
			if(this._domainId_To_ACL_Domain!=null)
			{
				toReturn.Add(this._domainId_To_ACL_Domain);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entity collections which'll store entities which depend on this entity, so it's the list with all entity collections with 'opposite' relations of type 1:1 or 1:n. </summary>
		/// <returns>A list of entity collections which store entities that depend on the current entity</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// Only the three 1:n collections are listed; the two m:n collections are reached
			// through intermediate rows and are not owned here. Reading the properties creates any
			// collection still null.
			return new List<IEntityCollection2>() {
				this.DACL_AllowDenyTable_CollectionVia_TableId,
				this.DACL_Field_CollectionVia_TableId,
				this.DACL_TableInQuickSet_CollectionVia_TableId,
				};
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Each collection is written only when it exists, holds at least one entity and
				// this entity is not marked for deletion; otherwise null is written, so an empty
				// or deleted graph travels as null and the getter rebuilds an empty collection on
				// demand.
				info.AddValue("_dACL_AllowDenyTable_CollectionVia_TableId", ((_dACL_AllowDenyTable_CollectionVia_TableId!=null) && (_dACL_AllowDenyTable_CollectionVia_TableId.Count>0) && !this.MarkedForDeletion)?_dACL_AllowDenyTable_CollectionVia_TableId:null);
				info.AddValue("_dACL_Field_CollectionVia_TableId", ((_dACL_Field_CollectionVia_TableId!=null) && (_dACL_Field_CollectionVia_TableId.Count>0) && !this.MarkedForDeletion)?_dACL_Field_CollectionVia_TableId:null);
				info.AddValue("_dACL_TableInQuickSet_CollectionVia_TableId", ((_dACL_TableInQuickSet_CollectionVia_TableId!=null) && (_dACL_TableInQuickSet_CollectionVia_TableId.Count>0) && !this.MarkedForDeletion)?_dACL_TableInQuickSet_CollectionVia_TableId:null);
				info.AddValue("_aCL_Role_CollectionVia_DACL_AllowDenyTable", ((_aCL_Role_CollectionVia_DACL_AllowDenyTable!=null) && (_aCL_Role_CollectionVia_DACL_AllowDenyTable.Count>0) && !this.MarkedForDeletion)?_aCL_Role_CollectionVia_DACL_AllowDenyTable:null);
				info.AddValue("_dACL_QuickSet_CollectionVia_DACL_TableInQuickSet", ((_dACL_QuickSet_CollectionVia_DACL_TableInQuickSet!=null) && (_dACL_QuickSet_CollectionVia_DACL_TableInQuickSet.Count>0) && !this.MarkedForDeletion)?_dACL_QuickSet_CollectionVia_DACL_TableInQuickSet:null);
				// The domain is written whether or not it is null, but is dropped when this entity
				// is marked for deletion so a deleted row does not carry its parent along.
				info.AddValue("_domainId_To_ACL_Domain", (!this.MarkedForDeletion?_domainId_To_ACL_Domain:null));
			}
			// Called in both modes so the base fields are always serialized, even when the related
			// members above are skipped.
			base.GetObjectData(info, context);
		}

		/// <summary>Method which will construct a filter (predicate expression) for the unique constraint defined on the fields: TableName , DomainId .</summary>
		/// <returns>true if succeeded and the contents is read, false otherwise</returns>
		public IPredicateExpression ConstructFilterForUCTableNameDomainId()
		{
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(base.Fields[(int)DACL_TableFieldIndex.TableName], null, ComparisonOperator.Equal));
			filter.Add(new FieldCompareValuePredicate(base.Fields[(int)DACL_TableFieldIndex.DomainId], null, ComparisonOperator.Equal));
			return filter;
		}

		/// <summary> Method which will determine if the original value of the field specified is null.</summary>
		/// <param name="fieldIndex">Index of the field to test if its original value is null.</param>
		/// <returns>true if the original value of the field is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(DACL_TableFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null.</summary>
		/// <param name="fieldIndex">Index of the field to test if its current value is null.</param>
		/// <returns>true if the current value of the field is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(DACL_TableFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets all relations of this entity.</summary>
		/// <returns>a list of all relations of this entity</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new DACL_TableRelations().GetAllRelations();
		}
		
		/// <summary> Gets the Prefetch Path to use to prefetch related entities from this entity class, for relation DACL_TableEntity.DACL_AllowDenyTable_CollectionVia_TableId - DACL_AllowDenyTable.TableId - DACL_Table.TableId </summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_AllowDenyTable_CollectionVia_TableId
		{
			get { return new PrefetchPathElement2(new EntityCollection<DACL_AllowDenyTableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyTableEntityFactory))), DACL_TableEntity.Relations.DACL_AllowDenyTableEntityUsingTableId, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyTableEntity, 0, null, null, null, null, "DACL_AllowDenyTable_CollectionVia_TableId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);}
		}
		
		/// <summary> Gets the Prefetch Path to use to prefetch related entities from this entity class, for relation DACL_TableEntity.DACL_Field_CollectionVia_TableId - DACL_Field.TableId - DACL_Table.TableId </summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_Field_CollectionVia_TableId
		{
			get { return new PrefetchPathElement2(new EntityCollection<DACL_FieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_FieldEntityFactory))), DACL_TableEntity.Relations.DACL_FieldEntityUsingTableId, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_FieldEntity, 0, null, null, null, null, "DACL_Field_CollectionVia_TableId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);}
		}
		
		/// <summary> Gets the Prefetch Path to use to prefetch related entities from this entity class, for relation DACL_TableEntity.DACL_TableInQuickSet_CollectionVia_TableId - DACL_TableInQuickSet.TableId - DACL_Table.TableId </summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_TableInQuickSet_CollectionVia_TableId
		{
			get { return new PrefetchPathElement2(new EntityCollection<DACL_TableInQuickSetEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableInQuickSetEntityFactory))), DACL_TableEntity.Relations.DACL_TableInQuickSetEntityUsingTableId, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableInQuickSetEntity, 0, null, null, null, null, "DACL_TableInQuickSet_CollectionVia_TableId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);}
		}

		/// <summary> Gets the Prefetch Path to use to prefetch related entities from this entity class, for relation DACL_TableEntity.ACL_RoleEntity - DACL_AllowDenyTable.RoleId - ACL_Role.RoleId </summary>
		public static IPrefetchPathElement2 PrefetchPathACL_Role_CollectionVia_DACL_AllowDenyTable
		{
			get
			{
				IEntityRelation intermediateRelation = DACL_TableEntity.Relations.DACL_AllowDenyTableEntityUsingTableId;
				// The intermediate relation gets aliases matching the ones in GetRelationsForField
				// so the prefetch query joins the same aliased sets. Relations returns a new
				// object each call, so setting aliases here does not alter the relation seen by
				// other callers.
				intermediateRelation.SetAliases(string.Empty, "DACL_AllowDenyTable_");				return new PrefetchPathElement2(new EntityCollection<ACL_RoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, 0, null, null, GetRelationsForField("ACL_Role_CollectionVia_DACL_AllowDenyTable"), null, "ACL_Role_CollectionVia_DACL_AllowDenyTable", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
		}
	}

		/// <summary> Gets the Prefetch Path to use to prefetch related entities from this entity class, for relation DACL_TableEntity.DACL_QuickSetEntity - DACL_TableInQuickSet.QuickSetId - DACL_QuickSet.QuickSetId </summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_QuickSet_CollectionVia_DACL_TableInQuickSet
		{
			get
			{
				IEntityRelation intermediateRelation = DACL_TableEntity.Relations.DACL_TableInQuickSetEntityUsingTableId;
				// Aliases match those in GetRelationsForField for the quick set path; the relation
				// object is fresh from Relations, so the aliasing stays local to this path
				// element.
				intermediateRelation.SetAliases(string.Empty, "DACL_TableInQuickSet_");				return new PrefetchPathElement2(new EntityCollection<DACL_QuickSetEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_QuickSetEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_QuickSetEntity, 0, null, null, GetRelationsForField("DACL_QuickSet_CollectionVia_DACL_TableInQuickSet"), null, "DACL_QuickSet_CollectionVia_DACL_TableInQuickSet", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
		}
	}

		/// <summary> Gets the Prefetch Path to use to prefetch related entities from this entity class, for relation DACL_TableEntity.ACL_DomainEntity - DACL_Table.DomainId - ACL_Domain.DomainId </summary>
		public static IPrefetchPathElement2 PrefetchPathDomainId_To_ACL_Domain
		{
			get { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ACL_DomainEntityFactory))), DACL_TableEntity.Relations.ACL_DomainEntityUsingDomainId, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_DomainEntity, 0, null, null, null, null, "DomainId_To_ACL_Domain", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);}
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			// Each field gets an empty map of its own; none are shared, and the entity level map
			// stays empty.
			_fieldsCustomProperties.Add("TableId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TableName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DomainId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}
		#endregion

		#region BusinessRuleTrigger Execution stubs
		/// <summary> This function sets up the EntityRelation for syncing properly with SyncRelatedEntity() and similar sync routines</summary>
		/// <param name="relatedEntity">New related entity instance</param>
		private void SetupSyncDomainId_To_ACL_Domain(IEntity2 relatedEntity)
		{
			// Setting the same instance again is a no-op, which avoids unhooking and re-hooking
			// the change handler and resyncing the foreign key for nothing.
			if(_domainId_To_ACL_Domain==relatedEntity)
			{
				return;
			}
			// The old domain is detached first, signalling its side and resetting the foreign key,
			// so this entity never stays hooked to two domain instances at once.
			DesetupSyncDomainId_To_ACL_Domain(true, true);
			_domainId_To_ACL_Domain = (ACL_DomainEntity)relatedEntity;
			base.PerformSetupSyncRelatedEntity( _domainId_To_ACL_Domain, new PropertyChangedEventHandler( OnDomainId_To_ACL_DomainPropertyChanged ), "DomainId_To_ACL_Domain", DACL_TableEntity.Relations.ACL_DomainEntityUsingDomainId, true, new string[] { } );
		}

		/// <summary> Handles property change notifications which forward sync logic to the specified relation</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void OnDomainId_To_ACL_DomainPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}

		/// <summary> This function disconnects the current related entity and removes it from colleciton for syncing properly with SyncRelatedEntity() and similar sync routines</summary>
		/// <param name="signalRelatedEntity">if set to true, the 'opposite' relation will be synced as well, with a call to the UnsetRelatedEntity for the other direction.</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity. Not used for 1:1 relations.</param>
		private void DesetupSyncDomainId_To_ACL_Domain(bool signalRelatedEntity, bool resetFKFields)
		{
			// The handler passed must be built from the same method as the one attached in
			// SetupSync, since delegates to the same target and method compare equal and that is
			// what lets the base unhook it. The field index list names DomainId as the foreign key
			// to reset when resetFKFields is true.
			base.PerformDesetupSyncRelatedEntity( _domainId_To_ACL_Domain, new PropertyChangedEventHandler( OnDomainId_To_ACL_DomainPropertyChanged ), "DomainId_To_ACL_Domain", DACL_TableEntity.Relations.ACL_DomainEntityUsingDomainId, true, signalRelatedEntity, "DACL_Table_CollectionVia_DomainId", resetFKFields, new int[] { (int)DACL_TableFieldIndex.DomainId } );
			// Cleared after the base call because the base needs the current instance to detach
			// it.
			_domainId_To_ACL_Domain = null;
		}
		#endregion
		

		/// <summary> Initializes the class with empty data, as if it is a new Entity</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse, IEntityFields2 fields)
		{
			// Initialization hooks bracket the whole setup, and IsNew is set true so the entity is
			// treated as an insert until fetched or saved.
			OnInitializing();
			this.Fields = fields;
			this.IsNew=true;
			Validator = validatorToUse;
			// Clears every related member and runs dependency injection after Fields and Validator
			// are set, so injected code sees a complete entity.
			InitClassMembers();
			
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty

			// __LLBLGENPRO_USER_CODE_REGION_END	
			OnInitialized();
		}
		
		/// <summary> Returns a new IRelationPredicateBucket object which contains the predicateexpression and relations to walk this relation to create a 1:n relation bucket</summary>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_AllowDenyTable_CollectionVia_TableId()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			// Matches child rows whose TableId equals this entity's key; a new entity that has not
			// been saved yet has no real key to match on.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_AllowDenyTableFields.TableId, null, ComparisonOperator.Equal, this.TableId));
			return toReturn;
		}

		/// <summary> Returns a new IRelationPredicateBucket object which contains the predicateexpression and relations to walk this relation to create a 1:n relation bucket</summary>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_Field_CollectionVia_TableId()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_FieldFields.TableId, null, ComparisonOperator.Equal, this.TableId));
			return toReturn;
		}

		/// <summary> Returns a new IRelationPredicateBucket object which contains the predicateexpression and relations to walk this relation to create a 1:n relation bucket</summary>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_TableInQuickSet_CollectionVia_TableId()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_TableInQuickSetFields.TableId, null, ComparisonOperator.Equal, this.TableId));
			return toReturn;
		}

		/// <summary> Returns a new IRelationPredicateBucket object which contains the predicateexpression and relations to walk this relation to create an m:n relation bucket</summary>
		public virtual IRelationPredicateBucket GetRelationInfoACL_Role_CollectionVia_DACL_AllowDenyTable()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			toReturn.Relations.AddRange(this.GetRelationsForFieldOfType("ACL_Role_CollectionVia_DACL_AllowDenyTable"));
			// The filter names the alias "DACL_TableEntity__" because the relations added above
			// join this table under that alias; without it the predicate would not bind to the
			// joined table.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_TableFields.TableId, null, ComparisonOperator.Equal, this.TableId, "DACL_TableEntity__"));
			return toReturn;
		}

		/// <summary> Returns a new IRelationPredicateBucket object which contains the predicateexpression and relations to walk this relation to create an m:n relation bucket</summary>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_QuickSet_CollectionVia_DACL_TableInQuickSet()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			toReturn.Relations.AddRange(this.GetRelationsForFieldOfType("DACL_QuickSet_CollectionVia_DACL_TableInQuickSet"));
			// Filters on the aliased table from the two-step join, limiting the quick sets to
			// those linked to this TableId.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_TableFields.TableId, null, ComparisonOperator.Equal, this.TableId, "DACL_TableEntity__"));
			return toReturn;
		}

		/// <summary> Returns a new IRelationPredicateBucket object which contains the predicateexpression and relations to walk this relation to create an m:1 relation bucket</summary>
		public virtual IRelationPredicateBucket GetRelationInfoDomainId_To_ACL_Domain()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			// Uses the current DomainId, so after changing it the bucket points at the new domain
			// even if the loaded reference is still the old one.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(ACL_DomainFields.DomainId, null, ComparisonOperator.Equal, this.DomainId));
			return toReturn;
		}

		/// <summary>Creates the fields collection for the entity. </summary>
		/// <remarks>this function is called from the default constructor, to create the fields object so it's available when an entity is constructed, before it is persisted to the database. It's created empty, so without values for the fields and all IsNew flags set to true. InitClassMembers will be invoked after this method and should setup the rest of the object.</remarks>
		/// <returns>A new IEntityFields object with all the EntityFieldDefinition objects for this Entity available</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity);
		}

		/// <summary>Creates the provider for the default values of the types of this entity's fields</summary>
		/// <returns>A new type default value provider</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Factory method to create a new entityfactory for this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.DACL_TableEntityFactory));
		}

		/// <summary> Add the member entity collections with an EntityReference 'pointing' to us, to the queue specified.</summary>
		/// <param name="collectionsQueue">The queue. </param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// Enqueue order here is the contract read back by GetFromMemberEntityCollectionsQueue
			// and mirrored by CreateMemberEntityCollectionsQueue; null fields are enqueued too, so
			// each slot stays in place.
			collectionsQueue.Enqueue(this._dACL_AllowDenyTable_CollectionVia_TableId);
			collectionsQueue.Enqueue(this._dACL_Field_CollectionVia_TableId);
			collectionsQueue.Enqueue(this._dACL_TableInQuickSet_CollectionVia_TableId);
			collectionsQueue.Enqueue(this._aCL_Role_CollectionVia_DACL_AllowDenyTable);
			collectionsQueue.Enqueue(this._dACL_QuickSet_CollectionVia_DACL_TableInQuickSet);
		}
		/// <summary> Gets from the queue the member entity collections with an EntityReference 'pointing' to us.</summary>
		/// <param name="collectionsQueue">The queue. </param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// Entries are dequeued in the exact order AddToMemberEntityCollectionsQueue enqueued
			// them after the base call; adding, removing or reordering a collection in one method
			// without the other casts the wrong collection and throws.
			this._dACL_AllowDenyTable_CollectionVia_TableId = (EntityCollection<DACL_AllowDenyTableEntity>)collectionsQueue.Dequeue();
			this._dACL_Field_CollectionVia_TableId = (EntityCollection<DACL_FieldEntity>)collectionsQueue.Dequeue();
			this._dACL_TableInQuickSet_CollectionVia_TableId = (EntityCollection<DACL_TableInQuickSetEntity>)collectionsQueue.Dequeue();
			this._aCL_Role_CollectionVia_DACL_AllowDenyTable = (EntityCollection<ACL_RoleEntity>)collectionsQueue.Dequeue();
			this._dACL_QuickSet_CollectionVia_DACL_TableInQuickSet = (EntityCollection<DACL_QuickSetEntity>)collectionsQueue.Dequeue();
		}

		/// <summary>Determines whether the entity has any member entity collections with items in it, indicating if the deep cloning code has to create a new collection instance.</summary>
		/// <returns>true if the entity has member collection with items, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// Any collection that has been created counts, even when empty, because a non-null
			// field alone returns true; only when all five are null does the base decide.
			if(this._dACL_AllowDenyTable_CollectionVia_TableId != null)
			{
				return true;
			}
			if(this._dACL_Field_CollectionVia_TableId != null)
			{
				return true;
			}
			if(this._dACL_TableInQuickSet_CollectionVia_TableId != null)
			{
				return true;
			}
			if(this._aCL_Role_CollectionVia_DACL_AllowDenyTable != null)
			{
				return true;
			}
			if(this._dACL_QuickSet_CollectionVia_DACL_TableInQuickSet != null)
			{
				return true;
			}
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary> Add the member entity collections to queue for deep cloning purposes</summary>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One flag is taken from requiredQueue per collection, in the same order as the other
			// queue methods; a true flag yields a fresh empty collection for the clone, a false
			// flag keeps the slot null.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_AllowDenyTableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.DACL_AllowDenyTableEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_FieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.DACL_FieldEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_TableInQuickSetEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.DACL_TableInQuickSetEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<ACL_RoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.ACL_RoleEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_QuickSetEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.DACL_QuickSetEntityFactory))) : null);
		}

		/// <summary>Gets a dictionary of the names and objects of all contained objects, so member objects and member collections.</summary>
		/// <remarks>Used by DaoBase.DetectRelationChanges and relationship serialization. </remarks>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			// Null members are included under their names, so callers see every relation name even
			// when nothing is loaded.
			toReturn.Add("DomainId_To_ACL_Domain", this._domainId_To_ACL_Domain);
			toReturn.Add("DACL_AllowDenyTable_CollectionVia_TableId", this._dACL_AllowDenyTable_CollectionVia_TableId);
			toReturn.Add("DACL_Field_CollectionVia_TableId", this._dACL_Field_CollectionVia_TableId);
			toReturn.Add("DACL_TableInQuickSet_CollectionVia_TableId", this._dACL_TableInQuickSet_CollectionVia_TableId);
			toReturn.Add("ACL_Role_CollectionVia_DACL_AllowDenyTable", this._aCL_Role_CollectionVia_DACL_AllowDenyTable);
			toReturn.Add("DACL_QuickSet_CollectionVia_DACL_TableInQuickSet", this._dACL_QuickSet_CollectionVia_DACL_TableInQuickSet);
			return toReturn;
		}
		

		/// <summary>Adds the internals to the passed in active context to maintain lifetime of the elements in the active context correctly.</summary>
		protected override void AddInternalsToContext()
		{
			if(this._dACL_AllowDenyTable_CollectionVia_TableId != null)
			{
				// Related members share this entity's context so their lifetime is tracked
				// together; uncreated collections are skipped.
				this._dACL_AllowDenyTable_CollectionVia_TableId.ActiveContext = this.ActiveContext;
			}
			if(this._dACL_Field_CollectionVia_TableId != null)
			{
				this._dACL_Field_CollectionVia_TableId.ActiveContext = this.ActiveContext;
			}
			if(this._dACL_TableInQuickSet_CollectionVia_TableId != null)
			{
				this._dACL_TableInQuickSet_CollectionVia_TableId.ActiveContext = this.ActiveContext;
			}
			if(this._aCL_Role_CollectionVia_DACL_AllowDenyTable != null)
			{
				this._aCL_Role_CollectionVia_DACL_AllowDenyTable.ActiveContext = this.ActiveContext;
			}
			if(this._dACL_QuickSet_CollectionVia_DACL_TableInQuickSet != null)
			{
				this._dACL_QuickSet_CollectionVia_DACL_TableInQuickSet.ActiveContext = this.ActiveContext;
			}
			if(_domainId_To_ACL_Domain != null)
			{
				_domainId_To_ACL_Domain.ActiveContext = this.ActiveContext;
			}
		}

		/// <summary>Initializes all class member variables for value types and references using the passed in fetchResultFromEntityFactory instance). Should only be called from within the constructor. </summary>
		protected virtual void InitClassMembers()
		{
			this._dACL_AllowDenyTable_CollectionVia_TableId = null;
			this._dACL_Field_CollectionVia_TableId = null;
			this._dACL_TableInQuickSet_CollectionVia_TableId = null;
			this._aCL_Role_CollectionVia_DACL_AllowDenyTable = null;
			this._dACL_QuickSet_CollectionVia_DACL_TableInQuickSet = null;
			this._domainId_To_ACL_Domain = null;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static DACL_TableRelations Relations
		{
			// A new relations object on every read, so callers may set aliases on what they get
			// without affecting others.
			get { return new DACL_TableRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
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

		/// <summary> The TableId property of the Entity DACL_Table</summary>
		public virtual System.Int32 TableId
		{
			get { return (System.Int32)GetValue((int)DACL_TableFieldIndex.TableId, true); }
			set	{ SetValue((int)DACL_TableFieldIndex.TableId, value); }
		}

		/// <summary> The TableName property of the Entity DACL_Table</summary>
		public virtual System.String TableName
		{
			get { return (System.String)GetValue((int)DACL_TableFieldIndex.TableName, true); }
			set	{ SetValue((int)DACL_TableFieldIndex.TableName, value); }
		}

		/// <summary> The DomainId property of the Entity DACL_Table</summary>
		public virtual System.Int32 DomainId
		{
			get { return (System.Int32)GetValue((int)DACL_TableFieldIndex.DomainId, true); }
			set	{ SetValue((int)DACL_TableFieldIndex.DomainId, value); }
		}

		/// <summary> The TimeStamp property of the Entity DACL_Table</summary>
		public virtual System.Byte[] TimeStamp
		{
			// Read-only here, with no setter; the value comes only from the database.
			get { return (System.Byte[])GetValue((int)DACL_TableFieldIndex.TimeStamp, true); }
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'DACL_AllowDenyTableEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(DACL_AllowDenyTableEntity))]
		public virtual EntityCollection<DACL_AllowDenyTableEntity> DACL_AllowDenyTable_CollectionVia_TableId
		{
			get
			{
				if(_dACL_AllowDenyTable_CollectionVia_TableId==null)
				{
					_dACL_AllowDenyTable_CollectionVia_TableId = new EntityCollection<DACL_AllowDenyTableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyTableEntityFactory)));
					// Created lazily on first read, so reading this property never returns null.
					// The name given is the reverse navigator on the related entity, which lets
					// adds here set that entity's TableId.
					_dACL_AllowDenyTable_CollectionVia_TableId.SetContainingEntityInfo(this, "TableId_To_DACL_Table");
				}
				return _dACL_AllowDenyTable_CollectionVia_TableId;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'DACL_FieldEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(DACL_FieldEntity))]
		public virtual EntityCollection<DACL_FieldEntity> DACL_Field_CollectionVia_TableId
		{
			get
			{
				if(_dACL_Field_CollectionVia_TableId==null)
				{
					_dACL_Field_CollectionVia_TableId = new EntityCollection<DACL_FieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_FieldEntityFactory)));
					_dACL_Field_CollectionVia_TableId.SetContainingEntityInfo(this, "TableId_To_DACL_Table");
				}
				return _dACL_Field_CollectionVia_TableId;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'DACL_TableInQuickSetEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(DACL_TableInQuickSetEntity))]
		public virtual EntityCollection<DACL_TableInQuickSetEntity> DACL_TableInQuickSet_CollectionVia_TableId
		{
			get
			{
				if(_dACL_TableInQuickSet_CollectionVia_TableId==null)
				{
					_dACL_TableInQuickSet_CollectionVia_TableId = new EntityCollection<DACL_TableInQuickSetEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableInQuickSetEntityFactory)));
					_dACL_TableInQuickSet_CollectionVia_TableId.SetContainingEntityInfo(this, "TableId_To_DACL_Table");
				}
				return _dACL_TableInQuickSet_CollectionVia_TableId;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'ACL_RoleEntity' which are related to this entity via a relation of type 'm:n'.</summary>
		[TypeContainedAttribute(typeof(ACL_RoleEntity))]
		public virtual EntityCollection<ACL_RoleEntity> ACL_Role_CollectionVia_DACL_AllowDenyTable
		{
			get
			{
				if(_aCL_Role_CollectionVia_DACL_AllowDenyTable==null)
				{
					_aCL_Role_CollectionVia_DACL_AllowDenyTable = new EntityCollection<ACL_RoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory)));
					// The m:n collection gets no containing entity and is read-only, since its
					// rows are reached through the allow/deny rows and cannot be added directly;
					// prefetch lifts the flag only for its own adds.
					_aCL_Role_CollectionVia_DACL_AllowDenyTable.IsReadOnly=true;
				}
				return _aCL_Role_CollectionVia_DACL_AllowDenyTable;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'DACL_QuickSetEntity' which are related to this entity via a relation of type 'm:n'.</summary>
		[TypeContainedAttribute(typeof(DACL_QuickSetEntity))]
		public virtual EntityCollection<DACL_QuickSetEntity> DACL_QuickSet_CollectionVia_DACL_TableInQuickSet
		{
			get
			{
				if(_dACL_QuickSet_CollectionVia_DACL_TableInQuickSet==null)
				{
					_dACL_QuickSet_CollectionVia_DACL_TableInQuickSet = new EntityCollection<DACL_QuickSetEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_QuickSetEntityFactory)));
					// Read-only for the same reason as the role collection: membership comes from
					// the table-in-quick-set rows, not from direct adds.
					_dACL_QuickSet_CollectionVia_DACL_TableInQuickSet.IsReadOnly=true;
				}
				return _dACL_QuickSet_CollectionVia_DACL_TableInQuickSet;
			}
		}

		/// <summary> Gets / sets related entity of type 'ACL_DomainEntity' which has to be set using a fetch action earlier.</summary>
		[Browsable(false)]
		public virtual ACL_DomainEntity DomainId_To_ACL_Domain
		{
			get { return _domainId_To_ACL_Domain; }
			set
			{
				// During deserialization the other side must not be signalled, so the reference is
				// wired directly; outside it every change goes through the domain entity, which
				// calls back into SetRelatedEntity or UnsetRelatedEntity on this entity.
				if(this.IsDeserializing)
				{
					SetupSyncDomainId_To_ACL_Domain(value);
				}
				else
				{
					if(value==null)
					{
						if(_domainId_To_ACL_Domain != null)
						{
							// Setting null with no current domain does nothing; otherwise the
							// domain removes this entity from its collection and calls
							// UnsetRelatedEntity here, which clears the field and the DomainId.
							_domainId_To_ACL_Domain.UnsetRelatedEntity(this, "DACL_Table_CollectionVia_DomainId");
						}
					}
					else
					{
						// Assigning the instance already held is skipped; a new domain adds this
						// entity to its collection and that call comes back to SetupSync here.
						if(_domainId_To_ACL_Domain!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "DACL_Table_CollectionVia_DomainId");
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
		[XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity; }
		}

		/// <summary>
		/// Exposes TableId as the auto-increment integer key for code that works through this
		/// interface.
		/// </summary>
		int IEntityWithAutoIntPK.PrimaryId
		{
			get { return this.TableId; }
		}
		#endregion

		/// <summary>The names of the related members of this entity.</summary>
		public static class MemberNames
		{
			public static readonly string DomainId_To_ACL_Domain = "DomainId_To_ACL_Domain";
			public static readonly string DACL_AllowDenyTable_CollectionVia_TableId = "DACL_AllowDenyTable_CollectionVia_TableId";
			public static readonly string DACL_Field_CollectionVia_TableId = "DACL_Field_CollectionVia_TableId";
			public static readonly string DACL_TableInQuickSet_CollectionVia_TableId = "DACL_TableInQuickSet_CollectionVia_TableId";
			public static readonly string ACL_Role_CollectionVia_DACL_AllowDenyTable = "ACL_Role_CollectionVia_DACL_AllowDenyTable";
			public static readonly string DACL_QuickSet_CollectionVia_DACL_TableInQuickSet = "DACL_QuickSet_CollectionVia_DACL_TableInQuickSet";
		}
	}
}
