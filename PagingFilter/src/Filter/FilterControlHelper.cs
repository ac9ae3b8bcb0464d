/*
 * Shared building blocks for the filter controls and their hosts. The string constants are the
 * operators and function names used to assemble text filters, such as the AndKeyWord that
 * FilterContainer joins clauses with. Filter and ClearFilter push a container's text filter into a
 * RequestInfo and ask a PagingNavigator to reload. GetExpressionMember,
 * GetExpressionMember_NullAble and GetExpressionRange build the pieces of the LINQ expressions
 * that controls add to a FilterRequest. GetTypeMember resolves, by reflection, the type at the end
 * of a dotted member path.
 */
using PagingFilter.Paging;
using Shared;
using Shared.DBML;
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.Reflection;
using System.Windows;
using System.Windows.Data;

namespace PagingFilter.Filter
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
        public const string StartsWithFunction = "StartsWith";
        public const string EndsWithFunction = "EndsWith";
        public const string HasValueFunction = "HasValue";


        /// <summary>
        /// Binds propControl on control to propBinding on the binding object, with that object as
        /// Source. The mode and update timing are the target property's defaults.
        /// </summary>
        public static void SetBinding(DependencyObject control, DependencyProperty propControl, DependencyObject binding, DependencyProperty propBinding)
        {
            var bind = new Binding();
            bind.Source = binding;
            bind.Path = new PropertyPath(propBinding);
            BindingOperations.SetBinding(control, propControl, bind);
        }

        internal static Type GetTypeMember(Type type, string sField)
        {
            Debug.Assert(!string.IsNullOrEmpty(sField));

            // Each dot-separated segment is looked up first as a public field, then as a public
            // property, of the type reached so far. Example: an Order type with "Customer.Name"
            // resolves Customer's type, then Name's, and returns string. A segment found as
            // neither gives null.
            var arrField = sField.Split('.');
            var field = (FieldInfo)null;
            var prop = (PropertyInfo)null;
            var typreturn = type;
            foreach (var item in arrField)
            {
                field = typreturn.GetField(item);
                if (field != null)
                {
                    typreturn = field.FieldType;
                    continue;
                }

                prop = typreturn.GetProperty(item);
                if (prop != null)
                {
                    typreturn = prop.PropertyType;
                    continue;
                }
                else
                    return null;
            }
            // Null is also returned when the resolved type equals the starting type, for example a
            // path through a member typed as the entity itself.
            return typreturn == type ? null : typreturn;
        }

        public static void Filter(FilterContainer container, RequestInfo requestInfo, PagingNavigator pagingNavigatorSupport)
        {
            var filter = new PageFilterInfo();
            // With a null container nothing changes and no refresh happens.
            if (container != null)
            {
                // The filter returns to the first page, since the new filter may produce fewer
                // pages than the current index.
                requestInfo.PageIndex = 0;
                container.SetFilter(filter);

                requestInfo.Filter = filter.Filter;
                // The list is cleared before copying, so parameters of the previous filter do not
                // linger. The @n indices start at 0 because SetFilter emptied the page's list.
                requestInfo.FilterParams.Clear();
                requestInfo.FilterParams.AddRange(filter.FilterParams.ToArray());

                pagingNavigatorSupport.Refresh(true);
            }
        }

        public static void ClearFilter(RequestInfo requestInfo, PagingNavigator pagingNavigatorSupport, params IFilterControl[] controls)
        {
            foreach (var i in controls)
                i.ClearFilter();
            requestInfo.Filter = string.Empty;
            requestInfo.FilterParams.Clear();
            pagingNavigatorSupport.Refresh(true);
        }

        public static Expression GetExpressionMember(ParameterExpression param, string sProperty)
        {
            Debug.Assert(!string.IsNullOrEmpty(sProperty));
            var arrProperty = sProperty.Split('.');
            // Only the first segment may be a field. Later segments go through Expression.Property
            // and must be properties.
            var exp = Expression.PropertyOrField(param, arrProperty[0]);
            // The name test matches Nullable`1, so a nullable member is replaced by its .Value and
            // the chain continues on the underlying type. Example: Price of type float? becomes
            // x.Price.Value of type float, which can be compared with a float constant. Evaluating
            // this in memory throws when Price has no value.
            if (exp.Type.IsValueType && exp.Type.Name.StartsWith("Nullable"))
            {
                exp = Expression.PropertyOrField(exp, "Value");
            }
            for (var i = 1; i < arrProperty.Length; i++)
            {
                exp = Expression.Property(exp, arrProperty[i]);
                if (exp.Type.IsValueType && exp.Type.Name.StartsWith("Nullable"))
                {
                    exp = Expression.PropertyOrField(exp, "Value");
                }
            }
            return exp;
        }

        public static Expression GetExpressionMember_NullAble(ParameterExpression param, string sProperty)
        {
            Debug.Assert(!string.IsNullOrEmpty(sProperty));
            var arrProperty = sProperty.Split('.');
            var exp = Expression.PropertyOrField(param, arrProperty[0]);
            // This is the same walk as GetExpressionMember, except that the last segment keeps its
            // nullable type. The IsNull and IsNotNull filters need that type to compare with a
            // null constant, so only nullables in the middle of the path are unwrapped. Example:
            // "Price" of type float? stays float?.
            if (exp.Type.IsValueType && exp.Type.Name.StartsWith("Nullable") && arrProperty.Length > 1)
            {
                exp = Expression.PropertyOrField(exp, "Value");
            }
            for (var i = 1; i < arrProperty.Length; i++)
            {
                exp = Expression.Property(exp, arrProperty[i]);
                if (exp.Type.IsValueType && exp.Type.Name.StartsWith("Nullable") && i < arrProperty.Length - 1)
                {
                    exp = Expression.PropertyOrField(exp, "Value");
                }
            }
            return exp;
        }

        internal static Expression GetExpressionRange(Expression exp_propertyInfo, Expression exp_valueInfo_From, Expression exp_valueInfo_To
                                , bool IncludeFrom, bool IncludeTo)
        {
            Expression result = null;

            // Either bound may be null and is then left out. The comparison operators require the
            // member and the bound to have the same type. Example: from 1 included and to 5 not
            // included gives member >= 1 && member < 5.
            var exresultFrom = exp_valueInfo_From == null
                            ? null
                            : IncludeFrom
                            ? Expression.GreaterThanOrEqual(exp_propertyInfo, exp_valueInfo_From)
                            : Expression.GreaterThan(exp_propertyInfo, exp_valueInfo_From);
            var exresultTo = exp_valueInfo_To == null
                            ? null
                            : IncludeTo
                            ? Expression.LessThanOrEqual(exp_propertyInfo, exp_valueInfo_To)
                            : Expression.LessThan(exp_propertyInfo, exp_valueInfo_To);

            if (exresultFrom != null && exresultTo != null)
                result = Expression.AndAlso(exresultFrom, exresultTo);
            else if (exresultFrom != null)
                result = exresultFrom;
            else if (exresultTo != null)
                result = exresultTo;
            // The result is null when both bounds are null.
            return result;
        }
    }
}
