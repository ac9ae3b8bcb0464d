using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;

using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using System.ComponentModel;


namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'ACL_Role'.<br/><br/></summary>
	[Serializable]
	public class ACL_RoleEntity : CommonEntityBase, ISerializable , IEntityWithAutoIntPK		{

		private EntityCollection<ACL_AllowDenyEntity>		_aCL_AllowDeny_CollectionVia_RoleId;
		private EntityCollection<ACL_RoleInRoleEntity>		_aCL_RoleInRole_CollectionVia_ParentRoleId;
		private EntityCollection<ACL_RoleInRoleEntity>		_aCL_RoleInRole_CollectionVia_RoleId;
		private EntityCollection<ACL_UserInRoleEntity>		_aCL_UserInRole_CollectionVia_RoleId;
		private EntityCollection<ACL3_AllowDenyEntity>		_aCL3_AllowDeny_CollectionVia_RoleID;
		private EntityCollection<DACL_AllowDenyFieldEntity>		_dACL_AllowDenyField_CollectionVia_RoleId;
		private EntityCollection<DACL_AllowDenyTableEntity>		_dACL_AllowDenyTable_CollectionVia_RoleId;
		private EntityCollection<DACL_FieldEntity>		_dACL_Field_CollectionVia_DACL_AllowDenyField;
		private EntityCollection<DACL_TableEntity>		_dACL_Table_CollectionVia_DACL_AllowDenyTable;
		private ACL_DomainEntity _domainId_To_ACL_Domain;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;





		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is parsed. </summary>
		static ACL_RoleEntity()
		{
			// Runs once per AppDomain before any instance or static member is used, so
			// CustomProperties and FieldsCustomProperties are never null when read.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ACL_RoleEntity():base("ACL_RoleEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		public ACL_RoleEntity(IEntityFields2 fields):base("ACL_RoleEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this ACL_RoleEntity</param>
		public ACL_RoleEntity(IValidator validator):base("ACL_RoleEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
		
		/// <summary> CTor</summary>
		/// <param name="roleId"></param>
		public ACL_RoleEntity(System.Int32 roleId):base("ACL_RoleEntity")
		{
			InitClassEmpty(null, CreateFields());
			// The key is set after initialization, because InitClassEmpty replaces the fields
			// object and would discard an earlier value.
			this.RoleId = roleId;
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this ACL_RoleEntity</param>
		/// <param name="roleId"></param>
		public ACL_RoleEntity(System.Int32 roleId, IValidator validator):base("ACL_RoleEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// Set after InitClassEmpty for the same reason as in the single-argument constructor.
			this.RoleId = roleId;
		}
		
		/// <summary>CTor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected ACL_RoleEntity(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// With Fast serialization the related data is not written by GetObjectData, so none is
			// read back here either; both methods must test the same setting or the names looked
			// up here would not exist in the stream.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_aCL_AllowDeny_CollectionVia_RoleId = (EntityCollection<ACL_AllowDenyEntity>)info.GetValue("_aCL_AllowDeny_CollectionVia_RoleId", typeof(EntityCollection<ACL_AllowDenyEntity>));
				_aCL_RoleInRole_CollectionVia_ParentRoleId = (EntityCollection<ACL_RoleInRoleEntity>)info.GetValue("_aCL_RoleInRole_CollectionVia_ParentRoleId", typeof(EntityCollection<ACL_RoleInRoleEntity>));
				_aCL_RoleInRole_CollectionVia_RoleId = (EntityCollection<ACL_RoleInRoleEntity>)info.GetValue("_aCL_RoleInRole_CollectionVia_RoleId", typeof(EntityCollection<ACL_RoleInRoleEntity>));
				_aCL_UserInRole_CollectionVia_RoleId = (EntityCollection<ACL_UserInRoleEntity>)info.GetValue("_aCL_UserInRole_CollectionVia_RoleId", typeof(EntityCollection<ACL_UserInRoleEntity>));
				_aCL3_AllowDeny_CollectionVia_RoleID = (EntityCollection<ACL3_AllowDenyEntity>)info.GetValue("_aCL3_AllowDeny_CollectionVia_RoleID", typeof(EntityCollection<ACL3_AllowDenyEntity>));
				_dACL_AllowDenyField_CollectionVia_RoleId = (EntityCollection<DACL_AllowDenyFieldEntity>)info.GetValue("_dACL_AllowDenyField_CollectionVia_RoleId", typeof(EntityCollection<DACL_AllowDenyFieldEntity>));
				_dACL_AllowDenyTable_CollectionVia_RoleId = (EntityCollection<DACL_AllowDenyTableEntity>)info.GetValue("_dACL_AllowDenyTable_CollectionVia_RoleId", typeof(EntityCollection<DACL_AllowDenyTableEntity>));
				_dACL_Field_CollectionVia_DACL_AllowDenyField = (EntityCollection<DACL_FieldEntity>)info.GetValue("_dACL_Field_CollectionVia_DACL_AllowDenyField", typeof(EntityCollection<DACL_FieldEntity>));
				_dACL_Table_CollectionVia_DACL_AllowDenyTable = (EntityCollection<DACL_TableEntity>)info.GetValue("_dACL_Table_CollectionVia_DACL_AllowDenyTable", typeof(EntityCollection<DACL_TableEntity>));
				// A null domain is read back when none was set or when the entity was marked for
				// deletion at serialization time, since GetObjectData writes null in both cases.
				_domainId_To_ACL_Domain = (ACL_DomainEntity)info.GetValue("_domainId_To_ACL_Domain", typeof(ACL_DomainEntity));
				if(_domainId_To_ACL_Domain!=null)
				{
					// Rewires the save notification to the restored domain, since event
					// subscriptions are not carried across serialization.
					_domainId_To_ACL_Domain.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				// Runs only after all related members are restored, so the base fix-up sees the
				// complete object graph.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}




		/// <summary>Performs the desync setup when a FK field has been changed. The entity represented by the navigator passed in can be unsynced, depending on the functionality desired by the user. This method is called from within PerformDesyncSetupFKSetPreProcess</summary>
		/// <param name="fieldIndex">The fieldindex of the field which is about to be changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((ACL_RoleFieldIndex)fieldIndex)
			{
				case ACL_RoleFieldIndex.DomainId:
					// Changing DomainId detaches the loaded domain entity and signals it, but
					// leaves the foreign key fields alone, since the new value is what is being
					// set.
					DesetupSyncDomainId_To_ACL_Domain(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. Is ready for use, has to return a valid
		/// instance,except when the entity isn't mapped onto a database object.</summary>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "DomainId_To_ACL_Domain":
					// Assigning through the property routes the change to the domain entity as
					// well, unless the entity is deserializing.
					this.DomainId_To_ACL_Domain = (ACL_DomainEntity)entity;
					break;
				case "ACL_AllowDeny_CollectionVia_RoleId":
					this.ACL_AllowDeny_CollectionVia_RoleId.Add((ACL_AllowDenyEntity)entity);
					break;
				case "ACL_RoleInRole_CollectionVia_ParentRoleId":
					this.ACL_RoleInRole_CollectionVia_ParentRoleId.Add((ACL_RoleInRoleEntity)entity);
					break;
				case "ACL_RoleInRole_CollectionVia_RoleId":
					this.ACL_RoleInRole_CollectionVia_RoleId.Add((ACL_RoleInRoleEntity)entity);
					break;
				case "ACL_UserInRole_CollectionVia_RoleId":
					this.ACL_UserInRole_CollectionVia_RoleId.Add((ACL_UserInRoleEntity)entity);
					break;
				case "ACL3_AllowDeny_CollectionVia_RoleID":
					this.ACL3_AllowDeny_CollectionVia_RoleID.Add((ACL3_AllowDenyEntity)entity);
					break;
				case "DACL_AllowDenyField_CollectionVia_RoleId":
					this.DACL_AllowDenyField_CollectionVia_RoleId.Add((DACL_AllowDenyFieldEntity)entity);
					break;
				case "DACL_AllowDenyTable_CollectionVia_RoleId":
					this.DACL_AllowDenyTable_CollectionVia_RoleId.Add((DACL_AllowDenyTableEntity)entity);
					break;
				case "DACL_Field_CollectionVia_DACL_AllowDenyField":
					// The m:n collections are kept read-only by their getters, so the flag is
					// lifted only for the single Add done by prefetch loading and is set back
					// straight after; if Add throws, the collection is left writable.
					this.DACL_Field_CollectionVia_DACL_AllowDenyField.IsReadOnly=false;
					this.DACL_Field_CollectionVia_DACL_AllowDenyField.Add((DACL_FieldEntity)entity);
					this.DACL_Field_CollectionVia_DACL_AllowDenyField.IsReadOnly=true;
					break;
				case "DACL_Table_CollectionVia_DACL_AllowDenyTable":
					// Same read-only toggle as the field collection above, needed because the
					// getter marks this collection read-only on creation.
					this.DACL_Table_CollectionVia_DACL_AllowDenyTable.IsReadOnly=false;
					this.DACL_Table_CollectionVia_DACL_AllowDenyTable.Add((DACL_TableEntity)entity);
					this.DACL_Table_CollectionVia_DACL_AllowDenyTable.IsReadOnly=true;
					break;
				// Unknown property names are ignored silently; a misspelled name in a prefetch
				// path leaves the data unset without an error.
				default:
					break;
			}
		}


		/// <summary> Gets the relations collection for the property specified.
		/// <remarks> For fieldname ActorBase, gets the relations collection for ActorBaseEntity, for example.</remarks></summary>
		/// <param name="fieldName">Fieldname to slash into Entity type to get the relations collection which represents the relations the target field is mapped onto.</param>
		/// <returns>A Relation collection with all the relation objects which together represent how to navigate from this entity type to the entity indicated by the fieldName</returns> 
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary> Gets the relations collection for the property specified.
		/// <remarks> For fieldname ActorBase, gets the relations collection for ActorBaseEntity, for example.</remarks></summary>
		/// <param name="fieldName">Fieldname to slash into Entity type to get the relations collection which represents the relations the target field is mapped onto.</param>
		/// <returns>A Relation collection with all the relation objects which together represent how to navigate from this entity type to the entity indicated by the fieldName</returns> 
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{
				case "DomainId_To_ACL_Domain":
					relations.Add(ACL_RoleEntity.Relations.ACL_DomainEntityUsingDomainId);
					break;
				case "ACL_AllowDeny_CollectionVia_RoleId":
					relations.Add(ACL_RoleEntity.Relations.ACL_AllowDenyEntityUsingRoleId);
					break;
				case "ACL_RoleInRole_CollectionVia_ParentRoleId":
					relations.Add(ACL_RoleEntity.Relations.ACL_RoleInRoleEntityUsingParentRoleId);
					break;
				case "ACL_RoleInRole_CollectionVia_RoleId":
					relations.Add(ACL_RoleEntity.Relations.ACL_RoleInRoleEntityUsingRoleId);
					break;
				case "ACL_UserInRole_CollectionVia_RoleId":
					relations.Add(ACL_RoleEntity.Relations.ACL_UserInRoleEntityUsingRoleId);
					break;
				case "ACL3_AllowDeny_CollectionVia_RoleID":
					relations.Add(ACL_RoleEntity.Relations.ACL3_AllowDenyEntityUsingRoleID);
					break;
				case "DACL_AllowDenyField_CollectionVia_RoleId":
					relations.Add(ACL_RoleEntity.Relations.DACL_AllowDenyFieldEntityUsingRoleId);
					break;
				case "DACL_AllowDenyTable_CollectionVia_RoleId":
					relations.Add(ACL_RoleEntity.Relations.DACL_AllowDenyTableEntityUsingRoleId);
					break;
				case "DACL_Field_CollectionVia_DACL_AllowDenyField":
					{
						// The alias "ACL_RoleEntity__" on the role side must match the alias used
						// by the RoleId predicate in
						// GetRelationInfoDACL_Field_CollectionVia_DACL_AllowDenyField, and
						// "DACL_AllowDenyField_" links this join to the next one; changing one
						// alias without the other breaks the generated join.
						relations.Add(ACL_RoleEntity.Relations.DACL_AllowDenyFieldEntityUsingRoleId, "ACL_RoleEntity__", "DACL_AllowDenyField_", JoinHint.None);
						// The second hop reuses the intermediate alias "DACL_AllowDenyField_" as
						// its start and leaves the target side unaliased, so the field rows come
						// out under their plain entity name.
						relations.Add(DACL_AllowDenyFieldEntity.Relations.DACL_FieldEntityUsingFieldId, "DACL_AllowDenyField_", string.Empty, JoinHint.None);
						break;
					}
				case "DACL_Table_CollectionVia_DACL_AllowDenyTable":
					{
						// Aliases must match the "ACL_RoleEntity__" alias in
						// GetRelationInfoDACL_Table_CollectionVia_DACL_AllowDenyTable and the
						// intermediate alias on the following line.
						relations.Add(ACL_RoleEntity.Relations.DACL_AllowDenyTableEntityUsingRoleId, "ACL_RoleEntity__", "DACL_AllowDenyTable_", JoinHint.None);
						// Continues from the "DACL_AllowDenyTable_" alias set by the first hop;
						// the table side has no alias.
						relations.Add(DACL_AllowDenyTableEntity.Relations.DACL_TableEntityUsingTableId, "DACL_AllowDenyTable_", string.Empty, JoinHint.None);
						break;
					}
				// An unknown field name yields an empty relation collection, not an error; the
				// prefetch properties index [0] into the result and would fail on such a name.
				default:
					break;
			}
			return relations;
		}

		/// <summary>Determines whether the 1:1 or m:1 related entity property with the name passed is null</summary>
		/// <param name="propertyName">the name of the property to check</param>
		/// <returns>true if the property with the name passed is null, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfNotNulls = 0;
			switch(propertyName)
			{
				// No related entities or only n:1 related entity properties, ignore. 
				default:
					break;
			}
			// With no one-way relations on this entity the count always stays zero, so the answer
			// always comes from the base class.
			return (numberOfNotNulls > 0) ? true : base.CheckOneWayRelations(propertyName);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection. This method doesn't set the inverse related data. </summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DomainId_To_ACL_Domain":
					// Goes through the sync setup rather than a plain assignment so the handler is
					// attached and any previous domain is detached.
					SetupSyncDomainId_To_ACL_Domain(relatedEntity);
					break;
				case "ACL_AllowDeny_CollectionVia_RoleId":
					this.ACL_AllowDeny_CollectionVia_RoleId.Add((ACL_AllowDenyEntity)relatedEntity);
					break;
				case "ACL_RoleInRole_CollectionVia_ParentRoleId":
					this.ACL_RoleInRole_CollectionVia_ParentRoleId.Add((ACL_RoleInRoleEntity)relatedEntity);
					break;
				case "ACL_RoleInRole_CollectionVia_RoleId":
					this.ACL_RoleInRole_CollectionVia_RoleId.Add((ACL_RoleInRoleEntity)relatedEntity);
					break;
				case "ACL_UserInRole_CollectionVia_RoleId":
					this.ACL_UserInRole_CollectionVia_RoleId.Add((ACL_UserInRoleEntity)relatedEntity);
					break;
				case "ACL3_AllowDeny_CollectionVia_RoleID":
					this.ACL3_AllowDeny_CollectionVia_RoleID.Add((ACL3_AllowDenyEntity)relatedEntity);
					break;
				case "DACL_AllowDenyField_CollectionVia_RoleId":
					this.DACL_AllowDenyField_CollectionVia_RoleId.Add((DACL_AllowDenyFieldEntity)relatedEntity);
					break;
				case "DACL_AllowDenyTable_CollectionVia_RoleId":
					this.DACL_AllowDenyTable_CollectionVia_RoleId.Add((DACL_AllowDenyTableEntity)relatedEntity);
					break;
				// The two m:n collections are not handled here, so SetRelatedEntity on them does
				// nothing; they are filled only through SetRelatedEntityProperty.
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]		
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "DomainId_To_ACL_Domain":
					// The inverse side is not signalled here, because the call already comes from
					// that side, but the DomainId foreign key is reset.
					DesetupSyncDomainId_To_ACL_Domain(false, true);
					break;
				case "ACL_AllowDeny_CollectionVia_RoleId":
					base.PerformRelatedEntityRemoval(this.ACL_AllowDeny_CollectionVia_RoleId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ACL_RoleInRole_CollectionVia_ParentRoleId":
					base.PerformRelatedEntityRemoval(this.ACL_RoleInRole_CollectionVia_ParentRoleId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ACL_RoleInRole_CollectionVia_RoleId":
					base.PerformRelatedEntityRemoval(this.ACL_RoleInRole_CollectionVia_RoleId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ACL_UserInRole_CollectionVia_RoleId":
					base.PerformRelatedEntityRemoval(this.ACL_UserInRole_CollectionVia_RoleId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ACL3_AllowDeny_CollectionVia_RoleID":
					base.PerformRelatedEntityRemoval(this.ACL3_AllowDeny_CollectionVia_RoleID, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "DACL_AllowDenyField_CollectionVia_RoleId":
					base.PerformRelatedEntityRemoval(this.DACL_AllowDenyField_CollectionVia_RoleId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "DACL_AllowDenyTable_CollectionVia_RoleId":
					base.PerformRelatedEntityRemoval(this.DACL_AllowDenyTable_CollectionVia_RoleId, relatedEntity, signalRelatedEntityManyToOne);
					break;
				// The m:n collections are not handled, matching SetRelatedEntity.
				default:
					break;
			}
		}
		
		/// <summary>Gets a list of all entities this entity has a relation to, which are subject to delete cascading, directly or indirectly.</summary>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// Always empty: no related entity is deleted in cascade with a role.
			return toReturn;
		}


		/// <summary>Gets a list of all entities which are related to this entity, through a relation which will block deletion of the other entity</summary>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// The domain is listed only when loaded; an unloaded domain is not reported even
			// though DomainId may hold a value.
			if(_domainId_To_ACL_Domain!=null)
			{
				toReturn.Add(_domainId_To_ACL_Domain);
			}
			return toReturn;
		}


		/// <summary>Gets a collection of all member entity collections which this entity has a reference to.</summary>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// The two read-only m:n collections are left out of this list, while the queue methods
			// include them.
			toReturn.Add(this.ACL_AllowDeny_CollectionVia_RoleId);
			toReturn.Add(this.ACL_RoleInRole_CollectionVia_ParentRoleId);
			toReturn.Add(this.ACL_RoleInRole_CollectionVia_RoleId);
			toReturn.Add(this.ACL_UserInRole_CollectionVia_RoleId);
			toReturn.Add(this.ACL3_AllowDeny_CollectionVia_RoleID);
			toReturn.Add(this.DACL_AllowDenyField_CollectionVia_RoleId);
			toReturn.Add(this.DACL_AllowDenyTable_CollectionVia_RoleId);
			return toReturn;
		}
		#region Deserialization code
		/// <summary>Gets the info required for serialization. Override if you want to add/remove or change info.</summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only written when the serialization optimization is not Fast; the deserialization
			// constructor reads these names under the same condition, so the names here and there
			// must stay identical.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A collection is written only when it exists, holds at least one entity and this
				// entity is not marked for deletion; otherwise null is written, and after
				// deserialization the getter creates an empty collection on first access.
				info.AddValue("_aCL_AllowDeny_CollectionVia_RoleId", ((_aCL_AllowDeny_CollectionVia_RoleId!=null) && (_aCL_AllowDeny_CollectionVia_RoleId.Count>0) && !this.MarkedForDeletion)?_aCL_AllowDeny_CollectionVia_RoleId:null);
				info.AddValue("_aCL_RoleInRole_CollectionVia_ParentRoleId", ((_aCL_RoleInRole_CollectionVia_ParentRoleId!=null) && (_aCL_RoleInRole_CollectionVia_ParentRoleId.Count>0) && !this.MarkedForDeletion)?_aCL_RoleInRole_CollectionVia_ParentRoleId:null);
				info.AddValue("_aCL_RoleInRole_CollectionVia_RoleId", ((_aCL_RoleInRole_CollectionVia_RoleId!=null) && (_aCL_RoleInRole_CollectionVia_RoleId.Count>0) && !this.MarkedForDeletion)?_aCL_RoleInRole_CollectionVia_RoleId:null);
				info.AddValue("_aCL_UserInRole_CollectionVia_RoleId", ((_aCL_UserInRole_CollectionVia_RoleId!=null) && (_aCL_UserInRole_CollectionVia_RoleId.Count>0) && !this.MarkedForDeletion)?_aCL_UserInRole_CollectionVia_RoleId:null);
				info.AddValue("_aCL3_AllowDeny_CollectionVia_RoleID", ((_aCL3_AllowDeny_CollectionVia_RoleID!=null) && (_aCL3_AllowDeny_CollectionVia_RoleID.Count>0) && !this.MarkedForDeletion)?_aCL3_AllowDeny_CollectionVia_RoleID:null);
				info.AddValue("_dACL_AllowDenyField_CollectionVia_RoleId", ((_dACL_AllowDenyField_CollectionVia_RoleId!=null) && (_dACL_AllowDenyField_CollectionVia_RoleId.Count>0) && !this.MarkedForDeletion)?_dACL_AllowDenyField_CollectionVia_RoleId:null);
				info.AddValue("_dACL_AllowDenyTable_CollectionVia_RoleId", ((_dACL_AllowDenyTable_CollectionVia_RoleId!=null) && (_dACL_AllowDenyTable_CollectionVia_RoleId.Count>0) && !this.MarkedForDeletion)?_dACL_AllowDenyTable_CollectionVia_RoleId:null);
				info.AddValue("_dACL_Field_CollectionVia_DACL_AllowDenyField", ((_dACL_Field_CollectionVia_DACL_AllowDenyField!=null) && (_dACL_Field_CollectionVia_DACL_AllowDenyField.Count>0) && !this.MarkedForDeletion)?_dACL_Field_CollectionVia_DACL_AllowDenyField:null);
				info.AddValue("_dACL_Table_CollectionVia_DACL_AllowDenyTable", ((_dACL_Table_CollectionVia_DACL_AllowDenyTable!=null) && (_dACL_Table_CollectionVia_DACL_AllowDenyTable.Count>0) && !this.MarkedForDeletion)?_dACL_Table_CollectionVia_DACL_AllowDenyTable:null);
				// The domain reference is dropped from the stream when this entity is marked for
				// deletion, so a deleted role does not carry its domain across.
				info.AddValue("_domainId_To_ACL_Domain", (!this.MarkedForDeletion?_domainId_To_ACL_Domain:null));
			}
			
			// The base call comes after the related data so that the entity's own fields are
			// always written, whichever optimization is active.
			base.GetObjectData(info, context);
		}
		#endregion

		/// <summary> Creates a new IPredicateExpression object which can be used to filter on UniqueConstraints defined on the the Field(s): RoleName, DomainId  </summary>
		/// <returns>Ready to use IPredicateExpression</returns>
		public IPredicateExpression ConstructFilterForUCRoleNameDomainId()
		{
			IPredicateExpression filter = new PredicateExpression();
			// The null second argument is the object alias, and no comparison value is passed, so
			// the predicate is built from the field itself as it stands on this entity.
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)ACL_RoleFieldIndex.RoleName], null, ComparisonOperator.Equal));
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)ACL_RoleFieldIndex.DomainId], null, ComparisonOperator.Equal));
			return filter;
		}
		
		/// <summary> Determines whether the old value for the field of type T speciffied  is null</summary>
		/// <param name="fieldIndex">Enum index of field to check</param>
		/// <returns>true if the the old value for the speciffied field is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(ACL_RoleFieldIndex fieldIndex)
		{
			// Reads the field's null flag directly, while the current-value check below goes
			// through a base-class helper.
			return this.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary> Determines whether the new value for the field of type T speciffied  is null</summary>
		/// <param name="fieldIndex">Enum index of field to check</param>
		/// <returns>true if the the new value for the speciffied field is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(ACL_RoleFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		/// <summary> Returns all the related entity instances as an array of IEntityRelation objects.</summary>
		/// <returns>Array of found related entities</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ACL_RoleRelations().GetAllRelations();
		}
		
		/// <summary>Gets related info for the designated one to many relation. This overload is only usable if
		/// there is one relation between this entity and the other entity the relation is for.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoACL_AllowDeny_CollectionVia_RoleId()
		{
			var relationPredicateBucket = new RelationPredicateBucket();
 			// Filters on this entity's RoleId as it is now; on a new entity that has not been
 			// saved the key may not yet hold its database value.
 			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.ACL_AllowDenyFields.RoleId, null, ComparisonOperator.Equal, this.RoleId));
			return relationPredicateBucket;
		}

		/// <summary>Gets related info for the designated one to many relation. This overload is only usable if
		/// there is one relation between this entity and the other entity the relation is for.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoACL_RoleInRole_CollectionVia_ParentRoleId()
		{
			var relationPredicateBucket = new RelationPredicateBucket();
 			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleInRoleFields.ParentRoleId, null, ComparisonOperator.Equal, this.RoleId));
			return relationPredicateBucket;
		}

		/// <summary>Gets related info for the designated one to many relation. This overload is only usable if
		/// there is one relation between this entity and the other entity the relation is for.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoACL_RoleInRole_CollectionVia_RoleId()
		{
			var relationPredicateBucket = new RelationPredicateBucket();
 			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleInRoleFields.RoleId, null, ComparisonOperator.Equal, this.RoleId));
			return relationPredicateBucket;
		}

		/// <summary>Gets related info for the designated one to many relation. This overload is only usable if
		/// there is one relation between this entity and the other entity the relation is for.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoACL_UserInRole_CollectionVia_RoleId()
		{
			var relationPredicateBucket = new RelationPredicateBucket();
 			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.ACL_UserInRoleFields.RoleId, null, ComparisonOperator.Equal, this.RoleId));
			return relationPredicateBucket;
		}

		/// <summary>Gets related info for the designated one to many relation. This overload is only usable if
		/// there is one relation between this entity and the other entity the relation is for.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoACL3_AllowDeny_CollectionVia_RoleID()
		{
			var relationPredicateBucket = new RelationPredicateBucket();
 			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.ACL3_AllowDenyFields.RoleID, null, ComparisonOperator.Equal, this.RoleId));
			return relationPredicateBucket;
		}

		/// <summary>Gets related info for the designated one to many relation. This overload is only usable if
		/// there is one relation between this entity and the other entity the relation is for.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_AllowDenyField_CollectionVia_RoleId()
		{
			var relationPredicateBucket = new RelationPredicateBucket();
 			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.DACL_AllowDenyFieldFields.RoleId, null, ComparisonOperator.Equal, this.RoleId));
			return relationPredicateBucket;
		}

		/// <summary>Gets related info for the designated one to many relation. This overload is only usable if
		/// there is one relation between this entity and the other entity the relation is for.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_AllowDenyTable_CollectionVia_RoleId()
		{
			var relationPredicateBucket = new RelationPredicateBucket();
 			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.DACL_AllowDenyTableFields.RoleId, null, ComparisonOperator.Equal, this.RoleId));
			return relationPredicateBucket;
		}

		/// <summary>Gets related info for the designated m:n relation through the relationtype. These methods are used when a prefetch is required.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_Field_CollectionVia_DACL_AllowDenyField()
		{
			var relationPredicateBucket = new RelationPredicateBucket();
			relationPredicateBucket.Relations.AddRange(this.GetRelationsForFieldOfType("DACL_Field_CollectionVia_DACL_AllowDenyField"));
 			// The predicate targets the role field through the "ACL_RoleEntity__" alias set in
 			// GetRelationsForField, so it filters on this role at the start of the two-hop join
 			// rather than on an unaliased role table.
 			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, null, ComparisonOperator.Equal, this.RoleId, "ACL_RoleEntity__"));
			return relationPredicateBucket;
		}

		/// <summary>Gets related info for the designated m:n relation through the relationtype. These methods are used when a prefetch is required.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoDACL_Table_CollectionVia_DACL_AllowDenyTable()
		{
			var relationPredicateBucket = new RelationPredicateBucket();
			relationPredicateBucket.Relations.AddRange(this.GetRelationsForFieldOfType("DACL_Table_CollectionVia_DACL_AllowDenyTable"));
 			// Filters through the "ACL_RoleEntity__" alias, which must stay in step with the alias
 			// used in GetRelationsForField for the table path.
 			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, null, ComparisonOperator.Equal, this.RoleId, "ACL_RoleEntity__"));
			return relationPredicateBucket;
		}



		/// <summary>Gets related info for the designated many to one relation.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoDomainId_To_ACL_Domain()
		{
			var relationPredicateBucket = new RelationPredicateBucket();
 			// Uses the DomainId field value of this role, not the loaded domain entity, so it
 			// works before the domain is fetched.
 			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.ACL_DomainFields.DomainId, null, ComparisonOperator.Equal, this.DomainId));
			return relationPredicateBucket;
		}

		/// <summary> Creates a new, empty, Fields object for this entity. </summary>
		/// <remarks> Useable for dynamic list construction and other purposes where tight-typing is not possible. </remarks>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity);
		}
		
		/// <summary> Creates a new, empty ITypeDefaultValue implementation object. </summary>
		/// <returns>Empty ITypeDefaultValue implementation object.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary> Creates the factory instance to produce new entity objects </summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleEntityFactory));
		}

		/// <summary> Adds the member collections to queue for deletion.</summary>
		/// <param name="collectionsQueue">The queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			// The base entries go first; GetFromMemberEntityCollectionsQueue relies on the base
			// class reading its own entries before this class dequeues.
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			collectionsQueue.Enqueue(_aCL_AllowDeny_CollectionVia_RoleId);
			collectionsQueue.Enqueue(_aCL_RoleInRole_CollectionVia_ParentRoleId);
			collectionsQueue.Enqueue(_aCL_RoleInRole_CollectionVia_RoleId);
			collectionsQueue.Enqueue(_aCL_UserInRole_CollectionVia_RoleId);
			collectionsQueue.Enqueue(_aCL3_AllowDeny_CollectionVia_RoleID);
			collectionsQueue.Enqueue(_dACL_AllowDenyField_CollectionVia_RoleId);
			collectionsQueue.Enqueue(_dACL_AllowDenyTable_CollectionVia_RoleId);
			collectionsQueue.Enqueue(_dACL_Field_CollectionVia_DACL_AllowDenyField);
			// The enqueue order here must match the dequeue order in
			// GetFromMemberEntityCollectionsQueue and the creation order in
			// CreateMemberEntityCollectionsQueue, because the queue carries no names; adding,
			// removing or reordering one collection in only one of the three methods would assign
			// collections to the wrong fields or fail on the cast.
			collectionsQueue.Enqueue(_dACL_Table_CollectionVia_DACL_AllowDenyTable);
		}
		
		/// <summary>Gets the member collections available in this instance from queue.</summary>
		/// <param name="collectionsQueue">The queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// Dequeues in exactly the order AddToMemberEntityCollectionsQueue enqueued; the base
			// call runs first so that the base class takes its own entries off the front before
			// this class reads its nine.
			_aCL_AllowDeny_CollectionVia_RoleId = (EntityCollection<ACL_AllowDenyEntity>)collectionsQueue.Dequeue();
			_aCL_RoleInRole_CollectionVia_ParentRoleId = (EntityCollection<ACL_RoleInRoleEntity>)collectionsQueue.Dequeue();
			_aCL_RoleInRole_CollectionVia_RoleId = (EntityCollection<ACL_RoleInRoleEntity>)collectionsQueue.Dequeue();
			_aCL_UserInRole_CollectionVia_RoleId = (EntityCollection<ACL_UserInRoleEntity>)collectionsQueue.Dequeue();
			_aCL3_AllowDeny_CollectionVia_RoleID = (EntityCollection<ACL3_AllowDenyEntity>)collectionsQueue.Dequeue();
			_dACL_AllowDenyField_CollectionVia_RoleId = (EntityCollection<DACL_AllowDenyFieldEntity>)collectionsQueue.Dequeue();
			_dACL_AllowDenyTable_CollectionVia_RoleId = (EntityCollection<DACL_AllowDenyTableEntity>)collectionsQueue.Dequeue();
			_dACL_Field_CollectionVia_DACL_AllowDenyField = (EntityCollection<DACL_FieldEntity>)collectionsQueue.Dequeue();
			_dACL_Table_CollectionVia_DACL_AllowDenyTable = (EntityCollection<DACL_TableEntity>)collectionsQueue.Dequeue();
		}

		/// <summary>Determines whether the entity has any initialized, populated member collections which have an entity as content. If a member collection is uninitialized, it won't be checked on being populated with entities.</summary>
		/// <returns>true if any of the collections has an entity as member, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// Any collection that has been created counts, even an empty one; touching a
			// collection getter therefore makes this return true.
			if(_aCL_AllowDeny_CollectionVia_RoleId!=null)
			{
				return true;
			}
			if(_aCL_RoleInRole_CollectionVia_ParentRoleId!=null)
			{
				return true;
			}
			if(_aCL_RoleInRole_CollectionVia_RoleId!=null)
			{
				return true;
			}
			if(_aCL_UserInRole_CollectionVia_RoleId!=null)
			{
				return true;
			}
			if(_aCL3_AllowDeny_CollectionVia_RoleID!=null)
			{
				return true;
			}
			if(_dACL_AllowDenyField_CollectionVia_RoleId!=null)
			{
				return true;
			}
			if(_dACL_AllowDenyTable_CollectionVia_RoleId!=null)
			{
				return true;
			}
			if(_dACL_Field_CollectionVia_DACL_AllowDenyField!=null)
			{
				return true;
			}
			if(_dACL_Table_CollectionVia_DACL_AllowDenyTable!=null)
			{
				return true;
			}
			// Only when none of the nine collections exists does the base class decide.
			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>CreateMemberEntityCollectionsQueue creates a queue with member entity collections. The collections which are represented in this queue are guaranteed to be non-null. Required for deserialization and comparison methods</summary>
		/// <param name="collectionsQueue">The queue.</param>
		/// <param name="requiredQueue">Queue with boolean values which could be used to interogate the owner of this method if a field of type T is required so the code won't fire validation errors when a value isn't set for that field</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			// The base class fills its part of both queues first, so this class's entries follow
			// it in the same order that GetFromMemberEntityCollectionsQueue expects.
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// Each requiredQueue entry is consumed in the same order as the collections are
			// enqueued elsewhere, so a new collection only when the flag is true, otherwise null
			// keeps the slot, and the slot count stays at nine either way.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<ACL_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_AllowDenyEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<ACL_RoleInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleInRoleEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<ACL_RoleInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleInRoleEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<ACL_UserInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_UserInRoleEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<ACL3_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL3_AllowDenyEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_AllowDenyFieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyFieldEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_AllowDenyTableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyTableEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_FieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_FieldEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DACL_TableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableEntityFactory))) : null);
		}

		/// <summary>Gets all related data objects, by performing a database roundtrip if needed.</summary>
		/// <returns>The related data currently available, queried and fetched on demand</returns> 
		public override Dictionary<string, object> GetRelatedData()
		{
			var toReturn = new Dictionary<string, object>();
			toReturn.Add("DomainId_To_ACL_Domain", _domainId_To_ACL_Domain);
			toReturn.Add("ACL_AllowDeny_CollectionVia_RoleId", _aCL_AllowDeny_CollectionVia_RoleId);
			toReturn.Add("ACL_RoleInRole_CollectionVia_ParentRoleId", _aCL_RoleInRole_CollectionVia_ParentRoleId);
			toReturn.Add("ACL_RoleInRole_CollectionVia_RoleId", _aCL_RoleInRole_CollectionVia_RoleId);
			toReturn.Add("ACL_UserInRole_CollectionVia_RoleId", _aCL_UserInRole_CollectionVia_RoleId);
			toReturn.Add("ACL3_AllowDeny_CollectionVia_RoleID", _aCL3_AllowDeny_CollectionVia_RoleID);
			toReturn.Add("DACL_AllowDenyField_CollectionVia_RoleId", _dACL_AllowDenyField_CollectionVia_RoleId);
			toReturn.Add("DACL_AllowDenyTable_CollectionVia_RoleId", _dACL_AllowDenyTable_CollectionVia_RoleId);
			toReturn.Add("DACL_Field_CollectionVia_DACL_AllowDenyField", _dACL_Field_CollectionVia_DACL_AllowDenyField);
			toReturn.Add("DACL_Table_CollectionVia_DACL_AllowDenyTable", _dACL_Table_CollectionVia_DACL_AllowDenyTable);
			return toReturn;
		}
		
		/// <summary>Performs any required cleanup of internals which could cause the Context instance to stay in memory when we deserialize the entity.</summary>
		protected override void AddInternalsToContext()
		{
			// Each member is given the current context only if it exists; collections not yet
			// created pick nothing up.
			if(_aCL_AllowDeny_CollectionVia_RoleId!=null)
			{
				_aCL_AllowDeny_CollectionVia_RoleId.ActiveContext = base.ActiveContext;
			}
			if(_aCL_RoleInRole_CollectionVia_ParentRoleId!=null)
			{
				_aCL_RoleInRole_CollectionVia_ParentRoleId.ActiveContext = base.ActiveContext;
			}
			if(_aCL_RoleInRole_CollectionVia_RoleId!=null)
			{
				_aCL_RoleInRole_CollectionVia_RoleId.ActiveContext = base.ActiveContext;
			}
			if(_aCL_UserInRole_CollectionVia_RoleId!=null)
			{
				_aCL_UserInRole_CollectionVia_RoleId.ActiveContext = base.ActiveContext;
			}
			if(_aCL3_AllowDeny_CollectionVia_RoleID!=null)
			{
				_aCL3_AllowDeny_CollectionVia_RoleID.ActiveContext = base.ActiveContext;
			}
			if(_dACL_AllowDenyField_CollectionVia_RoleId!=null)
			{
				_dACL_AllowDenyField_CollectionVia_RoleId.ActiveContext = base.ActiveContext;
			}
			if(_dACL_AllowDenyTable_CollectionVia_RoleId!=null)
			{
				_dACL_AllowDenyTable_CollectionVia_RoleId.ActiveContext = base.ActiveContext;
			}
			if(_dACL_Field_CollectionVia_DACL_AllowDenyField!=null)
			{
				_dACL_Field_CollectionVia_DACL_AllowDenyField.ActiveContext = base.ActiveContext;
			}
			if(_dACL_Table_CollectionVia_DACL_AllowDenyTable!=null)
			{
				_dACL_Table_CollectionVia_DACL_AllowDenyTable.ActiveContext = base.ActiveContext;
			}
			if(_domainId_To_ACL_Domain!=null)
			{
				_domainId_To_ACL_Domain.ActiveContext = base.ActiveContext;
			}
		}
		
		/// <summary> Clears the member entity collections</summary>
		protected virtual void InitClassMembers()
		{
			// Collections start as null and are created lazily by their getters, so an entity that
			// never reads a relation allocates none.
			_aCL_AllowDeny_CollectionVia_RoleId = null;
			_aCL_RoleInRole_CollectionVia_ParentRoleId = null;
			_aCL_RoleInRole_CollectionVia_RoleId = null;
			_aCL_UserInRole_CollectionVia_RoleId = null;
			_aCL3_AllowDeny_CollectionVia_RoleID = null;
			_dACL_AllowDenyField_CollectionVia_RoleId = null;
			_dACL_AllowDenyTable_CollectionVia_RoleId = null;
			_dACL_Field_CollectionVia_DACL_AllowDenyField = null;
			_dACL_Table_CollectionVia_DACL_AllowDenyTable = null;
			_domainId_To_ACL_Domain = null;
			// Dependency injection runs after the members are cleared, so injected values are not
			// overwritten.
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}

		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Only the per-field dictionaries are created, one empty dictionary for each of the
			// five fields; the entity-level dictionary also stays empty.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RoleId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RoleName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DomainId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TimeStamp", fieldHashtable);
		}

		/// <summary>Removes the sync logic for member _domainId_To_ACL_Domain</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncDomainId_To_ACL_Domain(bool signalRelatedEntity, bool resetFKFields)
		{
			// The DomainId field index passed here is the foreign key reset when resetFKFields is
			// true; "ACL_Role_CollectionVia_DomainId" is the name of the inverse member on the
			// domain entity.
			base.PerformDesetupSyncRelatedEntity( _domainId_To_ACL_Domain, new PropertyChangedEventHandler( OnDomainId_To_ACL_DomainPropertyChanged ), "DomainId_To_ACL_Domain", ACL_RoleEntity.Relations.ACL_DomainEntityUsingDomainId, true, signalRelatedEntity, "ACL_Role_CollectionVia_DomainId", resetFKFields, new int[] { (int)ACL_RoleFieldIndex.DomainId } );
			// Cleared after the base call, because PerformDesetupSyncRelatedEntity still needs the
			// old instance to unhook its handler and signal it.
			_domainId_To_ACL_Domain = null;
		}
		
		/// <summary>Sets the sync logic for member _domainId_To_ACL_Domain</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDomainId_To_ACL_Domain(IEntity2 relatedEntity)
		{
			// Setting the same instance again is a no-op, so the event handler is not attached
			// twice.
			if(_domainId_To_ACL_Domain!=relatedEntity)
			{
				// The old domain is detached first, with its inverse side signalled and the
				// foreign key field reset, before the new one is wired up.
				DesetupSyncDomainId_To_ACL_Domain(true, true);
				_domainId_To_ACL_Domain = (ACL_DomainEntity)relatedEntity;
				// The empty string array means no field of the domain entity is watched for
				// changes.
				base.PerformSetupSyncRelatedEntity( _domainId_To_ACL_Domain, new PropertyChangedEventHandler( OnDomainId_To_ACL_DomainPropertyChanged ), "DomainId_To_ACL_Domain", ACL_RoleEntity.Relations.ACL_DomainEntityUsingDomainId, true, new string[] {} );
			}
		}
		/// <summary>Event handler which is fired when the related entity of type 'DomainId_To_ACL_Domain' is changed UsingForeignKeyFields. It will change the value of the local member holding the related entity.</summary>
		/// <param name="sender">The object which fired the event.</param>
		/// <param name="e">empty.</param>
		private void OnDomainId_To_ACL_DomainPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this ACL_RoleEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// The order matters: fields are set and the entity marked new before the validator and
			// members are set, and OnInitialized fires only when all of that is done.
			OnInitializing();
			
			this.Fields = fields;
			// Every constructor in this class goes through here, so even an entity built with a
			// roleId starts as new.
			this.IsNew = true;
			
			this.Validator = validator;
			InitClassMembers();


			OnInitialized();
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ACL_RoleRelations Relations
		{
			// A new relations object on every call; callers may change aliases on what they get
			// without affecting others.
			get	{ return new ACL_RoleRelations(); }
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'ACL_AllowDeny' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathACL_AllowDeny_CollectionVia_RoleId
		{
			get
			{
				// Index [0] relies on GetRelationsForField returning exactly one relation for this
				// 1:n name.
				return new PrefetchPathElement2( new EntityCollection<ACL_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_AllowDenyEntityFactory))), (IEntityRelation)GetRelationsForField("ACL_AllowDeny_CollectionVia_RoleId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_AllowDenyEntity, 0, null, null, null, null, "ACL_AllowDeny_CollectionVia_RoleId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'ACL_RoleInRole' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathACL_RoleInRole_CollectionVia_ParentRoleId
		{
			get
			{
				return new PrefetchPathElement2( new EntityCollection<ACL_RoleInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleInRoleEntityFactory))), (IEntityRelation)GetRelationsForField("ACL_RoleInRole_CollectionVia_ParentRoleId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleInRoleEntity, 0, null, null, null, null, "ACL_RoleInRole_CollectionVia_ParentRoleId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'ACL_RoleInRole' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathACL_RoleInRole_CollectionVia_RoleId
		{
			get
			{
				return new PrefetchPathElement2( new EntityCollection<ACL_RoleInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleInRoleEntityFactory))), (IEntityRelation)GetRelationsForField("ACL_RoleInRole_CollectionVia_RoleId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleInRoleEntity, 0, null, null, null, null, "ACL_RoleInRole_CollectionVia_RoleId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'ACL_UserInRole' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathACL_UserInRole_CollectionVia_RoleId
		{
			get
			{
				return new PrefetchPathElement2( new EntityCollection<ACL_UserInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_UserInRoleEntityFactory))), (IEntityRelation)GetRelationsForField("ACL_UserInRole_CollectionVia_RoleId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_UserInRoleEntity, 0, null, null, null, null, "ACL_UserInRole_CollectionVia_RoleId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'ACL3_AllowDeny' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathACL3_AllowDeny_CollectionVia_RoleID
		{
			get
			{
				return new PrefetchPathElement2( new EntityCollection<ACL3_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL3_AllowDenyEntityFactory))), (IEntityRelation)GetRelationsForField("ACL3_AllowDeny_CollectionVia_RoleID")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL3_AllowDenyEntity, 0, null, null, null, null, "ACL3_AllowDeny_CollectionVia_RoleID", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'DACL_AllowDenyField' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_AllowDenyField_CollectionVia_RoleId
		{
			get
			{
				return new PrefetchPathElement2( new EntityCollection<DACL_AllowDenyFieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyFieldEntityFactory))), (IEntityRelation)GetRelationsForField("DACL_AllowDenyField_CollectionVia_RoleId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyFieldEntity, 0, null, null, null, null, "DACL_AllowDenyField_CollectionVia_RoleId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'DACL_AllowDenyTable' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_AllowDenyTable_CollectionVia_RoleId
		{
			get
			{
				return new PrefetchPathElement2( new EntityCollection<DACL_AllowDenyTableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyTableEntityFactory))), (IEntityRelation)GetRelationsForField("DACL_AllowDenyTable_CollectionVia_RoleId")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyTableEntity, 0, null, null, null, null, "DACL_AllowDenyTable_CollectionVia_RoleId", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'DACL_Field' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_Field_CollectionVia_DACL_AllowDenyField
		{
			get
			{
				// Relations returns a new ACL_RoleRelations on every access, so setting aliases on
				// this relation object changes only this prefetch element and not any other
				// caller's relation.
				IEntityRelation intermediateRelation = ACL_RoleEntity.Relations.DACL_AllowDenyFieldEntityUsingRoleId;
				// The intermediate side gets the same "DACL_AllowDenyField_" alias that
				// GetRelationsForField uses, so the intermediate relation and the full relation
				// set passed below join the same aliased rows.
				intermediateRelation.SetAliases(string.Empty, "DACL_AllowDenyField_");
				// Unlike the 1:n paths, the m:n element passes the full two-hop relation set as
				// well as the intermediate relation, and the relation type is ManyToMany.
				return new PrefetchPathElement2(new EntityCollection<DACL_FieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_FieldEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_FieldEntity, 0, null, null, GetRelationsForField("DACL_Field_CollectionVia_DACL_AllowDenyField"), null, "DACL_Field_CollectionVia_DACL_AllowDenyField", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'DACL_Table' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathDACL_Table_CollectionVia_DACL_AllowDenyTable
		{
			get
			{
				// A fresh relation object is obtained here, so the alias change below does not
				// leak into other uses of the relations.
				IEntityRelation intermediateRelation = ACL_RoleEntity.Relations.DACL_AllowDenyTableEntityUsingRoleId;
				// Matches the "DACL_AllowDenyTable_" alias used in GetRelationsForField for this
				// path.
				intermediateRelation.SetAliases(string.Empty, "DACL_AllowDenyTable_");
				return new PrefetchPathElement2(new EntityCollection<DACL_TableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableEntityFactory))), intermediateRelation, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity, 0, null, null, GetRelationsForField("DACL_Table_CollectionVia_DACL_AllowDenyTable"), null, "DACL_Table_CollectionVia_DACL_AllowDenyTable", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'ACL_Domain' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathDomainId_To_ACL_Domain
		{
			get
			{
				// The many-to-one path uses a non-generic collection, unlike the typed collections
				// of the 1:n paths.
				return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ACL_DomainEntityFactory))), (IEntityRelation)GetRelationsForField("DomainId_To_ACL_Domain")[0], (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity, (int)ALROREX.Infrastructure.DAL.EntityType.ACL_DomainEntity, 0, null, null, null, null, "DomainId_To_ACL_Domain", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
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
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The RoleId property of the Entity ACL_Role</summary>
		public virtual System.Int32 RoleId
		{
			get { return (System.Int32)GetValue((int)ACL_RoleFieldIndex.RoleId, true); }
			set	{ SetValue((int)ACL_RoleFieldIndex.RoleId, value); }
		}

		/// <summary> The RoleName property of the Entity ACL_Role</summary>
		public virtual System.String RoleName
		{
			get { return (System.String)GetValue((int)ACL_RoleFieldIndex.RoleName, true); }
			set	{ SetValue((int)ACL_RoleFieldIndex.RoleName, value); }
		}

		/// <summary> The Description property of the Entity ACL_Role</summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)ACL_RoleFieldIndex.Description, true); }
			set	{ SetValue((int)ACL_RoleFieldIndex.Description, value); }
		}

		/// <summary> The DomainId property of the Entity ACL_Role</summary>
		public virtual System.Int32 DomainId
		{
			get { return (System.Int32)GetValue((int)ACL_RoleFieldIndex.DomainId, true); }
			set	{ SetValue((int)ACL_RoleFieldIndex.DomainId, value); }
		}

		/// <summary> The TimeStamp property of the Entity ACL_Role</summary>
		public virtual System.Byte[] TimeStamp
		{
			// Read-only here: the value is only ever filled from the database.
			get { return (System.Byte[])GetValue((int)ACL_RoleFieldIndex.TimeStamp, true); }
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'ACL_AllowDenyEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(ACL_AllowDenyEntity))]
		public virtual EntityCollection<ACL_AllowDenyEntity> ACL_AllowDeny_CollectionVia_RoleId
		{
			get
			{
				if(_aCL_AllowDeny_CollectionVia_RoleId==null)
				{
					_aCL_AllowDeny_CollectionVia_RoleId = new EntityCollection<ACL_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_AllowDenyEntityFactory)));
					// Registers this role as the owner, with "RoleId_To_ACL_Role" as the member
					// name on the contained entities, so added rows are linked back to this role.
					_aCL_AllowDeny_CollectionVia_RoleId.SetContainingEntityInfo(this, "RoleId_To_ACL_Role");
				}
				return _aCL_AllowDeny_CollectionVia_RoleId;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'ACL_RoleInRoleEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(ACL_RoleInRoleEntity))]
		public virtual EntityCollection<ACL_RoleInRoleEntity> ACL_RoleInRole_CollectionVia_ParentRoleId
		{
			get
			{
				if(_aCL_RoleInRole_CollectionVia_ParentRoleId==null)
				{
					_aCL_RoleInRole_CollectionVia_ParentRoleId = new EntityCollection<ACL_RoleInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleInRoleEntityFactory)));
					// Uses the parent-role member name, so rows added here point to this role as
					// parent rather than as child.
					_aCL_RoleInRole_CollectionVia_ParentRoleId.SetContainingEntityInfo(this, "ParentRoleId_To_ACL_Role");
				}
				return _aCL_RoleInRole_CollectionVia_ParentRoleId;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'ACL_RoleInRoleEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(ACL_RoleInRoleEntity))]
		public virtual EntityCollection<ACL_RoleInRoleEntity> ACL_RoleInRole_CollectionVia_RoleId
		{
			get
			{
				if(_aCL_RoleInRole_CollectionVia_RoleId==null)
				{
					_aCL_RoleInRole_CollectionVia_RoleId = new EntityCollection<ACL_RoleInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_RoleInRoleEntityFactory)));
					// Uses the RoleId member name, unlike the parent-role collection, so the two
					// role-in-role collections link rows through different foreign keys.
					_aCL_RoleInRole_CollectionVia_RoleId.SetContainingEntityInfo(this, "RoleId_To_ACL_Role");
				}
				return _aCL_RoleInRole_CollectionVia_RoleId;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'ACL_UserInRoleEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(ACL_UserInRoleEntity))]
		public virtual EntityCollection<ACL_UserInRoleEntity> ACL_UserInRole_CollectionVia_RoleId
		{
			get
			{
				if(_aCL_UserInRole_CollectionVia_RoleId==null)
				{
					_aCL_UserInRole_CollectionVia_RoleId = new EntityCollection<ACL_UserInRoleEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL_UserInRoleEntityFactory)));
					_aCL_UserInRole_CollectionVia_RoleId.SetContainingEntityInfo(this, "RoleId_To_ACL_Role");
				}
				return _aCL_UserInRole_CollectionVia_RoleId;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'ACL3_AllowDenyEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(ACL3_AllowDenyEntity))]
		public virtual EntityCollection<ACL3_AllowDenyEntity> ACL3_AllowDeny_CollectionVia_RoleID
		{
			get
			{
				if(_aCL3_AllowDeny_CollectionVia_RoleID==null)
				{
					_aCL3_AllowDeny_CollectionVia_RoleID = new EntityCollection<ACL3_AllowDenyEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ACL3_AllowDenyEntityFactory)));
					// The member name here is "RoleID_To_ACL_Role", spelled with capital ID, and
					// must match the member on the related entity exactly.
					_aCL3_AllowDeny_CollectionVia_RoleID.SetContainingEntityInfo(this, "RoleID_To_ACL_Role");
				}
				return _aCL3_AllowDeny_CollectionVia_RoleID;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'DACL_AllowDenyFieldEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(DACL_AllowDenyFieldEntity))]
		public virtual EntityCollection<DACL_AllowDenyFieldEntity> DACL_AllowDenyField_CollectionVia_RoleId
		{
			get
			{
				if(_dACL_AllowDenyField_CollectionVia_RoleId==null)
				{
					_dACL_AllowDenyField_CollectionVia_RoleId = new EntityCollection<DACL_AllowDenyFieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyFieldEntityFactory)));
					_dACL_AllowDenyField_CollectionVia_RoleId.SetContainingEntityInfo(this, "RoleId_To_ACL_Role");
				}
				return _dACL_AllowDenyField_CollectionVia_RoleId;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'DACL_AllowDenyTableEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(DACL_AllowDenyTableEntity))]
		public virtual EntityCollection<DACL_AllowDenyTableEntity> DACL_AllowDenyTable_CollectionVia_RoleId
		{
			get
			{
				if(_dACL_AllowDenyTable_CollectionVia_RoleId==null)
				{
					_dACL_AllowDenyTable_CollectionVia_RoleId = new EntityCollection<DACL_AllowDenyTableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_AllowDenyTableEntityFactory)));
					_dACL_AllowDenyTable_CollectionVia_RoleId.SetContainingEntityInfo(this, "RoleId_To_ACL_Role");
				}
				return _dACL_AllowDenyTable_CollectionVia_RoleId;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'DACL_FieldEntity' which are related to this entity via a relation of type 'm:n'.</summary>
		[TypeContainedAttribute(typeof(DACL_FieldEntity))]
		public virtual EntityCollection<DACL_FieldEntity> DACL_Field_CollectionVia_DACL_AllowDenyField
		{
			get
			{
				if(_dACL_Field_CollectionVia_DACL_AllowDenyField==null)
				{
					_dACL_Field_CollectionVia_DACL_AllowDenyField = new EntityCollection<DACL_FieldEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_FieldEntityFactory)));
					// The m:n collection is read-only to callers; rows are added only through the
					// intermediate entities, and prefetch loading lifts the flag briefly in
					// SetRelatedEntityProperty.
					_dACL_Field_CollectionVia_DACL_AllowDenyField.IsReadOnly=true;
				}
				return _dACL_Field_CollectionVia_DACL_AllowDenyField;
			}
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'DACL_TableEntity' which are related to this entity via a relation of type 'm:n'.</summary>
		[TypeContainedAttribute(typeof(DACL_TableEntity))]
		public virtual EntityCollection<DACL_TableEntity> DACL_Table_CollectionVia_DACL_AllowDenyTable
		{
			get
			{
				if(_dACL_Table_CollectionVia_DACL_AllowDenyTable==null)
				{
					_dACL_Table_CollectionVia_DACL_AllowDenyTable = new EntityCollection<DACL_TableEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DACL_TableEntityFactory)));
					// Read-only for the same reason as the DACL_Field collection; only
					// SetRelatedEntityProperty writes into it, toggling the flag around the Add.
					_dACL_Table_CollectionVia_DACL_AllowDenyTable.IsReadOnly=true;
				}
				return _dACL_Table_CollectionVia_DACL_AllowDenyTable;
			}
		}

		/// <summary> Gets / sets related entity of type 'ACL_DomainEntity' which has to be set using a fetch action earlier.</summary>
		[Browsable(false)]
		public virtual ACL_DomainEntity DomainId_To_ACL_Domain
		{
			get { return _domainId_To_ACL_Domain; }
			set
			{
				// During deserialization the sync setup is done directly; outside it the change is
				// routed through the domain entity, which in turn calls back into SetRelatedEntity
				// so both sides stay in step.
				if(this.IsDeserializing)
				{
					SetupSyncDomainId_To_ACL_Domain(value);
				}
				else
				{
					// Assigning null only has an effect when a domain is currently set; the domain
					// is asked to unset this role, which ends in UnsetRelatedEntity on this side.
					if(value==null)
					{
						if(_domainId_To_ACL_Domain != null)
						{
							_domainId_To_ACL_Domain.UnsetRelatedEntity(this, "ACL_Role_CollectionVia_DomainId");
						}
					}
					else
					{
						// Assigning the same instance again does nothing; a different instance is
						// told to adopt this role, which leads back to
						// SetupSyncDomainId_To_ACL_Domain here.
						if(_domainId_To_ACL_Domain!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "ACL_Role_CollectionVia_DomainId");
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
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity; }
		}

		/// <summary>The auto-increment primary key value of this entity.</summary>
		int IEntityWithAutoIntPK.PrimaryId
		{
			// The interface member exposes RoleId as the auto-increment key of this entity.
			get { return this.RoleId; }
		}

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name DomainId_To_ACL_Domain</summary>
			public static readonly string DomainId_To_ACL_Domain = "DomainId_To_ACL_Domain";
			/// <summary>Member name ACL_AllowDeny_CollectionVia_RoleId</summary>
			public static readonly string ACL_AllowDeny_CollectionVia_RoleId = "ACL_AllowDeny_CollectionVia_RoleId";
			/// <summary>Member name ACL_RoleInRole_CollectionVia_ParentRoleId</summary>
			public static readonly string ACL_RoleInRole_CollectionVia_ParentRoleId = "ACL_RoleInRole_CollectionVia_ParentRoleId";
			/// <summary>Member name ACL_RoleInRole_CollectionVia_RoleId</summary>
			public static readonly string ACL_RoleInRole_CollectionVia_RoleId = "ACL_RoleInRole_CollectionVia_RoleId";
			/// <summary>Member name ACL_UserInRole_CollectionVia_RoleId</summary>
			public static readonly string ACL_UserInRole_CollectionVia_RoleId = "ACL_UserInRole_CollectionVia_RoleId";
			/// <summary>Member name ACL3_AllowDeny_CollectionVia_RoleID</summary>
			public static readonly string ACL3_AllowDeny_CollectionVia_RoleID = "ACL3_AllowDeny_CollectionVia_RoleID";
			/// <summary>Member name DACL_AllowDenyField_CollectionVia_RoleId</summary>
			public static readonly string DACL_AllowDenyField_CollectionVia_RoleId = "DACL_AllowDenyField_CollectionVia_RoleId";
			/// <summary>Member name DACL_AllowDenyTable_CollectionVia_RoleId</summary>
			public static readonly string DACL_AllowDenyTable_CollectionVia_RoleId = "DACL_AllowDenyTable_CollectionVia_RoleId";
			/// <summary>Member name DACL_Field_CollectionVia_DACL_AllowDenyField</summary>
			public static readonly string DACL_Field_CollectionVia_DACL_AllowDenyField = "DACL_Field_CollectionVia_DACL_AllowDenyField";
			/// <summary>Member name DACL_Table_CollectionVia_DACL_AllowDenyTable</summary>
			public static readonly string DACL_Table_CollectionVia_DACL_AllowDenyTable = "DACL_Table_CollectionVia_DACL_AllowDenyTable";
		}
	}
}
