/*
 * Runs DELETE statements directly through ExecuteCommand and builds LINQ expression trees for a
 * primary key or a named property. Both rely on table and key names read from LINQ to SQL mapping
 * attributes. GetTableDef reads those attributes once per entity type and keeps them in the static
 * _TableDefCache. The raw deletes run at once instead of waiting for SubmitChanges, and the
 * context's change tracking does not see them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using Shared.DBML;
using DBMLHelper.Support;
using System.Data.Linq.Mapping;
using System.Reflection;
namespace DBMLHelper
{
    public partial class DataContextHelper
    {
        /// <summary>
        /// Entries are never removed in this class, so the mapping read for a type on its first
        /// call is reused for the life of the process.
        /// </summary>
        internal static Dictionary<Type, TableDef> _TableDefCache = new Dictionary<Type, TableDef>();
        #region Delete By PK, or Condition
        public static void DeleteByPK<TSource, TPK>(System.Data.Linq.DataContext dc, TPK pk)
            where TSource : class
        {
            System.Data.Linq.Table<TSource> table = dc.GetTable<TSource>();
            TableDef tableDef = GetTableDef<TSource>();
            // The key is sent as {0}, which ExecuteCommand turns into a parameter; only the table
            // and column names are spliced into the text.
            dc.ExecuteCommand("DELETE FROM [" + tableDef.TableName + "] WHERE [" + tableDef.PKFieldName + "] = {0}", pk);
        }
        public static void DeleteByPK<TSource, TPK>(System.Data.Linq.DataContext dc, TPK[] pkArray)
            where TSource : class
        {
            System.Data.Linq.Table<TSource> table = dc.GetTable<TSource>();
            TableDef tableDef = GetTableDef<TSource>();

            StringBuilder sbCmdText = new StringBuilder();
            sbCmdText.Append("DELETE FROM [").Append(tableDef.TableName).Append("] WHERE [").Append(tableDef.PKFieldName).Append("] IN (");

            object[] parameters = new object[pkArray.Length];
            for (int i = 0; i < pkArray.Length; i++)
            {
                // Adds one numbered placeholder per key; for three keys the text reads "... IN
                // ({0},{1},{2}," before the trim.
                sbCmdText.Append('{').Append(i).Append('}').Append(',');
                parameters[i] = pkArray[i];
            }

            // Drops the trailing comma and then closes the list; the trim assumes at least one key
            // was appended.
            sbCmdText.Length -= 1;
            sbCmdText.Append(')');
            dc.ExecuteCommand(sbCmdText.ToString(), parameters);
        }
        public static void DeleteByFK<TSource, TPK>(System.Data.Linq.DataContext data, TPK[] fkArray, string FKName)
            where TSource : class
        {
            System.Data.Linq.Table<TSource> table = data.GetTable<TSource>();
            TableDef tableDef = GetTableDef<TSource>();

            StringBuilder sbCmdText = new StringBuilder();
            // The caller's column name is bracket-quoted with each ']' doubled, so "A]B" becomes
            // [A]]B]; the values are still sent as parameters.
            sbCmdText.Append("DELETE FROM [").Append(tableDef.TableName).Append("] WHERE [").Append(FKName.Replace("]", "]]")).Append("] IN (");

            object[] parameters = new object[fkArray.Length];
            for (int i = 0; i < fkArray.Length; i++)
            {
                sbCmdText.Append('{').Append(i).Append('}').Append(',');
                parameters[i] = fkArray[i];
            }

            sbCmdText.Length -= 1;
            sbCmdText.Append(')');
            data.ExecuteCommand(sbCmdText.ToString(), parameters);
        }
        #endregion Delete By PK

        /// <summary>
        /// Reads the LINQ to SQL mapping attributes once per type. Every read and add of the cache
        /// happens under the lock, so concurrent first calls do not both add the same key.
        /// </summary>
        public static TableDef GetTableDef<TEntity>()
            where TEntity : class
        {
            Type tEntity = typeof(TEntity);
            lock (_TableDefCache)
                if (!_TableDefCache.ContainsKey(tEntity))
                {
                    object[] tableAttributes = tEntity.GetCustomAttributes(typeof(TableAttribute), true);
                    // Takes the Name of the first TableAttribute and strips a leading "dbo."
                    // schema, so "dbo.Orders" becomes "Orders". A type without the attribute
                    // throws here.
                    string sTableName = (tableAttributes[0] as TableAttribute).Name;
                    if (sTableName.StartsWith("dbo."))
                        sTableName = sTableName.Substring("dbo.".Length);

                    // "ID" is kept when no property is marked IsPrimaryKey; if several are marked,
                    // the last one scanned wins.
                    string sPKFieldName = "ID";
                    foreach (PropertyInfo pi in tEntity.GetProperties())
                    {
                        object[] columnAttributes = pi.GetCustomAttributes(typeof(ColumnAttribute), true);
                        if (columnAttributes.Length > 0)
                        {
                            ColumnAttribute columnAttribute = columnAttributes[0] as ColumnAttribute;
                            if (columnAttribute.IsPrimaryKey)
                                sPKFieldName = columnAttribute.Storage.TrimStart('_');
                        }
                    }
                    TableDef result = new TableDef() { TableName = sTableName, PKFieldName = sPKFieldName };
                    _TableDefCache.Add(tEntity, result);
                    return result;
                }
                else return _TableDefCache[tEntity];
        }
        public static Expression<Func<T, bool>> Build_Expression_EqualPK<T, PKT>(PKT pk)
            where T : class
        {
            TableDef tableDef = GetTableDef<T>();
            ParameterExpression paramEntity = Expression.Parameter(typeof(T), "e");
            ParameterExpression[] fieldsExp = new ParameterExpression[] { paramEntity };
            return Expression.Lambda<Func<T, bool>>
                (
                    Expression.Equal(Expression.Property(paramEntity, tableDef.PKFieldName), Expression.Constant(pk)),
                    fieldsExp);
        }
        public static Expression<Func<T, PKT>> Build_Expression_PK<T, PKT>()
            where T : class
        {
            TableDef tableDef = GetTableDef<T>();
            ParameterExpression paramEntity = Expression.Parameter(typeof(T), "e");
            ParameterExpression[] fieldsExp = new ParameterExpression[] { paramEntity };
            return Expression.Lambda<Func<T, PKT>>
                (
                    Expression.Property(paramEntity, tableDef.PKFieldName), fieldsExp);
        }
        public static Expression<Func<T, FT>> Build_Expression_FIELD<T, FT>(string fName)
            where T : class
        {
            ParameterExpression paramEntity = Expression.Parameter(typeof(T), "e");
            ParameterExpression[] fieldsExp = new ParameterExpression[] { paramEntity };
            return Expression.Lambda<Func<T, FT>>
                (
                    Expression.Property(paramEntity, fName), fieldsExp);
        }
        /// <summary>
        /// fname must be a public property of T, or Expression.Property throws, and FT must match
        /// its type. The result can be passed to the _Exp overloads so the comparison runs in SQL;
        /// the Greater and LessThan builders below work the same way.
        /// </summary>
        public static Expression<Func<T, bool>> Build_Expression_Equal<T, FT>(string fname, FT fvalue)
            where T : class
        {
            ParameterExpression paramEntity = Expression.Parameter(typeof(T), "e");
            ParameterExpression[] fieldsExp = new ParameterExpression[] { paramEntity };
            return Expression.Lambda<Func<T, bool>>
                (
                    Expression.Equal(Expression.Property(paramEntity, fname), Expression.Constant(fvalue)), fieldsExp);
        }
        public static Expression<Func<T, bool>> Build_Expression_Greater<T, FT>(string fname, FT fvalue)
            where T : class
        {
            ParameterExpression paramEntity = Expression.Parameter(typeof(T), "e");
            ParameterExpression[] fieldsExp = new ParameterExpression[] { paramEntity };
            return Expression.Lambda<Func<T, bool>>
                (
                    Expression.GreaterThan(Expression.Property(paramEntity, fname), Expression.Constant(fvalue)), fieldsExp);
        }
        public static Expression<Func<T, bool>> Build_Expression_LessThan<T, FT>(string fname, FT fvalue)
            where T : class
        {
            ParameterExpression paramEntity = Expression.Parameter(typeof(T), "e");
            ParameterExpression[] fieldsExp = new ParameterExpression[] { paramEntity };
            return Expression.Lambda<Func<T, bool>>
                (
                    Expression.LessThan(Expression.Property(paramEntity, fname), Expression.Constant(fvalue)), fieldsExp);
        }
    }
}
