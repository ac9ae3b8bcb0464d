///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 5.5
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Profile_HiddenColumn'.<br/><br/></summary>
	[Serializable]
	public class Profile_HiddenColumnEntity : CommonEntityBase, ISerializable
		
	{
		private Profile_ProfileEntity _profileID_To_Profile_Profile;
		private View_WR_ColumnEntity _viewColumnID_To_View_WR_Column;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of relations to other entities, split per type. This can be used for intellisense purposes</summary>
		public static class MemberNames
		{
			/// <summary>Member name ProfileID_To_Profile_Profile</summary>
			public static readonly string ProfileID_To_Profile_Profile = "ProfileID_To_Profile_Profile";
			/// <summary>Member name ViewColumnID_To_View_WR_Column</summary>
			public static readonly string ViewColumnID_To_View_WR_Column = "ViewColumnID_To_View_WR_Column";

		}

		#region Static Constructor
		
		/// <summary>
		/// Fills the static custom property tables once per type, before any instance or static
		/// accessor uses them.
		/// </summary>
		static Profile_HiddenColumnEntity()
		{
			SetupCustomPropertyHashtables();
		}
		#endregion
		
		/// <summary>Initializes a new instance of the <see cref="Profile_HiddenColumnEntity"/> class.</summary>
		public Profile_HiddenColumnEntity():base("Profile_HiddenColumnEntity")
		{
			// Starts as a new entity with freshly created fields.
			InitClassEmpty(null, CreateFields());
		}

		/// <summary>Initializes a new instance of the <see cref="Profile_HiddenColumnEntity"/> class</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Profile_HiddenColumnEntity(IEntityFields2 fields):base("Profile_HiddenColumnEntity")
		{
			// Uses the caller's fields object as given. The entity is still marked IsNew.
			InitClassEmpty(null, fields);
		}

		/// <summary>Initializes a new instance of the <see cref="Profile_HiddenColumnEntity"/> class. If validator is not null, it will be associated with the entity.</summary>
		/// <param name="validator">The validator object for this Profile_HiddenColumnEntity</param>
		public Profile_HiddenColumnEntity(IValidator validator):base("Profile_HiddenColumnEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
		
		/// <summary>Initializes a new instance of the <see cref="Profile_HiddenColumnEntity"/> class.</summary>
		/// <param name="iD">PK value for Profile_HiddenColumn which data should be fetched into this Profile_HiddenColumn object</param>
		public Profile_HiddenColumnEntity(System.Int32 iD):base("Profile_HiddenColumnEntity")
		{
			InitClassEmpty(null, CreateFields());
			// Only the PK is assigned here. The object stays IsNew until it is fetched.
			this.ID = iD;
		}
		
		/// <summary>Initializes a new instance of the <see cref="Profile_HiddenColumnEntity"/> class.</summary>
		/// <param name="iD">PK value for Profile_HiddenColumn which data should be fetched into this Profile_HiddenColumn object</param>
		/// <param name="validator">The custom validator object for this Profile_HiddenColumnEntity</param>
		public Profile_HiddenColumnEntity(System.Int32 iD, IValidator validator):base("Profile_HiddenColumnEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}
		
		/// <summary>Protected CTor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Profile_HiddenColumnEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// With Fast optimization the base class serializes the graph itself, so these named
			// values are neither written nor read. That keeps this branch in step with
			// GetObjectData.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// The key names must match those written in GetObjectData exactly, or GetValue
				// throws.
				this._profileID_To_Profile_Profile = (Profile_ProfileEntity)info.GetValue("_profileID_To_Profile_Profile", typeof(Profile_ProfileEntity));
				if(this._profileID_To_Profile_Profile!=null)
				{
					// Event handlers are not serialized, so the AfterSave subscription is re-added
					// by hand for each related entity that came back non-null.
					this._profileID_To_Profile_Profile.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				this._viewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)info.GetValue("_viewColumnID_To_View_WR_Column", typeof(View_WR_ColumnEntity));
				if(this._viewColumnID_To_View_WR_Column!=null)
				{
					this._viewColumnID_To_View_WR_Column.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				// Must run after both related references are restored, since the fixup works over
				// the rebuilt fields and links.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Desynchronizes all related internal fields in entity fields representing a FK related to this entity.</summary>
		/// <remarks>Not all related fields in related entities are desynchronized!</remarks>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// A direct change to an FK field breaks the matching object link. signalRelatedEntity
			// is true so the related entity forgets this row. resetFKFields is false so the value
			// just written is not wiped.
			switch ((Profile_HiddenColumnFieldIndex)fieldIndex)
			{
				case Profile_HiddenColumnFieldIndex.ProfileID:
					// ProfileID no longer matches the cached profile object, so that link is
					// dropped.
					DesetupSyncProfileID_To_Profile_Profile(true, false);
					break;
				case Profile_HiddenColumnFieldIndex.ViewColumnID:
					// ViewColumnID no longer matches the cached column object, so that link is
					// dropped.
					DesetupSyncViewColumnID_To_View_WR_Column(true, false);
					break;
				default:
					// Fields that are not FKs are handled by the base class.
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. Is static, but accessible through the instance of the entity.</summary>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by DataAccessAdapter.FetchEntityCollection to set already fetched entities to newly fetched entities.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "ProfileID_To_Profile_Profile":
					// The cast fails with InvalidCastException if the entity passed does not match
					// the property's type. Unknown names are ignored.
					this.ProfileID_To_Profile_Profile = (Profile_ProfileEntity)entity;
					break;
				case "ViewColumnID_To_View_WR_Column":
					this.ViewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)entity;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Instance wrapper over the static lookup. It returns an empty collection for unknown
		/// names.
		/// </summary>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return Profile_HiddenColumnEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations the property with the name specified has with other entities. </summary>
		/// <param name="fieldName">Name of the property of which to get the relations.</param>
		/// <remarks>Used by the entity collection fetch logic.</remarks>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// Each call builds a fresh collection. An unknown field name yields an empty one, not
			// null.
			RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{
				case "ProfileID_To_Profile_Profile":
					relations.Add(Profile_HiddenColumnEntity.Relations.Profile_ProfileEntityUsingProfileID);
					break;
				case "ViewColumnID_To_View_WR_Column":
					relations.Add(Profile_HiddenColumnEntity.Relations.View_WR_ColumnEntityUsingViewColumnID);
					break;
				default:
					break;
			}
			return relations;
		}

		/// <summary>Checks whether the property is part of a one-way relation. This entity has none of its own, so the base class decides.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// This entity declares no one-way relations, so the count stays 0 and the result
			// depends on the base class.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default:
					break;
			}
			return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(propertyName));
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by DataAccessAdapter.FetchEntityCollection and property setters.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ProfileID_To_Profile_Profile":
					// Funnels into SetupSync, which drops any previous profile before linking this
					// one.
					SetupSyncProfileID_To_Profile_Profile(relatedEntity);
					break;
				case "ViewColumnID_To_View_WR_Column":
					SetupSyncViewColumnID_To_View_WR_Column(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property which relates to the name specified. If the property is a collection, it will remove the entity specified from the collection</summary>
		/// <remarks>Used by several methods, like DesetupSync.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ProfileID_To_Profile_Profile":
					// Called back from the related side. signalRelatedEntity is false so the
					// profile is not told again, which would loop. resetFKFields is true, so
					// ProfileID is reset.
					DesetupSyncProfileID_To_Profile_Profile(false, true);
					break;
				case "ViewColumnID_To_View_WR_Column":
					// No re-signal to the column, which avoids recursion. ViewColumnID is reset.
					DesetupSyncViewColumnID_To_View_WR_Column(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities which depend on the current entity. So all entities with an FK pointing to the current entity. </summary>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// Always empty, because no entity holds an FK to this row.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities on which the current entity depends, which means: all entities this entity has an FK to.</summary>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			// Lists only links that are set. With neither profile nor column set, the result is
			// empty.
			List<IEntity2> toReturn = new List<IEntity2>();
			if(this._profileID_To_Profile_Profile != null)
			{
				toReturn.Add(this._profileID_To_Profile_Profile);
			}
			if(this._viewColumnID_To_View_WR_Column != null)
			{
				toReturn.Add(this._viewColumnID_To_View_WR_Column);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}
		
		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Mirrors the deserialization constructor: related entities are written only outside
			// Fast mode.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A row marked for deletion is serialized without its related entities, so they
				// come back as null.
				info.AddValue("_profileID_To_Profile_Profile", (!this.MarkedForDeletion?this._profileID_To_Profile_Profile:null));
				info.AddValue("_viewColumnID_To_View_WR_Column", (!this.MarkedForDeletion?this._viewColumnID_To_View_WR_Column:null));
			}
			base.GetObjectData(info, context);
		}
		/// <summary>Returns true if the original value for the field with the fieldIndex passed in is NULL</summary>
		/// <param name="fieldIndex">Fieldindex of the field to check</param>
		/// <returns>true if the field's original value is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(Profile_HiddenColumnFieldIndex fieldIndex)
		{
			// Reads IsNull from the fields object, which is what the summary calls the original
			// value.
			return (this.Fields[(int)fieldIndex].IsNull);
		}
		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not set.</summary>
		/// <param name="fieldIndex">fieldIndex of the field to check</param>
		/// <returns>true if the field's value isn't set yet, or represents null (nullable fields only).</returns>
		public bool TestCurrentFieldValueForNull(Profile_HiddenColumnFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		/// <summary>Gets all relations of this entity, with the exception of relations to entities of a subtype. </summary>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Profile_HiddenColumnRelations().GetAllRelations();
		}
		/// <summary>Retrieves the related entities of type 'Profile_ProfileEntity' which are related to this entity (the corresponding FK field of which points to this entity), using relation 'ProfileID_To_Profile_Profile'</summary>
		public virtual IRelationPredicateBucket GetRelationInfoProfileID_To_Profile_Profile()
		{
			// Builds the filter from the current ProfileID, not from the cached profile object.
			// This gives a bucket matching Profile_Profile.ID to that value.
			IRelationPredicateBucket bucket = new RelationPredicateBucket(Profile_ProfileFields.ID == this.ProfileID);
			return bucket;
		}

		/// <summary>Retrieves the related entities of type 'View_WR_ColumnEntity' which are related to this entity (the corresponding FK field of which points to this entity), using relation 'ViewColumnID_To_View_WR_Column'</summary>
		public virtual IRelationPredicateBucket GetRelationInfoViewColumnID_To_View_WR_Column()
		{
			// Filter on View_WR_Column.ID equal to the current ViewColumnID.
			IRelationPredicateBucket bucket = new RelationPredicateBucket(View_WR_ColumnFields.ID == this.ViewColumnID);
			return bucket;
		}
	
		/// <summary>Creates the entity fields object for the Profile_HiddenColumnEntity class.</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.Profile_HiddenColumnEntity);
		}
				
		/// <summary>Creates a new TypeDefaultValue instance.</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider() { return new TypeDefaultValue(); }

		/// <summary> Creates a new, empty Profile_HiddenColumnEntity object.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Profile_HiddenColumnEntityFactory));
		}

		/// <summary>Adds the member collections to the collections queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue) 
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary>Gets the member collections queue from the queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary>Determines whether the entity has populated member collections</summary>
		/// <returns>true if the entity has populated member collections.</returns>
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

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// Both keys are always present. A value is null when that link is not set.
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ProfileID_To_Profile_Profile", _profileID_To_Profile_Profile);
			toReturn.Add("ViewColumnID_To_View_WR_Column", _viewColumnID_To_View_WR_Column);
			return toReturn;
		}

		/// <summary>Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			// Only links that are set are moved into this entity's context.
			if(_profileID_To_Profile_Profile!=null)
			{
				_profileID_To_Profile_Profile.ActiveContext = this.ActiveContext;
			}
			if(_viewColumnID_To_View_WR_Column!=null)
			{
				_viewColumnID_To_View_WR_Column.ActiveContext = this.ActiveContext;
			}
		}
		#region Class Property Declarations

		/// <summary>Gets the Relations object with the information about the relations this entity has with other entities. </summary>
		public static Profile_HiddenColumnRelations Relations
		{
			// A new relations object is created on every access.
			get	{ return new Profile_HiddenColumnRelations(); }
		}
		
		/// <summary>Gets the custom properties for this entity type</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Profile_ProfileEntity' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathProfileID_To_Profile_Profile
		{
			// The relation comes from GetRelationsForField, and index 0 is its only entry.
			// Renaming the "ProfileID_To_Profile_Profile" key there without changing it here
			// throws an out-of-range error.
			get	{ return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(Profile_ProfileEntityFactory))), (IEntityRelation)GetRelationsForField("ProfileID_To_Profile_Profile")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Profile_HiddenColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Profile_ProfileEntity, 0, null, null, null, null, "ProfileID_To_Profile_Profile", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_WR_ColumnEntity' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathViewColumnID_To_View_WR_Column
		{
			// Depends in the same way on the "ViewColumnID_To_View_WR_Column" key returning
			// exactly one relation.
			get	{ return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(View_WR_ColumnEntityFactory))), (IEntityRelation)GetRelationsForField("ViewColumnID_To_View_WR_Column")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Profile_HiddenColumnEntity, (int)ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity, 0, null, null, null, null, "ViewColumnID_To_View_WR_Column", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}
		
		/// <summary>Gets the custom properties of this entity type. Proxy for static member Profile_HiddenColumnEntity.CustomProperties</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get	{ return Profile_HiddenColumnEntity.CustomProperties;}
		}

		/// <summary>Gets the custom properties for the fields laid out in a hashtable: key is field name, value is hashtable with custom properties for a field, key is custom property name, value is property value. Proxy for static member Profile_HiddenColumnEntity.FieldsCustomProperties</summary>
		/// <remarks>Is available primarily for databinding purposes</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}
		
		/// <summary>Gets the custom properties for the fields laid out in a hashtable: key is field name, value is hashtable with custom properties for a field, key is custom property name, value is property value. Proxy for static member Profile_HiddenColumnEntity.FieldsCustomProperties.</summary>
		/// <remarks>Is available primarily for databinding purposes</remarks>
		[XmlIgnore, Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>The ID property of the Entity Profile_HiddenColumn<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Profile_HiddenColumn"."ID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int32 ID
		{ 
			// ID is the identity PK. Setting it through a constructor only marks which row to
			// fetch; it does not load data.
			get { return (System.Int32)GetValue((int)Profile_HiddenColumnFieldIndex.ID, true); }
			set	{ SetValue((int)Profile_HiddenColumnFieldIndex.ID, value); }		}

		/// <summary>The ProfileID property of the Entity Profile_HiddenColumn<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Profile_HiddenColumn"."ProfileID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ProfileID
		{ 
			get { return (System.Int32)GetValue((int)Profile_HiddenColumnFieldIndex.ProfileID, true); }
			set	{ SetValue((int)Profile_HiddenColumnFieldIndex.ProfileID, value); }		}

		/// <summary>The ViewColumnID property of the Entity Profile_HiddenColumn<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Profile_HiddenColumn"."ViewColumnID".<br/>Table field type characteristics (type, precision, scale, length): INT, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 ViewColumnID
		{ 
			get { return (System.Int32)GetValue((int)Profile_HiddenColumnFieldIndex.ViewColumnID, true); }
			set	{ SetValue((int)Profile_HiddenColumnFieldIndex.ViewColumnID, value); }		}

		/// <summary> Gets / sets related entity of type 'Profile_ProfileEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual Profile_ProfileEntity ProfileID_To_Profile_Profile
		{
			get	{ return _profileID_To_Profile_Profile; }
			set
			{
				// During deserialization only the local link is rebuilt. The related side is not
				// asked to add this row, because its own collections are being restored at the
				// same time.
				if(this.IsDeserializing)
				{
					SetupSyncProfileID_To_Profile_Profile(value);
				}
				else
				{
					// Setting null does not clear the field here. It asks the current profile to
					// unset this row, and that side is expected to call back into
					// UnsetRelatedEntity on this entity.
					if(value==null)
					{
						if(_profileID_To_Profile_Profile != null)
						{
							_profileID_To_Profile_Profile.UnsetRelatedEntity(this, "Profile_HiddenColumn_CollectionVia_ProfileID");
						}
					}
					else
					{
						// A new, different profile is linked by going through the profile's
						// SetRelatedEntity. That keeps its collection and this reference
						// consistent from one entry point. The same instance is skipped.
						if(_profileID_To_Profile_Profile!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Profile_HiddenColumn_CollectionVia_ProfileID");
						}
					}
				}
			}
		}

		/// <summary> Gets / sets related entity of type 'View_WR_ColumnEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual View_WR_ColumnEntity ViewColumnID_To_View_WR_Column
		{
			get	{ return _viewColumnID_To_View_WR_Column; }
			set
			{
				// The same deserialization shortcut as for the profile link.
				if(this.IsDeserializing)
				{
					SetupSyncViewColumnID_To_View_WR_Column(value);
				}
				else
				{
					// Clearing goes through the old column, so both sides drop the link together.
					if(value==null)
					{
						if(_viewColumnID_To_View_WR_Column != null)
						{
							_viewColumnID_To_View_WR_Column.UnsetRelatedEntity(this, "Profile_HiddenColumn_CollectionVia_ViewColumnID");
						}
					}
					else
					{
						// A different column is linked through the column's own SetRelatedEntity.
						// The same instance is ignored.
						if(_viewColumnID_To_View_WR_Column!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Profile_HiddenColumn_CollectionVia_ViewColumnID");
						}
					}
				}
			}
		}

		/// <summary>Gets a value indicating whether the entity is part of an inheritance hierarchy.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary>Returns false as this entity isn't a subtype in an inheritance hierarchy.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Returns the Entity Type value of this entity. Is used for Public Private logic internally. </summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.Profile_HiddenColumnEntity; }
		}
		#endregion
		#region Custom Entity code
		/// <summary>
		/// Resets both related links, then runs dependency injection, and only after that raises
		/// the completion hook, so the hook sees the injected state.
		/// </summary>
		protected virtual void InitClassMembers()
		{
			_profileID_To_Profile_Profile = null;
			_viewColumnID_To_View_WR_Column = null;
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		
		/// <summary>Creates the ArrayList bucket object for datafields. Currently contains datafields from 'Default' designertype.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// The tables are empty per field and exist only so that lookups by field name succeed.
			// Each field gets its own dictionary, not a shared one.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ProfileID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ViewColumnID", fieldHashtable);
		}
		
		/// <summary>Removes the sync logic for member _profileID_To_Profile_Profile</summary>
		private void DesetupSyncProfileID_To_Profile_Profile(bool signalRelatedEntity, bool resetFKFields)
		{
			// Detaches from the current profile: unhooks the change handler and, when
			// signalRelatedEntity is true, asks the profile to drop this row from its
			// "Profile_HiddenColumn_CollectionVia_ProfileID" side. resetFKFields decides whether
			// ProfileID is reset as well. The back-reference is cleared only after this call,
			// because the call needs the old instance.
			this.PerformDesetupSyncRelatedEntity( _profileID_To_Profile_Profile, new PropertyChangedEventHandler( OnProfileID_To_Profile_ProfilePropertyChanged ), "ProfileID_To_Profile_Profile", Profile_HiddenColumnEntity.Relations.Profile_ProfileEntityUsingProfileID, true, signalRelatedEntity, "Profile_HiddenColumn_CollectionVia_ProfileID", resetFKFields, new int[] { (int)Profile_HiddenColumnFieldIndex.ProfileID } );		
			// Cleared last, so a later SetupSync comparison sees no current profile.
			_profileID_To_Profile_Profile = null;
		}
		
		/// <summary>setups the sync logic for member _profileID_To_Profile_Profile</summary>
		private void SetupSyncProfileID_To_Profile_Profile(IEntity2 relatedEntity)
		{
			// The reference comparison makes setting the same instance twice a no-op. Without it,
			// the desync below would run and could reset ProfileID for an entity that is being
			// kept.
			if(_profileID_To_Profile_Profile!=relatedEntity)
			{		
				// The old link must be torn down, with the FK reset, before the new one is stored.
				// Otherwise the old profile would keep this row in its collection and its handler
				// would stay attached.
				DesetupSyncProfileID_To_Profile_Profile(true, true);
				_profileID_To_Profile_Profile = (Profile_ProfileEntity)relatedEntity;
				// Hooks the new profile after the field is assigned, because the base class reads
				// the relation through the stored instance. The empty string array means no fields
				// are copied back from the profile by name.
				this.PerformSetupSyncRelatedEntity( _profileID_To_Profile_Profile, new PropertyChangedEventHandler( OnProfileID_To_Profile_ProfilePropertyChanged ), "ProfileID_To_Profile_Profile", Profile_HiddenColumnEntity.Relations.Profile_ProfileEntityUsingProfileID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are sent from entities related to this entity through a relation of which the referenced entity is a PK side. </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void OnProfileID_To_Profile_ProfilePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// No profile property is mirrored here, so every notification is ignored.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Removes the sync logic for member _viewColumnID_To_View_WR_Column</summary>
		private void DesetupSyncViewColumnID_To_View_WR_Column(bool signalRelatedEntity, bool resetFKFields)
		{
			// Same teardown as for the profile link, applied to the view column: ViewColumnID is
			// the FK field reset when resetFKFields is true. The field must still hold the old
			// column during the call.
			this.PerformDesetupSyncRelatedEntity( _viewColumnID_To_View_WR_Column, new PropertyChangedEventHandler( OnViewColumnID_To_View_WR_ColumnPropertyChanged ), "ViewColumnID_To_View_WR_Column", Profile_HiddenColumnEntity.Relations.View_WR_ColumnEntityUsingViewColumnID, true, signalRelatedEntity, "Profile_HiddenColumn_CollectionVia_ViewColumnID", resetFKFields, new int[] { (int)Profile_HiddenColumnFieldIndex.ViewColumnID } );		
			_viewColumnID_To_View_WR_Column = null;
		}
		
		/// <summary>setups the sync logic for member _viewColumnID_To_View_WR_Column</summary>
		private void SetupSyncViewColumnID_To_View_WR_Column(IEntity2 relatedEntity)
		{
			// Reassigning the same column instance does nothing. This prevents a needless desync
			// and reset of ViewColumnID.
			if(_viewColumnID_To_View_WR_Column!=relatedEntity)
			{		
				// Tear down the previous column link, signalling it and resetting the FK, before
				// storing the replacement.
				DesetupSyncViewColumnID_To_View_WR_Column(true, true);
				_viewColumnID_To_View_WR_Column = (View_WR_ColumnEntity)relatedEntity;
				// Registers the new column and its change handler. No named fields are synced back
				// from the column.
				this.PerformSetupSyncRelatedEntity( _viewColumnID_To_View_WR_Column, new PropertyChangedEventHandler( OnViewColumnID_To_View_WR_ColumnPropertyChanged ), "ViewColumnID_To_View_WR_Column", Profile_HiddenColumnEntity.Relations.View_WR_ColumnEntityUsingViewColumnID, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are sent from entities related to this entity through a relation of which the referenced entity is a PK side. </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void OnViewColumnID_To_View_WR_ColumnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// No column property is mirrored here, so every notification is ignored.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		/// <summary>initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">Validator object for this entity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// OnInitializing runs before Fields is assigned. The fields must be set before IsNew
			// and the validator, since later setters work on them.
			OnInitializing();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;

			// Member links are reset after the fields exist, so PerformDependencyInjection sees a
			// fully initialised entity.
			InitClassMembers();

			OnInitialized();
		}

		#endregion
		
		#region Included code

		#endregion
	}
}
