using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Profile_CodeProfile'.<br/><br/></summary>
	[Serializable]
	public class Profile_CodeProfileEntity : CommonEntityBase, ISerializable
	{
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static Profile_CodeProfileEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public Profile_CodeProfileEntity():base("Profile_CodeProfileEntity")
		{
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Profile_CodeProfileEntity(IEntityFields2 fields):base("Profile_CodeProfileEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> Protected CTor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Profile_CodeProfileEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Returns the IInheritanceInfoProvider instance for this entity</summary>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Returns the relations of this entity: it has none.</summary>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Profile_CodeProfileRelations().GetAllRelations();
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>The ID property of the Entity Profile_CodeProfile<br/><br/></summary>
		public virtual System.Int32 ID
		{
			get { return (System.Int32)GetValue((int)Profile_CodeProfileFieldIndex.ID, true); }
			set	{ SetValue((int)Profile_CodeProfileFieldIndex.ID, value); }
		}

		/// <summary>The ViewDotNetType property of the Entity Profile_CodeProfile<br/><br/></summary>
		public virtual System.String ViewDotNetType
		{
			get { return (System.String)GetValue((int)Profile_CodeProfileFieldIndex.ViewDotNetType, true); }
			set	{ SetValue((int)Profile_CodeProfileFieldIndex.ViewDotNetType, value); }
		}

		/// <summary>The UserName property of the Entity Profile_CodeProfile<br/><br/></summary>
		public virtual System.String UserName
		{
			get { return (System.String)GetValue((int)Profile_CodeProfileFieldIndex.UserName, true); }
			set	{ SetValue((int)Profile_CodeProfileFieldIndex.UserName, value); }
		}

		/// <summary>The ProfileName property of the Entity Profile_CodeProfile<br/><br/></summary>
		public virtual System.String ProfileName
		{
			get { return (System.String)GetValue((int)Profile_CodeProfileFieldIndex.ProfileName, true); }
			set	{ SetValue((int)Profile_CodeProfileFieldIndex.ProfileName, value); }
		}

		/// <summary>The IsDefault property of the Entity Profile_CodeProfile<br/><br/></summary>
		public virtual System.Boolean IsDefault
		{
			get { return (System.Boolean)GetValue((int)Profile_CodeProfileFieldIndex.IsDefault, true); }
			set	{ SetValue((int)Profile_CodeProfileFieldIndex.IsDefault, value); }
		}

		/// <summary>The Data property of the Entity Profile_CodeProfile<br/><br/></summary>
		public virtual System.Byte[] Data
		{
			get { return (System.Byte[])GetValue((int)Profile_CodeProfileFieldIndex.Data, true); }
			set	{ SetValue((int)Profile_CodeProfileFieldIndex.Data, value); }
		}

		/// <summary>Returns the type of hierarchy this type is in</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None;}}
		/// <summary>Returns true if this instance is a subtype in an inheritance structure</summary>
		protected override bool LLBLGenProIsSubType { get { return false;}}
		/// <summary>Returns the value of the ALROREX.Infrastructure.DAL.EntityType enum value for this entity</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)ALROREX.Infrastructure.DAL.EntityType.Profile_CodeProfileEntity; } }

		#region Create/Init entity members

		/// <summary>Creates the fields collection for this entity.</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.Profile_CodeProfileEntity);
		}

		/// <summary>Creates a new ITypeDefaultValue instance for this entity object.</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates an entity factory instance for this type of entity.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(Profile_CodeProfileEntityFactory));
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ViewDotNetType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("UserName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ProfileName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsDefault", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Data", fieldHashtable);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The Validator instance which has to be used for this entity.</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields;
			this.IsNew=true;
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		#endregion
	}
}
