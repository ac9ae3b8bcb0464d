using System;
using System.ComponentModel;
using System.Linq.Expressions;
using DBMLHelper;

namespace SuperMartSecurity.UserLogin4Something
{
    static class EntityDBExtensions
    {
        /// <summary>
        /// Cập nhật dòng tìm theo điều kiện bằng giá trị của entity (DataContextHelper.UpdateGenericEntity)
        /// </summary>
        internal static bool DBUpdateWhere<TEntity>(this TEntity entity, bool force, Expression<Func<TEntity, bool>> conditionCompare)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return DataContextHelper.UpdateGenericEntity(entity, force, conditionCompare);
        }
    }
}
