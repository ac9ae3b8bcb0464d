using System;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using ALROREX.Infrastructure.Interface;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.Module.Utilities;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Client.InterLinq.LLBLGen;
using ALROREX.Infrastructure.Client.InterLinq.LocalExpression;

namespace ALROREX.Infrastructure.Client.Services
{
    /// <summary>
    /// Generic easy method for customized download data api here.
    /// </summary>
    public static partial class GenericCRUD
    {        
        /// <summary>
        /// Takes the int primary key name from T, then queries with no request options; returns
        /// null when no row has that ID.
        /// </summary>
        public static T LoadEntity<T>(ILLBLGenLinqService Proxy, int ID) where T : EntityBase2, new()
        {
            //Get primary key name first
            string PrimaryKeyName = LLBLHelper.GetIntPrimaryKeyName<T>();

            // A null request means a plain table query without prefetch or field limits.
            return LoadEntity<T>(Proxy, null, PrimaryKeyName, ID);
        }
        
        public static T LoadEntity<T>(ILLBLGenLinqService Proxy, string PrimaryKeyName, int ID) where T : EntityBase2, new()
        {
            return LoadEntity<T>(Proxy, null, PrimaryKeyName, ID);
        }

   
        /// <summary>
        /// Request may carry prefetch paths or field lists; null runs a plain query.
        /// </summary>
        public static T LoadEntity<T>(ILLBLGenLinqService Proxy, LLBLGetTableRequest<T> Request, int ID) where T : EntityBase2, new()
        {
            //Get primary key name first
            string PrimaryKeyName = LLBLHelper.GetIntPrimaryKeyName<T>();

            //Create lambda epression first
            Expression<Func<T, bool>> Exp = ExpressionOfEqualID<T>(PrimaryKeyName, ID);

            //Make a query first, then. query it here.
            return Proxy.GetTable<T>(Request).Where(Exp).FirstOrDefault();
        }

        /// <summary>
        /// PrimaryKeyName must name a public int property of T; otherwise the expression builder
        /// fails before any query is sent.
        /// </summary>
        public static T LoadEntity<T>(ILLBLGenLinqService Proxy, LLBLGetTableRequest<T> Request, string PrimaryKeyName, int ID) where T : EntityBase2, new()
        {
            //Create lambda epression first
            Expression<Func<T, bool>> Exp = ExpressionOfEqualID<T>(PrimaryKeyName, ID);

            //Make a query first, then. query it here.
            return Proxy.GetTable<T>(Request).Where(Exp).FirstOrDefault();
        }


        public static bool DeleteEntity<T>(ILLBLGenLinqService Proxy, T Entity) where T : EntityBase2, new()
        {
            // The key name and value are read from the entity, so only its ID reaches the delete;
            // other field values are ignored.
            string PrimaryKeyName = LLBLHelper.GetIntPrimaryKeyName(Entity);

            int ID = LLBLHelper.GetIntPrimaryKeyValue(Entity, PrimaryKeyName);

            return DeleteEntity<T>(Proxy, ID, PrimaryKeyName);
        }

        public static bool DeleteEntity<T>(ILLBLGenLinqService Proxy, T Entity, string PrimaryKeyName) where T : EntityBase2, new()
        {
            int ID = LLBLHelper.GetIntPrimaryKeyValue(Entity, PrimaryKeyName);

            return DeleteEntity<T>(Proxy, ID, PrimaryKeyName);
        }


        public static CrudEntityResult<T> SaveEntity<T>(ILLBLGenLinqService Proxy, T Entity) where T : EntityBase2, new()
        {
            // Passes true as the third argument; use the three-argument overload to choose another
            // value.
            return SaveEntity<T>(Proxy, Entity, true);
        }

        /// <summary>
        /// Deletes the row whose int primary key PrimaryKeyName equals ID; true when the server
        /// reports the delete done.
        /// </summary>
        public static bool DeleteEntity<T>(ILLBLGenLinqService Proxy, int ID, string PrimaryKeyName) where T : EntityBase2, new()
        {
            Expression<Func<T, bool>> Exp = ExpressionOfEqualID<T>(PrimaryKeyName, ID);
            return Proxy.Crud(crud => crud.DeleteList<T>(Exp.ToLocal()));
        }

        /// <summary>
        /// Saves the entity (with its related entities when bRecursive) and fetches it back, so
        /// the result holds the values the server stored.
        /// </summary>
        public static CrudEntityResult<T> SaveEntity<T>(ILLBLGenLinqService Proxy, T Entity, bool bRecursive) where T : EntityBase2, new()
        {
            return Proxy.Crud(crud => crud.Save<T>(Entity.ToLocal(), bRecursive, true));
        }


        /// <summary>
        /// Builds x =&gt; x.&lt;PrimaryKeyName&gt; == ID, e.g. "UserId" and 5 give x =&gt; x.UserId
        /// == 5.
        /// </summary>
        public static Expression<Func<T, bool>> ExpressionOfEqualID<T>(string PrimaryKeyName, int ID)
        {
            var x = Expression.Parameter(typeof(T), "x");
            // GetProperty returns null for an unknown name, and Expression.Property then throws.
            var oProp = Expression.Property(x, typeof(T).GetProperty(PrimaryKeyName));
            // The constant is typed Int32, so the property must be int; Expression.Equal throws
            // for a long or nullable key.
            var oValue = Expression.Constant(ID, typeof(Int32));

            var expression = Expression.Equal(oProp, oValue);
            return Expression.Lambda<Func<T, bool>>(expression, x);
        }
        
        
        
    }
}
