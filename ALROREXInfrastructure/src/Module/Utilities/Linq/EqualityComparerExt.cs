/*
 * Implements IEqualityComparer from delegates for LINQ calls such as Distinct. A supplied equality
 * delegate decides Equals; otherwise the key selector is used. GetHashCode always hashes the
 * selected key.
 */
using System;
using System.Collections.Generic;

namespace ALROREX.Infrastructure.Module.Utilities.Linq
{
    /// <summary>
    /// Dùng kèm với các hàn DISTINCT trong hàm Linq: 
    ///     var results1 = persons.Distinct(new EqualityComparerExt<ExactPerson>(p => p.Name)).ToList();    
    /// </summary>
    public class EqualityComparerExt<TEntity> : IEqualityComparer<TEntity> where TEntity : class
    {
        private Func<TEntity, object> FuncGetField;
        private Func<TEntity, TEntity, bool> FuncEqual;

        public EqualityComparerExt(Func<TEntity, TEntity, bool> funcEqual, Func<TEntity, object> funcGetFiled)
        {
            this.FuncGetField = funcGetFiled;
            this.FuncEqual = funcEqual;
        }

        public EqualityComparerExt(Func<TEntity, object> funcGetFiled)
        {
            this.FuncGetField = funcGetFiled;
            this.FuncEqual = null;
        }

        public bool Equals(TEntity x, TEntity y)
        {
            bool result = false;

            // The delegate wins even when a key selector is also given; with neither, every pair
            // counts as unequal.
            if (FuncEqual != null)
                result = FuncEqual(x, y);
            else if (FuncGetField != null)
            {
                object fieldX = FuncGetField(x), fieldY = FuncGetField(y);
                // A null field matches only another null field.
                result = fieldX == null || fieldY == null ? fieldX == fieldY : fieldX.GetHashCode() == fieldY.GetHashCode();
            }

            return result;
        }

        public int GetHashCode(TEntity obj)
        {
            // With no selector every object hashes to 0, which leaves all decisions to Equals.
            return FuncGetField != null ? (FuncGetField(obj)?.GetHashCode() ?? 0) : 0;
        }
    }
}
