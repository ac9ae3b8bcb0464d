namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>Entity class which represents the entity 'Schema_PredefinedData'.<br/><br/></summary>
	[global::System.Serializable]
	public class Schema_PredefinedDataEntity : CommonEntityBase
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		, global::System.Runtime.Serialization.ISerializable
		// __LLBLGENPRO_USER_CODE_REGION_END
	{
		private Schema_DEColumnEntity _columnID_To_Schema_DEColumn;

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateStaticMembers
		// __LLBLGENPRO_USER_CODE_REGION_END
		private static global::System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static Schema_PredefinedDataEntity()
		{
			// Runs once per type before any instance exists, so the static dictionaries are never
			// null when read through the instance properties.
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public Schema_PredefinedDataEntity()
			: base("Schema_PredefinedDataEntity")
		{
			// A new entity gets fields from the factory for this entity type and no validator.
			InitClassEmpty(null, CreateFields());
			// __LLBLGENPRO_USER_CODE_REGION_START DefaultConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>CTor</summary>
		public Schema_PredefinedDataEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
			: base("Schema_PredefinedDataEntity")
		{
			// The caller's field set is used as given; it must describe this entity type, since
			// the properties index it by Schema_PredefinedDataFieldIndex.
			InitClassEmpty(null, fields);
			// __LLBLGENPRO_USER_CODE_REGION_START FieldsBasedConstructor1
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>CTor</summary>
		public Schema_PredefinedDataEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator)
			: base("Schema_PredefinedDataEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// __LLBLGENPRO_USER_CODE_REGION_START ValidatorBasedConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>CTor which will initialize the entity with the passed in id</summary>
		/// <param name="iD">PK value for Schema_PredefinedData which data should be fetched into this Schema_PredefinedData object</param>
		public Schema_PredefinedDataEntity(System.Int32 iD)
			: base("Schema_PredefinedDataEntity")
		{
			InitClassEmpty(null, CreateFields());
			// The ID is set through the property after the fields exist, so the entity is still
			// new and the value is only marked for a later fetch or save; InitClassEmpty must run
			// first or Fields is null.
			this.ID = iD;
			// __LLBLGENPRO_USER_CODE_REGION_START PkBasedConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>CTor which will initialize the entity with the passed in id</summary>
		/// <param name="iD">PK value for Schema_PredefinedData which data should be fetched into this Schema_PredefinedData object</param>
		/// <param name="validator">The custom validator object for this Schema_PredefinedDataEntity</param>
		public Schema_PredefinedDataEntity(System.Int32 iD, global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator)
			: base("Schema_PredefinedDataEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// Same order rule as the single-argument ID constructor: fields first, then the key.
			this.ID = iD;
			// __LLBLGENPRO_USER_CODE_REGION_START PkBasedConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Private CTor, for (de)serialization</summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected Schema_PredefinedDataEntity(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// Related entities are written into and read from the stream unless LLBLGen fast
			// serialization is on; with it on the navigator is not restored here and
			// stays null.
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				// The key must match the one written in GetObjectData, or the related column
				// entity is lost on round trip.
				_columnID_To_Schema_DEColumn = (Schema_DEColumnEntity)info.GetValue("_columnID_To_Schema_DEColumn", typeof(Schema_DEColumnEntity));
				if(_columnID_To_Schema_DEColumn!=null)
				{
					// The AfterSave handler is attached again because event subscriptions are not
					// carried across serialization.
					_columnID_To_Schema_DEColumn.AfterSave+= new System.EventHandler(OnEntityAfterSave);
				}
				// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
				// __LLBLGENPRO_USER_CODE_REGION_END


				base.FixupDeserialization(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance());

			}
		}

		/// <summary>Performs the desync setup when a property in the InternalSetRelatedEntityProperties has changed.</summary>
		/// <param name="fieldIndex">The field index.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((Schema_PredefinedDataFieldIndex)fieldIndex)
			{
				case Schema_PredefinedDataFieldIndex.ColumnID:
					// A direct change to ColumnID means the held column entity no longer matches,
					// so the link is dropped without signalling the related entity and without
					// resetting the FK that was just set.
					DesetupSyncColumnID_To_Schema_DEColumn(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Returns the inheritance info provider instance of the project this entity instance is located in. Is a single instance per project.</summary>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return global::ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary>Sets the related property. Used by EntityFetcher.</summary>
		/// <param name="propertyName">name of the navigator property for which to set the entity in question</param>
		/// <param name="entity">Entity to assign to the navigator property</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 entity)
		{
			switch(propertyName)
			{
				case "ColumnID_To_Schema_DEColumn":
					this.ColumnID_To_Schema_DEColumn = (Schema_DEColumnEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of IEntityRelation objects which represent the relations the field specified with the name fieldName is part of. Is recursive so it supports deeper nested types. This method is used by DataAccessAdapters via the IEntity2 interface.</summary>
		/// <remarks>Uses type forwarder</remarks>
		/// <param name="fieldName">Name of field to get which are used.</param>
		/// <returns>A ObjectModel.Collection of IEntityRelation objects which represent the relations the specified field is mapped on</returns>
		public override global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Gets a collection of IEntityRelation objects which represent the relations the field specified with the name fieldName is part of. Is recursive so it supports deeper nested types. This method is used by DataAccessAdapters via the IEntity2 interface.</summary>
		/// <param name="fieldName">Name of field to get which are used.</param>
		/// <returns>A ObjectModel.Collection of IEntityRelation objects which represent the relations the specified field is mapped on</returns>
		public static global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relations = new global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "ColumnID_To_Schema_DEColumn":
					// Only this navigator name yields a relation; any other name returns an empty
					// collection, not null.
					relations.Add(Relations.Schema_DEColumnEntityUsingColumnID);
					break;
				default:
					break;
			}
			return relations;
		}

		/// <summary>Checks if for the property with the propertyName passed in, the related fields are all null (signaling a SetRelatedEntity was empty).</summary>
		/// <returns>true if all related fields are null, false otherwise</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfNullFields = 0;
			switch(propertyName)
			{
				case null:
					// No FK field is counted as null here, so with a null name the result depends
					// only on the base class.
					return (numberOfNullFields > 0) || base.CheckOneWayRelations(null);
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		
		/// <summary>Sets the related entity property to null, if the property is known. Used by prefetch path logic.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Field for which the related entity has to set</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ColumnID_To_Schema_DEColumn":
					SetupSyncColumnID_To_Schema_DEColumn(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the related entity property to null, if the property is known. Used by prefetch path logic.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Field for which the related entity has to unset</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone related entity.</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ColumnID_To_Schema_DEColumn":
					// The related entity starts this unset, so it is not signalled back, which
					// would recurse; the FK field is reset so ColumnID no longer points at it.
					DesetupSyncColumnID_To_Schema_DEColumn(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets all related data objects, hierarchically. Only one level deep.</summary>
		/// <returns>List of all related entity objects</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities()
		{
			// Nothing is saved before this entity as a depending entity, so the list is always
			// empty.
			global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			return toReturn;
		}

		/// <summary>Gets all directly related entity objects</summary>
		/// <returns>List of all directly related entity objects</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities()
		{
			global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			// The column entity is returned as the one this entity depends on, so it can be saved
			// first and give its ID to ColumnID.
			if(_columnID_To_Schema_DEColumn!=null)
			{
				toReturn.Add((global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)_columnID_To_Schema_DEColumn);
			}
			return toReturn;
		}
		
		/// <summary>Gets a list of all entity collections stored as member variables in this entity. </summary>
		/// <returns> A list with entity collections, contained in this entity.</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections()
		{
			global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> toReturn = new global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>();
			return toReturn;
		}

		/// <summary>Implements GetObjectData from ISerializable</summary>
		/// <remarks>Not made virtual to prevent naming collisions.</remarks>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase", Justification = "Code is generated so the one in the base is designed to be modified. ")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase", Justification = "Generated code, cannot swap the order of the calls.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "Generated code, no good way around this.")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				// An entity marked for deletion is serialized without its related column entity,
				// so deleting this row does not drag the column along in the stream.
				info.AddValue("_columnID_To_Schema_DEColumn", (!this.MarkedForDeletion?_columnID_To_Schema_DEColumn:null));
			}
			// The base call comes after the custom value so this class's data is added before the
			// base fields; the two SerializationInfo keys must stay distinct.
			base.GetObjectData(info, context);
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Determines whether the field represented by the fieldIndex has its original value set to null</summary>
		public bool TestOriginalFieldValueForNull(Schema_PredefinedDataFieldIndex fieldIndex)
		{
			// This reads the field's stored IsNull flag, which reflects the value as loaded, not a
			// value set since then.
			return (this.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary>Determines whether the field represented by the fieldIndex has its CurrentValue set to null</summary>
		public bool TestCurrentFieldValueForNull(Schema_PredefinedDataFieldIndex fieldIndex)
		{
			// This looks at the current value, so a field set to null after loading reports true
			// here while the original-value test may not.
			return (this.CheckIfCurrentFieldValueIsNull((int)fieldIndex));
		}

		/// <summary>Returns the relations of this entity. Specialized Relations class can be used. to be used by the DataAccessAdapter so it can follow the relationships.</summary>
		/// <returns>The Relations object with the relations of the entity.</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return new ALROREX.Infrastructure.DAL.RelationClasses.Schema_PredefinedDataRelations().GetAllRelations();
		}

		/// <summary>Gets the SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket instance with all the information to create a related entity. Used for prefetch path traversal.</summary>
		/// <returns>Related entity info for Schema_PredefinedData</returns>
		public virtual global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoColumnID_To_Schema_DEColumn()
		{
			global::SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new global::SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// The filter matches the column whose ID equals this entity's current ColumnID, so the
			// bucket is built from the value held at call time, not when it is used.
			bucket.PredicateExpression.Add(new global::SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(global::ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.ID, null, global::SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.ColumnID));
			return bucket;
		}

		/// <summary>Creates a new IEntityFields2 object.</summary>
		/// <returns></returns>
		protected virtual global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			return global::ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(global::ALROREX.Infrastructure.DAL.EntityType.Schema_PredefinedDataEntity);
		}

		/// <summary>Creates a new Type Default value provider.</summary>
		/// <returns></returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			 return new ALROREX.Infrastructure.DAL.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Returns the factory to create new entities of the type of this entity. Is used by methods in this base class which have to create new entities, e.g. GetMultiAsDataTable() </summary>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 CreateEntityFactory()
		{
			return global::SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(global::ALROREX.Infrastructure.DAL.FactoryClasses.Schema_PredefinedDataEntityFactory));
		}
		
		/// <summary>Adds the member collections to queue which should be saved after we're done with saving this entity.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override void AddToMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// __LLBLGENPRO_USER_CODE_REGION_START AddToMemberEntityCollectionsQueue
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary>Gets the member collections from queue which are populated as a result of the save action of this entity.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override void GetFromMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// __LLBLGENPRO_USER_CODE_REGION_START GetFromMemberEntityCollectionsQueue
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary>Determines whether there are populated member collections </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return	base.HasPopulatedMemberEntityCollections();
			// __LLBLGENPRO_USER_CODE_REGION_START HasPopulatedMemberEntityCollections
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		/// <summary>Creates the member entity collections queue which have to be saved BEFORE the save of this entity.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">Queue of bools which indicate if that specific collection is required and thus has to be there</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "Generated code.")]
		protected override void CreateMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue, System.Collections.Generic.Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// __LLBLGENPRO_USER_CODE_REGION_START CreateMemberEntityCollectionsQueue
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Gets all related data objects in one go. For projections.</summary>
		/// <returns>IDictionary with per relation name the related entity</returns>
		public override global::System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			var toReturn = new global::System.Collections.Generic.Dictionary<string, object>();
			// The key is always added, with a null value when no column is held, so callers can
			// rely on the key being present.
			toReturn.Add("ColumnID_To_Schema_DEColumn", _columnID_To_Schema_DEColumn);
			return toReturn;
		}
		
		/// <summary>Initializes the internals need by the context.</summary>
		protected override void AddInternalsToContext()
		{
			if(_columnID_To_Schema_DEColumn != null)
			{
				// Only a held column entity joins the context; a null navigator leaves nothing to
				// set.
				_columnID_To_Schema_DEColumn.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Initializes the member variables.</summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		protected virtual void InitClassMembers()
		{
			// The navigator starts unset, so a fresh entity holds no column until one is assigned
			// or fetched.
			_columnID_To_Schema_DEColumn = null;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets its own empty dictionary, so lookups by field name succeed even
			// though no custom properties are defined; a field added to the entity without an
			// entry here makes that lookup fail.
			_customProperties = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>>();
			global::System.Collections.Generic.Dictionary<string, string> fieldHashtable;
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ColumnID", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsDefault", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Nvarchar", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Ntext", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Int", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Float", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Bit", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Datetime", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Varbinary", fieldHashtable);
		}

		/// <summary>Removes the sync logic for member _columnID_To_Schema_DEColumn</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncColumnID_To_Schema_DEColumn(bool signalRelatedEntity, bool resetFKFields)
		{
			// The string names the collection on the related column entity that holds this entity,
			// and must match the name passed to SetRelatedEntity and UnsetRelatedEntity in the
			// navigator setter, or the back link is not removed. The int array lists the FK fields
			// that are reset when resetFKFields is true.
			base.PerformDesetupSyncRelatedEntity( _columnID_To_Schema_DEColumn, new global::System.ComponentModel.PropertyChangedEventHandler( OnColumnID_To_Schema_DEColumnPropertyChanged ), "ColumnID_To_Schema_DEColumn", Relations.Schema_DEColumnEntityUsingColumnID, true, signalRelatedEntity, "Schema_PredefinedData_CollectionVia_ColumnID", resetFKFields, new int[] { (int)Schema_PredefinedDataFieldIndex.ColumnID } );
			// The field is cleared only after the base call, because that call still needs the old
			// instance to detach its event handler and signal it.
			_columnID_To_Schema_DEColumn = null;
		}
	
		/// <summary>setups the sync logic for member _columnID_To_Schema_DEColumn</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncColumnID_To_Schema_DEColumn(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity)
		{
			// The reference comparison makes re-setting the same instance a no-op; a different
			// instance first tears down the old link, including its FK field, before the new one
			// is hooked up.
			if(_columnID_To_Schema_DEColumn!=relatedEntity)
			{		
				// Both flags are true here: the old related entity is told to drop this entity and
				// ColumnID is reset, so no stale link survives when the new entity's ID is synced
				// in.
				DesetupSyncColumnID_To_Schema_DEColumn(true, true);
				_columnID_To_Schema_DEColumn = (Schema_DEColumnEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _columnID_To_Schema_DEColumn, new global::System.ComponentModel.PropertyChangedEventHandler( OnColumnID_To_Schema_DEColumnPropertyChanged ), "ColumnID_To_Schema_DEColumn", Relations.Schema_DEColumnEntityUsingColumnID, true, new string[] { } );
			}
		}
	
		/// <summary>Event handler which is called when a property value changed of an anynomous related entity.</summary>
		private void OnColumnID_To_Schema_DEColumnPropertyChanged( object sender, global::System.ComponentModel.PropertyChangedEventArgs e )
		{
			// No property of the column entity needs to be copied here, so every change
			// notification is ignored.
			switch(e.PropertyName) {
				default:
					break;
			}
		}
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Schema_PredefinedDataEntity></param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			OnInitializing();
			// Fields must be assigned before InitClassMembers, because dependency injection and
			// the init hooks may read field values.
			this.Fields = fields;
			// Marking the entity new makes a later save insert a row instead of updating one.
			this.IsNew = true;
			// __LLBLGENPRO_USER_CODE_REGION_START InitEmptyManualPre
			// __LLBLGENPRO_USER_CODE_REGION_END
			this.Validator = validator;
			// __LLBLGENPRO_USER_CODE_REGION_START InitEmptyPre
			// __LLBLGENPRO_USER_CODE_REGION_END

			InitClassMembers();

			// __LLBLGENPRO_USER_CODE_REGION_START InitEmptyPost
			// __LLBLGENPRO_USER_CODE_REGION_END
			OnInitialized();
		}

		/// <summary>Gets the Relations collection to access all possible relations this entity has.</summary>
		public static global::ALROREX.Infrastructure.DAL.RelationClasses.Schema_PredefinedDataRelations Relations
		{
			// Each read builds a new relations object, so callers should keep the result and not
			// fetch it inside a loop.
			get	{ return new global::ALROREX.Infrastructure.DAL.RelationClasses.Schema_PredefinedDataRelations(); }
		}

		/// <summary>Gets the custom properties for this entity type, which are added by the user</summary>
		/// <remarks>Uses type forwarding</remarks>
		public static global::System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
	

		/// <summary>Gets a prefetchpath element which contains the relation info for related entities of type 'Schema_DEColumn' for this entity</summary>
		public static global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathColumnID_To_Schema_DEColumn
		{
			get
			{
				// The relation taken at index 0 is the only one GetRelationsForField adds for this
				// name; the first entity type is this entity's own, and the relation is
				// many-to-one, so each predefined value fetches at most one column.
				return new global::SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2) new global::ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(global::SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(global::ALROREX.Infrastructure.DAL.FactoryClasses.Schema_DEColumnEntityFactory))),
					(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("ColumnID_To_Schema_DEColumn")[0], (int)global::ALROREX.Infrastructure.DAL.EntityType.Schema_PredefinedDataEntity, (int)global::ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, 0, null, null, null, null, "ColumnID_To_Schema_DEColumn", global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary>Custom properties which are added to a class in the Entity Hierarchy which will not be preserved by the code generator.</summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public override global::System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType { get { return CustomProperties; } }

		/// <summary>Gets the custom properties for the specified field which are added to a class in the Entity Hierarchy which will not be preserved by the code generator.</summary>
		/// <remarks>Uses type forwarding</remarks>
		public static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties for the specified field which are added to a class in the Entity Hierarchy which will not be preserved by the code generator.</summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public override global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return FieldsCustomProperties; } }

		/// <summary>The ID property of the Entity Schema_PredefinedData<br/><br/></summary>
		/// <remarks>Mapped on  field: "Schema_PredefinedData.ID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Property type characteristics (type, is nullable): Int32, False, False</remarks>
		public virtual System.Int32 ID
		{
			// ID and ColumnID are not nullable Int32, so the getter relies on GetValue returning
			// the type default when the field holds no value, because a null cannot be cast to
			// Int32.
			get { return (System.Int32)GetValue((int)Schema_PredefinedDataFieldIndex.ID, true); }
			set	{ SetValue((int)Schema_PredefinedDataFieldIndex.ID, value); }
		}

		/// <summary>The ColumnID property of the Entity Schema_PredefinedData<br/><br/></summary>
		/// <remarks>Mapped on  field: "Schema_PredefinedData.ColumnID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Property type characteristics (type, is nullable): Int32, False, False</remarks>
		public virtual System.Int32 ColumnID
		{
			get { return (System.Int32)GetValue((int)Schema_PredefinedDataFieldIndex.ColumnID, true); }
			set	{ SetValue((int)Schema_PredefinedDataFieldIndex.ColumnID, value); }
		}

		/// <summary>The IsDefault property of the Entity Schema_PredefinedData<br/><br/></summary>
		/// <remarks>Mapped on  field: "Schema_PredefinedData.IsDefault".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Property type characteristics (type, is nullable): Boolean, False, False</remarks>
		public virtual System.Boolean IsDefault
		{
			get { return (System.Boolean)GetValue((int)Schema_PredefinedDataFieldIndex.IsDefault, true); }
			set	{ SetValue((int)Schema_PredefinedDataFieldIndex.IsDefault, value); }
		}

		/// <summary>The Nvarchar property of the Entity Schema_PredefinedData<br/><br/></summary>
		/// <remarks>Mapped on  field: "Schema_PredefinedData.Nvarchar".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 400.<br/>Property type characteristics (type, is nullable): String, False, False</remarks>
		public virtual System.String Nvarchar
		{
			get { return (System.String)GetValue((int)Schema_PredefinedDataFieldIndex.Nvarchar, true); }
			set	{ SetValue((int)Schema_PredefinedDataFieldIndex.Nvarchar, value); }
		}

		/// <summary>The Ntext property of the Entity Schema_PredefinedData<br/><br/></summary>
		/// <remarks>Mapped on  field: "Schema_PredefinedData.Ntext".<br/>Table field type characteristics (type, precision, scale, length): NText, 0, 0, 1073741823.<br/>Property type characteristics (type, is nullable): String, False, False</remarks>
		public virtual System.String Ntext
		{
			get { return (System.String)GetValue((int)Schema_PredefinedDataFieldIndex.Ntext, true); }
			set	{ SetValue((int)Schema_PredefinedDataFieldIndex.Ntext, value); }
		}

		/// <summary>The Int property of the Entity Schema_PredefinedData<br/><br/></summary>
		/// <remarks>Mapped on  field: "Schema_PredefinedData.Int".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Property type characteristics (type, is nullable): Int32, True, False</remarks>
		public virtual System.Nullable<System.Int32> Int
		{
			// The nullable value fields ask GetValue not to swap in a type default, so a database
			// NULL comes back as null.
			get { return (System.Nullable<System.Int32>)GetValue((int)Schema_PredefinedDataFieldIndex.Int, false); }
			set	{ SetValue((int)Schema_PredefinedDataFieldIndex.Int, value); }
		}

		/// <summary>The Float property of the Entity Schema_PredefinedData<br/><br/></summary>
		/// <remarks>Mapped on  field: "Schema_PredefinedData.Float".<br/>Table field type characteristics (type, precision, scale, length): Float, 53, 0, 0.<br/>Property type characteristics (type, is nullable): Double, True, False</remarks>
		public virtual System.Nullable<System.Double> Float
		{
			get { return (System.Nullable<System.Double>)GetValue((int)Schema_PredefinedDataFieldIndex.Float, false); }
			set	{ SetValue((int)Schema_PredefinedDataFieldIndex.Float, value); }
		}

		/// <summary>The Bit property of the Entity Schema_PredefinedData<br/><br/></summary>
		/// <remarks>Mapped on  field: "Schema_PredefinedData.Bit".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Property type characteristics (type, is nullable): Boolean, True, False</remarks>
		public virtual System.Nullable<System.Boolean> Bit
		{
			get { return (System.Nullable<System.Boolean>)GetValue((int)Schema_PredefinedDataFieldIndex.Bit, false); }
			set	{ SetValue((int)Schema_PredefinedDataFieldIndex.Bit, value); }
		}

		/// <summary>The Datetime property of the Entity Schema_PredefinedData<br/><br/></summary>
		/// <remarks>Mapped on  field: "Schema_PredefinedData.Datetime".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Property type characteristics (type, is nullable): DateTime, True, False</remarks>
		public virtual System.Nullable<System.DateTime> Datetime
		{
			get { return (System.Nullable<System.DateTime>)GetValue((int)Schema_PredefinedDataFieldIndex.Datetime, false); }
			set	{ SetValue((int)Schema_PredefinedDataFieldIndex.Datetime, value); }
		}

		/// <summary>The Varbinary property of the Entity Schema_PredefinedData<br/><br/></summary>
		/// <remarks>Mapped on  field: "Schema_PredefinedData.Varbinary".<br/>Table field type characteristics (type, precision, scale, length): VarBinary, 0, 0, 2147483647.<br/>Property type characteristics (type, is nullable): Byte[], False, False</remarks>
		public virtual System.Byte[] Varbinary
		{
			// The Varbinary getter asks for the type default on null, so an unset field returns
			// what TypeDefaultValue gives for Byte[] and not always null.
			get { return (System.Byte[])GetValue((int)Schema_PredefinedDataFieldIndex.Varbinary, true); }
			set	{ SetValue((int)Schema_PredefinedDataFieldIndex.Varbinary, value); }
		}

		/// <summary>Gets / sets related entity of type 'Schema_DEColumnEntity' this entity points to through ColumnID.
		/// Setting it links or unlinks this entity at the related 'Schema_DEColumn' entity.</summary>
		[global::System.ComponentModel.Browsable(false)]
		public virtual Schema_DEColumnEntity ColumnID_To_Schema_DEColumn
		{
			get { return _columnID_To_Schema_DEColumn; }
			set
			{
				// During deserialization the relation is wired directly here, because asking the
				// related entity to link back would run against a half-built object graph; outside
				// deserialization the related entity is asked to link back and ends up calling
				// SetRelatedEntity or UnsetRelatedEntity on this entity, which is where the field
				// is actually changed.
				if(IsDeserializing)
				{
					this.SetupSyncColumnID_To_Schema_DEColumn(value);
				}
				else
				{
					if(value==null)
					{
                        // Setting null when no related entity is held does nothing, so clearing an
                        // already empty navigator never touches ColumnID.
                        if( _columnID_To_Schema_DEColumn != null )
                        {
						    _columnID_To_Schema_DEColumn.UnsetRelatedEntity( this, "Schema_PredefinedData_CollectionVia_ColumnID");
                        }
					}
					else
					{
                        // Assigning the same instance again is skipped, so repeated assignment
                        // does not unlink and relink the entity or raise change events.
                        if(_columnID_To_Schema_DEColumn!=value)
                        {
						    ((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "Schema_PredefinedData_CollectionVia_ColumnID");
                        }
					}
				}
			}
		}



		/// <summary>Returns the hierarchy this type is in.</summary>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType	{ get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}}

		/// <summary>Returns a value indicating whether this type is a subtype.</summary>
		protected override bool LLBLGenProIsSubType { get { return false;} }

		/// <summary>Returns the value of the entity's Type field.</summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			// The type value must match the Schema_PredefinedDataEntity member of EntityType used
			// in CreateFields and in the prefetch path element.
			get { return (int)global::ALROREX.Infrastructure.DAL.EntityType.Schema_PredefinedDataEntity; }
		}

		/// <summary>Contains the names of related entities</summary>
		public static class MemberNames
		{
			/// <summary>Member name ColumnID_To_Schema_DEColumn</summary>
			public static readonly string ColumnID_To_Schema_DEColumn = "ColumnID_To_Schema_DEColumn";
		}
	}
}
