using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'DACL_TableInQuickSet'.<br/><br/></summary>
	[Serializable]
	public class DACL_TableInQuickSetEntity : CommonEntityBase, ISerializable, IEntityFromRelation2
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END
	{
		/// <summary>
		/// Reference to the related quick set; only the SetupSync/DesetupSync methods assign it, so
		/// it stays paired with the property-changed handler and the QuickSetId field.
		/// </summary>
		private DACL_QuickSetEntity _quickSetId_To_DACL_QuickSet;
		/// <summary>
		/// Reference to the related table, kept in step with TableId by the same Setup/Desetup
		/// pair.
		/// </summary>
		private DACL_TableEntity _tableId_To_DACL_Table;

		/// <summary>
		/// Shared by every instance; the static constructor fills these before any instance exists,
		/// so the static getters never return null.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static DACL_TableInQuickSetEntity()
		{
			// Both dictionaries are created once per type here; per-field entries exist only for
			// QuickSetId and TableId.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public DACL_TableInQuickSetEntity()
			: base("DACL_TableInQuickSetEntity")
		{
			// A new entity gets a fresh fields object and starts as IsNew with no validator and no
			// related references.
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public DACL_TableInQuickSetEntity(IEntityFields2 fields)
			: base("DACL_TableInQuickSetEntity")
		{
			// The supplied fields object is used as given, but IsNew is still forced to true by
			// InitClassEmpty.
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this DACL_TableInQuickSetEntity</param>
		public DACL_TableInQuickSetEntity(IValidator validator)
			: base("DACL_TableInQuickSetEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="quickSetId">PK value for DACL_TableInQuickSet which data should be fetched into this DACL_TableInQuickSet object</param>
		/// <param name="tableId">PK value for DACL_TableInQuickSet which data should be fetched into this DACL_TableInQuickSet object</param>
		public DACL_TableInQuickSetEntity(System.Int32 quickSetId, System.Int32 tableId)
			: base("DACL_TableInQuickSetEntity")
		{
			// Fields must exist before the key setters run, because SetValue writes into them.
			InitClassEmpty(null, CreateFields());
			// Setting both key parts only assigns values; nothing is fetched here, and the entity
			// remains marked as new.
			this.QuickSetId = quickSetId;
			this.TableId = tableId;
		}

		/// <summary> CTor</summary>
		/// <param name="quickSetId">PK value for DACL_TableInQuickSet which data should be fetched into this DACL_TableInQuickSet object</param>
		/// <param name="tableId">PK value for DACL_TableInQuickSet which data should be fetched into this DACL_TableInQuickSet object</param>
		/// <param name="validator">The custom validator object for this DACL_TableInQuickSetEntity</param>
		public DACL_TableInQuickSetEntity(System.Int32 quickSetId, System.Int32 tableId, IValidator validator)
			: base("DACL_TableInQuickSetEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.QuickSetId = quickSetId;
			this.TableId = tableId;
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected DACL_TableInQuickSetEntity(SerializationInfo info, StreamingContext context)	: base(info, context)
		{
			// With Fast optimization the related references are not written by GetObjectData, so
			// nothing is read back and no AfterSave handlers are wired.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Names must match the keys written in GetObjectData, or GetValue throws on the
				// missing entry.
				_quickSetId_To_DACL_QuickSet = (DACL_QuickSetEntity)info.GetValue("_quickSetId_To_DACL_QuickSet", typeof(DACL_QuickSetEntity));
				if(_quickSetId_To_DACL_QuickSet!=null)
				{
					// Rewire AfterSave, which was not carried by serialization, so a save of the
					// related quick set still reaches this entity.
					_quickSetId_To_DACL_QuickSet.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				_tableId_To_DACL_Table = (DACL_TableEntity)info.GetValue("_tableId_To_DACL_Table", typeof(DACL_TableEntity));
				if(_tableId_To_DACL_Table!=null)
				{
					// Same rewiring for the related table.
					_tableId_To_DACL_Table.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
		
				// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
	
				// __LLBLGENPRO_USER_CODE_REGION_END
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}	
		}


		/// <summary>Performs the desync setup when a FK field changed in this entity. It will update the relation object reference the field belongs to, to make sure
		/// the entity fetch will use the new value for the FK fields</summary>
		/// <param name="fieldIndex">Index of the FK field which value was changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// A change to a key field detaches the matching related reference so it no longer
			// disagrees with the new value; the false argument leaves the FK fields as just set.
			switch((DACL_TableInQuickSetFieldIndex)fieldIndex)
			{
				case DACL_TableInQuickSetFieldIndex.QuickSetId:
					// Signal the quick set so it drops this entity from its collection, but keep
					// the newly set QuickSetId.
					DesetupSyncQuickSetId_To_DACL_QuickSet(true, false);
					break;
				case DACL_TableInQuickSetFieldIndex.TableId:
					DesetupSyncTableId_To_DACL_Table(true, false);
					break;
				default:
					// Fields that are not FKs are passed to the base class.
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			// Called by the framework with navigator names; an unknown name is ignored, and a
			// wrong entity type throws InvalidCastException on the cast.
			switch(propertyName)
			{
				case "QuickSetId_To_DACL_QuickSet":
					this.QuickSetId_To_DACL_QuickSet = (DACL_QuickSetEntity)entity;
					break;
				case "TableId_To_DACL_Table":
					this.TableId_To_DACL_Table = (DACL_TableEntity)entity;
					break;
				default:
					// __LLBLGENPRO_USER_CODE_REGION_START SetRelatedEntityProperty
					// __LLBLGENPRO_USER_CODE_REGION_END
					break;
			}
		}

		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			// Instance wrapper so the framework can reach the static lookup polymorphically.
			return DACL_TableInQuickSetEntity.GetRelationsForField(fieldName);
		}
		
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// An unknown field name yields an empty collection rather than null; the prefetch
			// properties index [0] and so depend on the names being known.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "QuickSetId_To_DACL_QuickSet":
					toReturn.Add(DACL_TableInQuickSetEntity.Relations.DACL_QuickSetEntityUsingQuickSetId);
					break;
				case "TableId_To_DACL_Table":
					toReturn.Add(DACL_TableInQuickSetEntity.Relations.DACL_TableEntityUsingTableId);
					break;
				default:
					// __LLBLGENPRO_USER_CODE_REGION_START GetRelationsForField
					// __LLBLGENPRO_USER_CODE_REGION_END
					break;
			}
			return toReturn;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default:
					// __LLBLGENPRO_USER_CODE_REGION_START CheckOneWayRelations
					// __LLBLGENPRO_USER_CODE_REGION_END
					break;
			}
			// No one-way relations are declared here, so the answer comes only from the base
			// class.
			return (numberOfOneWayRelations > 0 || base.CheckOneWayRelations(propertyName));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "QuickSetId_To_DACL_QuickSet":
					// Called from the related side's SetRelatedEntity, so this only wires the
					// local end and does not call back.
					SetupSyncQuickSetId_To_DACL_QuickSet(relatedEntity);
					break;
				case "TableId_To_DACL_Table":
					SetupSyncTableId_To_DACL_Table(relatedEntity);
					break;
				default:
					// __LLBLGENPRO_USER_CODE_REGION_START SetRelatedEntity
					// __LLBLGENPRO_USER_CODE_REGION_END
					break;
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "QuickSetId_To_DACL_QuickSet":
					// signalRelatedEntity is false because the related entity started this unset;
					// resetFKFields is true, so QuickSetId is reset as well.
					DesetupSyncQuickSetId_To_DACL_QuickSet(false, true);
					break;
				case "TableId_To_DACL_Table":
					DesetupSyncTableId_To_DACL_Table(false, true);
					break;
				default:
					// __LLBLGENPRO_USER_CODE_REGION_START UnsetRelatedEntity
					// __LLBLGENPRO_USER_CODE_REGION_END
				break;
			}
		}
		
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// __LLBLGENPRO_USER_CODE_REGION_START GetDependingRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}

		/// <summary>
		/// Both related entities are on the PK side of many-to-one relations, so they are listed as
		/// dependents; null references are skipped.
		/// </summary>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(this._quickSetId_To_DACL_QuickSet!=null)
			{
				toReturn.Add(this._quickSetId_To_DACL_QuickSet);
			}
			if(this._tableId_To_DACL_Table!=null)
			{
				toReturn.Add(this._tableId_To_DACL_Table);
			}
			// __LLBLGENPRO_USER_CODE_REGION_START GetDependentRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}


		/// <summary>Gets a list of all entity collections stored as member variables in this entity. This method is used for syncing.</summary>
		/// <returns>A list with references to all the IEntityCollection objects stored in the member variables of this entity</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// __LLBLGENPRO_USER_CODE_REGION_START GetMemberEntityCollections
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{	
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)

			{
				// A related entity is not serialized while this entity is marked for deletion, so
				// the link is not restored on deserialization.
				info.AddValue("_quickSetId_To_DACL_QuickSet", (!this.MarkedForDeletion?_quickSetId_To_DACL_QuickSet:null));
				info.AddValue("_tableId_To_DACL_Table", (!this.MarkedForDeletion?_tableId_To_DACL_Table:null));

				// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			// The base class writes the fields after these values, whatever the optimization.
			base.GetObjectData(info, context);
		}



		/// <summary>Returns true if for the field indicated by the enum value specified the original value is null. Should only be called for nullable fields, will throw in all other cases.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if field value is null, false otherwise.</returns>
		/// <remarks>Only useful for nullable fields</remarks>
		public bool TestOriginalFieldValueForNull(DACL_TableInQuickSetFieldIndex fieldIndex)
		{
			// Reads the stored field's null flag rather than the current value, unlike
			// TestCurrentFieldValueForNull.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if for the field indicated by the enum value specified the current in-memory value is null. Should only be called for nullable fields, will throw in all other cases.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if current in-memory field value is null, false otherwise. </returns>
		/// <remarks>Only useful for nullable fields</remarks>
		public bool TestCurrentFieldValueForNull(DACL_TableInQuickSetFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}


		/// <summary>Returns the collection of RelationData objects which can be used to retrieve all relationdata related to this entity and stored in this entity</summary>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new DACL_TableInQuickSetRelations().GetAllRelations();
		}



		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression to fetch the related entity of type 'DACL_QuickSet' to this entity.</summary>
		/// <returns>IRelationPredicateBucket with all the information to fetch related data to this entity</returns>
		public virtual IRelationPredicateBucket GetRelationInfoQuickSetId_To_DACL_QuickSet()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// The filter uses the current in-memory QuickSetId, so an unsaved change to the key
			// changes which quick set is fetched.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_QuickSetFields.QuickSetId, null, ComparisonOperator.Equal, this.QuickSetId));

			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression to fetch the related entity of type 'DACL_Table' to this entity.</summary>
		/// <returns>IRelationPredicateBucket with all the information to fetch related data to this entity</returns>
		public virtual IRelationPredicateBucket GetRelationInfoTableId_To_DACL_Table()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// Same as above for the table, using the current TableId.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DACL_TableFields.TableId, null, ComparisonOperator.Equal, this.TableId));

			return bucket;
		}

		/// <summary>Creates the fields object for this entity</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.DACL_TableInQuickSetEntity);
		}

		/// <summary>Creates new instance of TypeDefaultValue, responsible for supplying alternative default values for value type members of Entities</summary>
		/// <returns>New instance implementing ITypeDefaultValueProvider</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			// Empty value-type fields read as the defaults below, for example 0 for an empty Int32
			// key.
			return new ALROREX.Infrastructure.DAL.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableInQuickSetEntityFactory));
		}

		/// <summary>Adds the member collections to the collections queue (HasPopulatedMemberEntityCollections and CreateEntityCollections)</summary>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// __LLBLGENPRO_USER_CODE_REGION_START AddToMemberEntityCollectionsQueue
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> Gets from the queue the member collections (HasPopulatedMemberEntityCollections and CreateEntityCollections)</summary>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// __LLBLGENPRO_USER_CODE_REGION_START GetFromMemberEntityCollectionsQueue
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Returns true if this entity has any populated member entity collections, false otherwise</summary>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			bool hasPopulatedMemberEntityCollections = base.HasPopulatedMemberEntityCollections();
			// __LLBLGENPRO_USER_CODE_REGION_START HasPopulatedEntityCollections
			// __LLBLGENPRO_USER_CODE_REGION_END
			return hasPopulatedMemberEntityCollections;
		}

		/// <summary> Creates entity member collections, which are related to this entity and stores them in their appropriate member variables. Also checks if they should be prefetched by the query</summary>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// __LLBLGENPRO_USER_CODE_REGION_START CreateMemberEntityCollectionsQueue
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Get a dictionary of name-value pairs containing properties of this entity and related entities to export in the RelatedEntityProperties of the
		/// ExportToActionResult.</summary>
		/// <returns>Dictionary of name-value pairs</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("QuickSetId_To_DACL_QuickSet", _quickSetId_To_DACL_QuickSet);
			toReturn.Add("TableId_To_DACL_Table", _tableId_To_DACL_Table);

			return toReturn;
		}

		/// <summary>Adds the internals to the passed in context</summary>
		protected override void AddInternalsToContext()
		{
			if(this._quickSetId_To_DACL_QuickSet!=null)
			{
				// Related entities join the same context so that identity is shared across the
				// graph.
				_quickSetId_To_DACL_QuickSet.ActiveContext = this.ActiveContext;
			}
			if(this._tableId_To_DACL_Table!=null)
			{
				_tableId_To_DACL_Table.ActiveContext = this.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Clearing the references first ensures dependency injection and user code see an
			// unlinked entity.
			_quickSetId_To_DACL_QuickSet = null;
			_tableId_To_DACL_Table = null;
			PerformDependencyInjection();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
	
			// __LLBLGENPRO_USER_CODE_REGION_END
			OnInitClassMembersComplete();
		}

		/// <summary>Setups the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("QuickSetId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TableId", fieldHashtable);
		}



		// __LLBLGENPRO_USER_CODE_REGION_START CustomMethods




		// __LLBLGENPRO_USER_CODE_REGION_END	


		/// <summary>Removes the sync logic for member _quickSetId_To_DACL_QuickSet</summary>
		private void DesetupSyncQuickSetId_To_DACL_QuickSet(bool signalRelatedEntity, bool resetFKFields)
		{
			// The true argument marks this side as the FK (many) side; resetFKFields decides
			// whether QuickSetId is cleared along with the reference.
			this.PerformDesetupSyncRelatedEntity( _quickSetId_To_DACL_QuickSet, new PropertyChangedEventHandler( OnQuickSetId_To_DACL_QuickSetPropertyChanged ), "QuickSetId_To_DACL_QuickSet", DACL_TableInQuickSetEntity.Relations.DACL_QuickSetEntityUsingQuickSetId, true, signalRelatedEntity, "DACL_TableInQuickSet_CollectionVia_QuickSetId", resetFKFields, new int[] { (int)DACL_TableInQuickSetFieldIndex.QuickSetId } );
			_quickSetId_To_DACL_QuickSet = null;
		}
		
		/// <summary> setups the sync logic for member _quickSetId_To_DACL_QuickSet</summary>
		private void SetupSyncQuickSetId_To_DACL_QuickSet(IEntity2 relatedEntity)
		{
			// Reassigning the same instance does nothing, which avoids unhooking and rehooking
			// handlers.
			if(_quickSetId_To_DACL_QuickSet!=relatedEntity)
			{		
				// Detaching the old quick set first signals it and resets the FK before the new
				// one is hooked up.
				DesetupSyncQuickSetId_To_DACL_QuickSet(true, true);
				_quickSetId_To_DACL_QuickSet = (DACL_QuickSetEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _quickSetId_To_DACL_QuickSet, new PropertyChangedEventHandler( OnQuickSetId_To_DACL_QuickSetPropertyChanged ), "QuickSetId_To_DACL_QuickSet", DACL_TableInQuickSetEntity.Relations.DACL_QuickSetEntityUsingQuickSetId, true, new string[] {  } );
			}
		}
		
		/// <summary>Event handler for property changed events on _quickSetId_To_DACL_QuickSet</summary>
		private void OnQuickSetId_To_DACL_QuickSetPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}



		/// <summary>Removes the sync logic for member _tableId_To_DACL_Table</summary>
		private void DesetupSyncTableId_To_DACL_Table(bool signalRelatedEntity, bool resetFKFields)
		{
			// Mirrors the quick set teardown for the table reference and TableId.
			this.PerformDesetupSyncRelatedEntity( _tableId_To_DACL_Table, new PropertyChangedEventHandler( OnTableId_To_DACL_TablePropertyChanged ), "TableId_To_DACL_Table", DACL_TableInQuickSetEntity.Relations.DACL_TableEntityUsingTableId, true, signalRelatedEntity, "DACL_TableInQuickSet_CollectionVia_TableId", resetFKFields, new int[] { (int)DACL_TableInQuickSetFieldIndex.TableId } );
			_tableId_To_DACL_Table = null;
		}
		
		/// <summary> setups the sync logic for member _tableId_To_DACL_Table</summary>
		private void SetupSyncTableId_To_DACL_Table(IEntity2 relatedEntity)
		{
			if(_tableId_To_DACL_Table!=relatedEntity)
			{		
				// The old table is detached and signalled before the new reference is hooked.
				DesetupSyncTableId_To_DACL_Table(true, true);
				_tableId_To_DACL_Table = (DACL_TableEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _tableId_To_DACL_Table, new PropertyChangedEventHandler( OnTableId_To_DACL_TablePropertyChanged ), "TableId_To_DACL_Table", DACL_TableInQuickSetEntity.Relations.DACL_TableEntityUsingTableId, true, new string[] {  } );
			}
		}
		
		/// <summary>Event handler for property changed events on _tableId_To_DACL_Table</summary>
		private void OnTableId_To_DACL_TablePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this DACL_TableInQuickSetEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Fields are assigned before InitClassMembers, since dependency injection and user
			// code may read them.
			OnInitializing();
			this.Fields = fields;
			base.IsNew=true;
			this.Validator = validator;
			InitClassMembers();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty

			// __LLBLGENPRO_USER_CODE_REGION_END
				
			OnInitialized();
		}



		/// <summary>Returns a new DACL_TableInQuickSetRelations object which holds the relations of this entity.</summary>
		public static DACL_TableInQuickSetRelations Relations
		{
			// Every access builds a new relations object, so relation instances are not shared.
			get	{ return new DACL_TableInQuickSetRelations(); }
		}

		/// <summary>Gets the Dictionary with the custom properties of this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'DACL_QuickSet' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathQuickSetId_To_DACL_QuickSet
		{
			get
			{
				// The index [0] depends on GetRelationsForField recognizing this exact name;
				// otherwise it throws on the empty collection.
				return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(DACL_QuickSetEntityFactory))),
					(IEntityRelation)GetRelationsForField("QuickSetId_To_DACL_QuickSet")[0], (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableInQuickSetEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_QuickSetEntity, 0, null, null, null, null, "QuickSetId_To_DACL_QuickSet", RelationType.ManyToOne);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'DACL_Table' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathTableId_To_DACL_Table
		{
			get
			{
				return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableEntityFactory))),
					(IEntityRelation)GetRelationsForField("TableId_To_DACL_Table")[0], (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableInQuickSetEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, 0, null, null, null, null, "TableId_To_DACL_Table", RelationType.ManyToOne);
			}
		}



		/// <summary>Gets / sets related entity of type 'DACL_QuickSetEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual DACL_QuickSetEntity QuickSetId_To_DACL_QuickSet
		{
			get { return _quickSetId_To_DACL_QuickSet; }
			set
			{
				// During deserialization the reference is wired locally only; the related side
				// restores its own collection, so it is not signalled here.
				if(this.IsDeserializing)
				{
					SetupSyncQuickSetId_To_DACL_QuickSet(value);
				}
				else
				{
					if(value==null)
					{
						if(_quickSetId_To_DACL_QuickSet != null)
						{
							// Clearing goes through the quick set, which calls back
							// UnsetRelatedEntity here and resets QuickSetId.
							_quickSetId_To_DACL_QuickSet.UnsetRelatedEntity(this, "DACL_TableInQuickSet_CollectionVia_QuickSetId");
						}
					}
					else
					{
						if(_quickSetId_To_DACL_QuickSet!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "DACL_TableInQuickSet_CollectionVia_QuickSetId");
						}
					}
				}
			}
		}


		/// <summary>Gets / sets related entity of type 'DACL_TableEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual DACL_TableEntity TableId_To_DACL_Table
		{
			get { return _tableId_To_DACL_Table; }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncTableId_To_DACL_Table(value);
				}
				else
				{
					if(value==null)
					{
						if(_tableId_To_DACL_Table != null)
						{
							// Clearing goes through the table, which calls back and resets
							// TableId.
							_tableId_To_DACL_Table.UnsetRelatedEntity(this, "DACL_TableInQuickSet_CollectionVia_TableId");
						}
					}
					else
					{
						if(_tableId_To_DACL_Table!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "DACL_TableInQuickSet_CollectionVia_TableId");
						}
					}
				}
			}
		}





		/// <summary>Gets the Dictionary with property values for this property by fieldname.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>Gets the Dictionary with Dictionaries for field property values in the entity by fieldname.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
			// __LLBLGENPRO_USER_CODE_REGION_START CustomFieldPropertyHashtables
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Gets the Dictionary with Dictionaries for field property values in the entity by fieldname.</summary>
		/// <remarks>These values are provided project wide only. Not on individual objects.</remarks>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The QuickSetId property of the Entity DACL_TableInQuickSet<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_TableInQuickSet"."QuickSetId".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int32 QuickSetId
		{
			// The value is cast straight to Int32; GetValue's true argument asks for a type
			// default instead of null, for example 0.
			get { return (System.Int32)GetValue((int)DACL_TableInQuickSetFieldIndex.QuickSetId, true); }
			set	{ SetValue((int)DACL_TableInQuickSetFieldIndex.QuickSetId, value);}
		}

		/// <summary> The TableId property of the Entity DACL_TableInQuickSet<br/><br/></summary>
		/// <remarks>Mapped on  table field: "DACL_TableInQuickSet"."TableId".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int32 TableId
		{
			get { return (System.Int32)GetValue((int)DACL_TableInQuickSetFieldIndex.TableId, true); }
			set	{ SetValue((int)DACL_TableInQuickSetFieldIndex.TableId, value);}
		}






		/// <summary>Gets the inheritance hierarchy type of this entity.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary>Returns false as this type does not implement any IsSubType type</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Gets the entity type value of this entity.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{ 
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableInQuickSetEntity; }
		}

		/// <summary> Implements IEntityFromRelation2.RelationId1.</summary>
		int IEntityFromRelation2.RelationId1
		{
			// RelationId1 maps to QuickSetId and RelationId2 to TableId; swapping them would swap
			// the two keys.
			get { return this.QuickSetId;}
			set { this.QuickSetId=value;}
		}

		/// <summary> Implements IEntityFromRelation2.RelationId2.</summary>
		int IEntityFromRelation2.RelationId2
		{
			get { return this.TableId;}
			set { this.TableId=value;}
		}












		/// <summary>Contains the names of the navigators which are available on this entity. Use these names as fieldnames in sortexpressions.</summary>
		public static class MemberNames
		{
			/// <summary>Member name QuickSetId_To_DACL_QuickSet</summary>
			public static readonly string QuickSetId_To_DACL_QuickSet = "QuickSetId_To_DACL_QuickSet";
			/// <summary>Member name TableId_To_DACL_Table</summary>
			public static readonly string TableId_To_DACL_Table = "TableId_To_DACL_Table";

			// __LLBLGENPRO_USER_CODE_REGION_START AdditionalMemberNames
			// __LLBLGENPRO_USER_CODE_REGION_END
		}	
		#region Custom Entity code

		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END

		#endregion
	}
}
