/*
 * Classifies a System.Type into value categories (integer, decimal, double, float, number, text,
 * boolean, date/time and binary) by comparing it against fixed sets of types. A nullable form
 * counts in the same category wherever that set includes it. The text, boolean and binary checks
 * use static lists built on first use, while the other checks compare types inline. Two extension
 * methods detect Nullable<T> and unwrap it to its underlying type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace ALROREX.Infrastructure.Module.Utilities.Types
{
  public static class ValueTypeHelper
  {
    #region Private Section

    private static IList<Type> _TextTypes;
    /// <summary>
    /// Created on first access and then kept in the static field for later calls.
    /// </summary>
    private static IList<Type> TextTypes
    {
      get
      {
        if (_TextTypes == null)
          _TextTypes = new[] { typeof(string) };
        return _TextTypes;
      }
    }

    private static IList<Type> _BooleanTypes;
    private static IList<Type> BooleanTypes
    {
      get
      {
        if (_BooleanTypes == null)
          _BooleanTypes = new Type[] { typeof(bool), typeof(bool?) };

        return _BooleanTypes;
      }
    }

    private static IList<Type> _BinaryTypes;
    private static IList<Type> BinaryTypes
    {
      get
      {
        if (_BinaryTypes == null)
          _BinaryTypes = new[] { typeof(byte[]) };
        return _BinaryTypes;
      }
    }
    #endregion

    /// <summary>
    /// True for any type accepted by the integer, decimal or double checks. Float types are not
    /// included, so IsNumberType(typeof(float)) returns false.
    /// </summary>
    public static bool IsNumberType(Type type)
    {
      if (
            ValueTypeHelper.IsIntergerType(type) ||
            ValueTypeHelper.IsDecimalType(type) ||
            ValueTypeHelper.IsDoubleType(type)

            )
        return true;
      else
        return false;
    }

    /// <summary>
    /// Matches exact types only: typeof(int?) matches, but an enum or a type such as uint? or sbyte
    /// does not.
    /// </summary>
    public static bool IsIntergerType(Type type)
    {
      if (
          type == typeof(byte) || type == typeof(byte?) ||
          type == typeof(int) || type == typeof(uint) || type == typeof(int?) ||
          type == typeof(short) || type == typeof(ushort) || type == typeof(short?) ||
          type == typeof(int) || type == typeof(uint) || type == typeof(int?) ||
          type == typeof(long) || type == typeof(ulong) || type == typeof(long?) ||
          type == typeof(long) || type == typeof(ulong) || type == typeof(long?)
          )
        return true;
      else
        return false;
    }

    public static bool IsDoubleType(Type type)
    {
      if (type == typeof(double) || type == typeof(double?))
        return true;
      else
        return false;
    }

    public static bool IsDecimalType(Type type)
    {
      if (type == typeof(decimal) || type == typeof(decimal?))
        return true;
      else
        return false;
    }

    public static bool IsFloatType(Type type)
    {
      if (type == typeof(float) || type == typeof(float?))
        return true;
      else
        return false;
    }
    /// <summary>
    /// Only string counts as text, so char returns false.
    /// </summary>
    public static bool IsTextType(Type type)
    {
      return ValueTypeHelper.TextTypes.Contains(type);
    }

    public static bool IsBooleanType(Type type)
    {
      return ValueTypeHelper.BooleanTypes.Contains(type);
    }

    public static bool IsDateTimeType(Type type)
    {
      if (type == typeof(DateTime) || type == typeof(DateTime?))
        return true;
      else
        return false;
    }

    /// <summary>
    /// Checks for a closed Nullable&lt;T&gt;: int? gives true, while int and string give false.
    /// </summary>
    public static bool IsNullableType(this Type type)
    {
      return type.IsGenericType && type.GetGenericTypeDefinition().Equals(typeof(Nullable<>));      
    }

    /// <summary>
    /// Returns a non-nullable type unchanged. For a nullable type, NullableConverter supplies the
    /// underlying type, so int? gives int.
    /// </summary>
    public static Type GetNotNullType(this Type type)
    {
      if (!IsNullableType(type))
        return type;

      var converter = new NullableConverter(type);
      return converter.UnderlyingType;
    }

    public static bool IsBinaryType(Type type)
    {
      return ValueTypeHelper.BinaryTypes.Contains(type);
    }
  }
}
