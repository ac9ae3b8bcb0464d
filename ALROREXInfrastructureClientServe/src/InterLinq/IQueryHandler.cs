using System;
using System.Linq;
using System.Linq.Expressions;
using System.Dynamic;
using ALROREX.Infrastructure.DAL.EntityClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
    /// <summary>
    /// an interface for retrieving entities and collections of entitites
    /// </summary>
    public interface IQueryHandler
    {
        IQueryable<TEntity> GetTable<TEntity>() where TEntity : class;
        IQueryable GetTable(Type type);
    }
}
