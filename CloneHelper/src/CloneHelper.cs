using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace CloneHelper
{
    /// <summary>
    /// Copies and clones LINQ to SQL entities. Only the mapped columns (properties marked with
    /// ColumnAttribute) are copied, through their setters, so the target raises its change
    /// events; associations are left alone.
    /// </summary>
    public static class CloneHelper
    {
        #region CopyDBMLEntityFields
        /// <summary>
        /// Copies every column, primary key included, from source to dest.
        /// </summary>
        public static void CopyDBMLEntityFields<T>(this T source, T dest)
        {
            CopyDBMLEntityFields(source, dest, true);
        }

        /// <summary>
        /// With bCopyPrimaryKey false the key columns of dest keep their values. Columns named in
        /// ignoreFields are not copied. Nothing happens when source or dest is null.
        /// </summary>
        public static void CopyDBMLEntityFields<T>(this T source, T dest, bool bCopyPrimaryKey, params string[] ignoreFields)
        {
            if (source == null || dest == null) return;
            HashSet<string> ignores = new HashSet<string>(ignoreFields ?? new string[0]);
            foreach (PropertyInfo pi in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                ColumnAttribute column = (ColumnAttribute)Attribute.GetCustomAttribute(pi, typeof(ColumnAttribute), true);
                if (column == null || !pi.CanRead || !pi.CanWrite) continue;
                if (pi.GetIndexParameters().Length > 0) continue;
                if (column.IsPrimaryKey && !bCopyPrimaryKey) continue;
                if (ignores.Contains(pi.Name)) continue;
                pi.SetValue(dest, pi.GetValue(source, null), null);
            }
        }
        #endregion

        #region CloneWithSerializer
        /// <summary>
        /// Deep copy through the DataContractSerializer: the copy holds what the data contract
        /// carries and belongs to no DataContext.
        /// </summary>
        public static T CloneWithSerializer<T>(this T entity)
        {
            if (entity == null) return default(T);
            DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(T));
            using (MemoryStream memStream = new MemoryStream())
            {
                dataContractSerializer.WriteObject(memStream, entity);
                memStream.Position = 0;
                return (T)dataContractSerializer.ReadObject(memStream);
            }
        }
        #endregion
    }

    /// <summary>
    /// Clone gives a new T holding the columns of the given entity, primary key included.
    /// </summary>
    public static class CloneHelper<T> where T : class, new()
    {
        public static T Clone(T entity)
        {
            if (entity == null) return null;
            T clone = new T();
            CloneHelper.CopyDBMLEntityFields(entity, clone);
            return clone;
        }
    }
}
