namespace ALROREX.Infrastructure.DAL.EntityClasses {
	/// <summary>Entity class which represents the entity 'ACL3_AllowDeny'.<br/><br/></summary>
	[System.Serializable]
	public partial class ACL3_AllowDenyEntity : CommonEntityBase, System.Runtime.Serialization.ISerializable
	{
		private ACL_RoleEntity _roleID_To_ACL_Role;
		private ACL3_NodesEntity _nodeID_To_ACL3_Nodes;
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		#region Class Constructors

		/// <summary>
		/// The static constructor fills the shared custom-property dictionaries once per AppDomain,
		/// before any instance can read CustomProperties or FieldsCustomProperties.
		/// </summary>
		static ACL3_AllowDenyEntity()
		{
			SetupCustomPropertyHashtables();
		}
		
		/// <summary>Initializes a new instance of the <see cref="ACL3_AllowDenyEntity"/> class.</summary>
		public ACL3_AllowDenyEntity()
			: base("ACL3_AllowDenyEntity")
		{
			// A new entity starts with fresh fields and is marked IsNew. No data is fetched here.
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>Initializes a new instance of the <see cref="ACL3_AllowDenyEntity"/> class using the passed in SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 instance.</summary>
		/// <param name="fields">Fields of this entity</param>
		public ACL3_AllowDenyEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
			: base("ACL3_AllowDenyEntity")
		{
			// The fields object passed in is used as given and the entity is still marked as new.
			// The factory uses this path to supply prebuilt fields.
			InitClassEmpty(null, fields);
		}
		
		/// <summary>Initializes a new instance of the <see cref="ACL3_AllowDenyEntity"/> class using an <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IValidator">IValidator</see> instance.</summary>
		/// <param name="validator">The custom validator object for this ACL3_AllowDenyEntity</param>
		public ACL3_AllowDenyEntity(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator)
			: base("ACL3_AllowDenyEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
		
				
		/// <summary>Initializes a new instance of the <see cref="ACL3_AllowDenyEntity"/> class</summary>
		/// <param name="nodeID">PK value for ACL3_AllowDeny which data should be fetched into this ACL3_AllowDeny object</param>
		/// <param name="roleID">PK value for ACL3_AllowDeny which data should be fetched into this ACL3_AllowDeny object</param>
		public ACL3_AllowDenyEntity(System.Int32 nodeID, System.Int32 roleID) 
			: this(nodeID, roleID, null)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="ACL3_AllowDenyEntity"/> class</summary>
		/// <param name="nodeID">PK value for ACL3_AllowDeny which data should be fetched into this ACL3_AllowDeny object</param>
		/// <param name="roleID">PK value for ACL3_AllowDeny which data should be fetched into this ACL3_AllowDeny object</param>
		/// <param name="validator">The custom validator object for this ACL3_AllowDenyEntity</param>
		public ACL3_AllowDenyEntity(System.Int32 nodeID, System.Int32 roleID, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator)
			: base("ACL3_AllowDenyEntity")
		{
			// The key values are set after InitClassEmpty, because InitClassEmpty replaces the
			// whole Fields object. Assigning them earlier would lose them. The entity stays IsNew
			// with only NodeID and RoleID set.
			InitClassEmpty(validator, CreateFields());
			this.NodeID = nodeID;
			this.RoleID = roleID;
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2229:ImplementSerializationConstructors", Justification = "Needed for deserialization; doesn't make sense to seal this class")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected ACL3_AllowDenyEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
			: base(info, context)
		{
			// With Fast optimization the related entities were never written by GetObjectData, so
			// reading them here would fail. The constructor returns before any lookup.
			if (SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization == SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				return;
			}
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
			this._roleID_To_ACL_Role = (ACL_RoleEntity)info.GetValue("_roleID_To_ACL_Role", typeof(ACL_RoleEntity));
			if(this._roleID_To_ACL_Role!=null)
			{
				// AfterSave handlers do not survive serialization, so the save hook on each
				// restored related entity has to be wired again.
				this._roleID_To_ACL_Role.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			this._nodeID_To_ACL3_Nodes = (ACL3_NodesEntity)info.GetValue("_nodeID_To_ACL3_Nodes", typeof(ACL3_NodesEntity));
			if(this._nodeID_To_ACL3_Nodes!=null)
			{
				this._nodeID_To_ACL3_Nodes.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}

			// FixupDeserialization runs after the related entities have been restored, so the
			// fixup sees the complete object graph.
			base.FixupDeserialization(HelperClasses.FieldInfoProviderSingleton.GetInstance());
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor_AFTER
			// __LLBLGENPRO_USER_CODE_REGION_END
		}		

		#endregion
		
		#region Custom Property Hashtable Setup
		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables() 
		{
			// Every field gets its own empty dictionary. FieldsCustomProperties therefore always
			// has a key for NodeID, RoleID, Denied and TimeStamp, even though no values are added.
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("NodeID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("RoleID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Denied", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}
		#endregion
		
		#region Overridden ISerializable member
		// __LLBLGENPRO_USER_CODE_REGION_START UseOrRedefineGetObjectDataFromAbove
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Serializes this entity with the Fast target. Only useful in conjunction with the Fast Persistence Info Provider</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Related entities are written only in non-Fast mode, which matches the early return
			// in the deserialization constructor. Both sides must change together.
			if (SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				// An entity marked for deletion serializes null references, so a deleted row does
				// not carry its role and node graph across the wire.
				info.AddValue("_roleID_To_ACL_Role", (!this.MarkedForDeletion?_roleID_To_ACL_Role:null));
				info.AddValue("_nodeID_To_ACL3_Nodes", (!this.MarkedForDeletion?_nodeID_To_ACL3_Nodes:null));
			
			}
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
			base.GetObjectData(info, context); // Always call base class.
		}
		#endregion
		

		#region Custom Methods
		#region Get/Set relations

		/// <summary>Performs the desync setup when an FK field has been changed. The entity referenced based on the FK field will be dereferenced and sync info will be removed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Changing an FK value means the cached related entity no longer matches. Only that
			// reference is dropped, with the related side signalled; the FK field that was just
			// set is not reset.
			switch((ACL3_AllowDenyFieldIndex)fieldIndex)
			{
				case ACL3_AllowDenyFieldIndex.NodeID:
					DesetupSyncNodeID_To_ACL3_Nodes(true, false);
					break;
				case ACL3_AllowDenyFieldIndex.RoleID:
					DesetupSyncRoleID_To_ACL_Role(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>ready to use inheritance info provider instance.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>
		/// <see cref="SD.LLBLGen.Pro.ORMSupportClasses.CommonEntityBase.SetRelatedEntityProperty"/>
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 entity)
		{
			switch(propertyName)
			{
				// The case labels must match the MemberNames strings. An unknown name is silently
				// ignored.
				case "RoleID_To_ACL_Role":
					this.RoleID_To_ACL_Role = (ACL_RoleEntity)entity;
					break;
				case "NodeID_To_ACL3_Nodes":
					this.NodeID_To_ACL3_Nodes = (ACL3_NodesEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// <see cref="SD.LLBLGen.Pro.ORMSupportClasses.CommonEntityBase.GetRelationsForFieldOfType"/>
		/// </summary>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			// Instance access delegates to the static lookup, so both give the same relations for
			// a field name.
			return ACL3_AllowDenyEntity.GetRelationsForField(fieldName);
		}

		/// <summary>
		/// Retrieves all directly addressable IEntityRelation objects which are of type 'm:1' for the given fieldName, including those defined
		/// in the inheritance tree, in case of an inheritance setup.
		/// </summary>
		/// <param name="fieldName">Name of the field to retrieve the relations for</param>
		/// <returns>RelationCollection with the relations.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName) 
		{
			// An unknown field name returns an empty collection, never null.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "RoleID_To_ACL_Role":
					// Relations creates a new ACL3_AllowDenyRelations object on every access.
					toReturn.Add(Relations.ACL_RoleEntityUsingRoleID);
					break;
				case "NodeID_To_ACL3_Nodes":
					toReturn.Add(Relations.ACL3_NodesEntityUsingNodeID);
					break;
				default:
					break;
			}
			return toReturn;
		}


		/// <summary>
		/// Checks whether the relation denoted with propertyName is a one-way relation.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns>true if the relation is a one-way relation, otherwise the result of the base class check</returns>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// No one-way relations are defined here, so the result always comes from the base
			// check.
			int relationsFound = 0;
			switch(propertyName)
			{
				default:
					break;
			}
			return ((relationsFound > 0) || base.CheckOneWayRelations(propertyName));
		}


		/// <summary>
		/// <see cref="SD.LLBLGen.Pro.ORMSupportClasses.CommonEntityBase.SetRelatedEntity"/>
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "RoleID_To_ACL_Role":
					// This is the sync path called by the related entity. It is reached from the
					// property setters through value.SetRelatedEntity, which keeps both sides of
					// the link consistent.
					this.SetupSyncRoleID_To_ACL_Role(relatedEntity);
					break;
				case "NodeID_To_ACL3_Nodes":
					this.SetupSyncNodeID_To_ACL3_Nodes(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// <see cref="SD.LLBLGen.Pro.ORMSupportClasses.CommonEntityBase.UnsetRelatedEntity"/>
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "RoleID_To_ACL_Role":
					// Here the related side started the unlink, so it is not signalled back; this
					// avoids recursion. The RoleID FK field is reset.
					DesetupSyncRoleID_To_ACL_Role(false, true);
					break;
				case "NodeID_To_ACL3_Nodes":
					DesetupSyncNodeID_To_ACL3_Nodes(false, true);
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Gets a list of all entities which depend on this entity, which means which entities have to be saved after this entity is saved.
		/// </summary>
		/// <returns></returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities()
		{
			// Nothing is saved after this entity: it holds only FKs and no child collections.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();

			return toReturn;
		}

		/// <summary>
		/// Gets a list of all entities this entity depends on, which means which entities have to be saved before this entity is saved.
		/// </summary>
		/// <returns></returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			// Role and node must be saved before this row, so that their keys exist when NodeID
			// and RoleID are written.
			if(this._roleID_To_ACL_Role!=null)
			{
				toReturn.Add(this._roleID_To_ACL_Role);
			}
			if(this._nodeID_To_ACL3_Nodes!=null)
			{
				toReturn.Add(this._nodeID_To_ACL3_Nodes);
			}

			return toReturn;
		}

		/// <summary>
		/// Gets a list of all member entity collections this entity directly references, which means which entities had FK's with this entity.
		/// </summary>
		/// <returns></returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>();

			return toReturn;
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in was NULL, false otherwise.</summary>
		public bool TestOriginalFieldValueForNull(ACL3_AllowDenyFieldIndex fieldIndex)
		{
			// This reads IsNull from the field object itself, so it reflects the value as loaded,
			// not the current value.
			return ((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore)base.Fields[(int)fieldIndex]).IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		public bool TestCurrentFieldValueForNull(ACL3_AllowDenyFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>
		/// Retrieves all IEntityRelation implementations for this entity type. Used for database schema information retrieval from code.
		/// </summary>
		/// <remarks>Only returns relations for this entity, not for any subtypes or supertypes defined.</remarks>
		/// <returns>a the complete list of relations defined for this entity class when using the in this class defined relation properties. This list is not containing
		/// any relation definition which are defined in a subclass, unless this class itself is a subclass.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return new ALROREX.Infrastructure.DAL.RelationClasses.ACL3_AllowDenyRelations().GetAllRelations();
		}
		/// <summary>Returns a new IRelationPredicateBucket object which contains the filter information to retrieve a ACL_Role object related to this object through the relation ACL3_AllowDeny.FK_ACL3_AllowDeny_ACL_Role</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoRoleID_To_ACL_Role()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// The filter uses this entity's current RoleID, so the bucket follows any change made
			// before the call.
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(HelperClasses.ACL_RoleFields.RoleId, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.RoleID));
			return bucket;
		}
	
		/// <summary>Returns a new IRelationPredicateBucket object which contains the filter information to retrieve a ACL3_Nodes object related to this object through the relation ACL3_AllowDeny.FK_ACL3_AllowDeny_ACL3_Nodes</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoNodeID_To_ACL3_Nodes()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// NodeID is matched against ACL3_Nodes.ID, a differently named key column.
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(HelperClasses.ACL3_NodesFields.ID, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.NodeID));
			return bucket;
		}
			
		/// <summary>Creates the entity fields object for this entity.</summary>
		protected virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			return ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.ACL3_AllowDenyEntity);
		}
	
		/// <summary>
		/// Creates a new instance of the TypeDefaultValue type and fills it with the default values for this Entity
		/// </summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ALROREX.Infrastructure.DAL.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Creates the entity factory which can produce entity instances of this type.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 CreateEntityFactory()
		{
			return SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.ACL3_AllowDenyEntityFactory));
		}
		#endregion
		#endregion

#region Class Property Declarations
		/// <summary>
		/// Dependency injection method which will inject instances of objects into members of this instance.
		/// This method is called from InitClassMembers.
		/// </summary>
		partial void PerformDependencyInjection();
		
