/*
 * Builds the parts of filter conditions. It turns a dotted field path into a member-access
 * expression on an entity parameter, resolves a path's type by reflection and combines lower and
 * upper bound comparisons into a range. It can also bind one dependency property to another. The
 * keyword constants hold the text tokens of a string-based filter syntax. Filter controls such as
 * CheckBoxFilterControl call GetExpressionMember to build the lambdas they add to a request
 * filter.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using Expression = System.Linq.Expressions.Expression;
using System.Reflection;
using System.Diagnostics;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public static class FilterControlHelper
    {
        public const string ParamKeyWord = "@";
        public const string AndKeyWord = " && ";
        public const string OrKeyWord = " || ";
        public const string EqualKeyWord = " == ";
        public const string StartFunctionKeyWord = ".";
        public const string BeginParamKeyWord = "(";
        public const string EndParamParamKeyWord = ")";

        public const string NotKeyWord = "!";
        public const string EqualsFunction = "Equals";
        public const string ContainsFunction = "Contains";
        public const string StartsWithFunction =  "StartsWith";
        public const string EndsWithFunction = "EndsWith";
        public const string HasValueFunction = "HasValue";

        public static void SetBinding(DependencyObject control, DependencyProperty propControl,
            DependencyObject binding, DependencyProperty propBinding)
        {
            // The binding's source is the given object and its path is propBinding, so the
            // control's propControl follows that property's value.
            Binding myBinding = new Binding();
            myBinding.Source = binding;
            myBinding.Path = new PropertyPath(propBinding);
            BindingOperations.SetBinding(control, propControl, myBinding);
        }

        #region Filter_Common_function

        //Create Expression

        internal static Type GetTypeMember(Type type, string sField)
        {
            Debug.Assert(!String.IsNullOrEmpty(sField));

            // Walks the path one segment at a time, trying a public field before a public property
            // of the same name. It returns null as soon as a segment matches neither.
            string[] arrField = sField.Split('.');

            FieldInfo fi = null;
            PropertyInfo pi = null;
            Type _type = type;

            foreach (string s in arrField)
            {
                fi = _type.GetField(s);
                if (fi != null) _type = fi.FieldType;
                else
                {
                    pi = _type.GetProperty(s);
                    if (pi != null) _type = pi.PropertyType;
                    else return null;
                }
            }

            // Null also comes back when the resolved type equals the start type. For example, a
            // path "Parent" on Node, whose type is Node, returns null, so null does not always
            // mean a missing member.
            return _type == type ? null : _type;
        }

        public static Expression GetExpressionMember(ParameterExpression param, string sProperty)
        {
            Debug.Assert(!String.IsNullOrEmpty(sProperty));

            // Builds e.A.B and unwraps each Nullable step through .Value, including the last, so
            // the result is never nullable. "Customer.Age" with an int? Age gives
            // e.Customer.Age.Value of type int, which throws InvalidOperationException if
            // evaluated in memory when Age is null.
            string[] arrField = sProperty.Split('.');
            // The first segment uses PropertyOrField but later segments use Property, so a public
            // field is accepted only at the first step.
            Expression propertyInfo = Expression.PropertyOrField(param, arrField[0]);

            // Nullable detection checks for a value type whose name starts with "Nullable", which
            // matches Nullable`1.
            if (propertyInfo.Type.IsValueType && propertyInfo.Type.Name.StartsWith("Nullable"))
            {
                propertyInfo = Expression.PropertyOrField(propertyInfo, "Value");
            }

            for (int i = 1; i < arrField.Length; i++)
            {
                propertyInfo = Expression.Property(propertyInfo, arrField[i]);
                if (propertyInfo.Type.IsValueType && propertyInfo.Type.Name.StartsWith("Nullable"))
                {
                    propertyInfo = Expression.PropertyOrField(propertyInfo, "Value");
                }
            }

            return propertyInfo;
        }

        /// <summary>
        /// Keep Nullable object if is value type.
        ///     Only cast to Value if is not the final expression property
        /// </summary>
        public static Expression GetExpressionMember_NullAble(ParameterExpression param, string sProperty)
        {
            Debug.Assert(!String.IsNullOrEmpty(sProperty));

            string[] arrField = sProperty.Split('.');
            Expression propertyInfo = Expression.PropertyOrField(param, arrField[0]);

            // The first member is unwrapped only when more segments follow. A one-segment path
            // such as "Age" returns e.Age as int?, ready for a HasValue check or a comparison with
            // a nullable constant.
            if (propertyInfo.Type.IsValueType && propertyInfo.Type.Name.StartsWith("Nullable")
                && arrField.Length > 1)
            {
                propertyInfo = Expression.PropertyOrField(propertyInfo, "Value");
            }

            for (int i = 1; i < arrField.Length; i++)
            {
                propertyInfo = Expression.Property(propertyInfo, arrField[i]);
                // Only cast to Value if is not the final expression property
                if (propertyInfo.Type.IsValueType && propertyInfo.Type.Name.StartsWith("Nullable")
                    && i < arrField.Length - 1)
                {
                    propertyInfo = Expression.PropertyOrField(propertyInfo, "Value");
                }
            }

            return propertyInfo;
        }

        internal static Expression GetExpressionRange(Expression exp_propertyInfo,
            Expression exp_valueInfo_From, Expression exp_valueInfo_To,
            bool IncludeFrom, bool IncludeTo)
        {
            Expression GExpression = null;

            // A null bound is skipped. For example, From=10 with IncludeFrom true and To=20 with
            // IncludeTo false gives p >= 10 && p < 20, and a null To gives only p >= 10. The
            // property and bound types must match, or Expression throws.
            Expression GExpression_From = exp_valueInfo_From == null ? null
                    : (IncludeFrom ? Expression.GreaterThanOrEqual(exp_propertyInfo, exp_valueInfo_From)
                        : Expression.GreaterThan(exp_propertyInfo, exp_valueInfo_From));
            Expression GExpression_To = exp_valueInfo_To == null ? null
                    : (IncludeTo ? Expression.LessThanOrEqual(exp_propertyInfo, exp_valueInfo_To)
                        : Expression.LessThan(exp_propertyInfo, exp_valueInfo_To));

            if (GExpression_From != null && GExpression_To != null) 
                GExpression = Expression.AndAlso(GExpression_From, GExpression_To);
            else if (GExpression_From != null) GExpression = GExpression_From;
            else if (GExpression_To != null) GExpression = GExpression_To;

            // The result is null when both bounds are null, and callers must handle that.
            return GExpression;
        }

        #endregion //Filter_Common_function
    }
}
