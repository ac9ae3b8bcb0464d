using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

using ALROREX.Infrastructure.DAL;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace ALROREX.Infrastructure.DAL.EntityClasses 
{
	public partial class Data_ExtCellEntity : IDataCellBase
	{
		/// <summary>Gets the custom properties for this entity type</summary>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			// This returns the shared dictionary itself rather than a copy, so callers must not
			// change it.
			get { return _customProperties;}
		}

		/// <summary>Gets the custom properties for all fields of this entity type, keyed on field name.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>Gets the custom properties for this entity type</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType 
		{ 
			get { return Data_ExtCellEntity.CustomProperties;}
		}

		/// <summary>Gets the custom properties for all fields of this entity type, keyed on field name.</summary>
		[XmlIgnore, Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return Data_ExtCellEntity.FieldsCustomProperties;}
		}

		#region Included code

		#endregion
	}
}
