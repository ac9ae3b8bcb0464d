using System;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>
	/// Default value provider for DBNull type values. 
	/// </summary>
	[Serializable()]
	public class TypeDefaultValue : SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue
	{
		/// <summary>CTOR</summary>
		public TypeDefaultValue()
		{
		}

		/// <summary>
		/// Returns a specialized default value for the type specified.
		/// </summary>
		/// <param name="defaultValueType">Type of the object requesting a default value.</param>
		/// <returns>An appriopriate default value for the type specified.</returns>
		public object DefaultValue(Type defaultValueType)
		{
			return GetDefaultValue(defaultValueType);
		}
		
		public static object GetDefaultValue(Type defaultValueType)
		{
			object toReturn = null;
			// Enums report the TypeCode of their underlying type, so an Int32-based enum gets a
			// boxed int 0 here rather than an enum value.
			switch(Type.GetTypeCode(defaultValueType))
			{
				case TypeCode.Boolean:
					toReturn = false;
					break;

				case TypeCode.Byte:
					toReturn = (byte)0;
					break;

				case TypeCode.DateTime:
					toReturn = System.DateTime.MinValue;
					break;

				case TypeCode.Decimal:
					toReturn = 0.0M;
					break;

				case TypeCode.Double:
					toReturn = (double)0.0;
					break;

				case TypeCode.Int16:
					toReturn = (Int16)0;
					break;

				case TypeCode.Int32:
					toReturn = (int)0;
					break;

				case TypeCode.Int64:
					toReturn = (long)0;
					break;

				// Among Object types only Guid has a default; any other type, and strings, return
				// null.
				case TypeCode.Object:
					switch(defaultValueType.UnderlyingSystemType.FullName)
					{
						case "System.Guid":
							toReturn = System.Guid.Empty;
							break;
					}
					break;

				case TypeCode.Single:
					toReturn = (float)0.0;
					break;
				}
			return toReturn;
		}
	}
}
