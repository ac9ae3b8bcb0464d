using System;


namespace ALROREX.Infrastructure.LogDAL.HelperClasses
{
	/// <summary>
	/// Singleton implementation which takes care of the default value of a typed entity object in a (generated) higher DAO layer.
	/// </summary>
	[Serializable()]
	public partial class TypeDefaultValue : SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue
	{
		#region Methods
		/// <summary>
		/// CTor
		/// </summary>
		public TypeDefaultValue()
		{
			// Empty
		}

		/// <summary>
		/// Returns the default value for the type specified. If the defaultValueType is a recognized type, the corresponding
		/// default value is returned. For unrecognized types, null is returned. 
		/// </summary>
		/// <param name="defaultValueType">Type of the default value to'get. </param>
		/// <returns>Default value for the type specified.</returns>
		public object DefaultValue(Type defaultValueType)
		{
			// The instance method only wraps the static one, so both always return the same
			// result.
			return GetDefaultValue(defaultValueType);
		}
		
		/// <summary>
		/// Returns the default value for a variable of the type passed in
		/// </summary>
		/// <param name="defaultValueType">Type of the default value to'get.</param>
		/// <returns>Default value for the type specified.</returns>
		public static object GetDefaultValue(Type defaultValueType)
		{
			object toReturn = null;
			// Any type code without a case here, such as String, leaves the result as null.
			switch(Type.GetTypeCode(defaultValueType))
			{
				case TypeCode.Boolean:
					toReturn = false;
					break;
				case TypeCode.Byte:
					toReturn = (byte)0;
					break;
				case TypeCode.DateTime:
					toReturn = DateTime.MinValue;
					break;
				case TypeCode.Decimal:
					// The m suffix keeps the boxed value a decimal rather than a double.
					toReturn = 0.0m;
					break;
				case TypeCode.Double:
					toReturn = 0.0;
					break;
				case TypeCode.Int16:
					toReturn = (short)0;
					break;
				case TypeCode.Int32:
					toReturn = 0;
					break;
				case TypeCode.Int64:
					toReturn = (long)0;
					break;
				case TypeCode.Object:
					{
						// Object-coded types are matched by full name, and only Guid gets a
						// non-null default. Every other object type returns null.
						switch(defaultValueType.UnderlyingSystemType.FullName)
						{
							case  "System.Guid":
								toReturn = Guid.Empty;
								break;
						}
					}
					break;
				case TypeCode.Single:
					// The cast keeps the boxed value a Single, because a plain 0 would box as an
					// Int32.
					toReturn = (Single)0;
					break;
			}
			return toReturn;
		}
		#endregion
	}
}
