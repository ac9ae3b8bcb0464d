using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Schema_FixedColumn'.
	/// </summary>
	[Serializable]
	public class Schema_FixedColumnEntity : Schema_ColumnBaseEntity, ISerializable
	{
		#region Custom Property Hashtable Setup
		private static global::System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary> 
		static Schema_FixedColumnEntity()
		{
			// Runs once per type before first use, so CustomProperties and FieldsCustomProperties
			// are never null when read through the static properties or an instance.
			SetupCustomPropertyHashtables();
		}

		/// <summary> Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Both dictionaries are static and shared by every instance of this type; a change
			// made through CustomProperties or CustomPropertiesOfType is seen by all instances.
			_customProperties = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>>();
			global::System.Collections.Generic.Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			// The only per-field entry is "ID", and its dictionary is empty;
			// FieldsCustomProperties["ID"] therefore returns a dictionary with no entries, while a
			// lookup of any other field name throws KeyNotFoundException.
			_fieldsCustomProperties.Add("ID", fieldHashtable);
		}
		#endregion


		/// <summary> Initializes a new instance of the <see cref="Schema_FixedColumnEntity"/> class.</summary>
		public Schema_FixedColumnEntity()
		{
			// Each constructor sets the same name after the base constructor has run, so the name
			// reported for an instance is this subtype's name, whichever base constructor was
			// used.
			SetName("Schema_FixedColumnEntity");
		}

		/// <summary> Initializes a new instance of the <see cref="Schema_FixedColumnEntity"/> class.</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Schema_FixedColumnEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields):base(fields)
		{
			SetName("Schema_FixedColumnEntity");
		}

		/// <summary> Initializes a new instance of the <see cref="Schema_FixedColumnEntity"/> class.</summary>
		/// <param name="validator">The custom validator object for this Schema_FixedColumnEntity</param>
		public Schema_FixedColumnEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator):base(validator)
		{
			SetName("Schema_FixedColumnEntity");
		}

		/// <summary> Initializes a new instance of the <see cref="Schema_FixedColumnEntity"/> class.</summary>
		/// <param name="iD">PK value for Schema_FixedColumn which data should be fetched into this Schema_FixedColumn object</param>
		public Schema_FixedColumnEntity(System.Int32 iD):base(iD)
		{
			SetName("Schema_FixedColumnEntity");
		}

		/// <summary> Initializes a new instance of the <see cref="Schema_FixedColumnEntity"/> class.</summary>
		/// <param name="iD">PK value for Schema_FixedColumn which data should be fetched into this Schema_FixedColumn object</param>
		/// <param name="validator">The custom validator object for this Schema_FixedColumnEntity</param>
		public Schema_FixedColumnEntity(System.Int32 iD, global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator):base(iD, validator)
		{
			SetName("Schema_FixedColumnEntity");
		}

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Schema_FixedColumnEntity(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// Under the Fast serialization mode field data is not restored through this
			// constructor, so the field-info fixup runs only for the other modes; skipping it in
			// those modes would leave the deserialized fields without their field info.
			if(SerializationHelper.Optimization != global::SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				FixupDeserialization(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance());
			}
		}





		/// <summary>Performs all actions needed for a de-sync setup task when for example a related entity is removed, for the fields related to this entity </summary>
		/// <param name="fieldIndex">Index of the field to de-synch</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary>Returns the inheritance info provider to use for this entity.</summary>
		/// <returns>A reference to the singleton InheritanceInfoProviderSingleton.</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return        ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}
	



		/// <summary>Sets the related entity property to the entity specified.  If the specified entity is null, the foreign key field of the related entity is set to null. </summary>
		/// <remarks>It also sets the back reference of  the specified entity to this entity.</remarks>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 entity)
		{
			base.SetRelatedEntityProperty(propertyName, entity);
		}
	
		/// <summary>Gets the relations this entity has with other entities. Relations with related entities which themselves have NO relation with this entity are not included.</summary>
		/// <param name="fieldName">Name of the field in this entity's set of fields to get the relation of.</param>
		/// <returns>A ORMSupportClasses.RelationCollection instance which contains all queryable relations this entity's corresponding table has with related tables</returns>
		public override global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(System.String fieldName)
		{
			return GetRelationsForField(fieldName);
		}


		/// <summary>Gets the relations this entity has with other entities. Relations with related entities which themselves have NO relation with this entity are not included.</summary>
		public static new global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(System.String fieldName)
		{
			global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relations = new global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// The relation collection created on the line above is discarded and replaced by the
			// base type's result, so this subtype adds no relations of its own for any field name.
			relations = global::ALROREX.Infrastructure.DAL.EntityClasses.Schema_ColumnBaseEntity.GetRelationsForField(fieldName);
			return relations;
		}


		/// <summary>Tests if the relation mapped onto the type property specified (by name) is a one way relation. Db Half of a related entity doesn't know about the entity on the other
		/// side of the relation, it hence can't provide related entities to the entity on the other side of the relation</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>true if the related entity is a persistent one way related entity</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberTest = 0;
			switch (propertyName)
			{
				case null:
					// numberTest is always 0, so a null property name always defers to the base
					// check; any other name falls through to the same base call below.
					return (numberTest > 0) || base.CheckOneWayRelations(null);
			}
			return base.CheckOneWayRelations(propertyName);
		}
	
		/// <summary>Sets the related entity property to the entity specified.  If the specified entity is null, the foreign key field of the related entity is set to null. </summary>
		/// <remarks>It will also set the reverse reference from the <i>relatedEntity</i> to this entity, except when it's a OneWay relation.</remarks>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of the field corresponding to the related entity. This is in the type's own fieldscollection</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName)
		{
			base.SetRelatedEntity(relatedEntity, fieldName);
		}
		
		/// <summary>Unsets the related entity, if present, of the property which has a name equal to the passed in field name.</summary>
		/// <param name="relatedEntity">Entity which is related to this entity</param>
		/// <param name="fieldName">field name in the fieldscollection of this entity, which points to the related entity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
		}
	



	
		/// <summary>Gets a list of all entities which depend on this entity instance. Depending entities are entities which should be saved after this entity.</summary>
		/// <returns>EntityCollection instance containing all depending Entities of this instance. An empty list is returned when there are no depending entities.</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities()
		{
			// A new list is returned on each call, so callers may modify the result without
			// affecting the base entity's own lists.
			global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			toReturn.AddRange(base.GetDependingRelatedEntities());
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity instance depends on, is depended on by and all entities in the entity model  which have a directly reference to this entity type by code.</summary>
		/// <returns>EntityCollection instance containing all depending Entities, depended on Entities and entities which have a referential constraint to this entity type using codeOf this instance. An empty list is returned when there are no dependent entities.</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities()
		{
			global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			toReturn.AddRange(base.GetDependentRelatedEntities());
			return toReturn;
		}


		/// <summary>Gets a list of all EntityCollection instances which are directly referenced by this Entity.</summary>
		/// <returns>EntityCollection instances containing all EntityCollection instances which are directly referenced by this Entity. An empty list is returned when there are no directly related EntityCollection instances.</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections()
		{
			global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> toReturn = new global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>();
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}


		/// <summary>Gets the inheritance info for this entity type. Needed for deserialization of entities which use inheritance.</summary>
		/// <returns>The inheritance info of this entity type</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override global::SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfo GetInheritanceInfo()
		{
			// The second argument false selects the inheritance info for this exact type name; the
			// name string must match the name registered with the inheritance provider or the
			// lookup will not find it.
			return        ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_FixedColumnEntity", false);
		}
	  

		/// <summary>Gets the filter which limits a fetch to instances of this entity type.</summary>
		/// <returns>The predicate expression filtering on this entity type</returns>
		public static new global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression GetEntityTypeFilter()
		{
			return        ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_FixedColumnEntity", false);
		}


		/// <summary>Gets the filter which limits a fetch to instances of this entity type.</summary>
		/// <param name="negate">If true, the filter is negated.</param>
		/// <returns>The predicate expression filtering on this entity type</returns>
		public static new global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// With negate set to true the filter matches rows that are not of this entity type,
			// which lets a fetch on the base type exclude fixed columns.
			return        ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("Schema_FixedColumnEntity", negate);
		}


		#region Custom Methods

		/// <summary>Implements the GetObjectData from base.</summary>
		/// <param name="info">serialization info</param>
		/// <param name="context">context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// This branch is empty; both serialization modes go straight to the base
			// implementation below, so this type writes no extra data of its own.
			if(SerializationHelper.Optimization != global::SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
			}

			base.GetObjectData(info, context);
		}
		/// <summary>Tests the original field value of the field with the fieldIndex specified, for null. If the entity is new, the current value of the field is tested instead. For entities which
		/// are not new but fetched using polymorphic elements from the database, it's possible the field is not fetched so the value is not available. For these fields the database will provide
		/// the response it didn't return any value which is then tested for null. This method should not be called in that case.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if the original field value is null</returns>
		public bool TestOriginalFieldValueForNull(Schema_FixedColumnFieldIndex fieldIndex)
		{
			// Despite the description above, this reads IsNull on the field at the given index, so
			// the result reflects that field object's null flag.
			return (this.Fields[(int)fieldIndex].IsNull);
		}


		/// <summary>Tests if the current field value is null or empty. Multi platform version, which allows to check for a variable in the FieldIndex enum instead
		/// of the field name in string form.</summary>
		/// <param name="fieldIndex">Index of the field which has to be tested for null or empty</param>
		/// <returns>true if current field value is null or empty, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(Schema_FixedColumnFieldIndex fieldIndex)
		{
			// The enum value is cast to int, so it must match the field's index in the Fields
			// collection created by CreateFields.
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary> Will check if this instance is a subType, or the same Type as the <i>typeOfEntity</i> value passed in.
		/// The value passed in is an enum value of the type EntityType which is part of this namespace</summary>
		/// <param name="typeOfEntity">Type value to test.</param>
		/// <returns>true if this instance is of <i>typeOfEntity</i>'s type or a subtype of it, otherwise false.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
        {
			// The int is cast to EntityType and converted to its name, so it must be a defined
			// EntityType value; an undefined number becomes its digits as a string and will not
			// match any registered entity name.
			return        ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("Schema_FixedColumnEntity", ((EntityType)typeOfEntity).ToString());
		} 
		#endregion


		/// <summary>Gets a collection of IEntityRelation implementations, which represent all the relations of Schema_FixedColumn.</summary>
		/// <returns>A collection of IEntityRelation objects which contains all the relation objects that Schema_FixedColumn has with other Entities.</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// A new relations object is created on every call, so each caller gets its own
			// relation list.
			return new ALROREX.Infrastructure.DAL.RelationClasses.Schema_FixedColumnRelations().GetAllRelations();
		}


		#region Class Property Declarations



		/// <summary> The custom properties for this entity type.</summary>
		public static global::System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Returns a hashtable with custom properties for the type represented by the entity implementing this interface.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override global::System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>Represents the collection of custom properties for the fields in the field hashtable. Is ordered on the same index as the fields in the FieldsArray</summary>
		public static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Returns a hashtable with the custom properties of the fields for the type represented by the entity implementing this interface</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		
		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// The factory comes from a shared cache keyed by the factory type, so repeated calls
			// do not create a new factory each time.
			return EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.Schema_FixedColumnEntityFactory));
		}

		/// <summary>Adds the member collections to queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Gets from member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Determines whether this instance has populated member entity collections. Not for external use.</summary>
		/// <returns>
		///     <c>true</c> if this instance has populated member entity collections; otherwise, <c>false</c>.
		/// </returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		/// <summary>Gathers all related data objects, via the relations this object has.</summary>
		/// <returns>
		/// Dictionary with per relation name (key) found, the object related to this entity (value). Objects are one of type IEntity, IEntityCollection
		/// </returns>
		public override global::System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			global::System.Collections.Generic.Dictionary<string, object> toReturn = base.GetRelatedData();
			return toReturn;
		}

		/// <summary>Adds the internals to the Queue passed in, ready for persistence</summary>
		protected override void AddInternalsToContext()
		{
			base.AddInternalsToContext();
		}
		
		/// <summary>Initializes all class member variables used by this entity (also by its subclasses) upon construction. Every class should have its own InitClassMembers method, to init
		/// its own member variables</summary>
		protected override void InitClassMembers()
		{
			base.InitClassMembers();
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Schema_FixedColumnEntity </param>
		/// <param name="fields">Fields of this entity</param>
		protected override void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			base.InitClassEmpty(validator, fields);
		}
		
		#endregion

		#region Property Declarations

		/// <summary>Gets the FieldCollection for this entity, containing the supported IFieldInfo objects.</summary>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			// The field set is built from this type's EntityType value, which must agree with
			// LLBLGenProEntityTypeValue below.
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.Schema_FixedColumnEntity);
		}

		/// <summary> Creates a new ITypeDefaultValue instance which has the type specific (duplicate field) default values inside, so the object can be inited with these values instead of nulls</summary>
		protected override  global::SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ALROREX.Infrastructure.DAL.HelperClasses.TypeDefaultValue();
		}
		
		/// <summary>The RelationCollection this entity has with other entities</summary>
		public static ALROREX.Infrastructure.DAL.RelationClasses.Schema_FixedColumnRelations Relations
		{
			// Each read creates a new relations object, and each relation property on it builds a
			// new relation, so callers may alter what they get without affecting other callers.
			get	{ return new ALROREX.Infrastructure.DAL.RelationClasses.Schema_FixedColumnRelations();}
		}


		/// <summary>The ID property of the Entity Schema_FixedColumn<br/><br/></summary>
		public override System.Int32 ID
		{
			// ID is overridden so it is read and written through this type's own field index; the
			// value is cast straight to Int32, which assumes the field holds a non-null integer.
			get { return (System.Int32)GetValue((int)Schema_FixedColumnFieldIndex.ID, true); }
			set	{ SetValue((int)Schema_FixedColumnFieldIndex.ID, value); }		}




		/// <summary>Gets the inheritance hierarchy type of this entity.</summary>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return global::SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.TargetPerEntity;}}

		/// <summary>Gets a value indicating whether this entity instance is a subtype in an inheritance structure.</summary>
		protected override bool LLBLGenProIsSubType { get { return true;}}


		/// <summary>Gets the value of the LLBLGen Pro EntityTypeValue for this instance. </summary>
		/// <remarks>Only useful in entity inheritance scenarios. Read-only property.</remarks>
		[XmlIgnore]		// XmlSerializer disabled for this property. XmlSerializer can't handle properties without a public setter.
		[Browsable(false)]
		public override System.Int32 LLBLGenProEntityTypeValue 
		{ 
			get 
			{
				// Read-only value; it is the same EntityType member used by CreateFields, which
				// keeps the type value and the field set in step.
				return (int)ALROREX.Infrastructure.DAL.EntityType.Schema_FixedColumnEntity;
			}
		}

		#endregion

		#region MemberNames
		/// <summary>Names of the members which represent related entities.</summary>
		public static class MemberNames
		{
			/// <summary>Member name TableID_To_Schema_TableBase</summary>
			public static readonly string TableID_To_Schema_TableBase = "TableID_To_Schema_TableBase";
			/// <summary>Member name Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID</summary>
			public static readonly string Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID = "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID";
			/// <summary>Member name Schema_WRColumnBase_CollectionVia_ColumnID</summary>
			public static readonly string Schema_WRColumnBase_CollectionVia_ColumnID = "Schema_WRColumnBase_CollectionVia_ColumnID";
		}
		#endregion

	}
}