		/// <summary>Gets the singleton of the Relations object which contains the information about the related entities and element</summary>
		public static ALROREX.Infrastructure.DAL.RelationClasses.ACL3_AllowDenyRelations Relations
		{
			// Each access returns a new instance, so holding on to the result gives no sharing
			// benefit.
			get	{ return new ALROREX.Infrastructure.DAL.RelationClasses.ACL3_AllowDenyRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered to be read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Returns a new IPrefetchPathElement2 implementation object, with the related entity property of the IPrefetchPathElement2 object set to a new instance of the RelatedEntity and the collection property set to a new instance of the IEntityCollection2.</summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathRoleID_To_ACL_Role
		{
			// Index 0 depends on GetRelationsForField returning exactly one relation for this
			// name. An empty result would throw here.
			get	{ return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2) new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.ACL_RoleEntityFactory))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("RoleID_To_ACL_Role")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL3_AllowDenyEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, 0, null, null, null, null, "RoleID_To_ACL_Role", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);  }
		}

		/// <summary>Returns a new IPrefetchPathElement2 implementation object, with the related entity property of the IPrefetchPathElement2 object set to a new instance of the RelatedEntity and the collection property set to a new instance of the IEntityCollection2.</summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathNodeID_To_ACL3_Nodes
		{
			get	{ return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2) new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.ACL3_NodesEntityFactory))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("NodeID_To_ACL3_Nodes")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL3_AllowDenyEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL3_NodesEntity, 0, null, null, null, null, "NodeID_To_ACL3_Nodes", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);  }
		}
			/// <summary>Custom properties of this entity type.</summary>
			[System.Xml.Serialization.XmlIgnore]
			[System.ComponentModel.Browsable(false)]
			public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
			{
				get { return ACL3_AllowDenyEntity.CustomProperties;}
			}

			/// <summary>The custom properties for the type of this entity instance.</summary>
			/// <remarks>The data returned from this property should be considered to be read-only: it is not thread safe to alter this data at runtime.</remarks>
			public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
			{
				get { return _fieldsCustomProperties;}
			}

			/// <summary>The custom properties for the type of the fields of this entity instance.</summary>
			/// <remarks>The data returned from this property should be considered to be read-only: it is not thread safe to alter this data at runtime.</remarks>
			[System.ComponentModel.Browsable(false)]
			[System.Xml.Serialization.XmlIgnore]
			public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
			{
				get { return ACL3_AllowDenyEntity.FieldsCustomProperties;}
			}

		/// <summary>The NodeID property of the Entity ACL3_AllowDeny<br/><br/></summary>
		/// <remarks>Mapped on  table field: "ACL3_AllowDeny"."NodeID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity, is generated): true, true, false, false.</remarks>
		public virtual System.Int32 NodeID
		{
			get { return (System.Int32)GetValue((int)ACL3_AllowDenyFieldIndex.NodeID, true); }
			set	{ SetValue((int)ACL3_AllowDenyFieldIndex.NodeID, value); }
		}

		/// <summary>The RoleID property of the Entity ACL3_AllowDeny<br/><br/></summary>
		/// <remarks>Mapped on  table field: "ACL3_AllowDeny"."RoleID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity, is generated): true, true, false, false.</remarks>
		public virtual System.Int32 RoleID
		{
			get { return (System.Int32)GetValue((int)ACL3_AllowDenyFieldIndex.RoleID, true); }
			set	{ SetValue((int)ACL3_AllowDenyFieldIndex.RoleID, value); }
		}

		/// <summary>The Denied property of the Entity ACL3_AllowDeny<br/><br/></summary>
		/// <remarks>Mapped on  table field: "ACL3_AllowDeny"."Denied".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity, is generated): false, false, false, false.</remarks>
		public virtual System.Boolean Denied
		{
			get { return (System.Boolean)GetValue((int)ACL3_AllowDenyFieldIndex.Denied, true); }
			set	{ SetValue((int)ACL3_AllowDenyFieldIndex.Denied, value); }
		}

		/// <summary>The TimeStamp property of the Entity ACL3_AllowDeny<br/><br/></summary>
		/// <remarks>Mapped on  table field: "ACL3_AllowDeny"."TimeStamp".<br/>Table field type characteristics (type, precision, scale, length): Timestamp, 0, 0, 8.<br/>Table field behavior characteristics (is nullable, is PK, is identity, is generated): false, false, false, true.</remarks>
		public virtual System.Byte[] TimeStamp
		{
			// TimeStamp has no setter because the column is generated by the database. The array
			// stays unset until the row has been saved or fetched.
			get { return (System.Byte[])GetValue((int)ACL3_AllowDenyFieldIndex.TimeStamp, true); }
			}

		/// <summary>Gets / sets related entity of type 'ACL_RoleEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ACL_RoleEntity RoleID_To_ACL_Role
		{
			get	{ return _roleID_To_ACL_Role; }
			set
			{
				// During deserialization the link is set up directly, without signalling the other
				// entity, since that entity is being rebuilt too.
				if(base.IsDeserializing)
				{
					SetupSyncRoleID_To_ACL_Role(value);
				}
				else
				{
					// Assigning null asks the current role to unlink this entity. If no role is
					// set, nothing happens.
					if(value==null)
					{
						if(_roleID_To_ACL_Role != null)
						{
							_roleID_To_ACL_Role.UnsetRelatedEntity(this, "ACL3_AllowDeny_CollectionVia_RoleID");
						}
					}
					else
					{
						// Assigning the same instance again does nothing. A different instance
						// gets to add this entity on its own side, and that call in turn comes
						// back through SetRelatedEntity.
						if(_roleID_To_ACL_Role!=value)
						{
							((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "ACL3_AllowDeny_CollectionVia_RoleID");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets related entity of type 'ACL3_NodesEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ACL3_NodesEntity NodeID_To_ACL3_Nodes
		{
			get	{ return _nodeID_To_ACL3_Nodes; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncNodeID_To_ACL3_Nodes(value);
				}
				else
				{
					if(value==null)
					{
						if(_nodeID_To_ACL3_Nodes != null)
						{
							_nodeID_To_ACL3_Nodes.UnsetRelatedEntity(this, "ACL3_AllowDeny_CollectionVia_NodeID");
						}
					}
					else
					{
						if(_nodeID_To_ACL3_Nodes!=value)
						{
							((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "ACL3_AllowDeny_CollectionVia_NodeID");
						}
					}
				}
			}
		}

		/// <summary>Gets the type of the inheritance hierarchy this entity is in.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None; }
		}

		/// <summary>Returns true if this entity is a subtype, false otherwise.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		/// <summary>Returns the type value of this entity, as defined in the EntityType enum.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.ACL3_AllowDenyEntity; }
		}
		#endregion
		
		#region Custom class members
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this ACL3_AllowDenyEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			// The order matters: the fields must be in place before IsNew, and before the members
			// are initialized, because the injection and the hooks may read the fields.
			OnInitializing();
			base.Fields = fields;
			base.IsNew = true;
			base.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Initializes class members</summary>
		protected virtual void InitClassMembers()
		{
			// Related references are cleared before dependency injection, so injected code never
			// sees stale links.
			this._roleID_To_ACL_Role = null;
			this._nodeID_To_ACL3_Nodes = null;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		#endregion
		
		#region Custom Entity event handlers
		/// <summary>Removes the sync logic for member _roleID_To_ACL_Role</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncRoleID_To_ACL_Role(bool signalRelatedEntity, bool resetFKFields)
		{
			// Passing the RoleID field index lets the base class reset the FK only when
			// resetFKFields is true. The cached reference is cleared afterwards in every case.
			base.PerformDesetupSyncRelatedEntity( _roleID_To_ACL_Role, new System.ComponentModel.PropertyChangedEventHandler(OnRoleID_To_ACL_RolePropertyChanged), "RoleID_To_ACL_Role", Relations.ACL_RoleEntityUsingRoleID, true, signalRelatedEntity, "ACL3_AllowDeny_CollectionVia_RoleID", resetFKFields, new int[] { (int)ACL3_AllowDenyFieldIndex.RoleID } );		
			_roleID_To_ACL_Role = null;
		}
		
		/// <summary>setups the sync logic for member _roleID_To_ACL_Role</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRoleID_To_ACL_Role(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity)
		{
			// Reference inequality keeps a repeated set from tearing down and rebuilding the same
			// link.
			if(_roleID_To_ACL_Role!=relatedEntity)
			{		
				// The old role is fully unlinked, with its side signalled and the FK reset, before
				// the new one is attached. The new entity then supplies the FK value through sync.
				DesetupSyncRoleID_To_ACL_Role(true, true);
				_roleID_To_ACL_Role = (ACL_RoleEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _roleID_To_ACL_Role, new System.ComponentModel.PropertyChangedEventHandler(OnRoleID_To_ACL_RolePropertyChanged), "RoleID_To_ACL_Role", Relations.ACL_RoleEntityUsingRoleID, true, new string[] { } );
			}
		}

		/// <summary> Handles events when a property on this entity has changed.</summary>
		/// <param name="sender">The entity surfacing this event</param>
		/// <param name="e">Contains event data</param>
		private void OnRoleID_To_ACL_RolePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PreRPROnRoleID_To_ACL_RolePropertyChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
			switch(e.PropertyName)
			{
				default: break;
			}
			// __LLBLGENPRO_USER_CODE_REGION_START AfterRPROnRoleID_To_ACL_RolePropertyChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		/// <summary>Removes the sync logic for member _nodeID_To_ACL3_Nodes</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncNodeID_To_ACL3_Nodes(bool signalRelatedEntity, bool resetFKFields)
		{
			// The same rules apply as for the role: the NodeID FK is reset only when requested,
			// and the node is signalled only when requested.
			base.PerformDesetupSyncRelatedEntity( _nodeID_To_ACL3_Nodes, new System.ComponentModel.PropertyChangedEventHandler(OnNodeID_To_ACL3_NodesPropertyChanged), "NodeID_To_ACL3_Nodes", Relations.ACL3_NodesEntityUsingNodeID, true, signalRelatedEntity, "ACL3_AllowDeny_CollectionVia_NodeID", resetFKFields, new int[] { (int)ACL3_AllowDenyFieldIndex.NodeID } );		
			_nodeID_To_ACL3_Nodes = null;
		}
		
		/// <summary>setups the sync logic for member _nodeID_To_ACL3_Nodes</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncNodeID_To_ACL3_Nodes(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity)
		{
			if(_nodeID_To_ACL3_Nodes!=relatedEntity)
			{		
				// The old node is unlinked and the FK reset before the new node is attached, so no
				// stale NodeID remains.
				DesetupSyncNodeID_To_ACL3_Nodes(true, true);
				_nodeID_To_ACL3_Nodes = (ACL3_NodesEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _nodeID_To_ACL3_Nodes, new System.ComponentModel.PropertyChangedEventHandler(OnNodeID_To_ACL3_NodesPropertyChanged), "NodeID_To_ACL3_Nodes", Relations.ACL3_NodesEntityUsingNodeID, true, new string[] { } );
			}
		}

		/// <summary> Handles events when a property on this entity has changed.</summary>
		/// <param name="sender">The entity surfacing this event</param>
		/// <param name="e">Contains event data</param>
		private void OnNodeID_To_ACL3_NodesPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PreRPROnNodeID_To_ACL3_NodesPropertyChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
			switch(e.PropertyName)
			{
				default: break;
			}
			// __LLBLGENPRO_USER_CODE_REGION_START AfterRPROnNodeID_To_ACL3_NodesPropertyChanged
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		

		/// <summary>Adds the member collections of this entity to the queue passed in. Used by IObjectCloneable.full clone</summary>
		/// <param name="collectionsQueue">Queue which is filled with the member collections of this entity.</param>
		protected override void AddToMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Retrieves the member collections of this entity from the queue passed in. Used by IObjectCloneable.full clone</summary>
		/// <param name="collectionsQueue">Queue to read the member collections from</param>
		protected override void GetFromMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Determines whether this entity has member entity collections. Used by dependency resolving code</summary>
		/// <returns>true if there are member entity collections which have to be deleted before this entity can be deleted, otherwise false.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the queue with member collections of this entity.</summary>
		/// <param name="collectionsQueue">Queue which is filled with the member collections of this entity.</param>
		/// <param name="requiredQueue">Queue which is filled with indicators whether a collection has to be recursed into to create a full clone of that collection as well.</param>
		protected override void CreateMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue, System.Collections.Generic.Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}
		
		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			System.Collections.Generic.Dictionary<string, object> toReturn = new System.Collections.Generic.Dictionary<string, object>();
			// Both keys are always present in the dictionary; the value is null when no entity has
			// been fetched or set.
			toReturn.Add("RoleID_To_ACL_Role", _roleID_To_ACL_Role);
			toReturn.Add("NodeID_To_ACL3_Nodes", _nodeID_To_ACL3_Nodes);
			return toReturn;
		}




		/// <summary>Adds the internals to the passed in persistence context.</summary>
		protected override void AddInternalsToContext()
		{
			// Related entities are moved into this entity's active context so that they join the
			// same persistence context.
			if(_roleID_To_ACL_Role!=null)
			{ 
				_roleID_To_ACL_Role.ActiveContext = base.ActiveContext; 
			} 
			if(_nodeID_To_ACL3_Nodes!=null)
			{ 
				_nodeID_To_ACL3_Nodes.ActiveContext = base.ActiveContext; 
			} 
			}
		#endregion

		#region MemberNames
		/// <summary>Names of the related entity members of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name RoleID_To_ACL_Role</summary>
			public static readonly string RoleID_To_ACL_Role = "RoleID_To_ACL_Role";
			/// <summary>Member name NodeID_To_ACL3_Nodes</summary>
			public static readonly string NodeID_To_ACL3_Nodes = "NodeID_To_ACL3_Nodes";
		}
		#endregion
	
		#region Included code

		#endregion
	}
}
