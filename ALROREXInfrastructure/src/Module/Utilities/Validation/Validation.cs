using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.ValidationRules;


namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
	//----------------------------------------------------------------
	// Validation in framework have to use with Xceed Datagrid
	//----------------------------------------------------------------
	public class HasValidatorErrorToIsValid : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			//The first time that this converter is asked to convert a value, 
			//the Value is False (because no validator has been assigned.)
			//It then gets converted to False.
			//After a Validator gets assigned, the Value is still False.
			//It then gets converted to True.
			//The Value toggles between True and False 
			//because each time Value becomes True, 
			//the converter makes it False.
			return !(bool)value;
		}

		/// <summary>
		/// Only one-way bindings can use this converter, because converting back throws.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}

	/// <![CDATA[==============================================================================]]> 
	/// <summary> 
	/// Base class of validation rules
	/// </summary> 
	/// 
	/// <remarks>
	/// Weaken "abstract" keyword
	/// </remarks>
	public class ALROREX_ValidationRule : CellValidationRule
	{
		/// <summary>
		/// Set by each derived constructor; LastResult asserts that it is present.
		/// </summary>
		internal Validator Validator;

		internal DependencyObject dependencyObject;



		/// <summary>
		/// Every rule returns through here, so the attached IsNull flag on dependencyObject follows
		/// the latest result: true when it is invalid, false when it is valid.
		/// </summary>
		internal ValidationResult LastResult(ValidationResult result)
		{

			Debug.Assert(Validator != null);

			ALROREX.Infrastructure.Module.Utilities.Validation.Validator.SetIsNull(dependencyObject, !result.IsValid);


			var isValid = Validator.IsValid;


			return result;
		}

		internal ValidationResult LastResult(bool bResult, object notice)
		{

			Debug.Assert(Validator != null);


			return LastResult(new ValidationResult(bResult, notice));
		}

		/// <summary>
		/// Derived rules override this. The base throws, so a bare instance cannot validate.
		/// </summary>
		public override ValidationResult Validate(object value, System.Globalization.CultureInfo culture, CellValidationContext context)
		{
			throw new NotImplementedException();
		}
	}

	/// <![CDATA[==============================================================================]]> 
	/// <summary> 
	/// Required validation rule
	/// </summary> 
	public class XceedGrid_IsRequired : ALROREX_ValidationRule
	{
		private object GetNoticeError()
		{
			var strNotice = Validator.GetNoticeRequiredError(dependencyObject);
			// The default text is used when the validator has no message for this object.
			return string.IsNullOrEmpty(strNotice) ? "Please input value" : strNotice;
		}

		internal Func<Object> ValidatorWarning { get { return GetNoticeError; } }




		internal XceedGrid_IsRequired(Validator validator, DependencyObject d)
		{

			Debug.Assert(validator != null && d != null);


			this.Validator = validator;
			this.dependencyObject = d;

		}

		/// <summary>
		/// Null and empty strings fail. Any non-string value passes, including 0 or false.
		/// </summary>
		public override ValidationResult Validate(object value, System.Globalization.CultureInfo culture, CellValidationContext context)
		{

			if (value == null)
				return LastResult(false, ValidatorWarning());


			var type = value.GetType();
			if (type == typeof(string))
			{
				if (string.IsNullOrEmpty((string)value))
				{
					return LastResult(false, ValidatorWarning());
				}
			}

			return LastResult(true, null);
		}
	}

	/// <![CDATA[==============================================================================]]> 
	/// <summary> 
	/// Max length validation rule
	/// Work as data in default or number in case Xceed DataGrid editor
	/// </summary> 
	public class XceedGrid_MaxLen : ALROREX_ValidationRule
	{
		private object GetNoticeError()
		{
			var strNotice = Validator.GetNoticeRequiredError(dependencyObject);
			return string.IsNullOrEmpty(strNotice) ? "Please input correctly. Max len is " + MaxLen.ToString() : strNotice;
		}

		internal Func<Object> ValidatorWarning { get { return GetNoticeError; } }


		//----------------------------------------------------------------
		// Secure as int for Xceed Grid validation
		//----------------------------------------------------------------
		private int MaxLen = 0;

		internal XceedGrid_MaxLen(Validator validator, DependencyObject d, int nMaxLen)
		{

			Debug.Assert(validator != null && d != null);


			this.Validator = validator;
			this.dependencyObject = d;

			MaxLen = nMaxLen;

		}

		/// <summary>
		/// Null passes here; rejecting it is left to the required rule. Only strings are measured:
		/// with MaxLen 5, "abcde" passes and "abcdef" fails. Values of other types always pass.
		/// </summary>
		public override ValidationResult Validate(object value, System.Globalization.CultureInfo culture, CellValidationContext context)
		{

			if (value == null)
				return LastResult(true, null);


			var type = value.GetType();
			if (type == typeof(string))
			{
				string stringValue = ((string)value);
				return LastResult((stringValue.Length <= MaxLen), ValidatorWarning());
			}

			return LastResult(true, null);
		}
	}
	/// <![CDATA[==============================================================================]]> 
	/// <summary> 
	/// Decimal length validation rule
	/// Work as data in default or number in case Xceed DataGrid editor
	/// </summary> 
	public class XceedGrid_DecimalLen : ALROREX_ValidationRule
	{
		private object GetNoticeError()
		{
			var strNotice = Validator.GetNoticeRequiredError(dependencyObject);

			return string.IsNullOrEmpty(strNotice) ? string.Format("Please input decimal value follow format ({0},{1})", MaxLen, MaxLenAfterDecimalPoint) : strNotice;
		}

		internal Func<Object> ValidatorWarning { get { return GetNoticeError; } }


		private int? MaxLen = 0;
		private int? MaxLenAfterDecimalPoint = 0;



		internal XceedGrid_DecimalLen(Validator validator, DependencyObject d, int? nMaxLen, int? nMaxLenAfterDecimalPoint)
		{

			Debug.Assert(validator != null && d != null);


			this.Validator = validator;
			this.dependencyObject = d;

			MaxLen = nMaxLen;
			MaxLenAfterDecimalPoint = nMaxLenAfterDecimalPoint;

		}

		public override ValidationResult Validate(object value, System.Globalization.CultureInfo culture, CellValidationContext context)
		{

			// All checking of the value, including null and a null limit, is left to
			// DecimalTextLenToException.IsValid.
			var bResult = Validator.DecimalTextLenToException.IsValid(value, MaxLen, MaxLenAfterDecimalPoint);
			if (!bResult)
				return LastResult(bResult, ValidatorWarning());

			return LastResult(true, null);
		}

	}

	/// <![CDATA[==============================================================================]]> 
	/// <summary> 
	/// Email format validation rule
	/// Work as data in default or number in case Xceed DataGrid editor
	/// </summary> 
	public class XceedGrid_IsEmailFormat : ALROREX_ValidationRule
	{
		private object GetNoticeError()
		{
			var strNotice = Validator.GetNoticeEmailError(dependencyObject);
			// This rule falls back to the default text only when the message is null, so an empty
			// message from the validator is passed through unchanged.
			return strNotice == null ? "Please input email format: abc@def.ghi" : strNotice;
		}

		internal Func<Object> ValidatorWarning { get { return GetNoticeError; } }




		internal XceedGrid_IsEmailFormat(Validator validator, DependencyObject d)
		{

			Debug.Assert(validator != null && d != null);


			this.Validator = validator;
			this.dependencyObject = d;

		}

		public override ValidationResult Validate(object value, System.Globalization.CultureInfo culture, CellValidationContext context)
		{

			// Null passes, so an empty optional field is not flagged. Pair this rule with
			// XceedGrid_IsRequired to demand a value.
			if (value == null)
				return LastResult(true, null);

			var bResult = ALROREX.Infrastructure.Module.Utilities.Validation.Validator.EmailTextToException.IsEmailFormat(value);

			return LastResult(bResult, !bResult ? ValidatorWarning() : null);
		}
	}

	/// <![CDATA[==============================================================================]]> 
	/// <summary> 
	/// Specify expression validation rule
	/// Work as data in default or number in case Xceed DataGrid editor
	/// </summary> 
	public class XceedGrid_IsValidExpression : ALROREX_ValidationRule
	{
		/// <summary>
		/// The expression receives the cell context as well as the value.
		/// </summary>
		internal Func<Object, CellValidationContext, Boolean> ValidatorExpression { get; set; }
		internal Func<Object> ValidatorWarning { get; set; }




		internal XceedGrid_IsValidExpression(Validator validator, DependencyObject d, Func<Object, CellValidationContext, Boolean> _ValidatorExpression, Func<Object> _ValidatorWarning = null)
		{

			Debug.Assert(validator != null && d != null);


			this.Validator = validator;
			this.dependencyObject = d;

			ValidatorExpression = _ValidatorExpression;
			ValidatorWarning = _ValidatorWarning;
		}

		public override ValidationResult Validate(object value, System.Globalization.CultureInfo culture, CellValidationContext context)
		{

			if (value == null)
				return LastResult(true, null);

			// With no expression, every non-null value passes. With no warning, a failure carries
			// no message.
			var bResult = ValidatorExpression == null ? true : ValidatorExpression(value, context);
			return LastResult(bResult, !bResult && ValidatorWarning != null ? ValidatorWarning() : null);
		}
	}

}
