namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'View_SubView'.<br/><br/></summary>
	[System.Serializable]
	public class View_SubViewEntity : CommonEntityBase, System.Runtime.Serialization.ISerializable
	{
		private Schema_WRColumnBaseEntity _subFKColumnID_To_Schema_WRColumnBase;
		private View_ViewEntity _parentViewID_To_View_View;
		private View_ViewEntity _subViewID_To_View_View;
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;
		#region Class Constructors

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static View_SubViewEntity()
		{
			// Fills the custom property dictionaries once, before any instance or static accessor
			// uses them.
			SetupCustomPropertyHashtables();
		}
		
		/// <summary> CTor</summary>
		public View_SubViewEntity() : base("View_SubViewEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public View_SubViewEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields) : base("View_SubViewEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The IValidator instance which will be used for validating the entity.</param>
		public View_SubViewEntity(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("View_SubViewEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="iD"></param>
		public View_SubViewEntity(System.Int32 iD) : base("View_SubViewEntity")
		{
			InitClassEmpty(null, CreateFields());
			// ID is set after initialization because the field set must exist first. The entity is
			// still marked new.
			this.ID = iD;
		}

		/// <summary> CTor</summary>
		/// <param name="iD"></param>
		/// <param name="validator">The IValidator instance which will be used for validating the entity.</param>
		public View_SubViewEntity(System.Int32 iD, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("View_SubViewEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}
		/// <summary> Protected CTor, for (UN)Serialization</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected View_SubViewEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// Related entities are read only when serialization optimization is not Fast.
			// GetObjectData writes the same three keys under the same condition, so the two
			// methods must stay in step.
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast) 
			{
				_subFKColumnID_To_Schema_WRColumnBase = (Schema_WRColumnBaseEntity)info.GetValue("_subFKColumnID_To_Schema_WRColumnBase", typeof(Schema_WRColumnBaseEntity));
				if(_subFKColumnID_To_Schema_WRColumnBase!=null)
				{
					// After loading, this entity subscribes to the related entity's AfterSave so
					// it is notified when that entity is saved.
					_subFKColumnID_To_Schema_WRColumnBase.AfterSave+=new System.EventHandler(OnEntityAfterSave);
				}
				_parentViewID_To_View_View = (View_ViewEntity)info.GetValue("_parentViewID_To_View_View", typeof(View_ViewEntity));
				if(_parentViewID_To_View_View!=null)
				{
					_parentViewID_To_View_View.AfterSave+=new System.EventHandler(OnEntityAfterSave);
				}
				_subViewID_To_View_View = (View_ViewEntity)info.GetValue("_subViewID_To_View_View", typeof(View_ViewEntity));
				if(_subViewID_To_View_View!=null)
				{
					_subViewID_To_View_View.AfterSave+=new System.EventHandler(OnEntityAfterSave);
				}

				// Fixup runs only after all three related references are restored, so it sees the
				// complete graph.
				this.FixupDeserialization(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance());
			}
		}

		#endregion

		
		/// <summary> Performs the desync setup when a FK field has been changed. This function will look up the related entity and will set that one
		/// as the new related entity. The related property which set has to occur has been mapped to the specified field index.</summary>
		/// <param name="fieldIndex">The fieldindex of the field which links to the related entity for which a sync setup is required.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((View_SubViewFieldIndex)fieldIndex)
			{
				case View_SubViewFieldIndex.ParentViewID:
					// The FK field itself was just changed, so the FK is not reset (false), but
					// the old related entity is signalled (true) so it drops this entity.
					DesetupSyncParentViewID_To_View_View(true, false);
					break;
				case View_SubViewFieldIndex.SubViewID:
					DesetupSyncSubViewID_To_View_View(true, false);
					break;
				case View_SubViewFieldIndex.SubFKColumnID:
					DesetupSyncSubFKColumnID_To_Schema_WRColumnBase(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary> Sets the related entity property to the entity specified. </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="entity">Entity.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 entity)
		{
			switch(propertyName)
			{
				case "SubFKColumnID_To_Schema_WRColumnBase":
					this.SubFKColumnID_To_Schema_WRColumnBase = (Schema_WRColumnBaseEntity)entity;
					break;
				case "ParentViewID_To_View_View":
					this.ParentViewID_To_View_View = (View_ViewEntity)entity;
					break;
				case "SubViewID_To_View_View":
					this.SubViewID_To_View_View = (View_ViewEntity)entity;
					break;
				default:
					// Unknown property names are ignored silently.
					break;
			}
		}

		/// <summary> Gets a list of all the relations which are related with a particular field.
		/// <br/>This method should always be overriden if the field is used in a relation / navigator to make sure the correct
		/// relationobject for that field is returned.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>A list of all affected relations for the fieldName specified. When the field isn't used in any relation, an empty list will be returned.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return View_SubViewEntity.GetRelationsForField(fieldName);
		}

		/// <summary> Gets a list of all the relations which are related with a particular field.
		/// This method is static</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>A list of all affected relations for the fieldName specified. When the field isn't used in any relation, an empty list will be returned.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "SubFKColumnID_To_Schema_WRColumnBase":
					toReturn.Add(View_SubViewEntity.Relations.Schema_WRColumnBaseEntityUsingSubFKColumnID);
					break;
				case "ParentViewID_To_View_View":
					toReturn.Add(View_SubViewEntity.Relations.View_ViewEntityUsingParentViewID);
					break;
				case "SubViewID_To_View_View":
					toReturn.Add(View_SubViewEntity.Relations.View_ViewEntityUsingSubViewID);
					break;
				default:
					break;
			}
			// An unknown field name gives an empty collection, never null.
			return toReturn;
		}


		/// <summary> Checks all one way relations and returns true if there is none set, the field index specified is skipped in the check</summary>
		/// <param name="propertyName">Name of the property to skip. </param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfNonNullReferences = 0;
			switch(propertyName)
			{
				case null:
					return (numberOfNonNullReferences > 0) || base.CheckOneWayRelations(null);
			}
			return base.CheckOneWayRelations(propertyName);
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of field mapping onto the related property of this entity</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "SubFKColumnID_To_Schema_WRColumnBase":
					SetupSyncSubFKColumnID_To_Schema_WRColumnBase(relatedEntity);
					break;
				case "ParentViewID_To_View_View":
					SetupSyncParentViewID_To_View_View(relatedEntity);
					break;
				case "SubViewID_To_View_View":
					SetupSyncSubViewID_To_View_View(relatedEntity);
					break;
				default:
					// Unknown field names are ignored silently.
					break;
			}
		}

		/// <summary> Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of field mapping onto the related property of this entity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "SubFKColumnID_To_Schema_WRColumnBase":
					// Here the related side started the unset, so it is not signalled back
					// (false), and the FK field pointing at it is reset (true).
					DesetupSyncSubFKColumnID_To_Schema_WRColumnBase(false, true);
					break;
				case "ParentViewID_To_View_View":
					DesetupSyncParentViewID_To_View_View(false, true);
					break;
				case "SubViewID_To_View_View":
					DesetupSyncSubViewID_To_View_View(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a list of all entities referenced by this entity as well as this entity. </summary>
		/// <remarks> This method is used to recursively save an object graph. Is only called for new entities. 
		/// For internal use.</remarks>
		/// <returns>List with member entities</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities()
		{
			// Nothing refers to this entity through an FK held here, so the list is always empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			return toReturn;
		}

		/// <summary> Gets a list of all entities referenced by this entity. </summary>
		/// <remarks> This method is used to recursively save an object graph. Is only called for new entities. 
		/// For internal use.</remarks>
		/// <returns>List with member entities</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities()
		{
			// These are the entities this row's FK fields point to: the column and both views.
			// Only the ones currently set are listed, so an unloaded relation adds nothing.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			if(_subFKColumnID_To_Schema_WRColumnBase!=null)
			{
				toReturn.Add(_subFKColumnID_To_Schema_WRColumnBase);
			}
			if(_parentViewID_To_View_View!=null)
			{
				toReturn.Add(_parentViewID_To_View_View);
			}
			if(_subViewID_To_View_View!=null)
			{
				toReturn.Add(_subViewID_To_View_View);
			}

			return toReturn;
		}



		/// <summary> Gets a list of all member entity collections of type <see cref="SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2"/>, referenced by this entity. </summary>
		/// <returns>List with member entity collections</returns>
		/// <remarks> This method is used for recursive loop detection in GetDependingRelatedEntities() . For internal use.</remarks>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections()
		{
			// This entity has no member entity collections, so the list is always empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>();
			return toReturn;
		}


		/// <summary> ISerializable member. Adds the related entities to the serialization info, unless the entity is marked for deletion.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast) 
			{
				// An entity marked for deletion writes null for each related entity, so a
				// deserialized copy of it has no related entities.
				info.AddValue("_subFKColumnID_To_Schema_WRColumnBase", (!this.MarkedForDeletion?_subFKColumnID_To_Schema_WRColumnBase:null));
				info.AddValue("_parentViewID_To_View_View", (!this.MarkedForDeletion?_parentViewID_To_View_View:null));
				info.AddValue("_subViewID_To_View_View", (!this.MarkedForDeletion?_subViewID_To_View_View:null));
			}
			base.GetObjectData(info, context);
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables() 
		{
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			// Every field gets an empty dictionary of its own, so lookups by any of the six field
			// names succeed without a null check.
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ParentViewID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("SubViewID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Sequence", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsCollapsed", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("SubFKColumnID", fieldHashtable);
		}
		#endregion

		#region RelatedEntityProperty Sync logic
		/// <summary>Removes the sync logic for member _subFKColumnID_To_Schema_WRColumnBase</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncSubFKColumnID_To_Schema_WRColumnBase(bool signalRelatedEntity, bool resetFKFields)
		{
			// delegate to base
			base.PerformDesetupSyncRelatedEntity(_subFKColumnID_To_Schema_WRColumnBase, new System.ComponentModel.PropertyChangedEventHandler(OnSubFKColumnID_To_Schema_WRColumnBasePropertyChanged), "SubFKColumnID_To_Schema_WRColumnBase", View_SubViewEntity.Relations.Schema_WRColumnBaseEntityUsingSubFKColumnID, true, signalRelatedEntity, "View_SubView_CollectionVia_SubFKColumnID", resetFKFields, new int[] { (int)View_SubViewFieldIndex.SubFKColumnID } );		
			_subFKColumnID_To_Schema_WRColumnBase = null;
		}

		/// <summary>setups the sync logic for member _subFKColumnID_To_Schema_WRColumnBase</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncSubFKColumnID_To_Schema_WRColumnBase(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity)
		{
			// Reference comparison makes it a no-op to set the same instance again. Without this
			// check, re-setting would desync and reset the FK first.
			if(_subFKColumnID_To_Schema_WRColumnBase!=relatedEntity)
			{		
				// The old entity is detached and the FK is reset before the new one is stored, so
				// the entity never holds two parents for this relation at once.
				DesetupSyncSubFKColumnID_To_Schema_WRColumnBase(true, true);
				_subFKColumnID_To_Schema_WRColumnBase = (Schema_WRColumnBaseEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity(_subFKColumnID_To_Schema_WRColumnBase, new System.ComponentModel.PropertyChangedEventHandler( OnSubFKColumnID_To_Schema_WRColumnBasePropertyChanged ), "SubFKColumnID_To_Schema_WRColumnBase", View_SubViewEntity.Relations.Schema_WRColumnBaseEntityUsingSubFKColumnID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are propagating from the related entity named SubFKColumnID_To_Schema_WRColumnBase</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The property changed event arguments</param>
		private void OnSubFKColumnID_To_Schema_WRColumnBasePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Removes the sync logic for member _parentViewID_To_View_View</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncParentViewID_To_View_View(bool signalRelatedEntity, bool resetFKFields)
		{
			// delegate to base
			base.PerformDesetupSyncRelatedEntity(_parentViewID_To_View_View, new System.ComponentModel.PropertyChangedEventHandler(OnParentViewID_To_View_ViewPropertyChanged), "ParentViewID_To_View_View", View_SubViewEntity.Relations.View_ViewEntityUsingParentViewID, true, signalRelatedEntity, "View_SubView_CollectionVia_ParentViewID", resetFKFields, new int[] { (int)View_SubViewFieldIndex.ParentViewID } );		
			_parentViewID_To_View_View = null;
		}

		/// <summary>setups the sync logic for member _parentViewID_To_View_View</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncParentViewID_To_View_View(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity)
		{
			if(_parentViewID_To_View_View!=relatedEntity)
			{		
				// Same order as the SubFKColumnID relation: detach and reset first, then assign
				// and resync.
				DesetupSyncParentViewID_To_View_View(true, true);
				_parentViewID_To_View_View = (View_ViewEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity(_parentViewID_To_View_View, new System.ComponentModel.PropertyChangedEventHandler( OnParentViewID_To_View_ViewPropertyChanged ), "ParentViewID_To_View_View", View_SubViewEntity.Relations.View_ViewEntityUsingParentViewID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are propagating from the related entity named ParentViewID_To_View_View</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The property changed event arguments</param>
		private void OnParentViewID_To_View_ViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Removes the sync logic for member _subViewID_To_View_View</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncSubViewID_To_View_View(bool signalRelatedEntity, bool resetFKFields)
		{
			// delegate to base
			base.PerformDesetupSyncRelatedEntity(_subViewID_To_View_View, new System.ComponentModel.PropertyChangedEventHandler(OnSubViewID_To_View_ViewPropertyChanged), "SubViewID_To_View_View", View_SubViewEntity.Relations.View_ViewEntityUsingSubViewID, true, signalRelatedEntity, "View_SubView_CollectionVia_SubViewID", resetFKFields, new int[] { (int)View_SubViewFieldIndex.SubViewID } );		
			_subViewID_To_View_View = null;
		}

		/// <summary>setups the sync logic for member _subViewID_To_View_View</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncSubViewID_To_View_View(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity)
		{
			if(_subViewID_To_View_View!=relatedEntity)
			{		
				// Same order as the SubFKColumnID relation: detach and reset first, then assign
				// and resync.
				DesetupSyncSubViewID_To_View_View(true, true);
				_subViewID_To_View_View = (View_ViewEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity(_subViewID_To_View_View, new System.ComponentModel.PropertyChangedEventHandler( OnSubViewID_To_View_ViewPropertyChanged ), "SubViewID_To_View_View", View_SubViewEntity.Relations.View_ViewEntityUsingSubViewID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are propagating from the related entity named SubViewID_To_View_View</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The property changed event arguments</param>
		private void OnSubViewID_To_View_ViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		#endregion
		
		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_subFKColumnID_To_Schema_WRColumnBase = null;
			_parentViewID_To_View_View = null;
			_subViewID_To_View_View = null;
			// Members are nulled before dependency injection and the completion hook, so both see
			// an empty relation state.
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}

		/// <summary>Method which initializes the class using empty/new values. The optional validator will be set. It will setup all metadata for itself.</summary>
		/// <param name="validator">Validator to use for this entity</param>
		/// <param name="fields">Fieldcollection to use</param>
		protected virtual void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields;
			// Every constructor except the serialization one marks the entity new, including those
			// that take an ID.
			this.IsNew = true;
			this.Validator = validator;

			// method which initializes the members of this class to empty / null.
			InitClassMembers();

			OnInitialized();
		}
		
		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ALROREX.Infrastructure.DAL.RelationClasses.View_SubViewRelations Relations
		{
			// A new relations object is built on every access.
			get	{ return new ALROREX.Infrastructure.DAL.RelationClasses.View_SubViewRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
			
		/// <summary> Returns a new IPrefetchPathElement2 object which contains all information to prefetch the related entities of type 'Schema_WRColumnBase' for this entity.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathSubFKColumnID_To_Schema_WRColumnBase
		{
			get
			{
				// The [0] index depends on GetRelationsForField knowing this exact name. An
				// unknown name returns an empty collection, and then this throws an index out of
				// range.
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2) (new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_WRColumnBaseEntityFactory)))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("SubFKColumnID_To_Schema_WRColumnBase")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity, 0, null, null, null, null, "SubFKColumnID_To_Schema_WRColumnBase", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
		/// <summary> Returns a new IPrefetchPathElement2 object which contains all information to prefetch the related entities of type 'View_View' for this entity.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathParentViewID_To_View_View
		{
			get
			{
				// Like the element above, this depends on the name matching a case in
				// GetRelationsForField.
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2) (new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_ViewEntityFactory)))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("ParentViewID_To_View_View")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, 0, null, null, null, null, "ParentViewID_To_View_View", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
		/// <summary> Returns a new IPrefetchPathElement2 object which contains all information to prefetch the related entities of type 'View_View' for this entity.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathSubViewID_To_View_View
		{
			get
			{
				// Like the element above, this depends on the name matching a case in
				// GetRelationsForField.
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2) (new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_ViewEntityFactory)))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("SubViewID_To_View_View")[0], (int)ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity, 0, null, null, null, null, "SubViewID_To_View_View", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary> The custom properties for this entity type.</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnoreAttribute()]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			get { return View_SubViewEntity.CustomProperties;}
		}
		
		/// <summary> The custom properties for the type of this entity instance.</summary>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnoreAttribute()]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return View_SubViewEntity.FieldsCustomProperties;}
		}
		
		/// <summary> Gets / sets the value of the field ID. </summary>
		/// <remarks>Mapped on  table field: "View_SubView"."ID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 ID
		{
			// ID is an identity primary key and never null.
			get { return (System.Int32)GetValue((int)View_SubViewFieldIndex.ID, true); }
			set	{ SetValue((int)View_SubViewFieldIndex.ID, value); }
		}

		/// <summary> Gets / sets the value of the field ParentViewID. </summary>
		/// <remarks>Mapped on  table field: "View_SubView"."ParentViewID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ParentViewID
		{
			get { return (System.Int32)GetValue((int)View_SubViewFieldIndex.ParentViewID, true); }
			set	{ SetValue((int)View_SubViewFieldIndex.ParentViewID, value); }
		}

		/// <summary> Gets / sets the value of the field SubViewID. </summary>
		/// <remarks>Mapped on  table field: "View_SubView"."SubViewID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 SubViewID
		{
			get { return (System.Int32)GetValue((int)View_SubViewFieldIndex.SubViewID, true); }
			set	{ SetValue((int)View_SubViewFieldIndex.SubViewID, value); }
		}

		/// <summary> Gets / sets the value of the field Sequence. </summary>
		/// <remarks>Mapped on  table field: "View_SubView"."Sequence".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 Sequence
		{
			get { return (System.Int32)GetValue((int)View_SubViewFieldIndex.Sequence, true); }
			set	{ SetValue((int)View_SubViewFieldIndex.Sequence, value); }
		}

		/// <summary> Gets / sets the value of the field IsCollapsed. </summary>
		/// <remarks>Mapped on  table field: "View_SubView"."IsCollapsed".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Boolean IsCollapsed
		{
			get { return (System.Boolean)GetValue((int)View_SubViewFieldIndex.IsCollapsed, true); }
			set	{ SetValue((int)View_SubViewFieldIndex.IsCollapsed, value); }
		}

		/// <summary> Gets / sets the value of the field SubFKColumnID. </summary>
		/// <remarks>Mapped on  table field: "View_SubView"."SubFKColumnID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 SubFKColumnID
		{
			get { return (System.Int32)GetValue((int)View_SubViewFieldIndex.SubFKColumnID, true); }
			set	{ SetValue((int)View_SubViewFieldIndex.SubFKColumnID, value); }
		}


		/// <summary>Gets / sets related entity of type 'Schema_WRColumnBaseEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ALROREX.Infrastructure.DAL.EntityClasses.Schema_WRColumnBaseEntity SubFKColumnID_To_Schema_WRColumnBase
		{
			get
			{
				return _subFKColumnID_To_Schema_WRColumnBase;
			}
			set
			{
				// While deserializing, the member is wired directly. Otherwise the request goes to
				// the related entity under this relation's collection name, and this setter does
				// not assign the field itself.
				if(base.IsDeserializing)
				{
					SetupSyncSubFKColumnID_To_Schema_WRColumnBase(value);
				}
				else
				{
					// Null clears the relation only when one is set; null with nothing set does
					// nothing.
					if (value == null)
					{
						if(_subFKColumnID_To_Schema_WRColumnBase != null)
						{
							_subFKColumnID_To_Schema_WRColumnBase.UnsetRelatedEntity(this, "View_SubView_CollectionVia_SubFKColumnID");
						}
					}
					else
					{
						// Assigning the instance already held does nothing.
						if(_subFKColumnID_To_Schema_WRColumnBase!=value)
						{
							((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "View_SubView_CollectionVia_SubFKColumnID");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets related entity of type 'View_ViewEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ALROREX.Infrastructure.DAL.EntityClasses.View_ViewEntity ParentViewID_To_View_View
		{
			get
			{
				return _parentViewID_To_View_View;
			}
			set
			{
				// While deserializing, the member is wired directly. Otherwise the request goes to
				// the related entity.
				if(base.IsDeserializing)
				{
					SetupSyncParentViewID_To_View_View(value);
				}
				else
				{
					if (value == null)
					{
						if(_parentViewID_To_View_View != null)
						{
							_parentViewID_To_View_View.UnsetRelatedEntity(this, "View_SubView_CollectionVia_ParentViewID");
						}
					}
					else
					{
						if(_parentViewID_To_View_View!=value)
						{
							((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "View_SubView_CollectionVia_ParentViewID");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets related entity of type 'View_ViewEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ALROREX.Infrastructure.DAL.EntityClasses.View_ViewEntity SubViewID_To_View_View
		{
			get
			{
				return _subViewID_To_View_View;
			}
			set
			{
				// While deserializing, the member is wired directly. Otherwise the request goes to
				// the related entity.
				if(base.IsDeserializing)
				{
					SetupSyncSubViewID_To_View_View(value);
				}
				else
				{
					if (value == null)
					{
						if(_subViewID_To_View_View != null)
						{
							_subViewID_To_View_View.UnsetRelatedEntity(this, "View_SubView_CollectionVia_SubViewID");
						}
					}
					else
					{
						if(_subViewID_To_View_View!=value)
						{
							((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "View_SubView_CollectionVia_SubViewID");
						}
					}
				}
			}
		}



		
		/// <summary> Gets the type of inheritance hierarchy this entity is in.</summary>
		/// <returns>None, as this entity is not part of an inheritance hierarchy.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType			
		{
			get	{ return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None; }	
		}

		/// <summary> Gets a value indicating whether this entity is a subtype.</summary>
		/// <returns>false, as this entity is not a subtype.</returns>
		protected override bool LLBLGenProIsSubType			
		{
			get	{ return false; }	
		}

		
		/// <summary> Gets a suiting value of the LLBLGenProEntityTypeValue property for this instance.</summary>
        /// <returns>An element of the enum EntityType with are suited to this instance.</returns>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnoreAttribute()]
		public override int LLBLGenProEntityTypeValue			
		{
			get	{ return (int)ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity; }	
		}
		#endregion

		#region Custom Entity code

		#region Custom Methods

		#region MemberInformationMethods
		/// <summary> Tests whether the original value of the field specified is null</summary>
		public bool TestOriginalFieldValueForNull(View_SubViewFieldIndex fieldIndex)
		{
			// Reads IsNull on the stored field object rather than through
			// CheckIfCurrentFieldValueIsNull as the next method does.
			return (this.Fields[(int)fieldIndex].IsNull);
		}
		
		/// <summary> Tests whether the current value of the field specified is null</summary>
		public bool TestCurrentFieldValueForNull(View_SubViewFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		#endregion

		#region GeneratedCode

		#region Class Member Methods
		/// <summary>
		/// Returns all IEntityRelations for this entity
		/// </summary>
		/// <returns>IEntityRelation objects.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return new ALROREX.Infrastructure.DAL.RelationClasses.View_SubViewRelations().GetAllRelations();
		}
			
		/// <summary> Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'Schema_WRColumnBaseEntity' using the relation SubFKColumnID_To_Schema_WRColumnBase.</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoSubFKColumnID_To_Schema_WRColumnBase()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			
			// The predicate captures the SubFKColumnID value at the time of the call; later
			// changes to the field do not affect the returned bucket.
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.Schema_WRColumnBaseFields.ID, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, SubFKColumnID));
			return bucket;
		}
	
		/// <summary> Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'View_ViewEntity' using the relation ParentViewID_To_View_View.</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoParentViewID_To_View_View()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			
			// The predicate captures the ParentViewID value at the time of the call.
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.View_ViewFields.ID, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, ParentViewID));
			return bucket;
		}
	
		/// <summary> Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'View_ViewEntity' using the relation SubViewID_To_View_View.</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoSubViewID_To_View_View()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			
			// The predicate captures the SubViewID value at the time of the call.
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.View_ViewFields.ID, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, SubViewID));
			return bucket;
		}
	

		/// <summary> Creates the collectionclass specific resultsetfields object for this entity instance.</summary>
		/// <returns>Fully initialized IEntityFields2 object ready for use with this instance</returns>
		protected virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			return ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity);
		}
		/// <summary> Creates the ITypeDefaultValue instance which provides default values for the field types of this entity.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ALROREX.Infrastructure.DAL.HelperClasses.TypeDefaultValue();
		}
		
		/// <summary>Gets the factory to use for creation of EntityFactory instances, which construct this type of entity.
		/// Base class override.</summary>
		/// <returns>An instance of a Factory class able to construct entities of the type of this instance.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 CreateEntityFactory()
		{
			return SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_SubViewEntityFactory));
		}
		
		#endregion

		/// <summary>Adds this entity to a collection queue, so it can be added to a collection after the save has finished</summary>
		/// <param name="collectionsQueue">Collection queue to add this entity to.</param>
		protected override void AddToMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}
		/// <summary>Gets the member collection queue from the queue specified.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Determines whether this instance has populated member entity collections, i.e. #entity collections &gt; 0</summary>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			bool toReturn = false;
			return base.HasPopulatedMemberEntityCollections() || toReturn;
		}
		
		/// <summary>
		/// Creates the member entity collections queue with which has to be filled.
		/// </summary>
		/// <param name="collectionsQueue">Queue to add member2 entity collections to.</param>
		/// <param name="requiredQueue">Queue to add 'Required' states to for each entity collection.</param>
		protected override void CreateMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue, System.Collections.Generic.Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		/// <summary>Gets all related data objects, hold in member variables of this entity. I.e. all related entities and 
		/// related collections which have been previously fetched and are currently held in member variables. No queries are executed.</summary>
		/// <returns>Hashtable with the related entities and collections, stored with their member variable name as the key.</returns>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			System.Collections.Generic.Dictionary<string, object> toReturn = new System.Collections.Generic.Dictionary<string, object>();
			// All three keys are always present; a relation that was never fetched maps to null.
			toReturn.Add("SubFKColumnID_To_Schema_WRColumnBase", _subFKColumnID_To_Schema_WRColumnBase);
			toReturn.Add("ParentViewID_To_View_View", _parentViewID_To_View_View);
			toReturn.Add("SubViewID_To_View_View", _subViewID_To_View_View);
			return toReturn;
		}		
		#endregion

		#region Custom Entity Methods
		/// <summary> Adds the internals to the context.</summary>
        protected override void AddInternalsToContext()
        {
			// Only related entities currently held are moved into this entity's context.
			if(_subFKColumnID_To_Schema_WRColumnBase != null)
			{
				_subFKColumnID_To_Schema_WRColumnBase.ActiveContext = this.ActiveContext;
			}
			if(_parentViewID_To_View_View != null)
			{
				_parentViewID_To_View_View.ActiveContext = this.ActiveContext;
			}
			if(_subViewID_To_View_View != null)
			{
				_subViewID_To_View_View.ActiveContext = this.ActiveContext;
			}
		}
		#endregion
		#endregion
		#endregion

		/// <summary>Statically defined member names for the related entity properties of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name SubFKColumnID_To_Schema_WRColumnBase</summary>
			public static readonly string SubFKColumnID_To_Schema_WRColumnBase = "SubFKColumnID_To_Schema_WRColumnBase";
			/// <summary>Member name ParentViewID_To_View_View</summary>
			public static readonly string ParentViewID_To_View_View = "ParentViewID_To_View_View";
			/// <summary>Member name SubViewID_To_View_View</summary>
			public static readonly string SubViewID_To_View_View = "SubViewID_To_View_View";
		}
	}
}
