using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Schema_WR_TableDefaultDisplay'.</summary>
	[Serializable]
	public class Schema_WR_TableDefaultDisplayEntity : Schema_WRColumnBaseEntity, ISerializable
	{
		#region Statics

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of the related entities inside a Hierarchy entity, used for Hierarchical Fetches</summary>
		public static class MemberNames
		{
			/// <summary>Member name ColumnID_To_Schema_ColumnBase.</summary>
			public static readonly string ColumnID_To_Schema_ColumnBase = "ColumnID_To_Schema_ColumnBase";
			/// <summary>Member name View_SubView_CollectionVia_SubFKColumnID.</summary>
			public static readonly string View_SubView_CollectionVia_SubFKColumnID = "View_SubView_CollectionVia_SubFKColumnID";
			/// <summary>Member name View_View_CollectionVia_View_SubView_.</summary>
			public static readonly string View_View_CollectionVia_View_SubView_ = "View_View_CollectionVia_View_SubView_";
			/// <summary>Member name View_View_CollectionVia_View_SubView.</summary>
			public static readonly string View_View_CollectionVia_View_SubView = "View_View_CollectionVia_View_SubView";
		}
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static Schema_WR_TableDefaultDisplayEntity()
		{
			// Runs once per type, before the first instance is built and before the static
			// CustomProperties and FieldsCustomProperties getters are used, so those getters never
			// hand back null.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public Schema_WR_TableDefaultDisplayEntity()
		{
			// Registers the entity name the framework uses for this instance. Every constructor
			// sets the same name, so all construction paths behave alike.
			SetName("Schema_WR_TableDefaultDisplayEntity");
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Schema_WR_TableDefaultDisplayEntity(IEntityFields2 fields):base(fields)
		{
			// Same name as the parameterless constructor, so entities created from an existing
			// fields object are identified the same way.
			SetName("Schema_WR_TableDefaultDisplayEntity");
		}

        /// <summary> CTor</summary>
        /// <param name="validator">The validator object for this Schema_WR_TableDefaultDisplayEntity</param>
		public Schema_WR_TableDefaultDisplayEntity(IValidator validator):base(validator)
		{
			SetName("Schema_WR_TableDefaultDisplayEntity");
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Schema_WR_TableDefaultDisplay which data should be fetched into this Schema_WR_TableDefaultDisplay object</param>
		public Schema_WR_TableDefaultDisplayEntity(System.Int32 iD):base(iD)
		{
			// The base constructor receives the primary key value, and this constructor only sets
			// the name on top of that.
			SetName("Schema_WR_TableDefaultDisplayEntity");
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Schema_WR_TableDefaultDisplay which data should be fetched into this Schema_WR_TableDefaultDisplay object</param>
		/// <param name="validator">The custom validator object for this Schema_WR_TableDefaultDisplayEntity</param>
		public Schema_WR_TableDefaultDisplayEntity(System.Int32 iD, IValidator validator):base(iD, validator)
		{
			SetName("Schema_WR_TableDefaultDisplayEntity");
		}
		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context info.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Schema_WR_TableDefaultDisplayEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// In Fast serialization mode the fixup step is skipped, so in that mode the base
			// constructor alone must leave the field data usable.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Reattaches field metadata from the shared field info provider after standard
				// deserialization.
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}
		/// <summary>Performs the desync setup when a FK field is changed. It will remove the entity that was related to this entity through the field with index passed in, if available</summary>
		/// <param name="fieldIndex">The FK field index which value has changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(Int32 fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary> Sets a Relation related property of a user. Only Many-WayRelation and OneWayRelations are applicable. This method is internally called
		/// in the setters of the relevant facade properties.</summary>
		/// <param name="propertyName">Name of the relation property as it is defined in the EntityMetaData instance</param>
		/// <param name="entity">Entity to assign to the EntityRelation</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			base.SetRelatedEntityProperty(propertyName, entity);
		}
		
		/// <summary>Gets a relation collection which represents the relations for the type of the field specified in fieldName</summary>
		/// <param name="fieldName">Name of the field for which to return the relations.</param>
		/// <returns>Relations collection with all the relation objects to build a path from fieldName to a related entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return Schema_WR_TableDefaultDisplayEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets a relation collection which represents the relations for the type of the field specified in fieldName</summary>
		/// <param name="fieldName">Name of the field for which to return the relations.</param>
		/// <returns>Relations collection with all the relation objects to build a path from fieldName to a related entity</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			// The collection created here is replaced on the next line, so the result is always
			// the base entity's relation collection for fieldName.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// This entity adds no relations of its own, so the relation paths for any field are
			// exactly those of the base column entity.
			toReturn = Schema_WRColumnBaseEntity.GetRelationsForField(fieldName);
			return toReturn;
		}

		/// <summary>Checks if only OneWayRelations with propertyName are set in this entity. If so it will return false.</summary>
		/// <param name="propertyName">Property name of the relation to check.</param>
		/// <returns>true if not only OneWayRelations with propertyName are set</returns>
		/// <remarks>Is used internally when relation properties are obtained to determine whether extra filtering is necessary</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			return base.CheckOneWayRelations(propertyName);
		}

		/// <summary>Sets the related entity property to the entity specified. For one-way and m:n relations this is the only way to set them (though for m:n using the Relations collection equals the same).</summary>
		/// <param name="relatedEntity">Entity to set as the Contained as property value, or related entity to add to the Related m:n collection</param>
		/// <param name="fieldName">Name of the property which should be set.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				default:
					// This entity has no relation members of its own, so every field name falls
					// through to the base entity.
					base.SetRelatedEntity(relatedEntity, fieldName);
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to unset.</param>
		/// <param name="fieldName">Name of the property to unset</param>
		/// <param name="signalRelatedEntityManyToOne">For m:1, 1:1 relations: if true it will call RemoveRelatedProperty on the related entity for the counterpart PropertyName passed in. Only internally used.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
				// Unsetting is passed straight to the base, because no relation members are
				// declared here.
				base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
		}


		/// <summary>Gets a list of all entity references stored as member variables in this Entity. Only 1:1 or m:1 relations are considered. </summary>
		/// <returns>List of the depending related entities</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The list holds only the base entity's references, because this subtype adds no 1:1
			// or m:1 members.
			toReturn.AddRange(base.GetDependingRelatedEntities());
			return toReturn;
		}

		/// <summary>Gets a list of all entity references stored as member variables in this entity which depend on this entity.</summary>
		/// <returns>List of the dependent related entities</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// As with the depending list, only the base entity's dependents are returned.
			toReturn.AddRange(base.GetDependentRelatedEntities());
			return toReturn;
		}
		
		
		/// <summary>Gets a list of all member entity collections.</summary>
		/// <returns>List of the member entity collections</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// No member collections are added here, so the result matches the base list.
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}

		/// <summary>Gets the inheritance information for the entity type of this entity.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IInheritanceInfo GetInheritanceInfo()
		{
			// The false argument asks the provider for the type's own inheritance info. The type
			// name string must match the name the provider registers for this entity.
			return InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_TableDefaultDisplayEntity", false);
		}

		/// <summary> Retrieves the entity type filter for this entity type. If the entity represented by this instance
		/// is a leaf node in the inheritance hierarchy, this method will return an empty PredicateExpression instance.
		/// Otherwise, the expression returned will have the predicate for each direct child type's entity type filter
		/// appended using the OR. This result expression can be used directly in a filter, but can also be used to
		/// construct more complex expressions.</summary>
		/// <returns>PredicateExpression which should be used in a filter, or as part of a more complex expression.</returns>
		public static IPredicateExpression GetEntityTypeFilter()
		{
			// The result is an empty predicate when this type has no child types; otherwise the
			// child type filters are joined with OR.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_WR_TableDefaultDisplayEntity", false);
		}
		
		/// <summary> Retrieves the entity type filter for this entity type, applying the NOT operator to the expression if
		/// specified. If the entity represented by this instance
		/// is a leaf node in the inheritance hierarchy, this method will return an empty PredicateExpression instance.
		/// Otherwise, the expression returned will have the predicate for each direct child type's entity type filter
		/// appended using the OR. This result expression can be used directly in a filter, but can also be used to
		/// construct more complex expressions.</summary>
		/// <param name="negate">Flag to specify the application of the NOT operator to the expression before it is returned.</param>
		/// <returns>PredicateExpression which should be used in a filter, or as part of a more complex expression.</returns>
		public static IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// When negate is true, the returned expression is NOT-ed, so it selects rows that are
			// not of this type or its subtypes.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_WR_TableDefaultDisplayEntity", negate);
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context info.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its original value was null</param>
		/// <returns>true if the field's original value was null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(Schema_WR_TableDefaultDisplayFieldIndex fieldIndex)
		{
			// Reads the IsNull flag on the field object, which this method reports as the state of
			// the value originally read from storage.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its current value is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(Schema_WR_TableDefaultDisplayFieldIndex fieldIndex)
		{
			// This checks the current value, which may differ from the original value once the
			// field has been set.
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Both dictionaries are rebuilt from scratch, and the static constructor runs this
			// only once.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			
			// Each field gets its own empty dictionary, so looking up "ID" or "DisplayTitle" never
			// fails even though no custom properties are defined. Adding the same field name twice
			// would throw.
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DisplayTitle", fieldHashtable);
		}
		#endregion
		
		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Schema_WR_TableDefaultDisplayEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected override void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			base.InitClassEmpty(validator, fields);
		}


		#region Class Property Declarations
		/// <summary>Returns a new, empty strongly typed relationobject instance which represents the DB relations the Schema_WR_TableDefaultDisplay entity type has.</summary>
		/// <returns>Empty strongly typed relation object instance</returns>
		public static RelationClasses.Schema_WR_TableDefaultDisplayRelations Relations
		{
			// A fresh relations object is returned on each call, so callers can change the
			// relations they receive without affecting other callers.
			get	{ return new RelationClasses.Schema_WR_TableDefaultDisplayRelations(); }
		}


		/// <summary>Returns a dictionary with the custom properties for the entity type this instance represents.</summary>
		static public Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Returns a dictionary with the custom properties for the entity type this instance represents.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			// The instance property exposes the shared static dictionary, so a change made through
			// one instance is seen by all instances.
			get { return Schema_WR_TableDefaultDisplayEntity.CustomProperties;}
		}

		/// <summary>Returns a dictionary with the custom properties for the collection of entity fields of the entity type this instance represents.
		/// The key of the returned Dictionary is the fieldname, the value is also a Dictionary where the key is the propertyname of the custom property.</summary>
		static public Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Returns a dictionary with the custom properties for the collection of entity fields of the entity type this instance represents.
		/// The key of the returned Dictionary is the fieldname, the value is also a Dictionary where the key is the propertyname of the custom property.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			// This also returns the shared static dictionary. Keys are field names, and the inner
			// dictionaries are keyed by custom property name.
			get { return Schema_WR_TableDefaultDisplayEntity.FieldsCustomProperties;}
		}

		/// <summary> The ID property of the Entity Schema_WR_TableDefaultDisplay<br/><br/></summary>
		/// <remarks> Mapped on  table field: "Schema_WR_TableDefaultDisplay.ID".<br/>
		/// Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public override System.Int32 ID
		{
			// The ID index must match the position of the ID field in the fields object that
			// CreateFields builds for this entity type. If the field order changes, this getter
			// and setter would read and write a different column.
			get { return (System.Int32)GetValue((int)Schema_WR_TableDefaultDisplayFieldIndex.ID, true); }
			// SetValue goes through the framework, so validation and change tracking still run for
			// the primary key value.
			set	{ SetValue((int)Schema_WR_TableDefaultDisplayFieldIndex.ID, value); }
		}

		/// <summary> The DisplayTitle property of the Entity Schema_WR_TableDefaultDisplay<br/><br/></summary>
		/// <remarks> Mapped on  table field: "Schema_WR_TableDefaultDisplay.DisplayTitle".<br/>
		/// Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 256.<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String DisplayTitle
		{
			// The DisplayTitle index is its position in the same fields object, and it must stay in
			// step with the "DisplayTitle" key that SetupCustomPropertyHashtables registers. The
			// mapped column is a non-nullable NVarChar limited to 256 characters.
			get { return (System.String)GetValue((int)Schema_WR_TableDefaultDisplayFieldIndex.DisplayTitle, true); }
			set	{ SetValue((int)Schema_WR_TableDefaultDisplayFieldIndex.DisplayTitle, value); }
		}

		/// <summary>Gets the InheritanceHierarchyType value of this entity. (propagated from the root of the IS child type hierarchy this entity instance is a part of), used for
		/// inheritance</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// This entity is a subtype in a target-per-entity inheritance, so fetches for it
			// join its own table to the supertype table.
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.TargetPerEntity; }
		}
		
		/// <summary> Returns true if this entity is a subtype in the inheritance hierarchy this type is in, false otherwise. </summary>
		protected override bool LLBLGenProIsSubType
		{
			// Always true, which makes the framework treat this entity as a subtype that takes
			// part in the parent type's hierarchy.
			get {return true;}
		}

		/// <summary>Returns the EntityType value for the entity type this instance represents.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			// This value must equal the EntityType member for this entity, because
			// CheckIfIsSubTypeOf and the factory code turn the integer back into an EntityType
			// name.
			get { return 34; }
		}

		/// <summary> Determines whether the entity of the type passed in is equal or a subtype of this entity.</summary>
		/// <param name="typeOfEntity">Type of the entity to check against</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// Converts the integer to its EntityType name before the lookup. A value with no
			// matching enum member ends up as a plain number string, and that will not match any
			// type name.
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("Schema_WR_TableDefaultDisplayEntity", ((EntityType)(typeOfEntity)).ToString());
		}
		#endregion

		#region Custom Entity code
		/// <summary>Retrieves a list with IEntityRelation objects which represent all the relations this entity has with other entities. This are the equal to the relations an EntityRelations object
		/// of this instance returns.</summary>
		/// <returns>A list with all the IEntityRelations</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			// The relations are built fresh on each call from a new relations object.
			return new Schema_WR_TableDefaultDisplayRelations().GetAllRelations();
		}
		/// <summary>Creates the fields object for this entity.</summary>
		/// <returns>The Fields object of this entity</returns>
		protected override IEntityFields2 CreateFields()
		{
			// The fields object comes from the factory for this entity type, and the field indexes
			// used in the property getters depend on its layout.
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.Schema_WR_TableDefaultDisplayEntity);
		}

		/// <summary>Creates the type default value provider for this entity.</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			// Supplies the default values for field types.
			return new TypeDefaultValue();
		}

		/// <summary>Method used by the Entity Factory to create a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// The factory is taken from a shared cache keyed by the factory type, so repeated
			// calls reuse the same factory instance.
			return EntityFactoryCache2.GetEntityFactory(typeof(Schema_WR_TableDefaultDisplayEntityFactory));
		}

		/// <summary>Adds the internals of this entity into the context.</summary>
		protected override void AddInternalsToContext()
		{
			base.AddInternalsToContext();
		}

		#region Custom Entity Collection handling
		/// <summary>Adds the member collection to the queue with collections to save. Subclasses should override this method
		/// if they have a member entity collection which should be saved along with this entity. </summary>
		/// <param name="collectionsQueue">Queue with collections to save.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Gets the member collections from the queue. Only useful for hierarchical fetches.</summary>
		/// <param name="collectionsQueue">Queue with collections to read from</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Checks whether the member entity collections of this entity have been populated.</summary>
		/// <returns>true if member entity collections have been fetched, otherwise false</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Create the member entity collections queue with all EntityCollections to handle. Used by the Fetch routine. Is empty for this entity.</summary>
		/// <param name="collectionsQueue">Queue with collections which have to be saved. All member entity collections are placed inside this queue.</param>
		/// <param name="requiredQueue">Queue controlling which collections are required</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		#endregion

		/// <summary>Gets all related data objects, stored by name.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Dictionary<string, object> GetRelatedData()
		{
			// The base related data is returned unchanged, because this entity holds no related
			// objects of its own.
			Dictionary<string, object> toReturn = base.GetRelatedData();
			return toReturn;
		}


		/// <summary> Initializes the class members</summary>
		protected override void InitClassMembers()
		{
			base.InitClassMembers();
		}

		#endregion

	}
}

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Profile_GroupByColumnSeq. </summary>
	public class Profile_GroupByColumnSeqRelations
	{
		/// <summary>CTor</summary>
		public Profile_GroupByColumnSeqRelations()
		{
		}

		/// <summary>Gets all relations of the Profile_GroupByColumnSeqEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.Profile_ProfileEntityUsingProfileID);
			toReturn.Add(this.View_WR_ColumnEntityUsingViewColumnID);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between Profile_GroupByColumnSeqEntity and Profile_ProfileEntity over the m:1 relation they have, using the relation between the fields:
		/// Profile_GroupByColumnSeq.ProfileID - Profile_Profile.ID</summary>
		public virtual IEntityRelation Profile_ProfileEntityUsingProfileID
		{
			get
			{
				// The false argument marks that the start entity, Profile_GroupByColumnSeq, is not
				// the primary key side of this many-to-one relation.
				var relationToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ProfileID_To_Profile_Profile", false);
				// Field pairs are given as the primary key field first, then the foreign key
				// field.
				relationToReturn.AddEntityFieldPair(Profile_ProfileFields.ID, Profile_GroupByColumnSeqFields.ProfileID);

				//InitializeType_Source
				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ProfileEntity", false);
				// The inheritance info for both sides lets the relation include type filters when
				// either side belongs to a hierarchy.
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_GroupByColumnSeqEntity", true);

				return relationToReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Profile_GroupByColumnSeqEntity and View_WR_ColumnEntity over the m:1 relation they have, using the relation between the fields:
		/// Profile_GroupByColumnSeq.ViewColumnID - View_WR_Column.ID</summary>
		public virtual IEntityRelation View_WR_ColumnEntityUsingViewColumnID
		{
			get
			{
				// The start entity is on the foreign key side, so the flag is false, matching the
				// other many-to-one relations.
				var relationToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ViewColumnID_To_View_WR_Column", false);
				// View_WR_Column.ID is the primary key side, and ViewColumnID is the foreign key
				// that refers to it.
				relationToReturn.AddEntityFieldPair(View_WR_ColumnFields.ID, Profile_GroupByColumnSeqFields.ViewColumnID);

				//InitializeType_Source
				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", false);
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_GroupByColumnSeqEntity", true);
				return relationToReturn;
			}
		}

		/// <summary>returns null</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Returns null for every name, because this entity takes no part in an inheritance
			// hierarchy.
			return null;
		}

		/// <summary>returns null</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}
	/// <summary>Implements the relations factory for the entity: ACL_Domain. </summary>
	public class ACL_DomainRelations
	{
		/// <summary>CTor</summary>
		public ACL_DomainRelations()
		{
		}

		/// <summary>Gets all relations of the ACL_DomainEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.ACL_RoleEntityUsingDomainId);
			toReturn.Add(this.DACL_TableEntityUsingDomainId);
			toReturn.Add(this.ACL_NodeEntityUsingDomainNodeId);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between ACL_DomainEntity and ACL_RoleEntity over the 1:n relation they have, using the relation between the fields:
		/// ACL_Domain.DomainId - ACL_Role.DomainId</summary>
		public virtual IEntityRelation ACL_RoleEntityUsingDomainId
		{
			get
			{
				// The true argument marks ACL_Domain as the primary key side of this one-to-many
				// relation.
				var relationToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL_Role_CollectionVia_DomainId", true);
				// ACL_Domain.DomainId is the primary key, and ACL_Role.DomainId is the foreign key
				// that refers to it.
				relationToReturn.AddEntityFieldPair(ACL_DomainFields.DomainId, ACL_RoleFields.DomainId);

				//InitializeType_Source
				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_DomainEntity", true);
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", false);
				return relationToReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ACL_DomainEntity and DACL_TableEntity over the 1:n relation they have, using the relation between the fields:
		/// ACL_Domain.DomainId - DACL_Table.DomainId</summary>
		public virtual IEntityRelation DACL_TableEntityUsingDomainId
		{
			get
			{
				var relationToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "DACL_Table_CollectionVia_DomainId", true);
				// Same primary key field as the role relation, so tables and roles hang off the
				// same domain key.
				relationToReturn.AddEntityFieldPair(ACL_DomainFields.DomainId, DACL_TableFields.DomainId);

				//InitializeType_Source
				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_DomainEntity", true);
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableEntity", false);
				return relationToReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ACL_DomainEntity and ACL_NodeEntity over the m:1 relation they have, using the relation between the fields:
		/// ACL_Domain.DomainNodeId - ACL_Node.NodeId</summary>
		public virtual IEntityRelation ACL_NodeEntityUsingDomainNodeId
		{
			get
			{
				// Here the domain is on the foreign key side, so the flag is false even though the
				// other two relations in this class use true.
				var relationToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "DomainNodeId_To_ACL_Node", false);
				// The node's NodeId is the primary key, and DomainNodeId on the domain refers to
				// it.
				relationToReturn.AddEntityFieldPair(ACL_NodeFields.NodeId, ACL_DomainFields.DomainNodeId);

				//InitializeType_Source
				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_NodeEntity", false);
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_DomainEntity", true);
				
				return relationToReturn;
			}
		}

		/// <summary>returns null</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			return null;
		}

		/// <summary>returns null</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}
	/// <summary>Implements the relations factory for the entity: DACL_TableInQuickSet. </summary>
	public class DACL_TableInQuickSetRelations
	{
		/// <summary>CTor</summary>
		public DACL_TableInQuickSetRelations()
		{
		}

		/// <summary>Gets all relations of the DACL_TableInQuickSetEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.DACL_QuickSetEntityUsingQuickSetId);
			toReturn.Add(this.DACL_TableEntityUsingTableId);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between DACL_TableInQuickSetEntity and DACL_QuickSetEntity over the m:1 relation they have, using the relation between the fields:
		/// DACL_TableInQuickSet.QuickSetId - DACL_QuickSet.QuickSetId</summary>
		public virtual IEntityRelation DACL_QuickSetEntityUsingQuickSetId
		{
			get
			{
				// The link entity is on the foreign key side of both of its relations, so the flag
				// is false.
				var relationToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "QuickSetId_To_DACL_QuickSet", false);
				// The first pair argument must be the quick set's primary key; reversing the order
				// would swap the roles of the two sides.
				relationToReturn.AddEntityFieldPair(DACL_QuickSetFields.QuickSetId, DACL_TableInQuickSetFields.QuickSetId);

				//InitializeType_Source
				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_QuickSetEntity", false);
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableInQuickSetEntity", true);

				return relationToReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DACL_TableInQuickSetEntity and DACL_TableEntity over the m:1 relation they have, using the relation between the fields:
		/// DACL_TableInQuickSet.TableId - DACL_Table.TableId</summary>
		public virtual IEntityRelation DACL_TableEntityUsingTableId
		{
			get
			{
				var relationToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "TableId_To_DACL_Table", false);
				// TableId in the link entity refers to DACL_Table.TableId, and together with the
				// quick set relation this gives a many-to-many link between tables and quick sets.
				relationToReturn.AddEntityFieldPair(DACL_TableFields.TableId, DACL_TableInQuickSetFields.TableId);

				//InitializeType_Source
				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableEntity", false);
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableInQuickSetEntity", true);

				return relationToReturn;
			}
		}

		/// <summary>returns null</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			return null;
		}

		/// <summary>returns null</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}
	/// <summary>Implements the relations factory for the entity: Profile_OrderByColumnSeq. </summary>
	public class Profile_OrderByColumnSeqRelations
	{
		/// <summary>CTor</summary>
		public Profile_OrderByColumnSeqRelations()
		{
		}

		/// <summary>Gets all relations of the Profile_OrderByColumnSeqEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.Profile_ProfileEntityUsingProfileID);
			toReturn.Add(this.View_WR_ColumnEntityUsingViewColumnID);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between Profile_OrderByColumnSeqEntity and Profile_ProfileEntity over the m:1 relation they have, using the relation between the fields:
		/// Profile_OrderByColumnSeq.ProfileID - Profile_Profile.ID</summary>
		public virtual IEntityRelation Profile_ProfileEntityUsingProfileID
		{
			get
			{
				// This mirrors the group-by relation; only the foreign key side entity differs.
				var relationToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ProfileID_To_Profile_Profile", false);
				relationToReturn.AddEntityFieldPair(Profile_ProfileFields.ID, Profile_OrderByColumnSeqFields.ProfileID);

				//InitializeType_Source
				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ProfileEntity", false);
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_OrderByColumnSeqEntity", true);

				return relationToReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Profile_OrderByColumnSeqEntity and View_WR_ColumnEntity over the m:1 relation they have, using the relation between the fields:
		/// Profile_OrderByColumnSeq.ViewColumnID - View_WR_Column.ID</summary>
		public virtual IEntityRelation View_WR_ColumnEntityUsingViewColumnID
		{
			get
			{
				var relationToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ViewColumnID_To_View_WR_Column", false);
				// View_WR_Column.ID is the primary key side, and ViewColumnID is the foreign key
				// in the order-by entity.
				relationToReturn.AddEntityFieldPair(View_WR_ColumnFields.ID, Profile_OrderByColumnSeqFields.ViewColumnID);

				//InitializeType_Source
				relationToReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", false);
				relationToReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_OrderByColumnSeqEntity", true);
				return relationToReturn;
			}
		}

		/// <summary>returns null</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			return null;
		}

		/// <summary>returns null</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}
}
