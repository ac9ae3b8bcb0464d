using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using HelperClasses = ALROREX.Infrastructure.DAL.HelperClasses;
using RelationClasses = ALROREX.Infrastructure.DAL.RelationClasses;
using FactoryClasses = ALROREX.Infrastructure.DAL.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'UniqueColumn'.<br/><br/></summary>
	[Serializable()]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
	public class Schema_WR_UniqueColumnEntity : Schema_WRColumnBaseEntity, ISerializable
	{
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static Schema_WR_UniqueColumnEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public Schema_WR_UniqueColumnEntity()
		{
			SetName("Schema_WR_UniqueColumnEntity");
		}
		
		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Schema_WR_UniqueColumnEntity(IEntityFields2 fields)
			: base(fields)
		{
			SetName("Schema_WR_UniqueColumnEntity");
		}
		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this Schema_WR_UniqueColumnEntity</param>
		public Schema_WR_UniqueColumnEntity(IValidator validator)
			: base(validator)
		{
			SetName("Schema_WR_UniqueColumnEntity");
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Schema_WR_UniqueColumn which data should be fetched into this Schema_WR_UniqueColumn object</param>
		public Schema_WR_UniqueColumnEntity(System.Int32 iD):
			base(iD)
		{
			SetName("Schema_WR_UniqueColumnEntity");
		}
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Schema_WR_UniqueColumn which data should be fetched into this Schema_WR_UniqueColumn object</param>
		/// <param name="validator">The custom validator object for this Schema_WR_UniqueColumnEntity</param>
		public Schema_WR_UniqueColumnEntity(System.Int32 iD, IValidator validator):
			base(iD, validator)
		{
			SetName("Schema_WR_UniqueColumnEntity");
		}

		/// <summary>Protected CTor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Schema_WR_UniqueColumnEntity(SerializationInfo info, StreamingContext context):
			base(info, context)
		{
			// With Fast serialization optimization, fixing up deserialization here is skipped.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
			    this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}
		/// <summary>Performs any action required when a field is changed. In this case, we update foreign key cached fields which are related to the changed
		/// field.</summary>
		/// <param name="fieldIndex">Index of the field which has been changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(Int32 fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

 		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
 		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
 		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Set a related entity, and set the foreign key fields accordingly.</summary>
		/// <param name="propertyName">Name of the property for which to the set the related entity</param>
		/// <param name="entity">Entity to set as a related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			base.SetRelatedEntityProperty(propertyName, entity);
		}
		
		/// <summary>Gets the relations the entity Schema_WR_UniqueColumnEntity has for the field passed. As each field can have more relations than only one, an array is returned.</summary>
		/// <param name="fieldName">The fieldname to fetch the relations for.</param>
		/// <returns>IEnumerable with IEntityRelation objects, which represent the relations the field fieldName has.</returns>
		[SuppressMessage("", "SA1202:ElementsMustBeOrderedByAccess")]
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Gets the relations the entity Schema_WR_UniqueColumnEntity has for the field passed. As each field can have more relations than only one, an array is returned.</summary>
		/// <param name="fieldName">The fieldname to fetch the relations for.</param>
		/// <returns>IEnumerable with IEntityRelation objects, which represent the relations the field fieldName has.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			// The new collection is replaced at once; the result is the supertype's relations,
			// since this entity adds none of its own.
			toReturn = Schema_WRColumnBaseEntity.GetRelationsForField(fieldName);
			return toReturn;
		}


		/// <summary>Checks whether the related entity property with the name specified is part of a one-way relation.</summary>
		/// <param name="propertyName">Name of the property to check.</param>
		/// <returns>true if the property is part of a one-way relation, otherwise false</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// The count is always zero because this type declares no one-way relations, so a null
			// name defers to the base result.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					// A null property name asks whether any one-way relation exists at all across
					// the hierarchy.
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of field, to which the related entity has a relation.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			base.SetRelatedEntity(relatedEntity, fieldName);
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity.</param>
		/// <param name="fieldName">Name of field, to which the related entity has a relation.</param>
		/// <param name="signalRelatedEntityManyToOne">If set to TRUE, the many-to-one collection (if any) in the related entity specified is signaled to mark itself as out-of-sync.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
		}
		
		/// <summary>Gets a List of all entities this entity depends on.</summary>
		/// <returns>List with the related entities</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			toReturn.AddRange(base.GetDependingRelatedEntities());
			return toReturn;
		}
		
		/// <summary>Gets a List of all entities which depend on this entity.</summary>
		/// <returns>List with the related entities</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			toReturn.AddRange(base.GetDependentRelatedEntities());
			return toReturn;
		}

		
		/// <summary>Gets a List of all EntityCollections with an in-memory PK/FK relation with this entity, for mapping types of entitycollections with .GetMemberEntityCollections()</summary>
		/// <returns>IList with EntityCollection</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}
		
 		/// <summary>Gets the inheritance info object for this hierarchy.</summary>
 		/// <returns>Inheritance info for this hierarchy.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
 		public override IInheritanceInfo GetInheritanceInfo()
 		{
			// The false argument asks for this entity's own info rather than the negated form.
			return InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_UniqueColumnEntity", false);
		}

		/// <summary>Gets a predicate expression which filters on this entity, when using TargetPerEntity hierarchies, by returning the predicate expression
		/// of the subtypes only to include subtypes in the filter.</summary>
		public static IPredicateExpression GetEntityTypeFilter() 
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_WR_UniqueColumnEntity", false);
		}

		/// <summary>Gets a predicate expression which filters on this entity, or a subtype of this entity when using TargetPerEntity hierarchies, by returning the predicate expression
		/// of the subtypes only to include subtypes in the filter. If negate is set to false (the default), this method returns TRUE for a supplied fieldvalue if the
		/// field predicate is true. If negate is set to true, this method returns FALSE for a supplied field value if the field predicate is true.</summary>
		public static IPredicateExpression GetEntityTypeFilter(bool negate) 
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_WR_UniqueColumnEntity", negate);
		}


		/// <summary>Fills the serialization info with the data of this entity.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Both branches call the base, so the Fast setting changes nothing here.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				base.GetObjectData(info, context);
				return;
			}
			base.GetObjectData(info, context);

		}
		
		#region Custom Methods

		/// <summary>Determines whether the value for the specified Schema_WR_UniqueColumnFieldIndex is null</summary>
		/// <param name="fieldIndex">Field to check</param>
		/// <returns>true if specified field's value is null, otherwise false</returns>
		public bool TestOriginalFieldValueForNull(Schema_WR_UniqueColumnFieldIndex fieldIndex)
		{
			// Reads the field's IsNull flag, which reflects the original value and not a pending
			// change.
			return (this.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary>Determines whether the value for the specified Schema_WR_UniqueColumnFieldIndex is dirty and contains a null value.</summary>
		/// <param name="fieldIndex">Field to check</param>
		/// <returns>true if specified field's value is null and the field is dirty, otherwise false</returns>
		public bool TestCurrentFieldValueForNull(Schema_WR_UniqueColumnFieldIndex fieldIndex)
		{
			// True only when the field is dirty and its current value is null.
			return base.CheckIfCurrentFieldValueIsNull((Int32)fieldIndex);
		}
		/// <summary>Determines whether this entity is a subType of the entity represented by the passed in enum value, which represents a value in the EntityType enum </summary>
		/// <param name="typeOfEntity">Type of entity.</param>
		/// <returns>true if the passed in type is a supertype of this instance, directly or indirectly, otherwise false</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// The integer is cast to EntityType and its name is compared as a string, so the value
			// must be a defined member of the enum.
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("Schema_WR_UniqueColumnEntity", ((EntityType)typeOfEntity).ToString());
		}	
		/// <summary>Returns all RelationInfo objects for the relations this entity has, taking all internal objects available into
		/// account. This is the same Collection as .GetAllRelations, except this method
		/// can include references to relations only available to this instance of the entity. </summary>
		/// <returns>A list of all availabley IEntityRelation objects for this entity.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			var toReturn = new List<IEntityRelation>();
			// A fresh relations object is created on each call; the returned list is the caller's
			// to change.
			var relations = new RelationClasses.Schema_WR_UniqueColumnRelations();
			toReturn.AddRange(relations.GetAllRelations());
			return toReturn;
		}

		#endregion
		
		#region Custom Property Hashtables Setup
		/// <summary>Fills the custom properties hashtables</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets an empty dictionary so lookups by field name never miss for ID or
			// UniqueGroup.
			_customProperties = new Dictionary<string, string>();

			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			
			fieldHashtable = new Dictionary<string, string>();
			// Keys must match the field names exactly; Add throws if a name is repeated.
			_fieldsCustomProperties.Add("ID", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("UniqueGroup", fieldHashtable);

		}
		#endregion

		/// <summary>Initializes the class with empty data, as if it is a new Schema_WR_UniqueColumnEntity.</summary>
		protected override void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			base.InitClassEmpty(validator, fields);
		}

		/// <summary>Creates a new instance of the EntityFields class factory related to this entity</summary>
		/// <returns>Created EntityFields object.</returns>
		protected override IEntityFields2 CreateFields()
		{
			// Builds the field set from the EntityType value, which must agree with
			// LLBLGenProEntityTypeValue.
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.Schema_WR_UniqueColumnEntity);
		}

		/// <summary>Creates a new instance of the type default value provider related to this entity</summary>
		/// <returns>Created type default value provider object.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary>Creates new instance of the EntityFactory related to this entity.</summary>
		/// <returns>Created EntityFactory object.</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(FactoryClasses.Schema_WR_UniqueColumnEntityFactory));
		}
		/// <summary>Adds the member entity collections connected to this entity to the Queue passed, if not already in the Queue, and if they are initialized.
		/// This method is used for sequential fetch logic.</summary>
		/// <param name="collectionsQueue">The queue to add the member entity collections to, if not already in the Queue</param>
		/// <remarks>If new member collection properties are added in a derived class, override this method and call the base class or the 
		/// method in the relation object</remarks>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary>Gets the member entity collections which have to be saved after this entity.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary>Determines whether this entity has the MemberCollection collections populated.</summary>
		/// <returns>true if one of the member collections is populated, otherwise false</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue, filled with the EntityCollection instances this entity has, for sequential save.</summary>
		/// <param name="collectionsQueue">The queue to add the member entity collections to</param>
		/// <param name="requiredQueue">The queue with boolean values which represent whether the EntityCollection instance will have to be saved before this entity.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}
		
		/// <summary>Creates a dictionary with the datamembers of this entity which should be persisted. Currently all datamembers are added to the dictionary. </summary>
		/// <returns>A dictionary with all new and modified members' names as key and their values as value.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			var toReturn = base.GetRelatedData();
			return toReturn;
		}
		
		/// <summary>Checks whether the internal relations DP instances are already present, and adds them if they're not.</summary>
		protected override void AddInternalsToContext()
		{
			base.AddInternalsToContext();
		}

		/// <summary>Initializes the members of the entity. Currently only initializes the internal FieldInfo objects.</summary>
		protected override void InitClassMembers()
		{
			base.InitClassMembers();
		}
		
		/// <summary>Gets a collection which contains all relations the current entity type has.</summary>
		public static ALROREX.Infrastructure.DAL.RelationClasses.Schema_WR_UniqueColumnRelations Relations
		{
			// Each access builds a new relations object, so results should be kept rather than
			// fetched in a loop.
			get	{ return new ALROREX.Infrastructure.DAL.RelationClasses.Schema_WR_UniqueColumnRelations(); }
		}

		/// <summary>Gets the custom properties of this entity type.</summary>
		/// <returns>A dictionary of custom property name and custom property value</returns>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Gets the custom properties of this entity type.</summary>
		/// <returns>A dictionary of custom property name and custom property value</returns>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}
		
		/// <summary>Gets the custom properties of this entity type's fields.</summary>
		/// <returns>A dictionary per field with custom property names and custom property values for that field</returns>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>Gets the custom properties of this entity instance's fields.</summary>
		/// <returns>A dictionary per field with custom property names and custom property values for that field</returns>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}		

		/// <summary>The ID property of the Entity Schema_WR_UniqueColumn<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Schema_WR_UniqueColumn"."ID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public override System.Int32 ID
		{
			// The ID is a non-nullable identity primary key, so the cast to Int32 assumes a value
			// is present.
			get { return (System.Int32)GetValue((int)Schema_WR_UniqueColumnFieldIndex.ID, true); }
			set	{ SetValue((int)Schema_WR_UniqueColumnFieldIndex.ID, value); }
		}

        /// <summary>The UniqueGroup property of the Entity Schema_WR_UniqueColumn<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Schema_WR_UniqueColumn"."Unique"<br/>View field characteristics (type, precision, scale, length): Varchar, 0, 0, 1073741823.<br/>View field behavior characteristics (is nullable): true</remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification="Disagreement on may affect generated equals usability")]
		public virtual string UniqueGroup
		{
			// UniqueGroup maps to the nullable "Unique" column and may return null.
			get { return (string)GetValue((int)Schema_WR_UniqueColumnFieldIndex.UniqueGroup, true); }
			set	{ SetValue((int)Schema_WR_UniqueColumnFieldIndex.UniqueGroup, value); }
		}

		/// <summary>Gets the inheritance hierarchy type of this entity.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// TargetPerEntity means this subtype's fields live in their own table, joined to the
			// supertype table on the key.
			get { return InheritanceHierarchyType.TargetPerEntity; }
		}

		/// <summary>Gets if this entity is a sub-type (= not the root type of the hierarchy) in a TargetPerEntity / column indicated type hierarchy.</summary>
		protected override bool LLBLGenProIsSubType
		{
			// Always a subtype; the root of the hierarchy is Schema_WRColumnBaseEntity or above.
			get { return true;}
		}

		/// <summary>Gets the EntityType value of this entity instance</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)EntityType.Schema_WR_UniqueColumnEntity; } 
		}

		/// <summary>Models; stores the member names of the referenced entities.</summary>
		public static class MemberNames
		{
			// Members of related UniqueColumnEntity, as an FK in a 1:1 relation
			
			/// <summary>The static constant for the member with the name: 'ColumnID_To_Schema_ColumnBase'.</summary>
			public static readonly string ColumnID_To_Schema_ColumnBase = "ColumnID_To_Schema_ColumnBase";
			/// <summary>The static constant for the member with the name: 'View_SubView_CollectionVia_SubFKColumnID'.</summary>
			public static readonly string View_SubView_CollectionVia_SubFKColumnID = "View_SubView_CollectionVia_SubFKColumnID";
			/// <summary>The static constant for the member with the name: 'View_View_CollectionVia_View_SubView_'.</summary>
			public static readonly string View_View_CollectionVia_View_SubView_ = "View_View_CollectionVia_View_SubView_";
			/// <summary>The static constant for the member with the name: 'View_View_CollectionVia_View_SubView'.</summary>
			public static readonly string View_View_CollectionVia_View_SubView = "View_View_CollectionVia_View_SubView";
		}
	}
}
