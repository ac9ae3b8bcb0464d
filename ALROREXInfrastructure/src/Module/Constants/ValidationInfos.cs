/*
 * Validation message texts kept in static properties, shared by the whole application. Each
 * settable property can be replaced at runtime, and every later reader sees the new text.
 * IsExistedField is a const in Vietnamese, so unlike the others it can't be reassigned.
 */
namespace ALROREX.Infrastructure.Module.Constants
{
    public class ValidationInfos
    {
     #region Validation Infomation
     private static string _RequiredField = "This field required value";
     public static string RequiredField
     {
            get { return ValidationInfos._RequiredField; }
            set { ValidationInfos._RequiredField = value; }
     }

     private static string _Field_Decimal = "This field required decimal value";
     public static string Field_Decimal
     {
      get { return ValidationInfos._Field_Decimal; }
      set { ValidationInfos._Field_Decimal = value; }
     }
     private static string _Field_Double = "This field required double value";
     public static string Field_Double
     {
      get { return ValidationInfos._Field_Double; }
      set { ValidationInfos._Field_Double = value; }
     }
     private static string _Field_Integer = "This field required integer value";
     public static string Field_Integer
     {
      get { return ValidationInfos._Field_Integer; }
      set { ValidationInfos._Field_Integer = value; }
     }
     private static string _Field_SmallInteger = "This field required small integer value";
     public static string Field_SmallInteger
     {
      get { return ValidationInfos._Field_SmallInteger; }
      set { ValidationInfos._Field_SmallInteger = value; }
     }
     private static string _Field_Float = "This field required float value";
     public static string Field_Float
     {
      get { return ValidationInfos._Field_Float; }
      set { ValidationInfos._Field_Float = value; }
     }

     /// <summary>
     /// Ends with a colon; the text meant to follow it is added by callers.
     /// </summary>
     private static string _Value_NotContain = "The text input must be not in list :";
     public static string Value_NotContain
     {
      get { return ValidationInfos._Value_NotContain; }
      set { ValidationInfos._Value_NotContain = value; }
     }
     /// <summary>
     /// A const is compiled into the code that uses it, so changing this text needs those callers
     /// rebuilt.
     /// </summary>
     public const string IsExistedField = "Dữ liệu này đã được sử dụng!";

     private static string _NumberFormat = "Numer must be format";
     public static string NumberFormat
     {
            get { return _NumberFormat; }
            set { _NumberFormat = value; }
     }

     private static string _EmailFormat = "Must be email format. Example: abc@cdf.ghi";
     public static string EmailFormat
     {
            get { return _EmailFormat; }
            set { _EmailFormat = value; }
     }
     #endregion
    }
}
