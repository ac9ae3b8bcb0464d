using System;
using System.Linq;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.Client.InterLinq
{
    /// <summary>
    /// This is the dummy query provider, which returns IQueryable objects that execute the expression delivered 
    /// as the user executes the query. Instead of directly executing queries, it forwards queries to the 
    /// InterLinqService class, that resides in the remote process. 
    /// </summary>
    public abstract class InterLinqQueryProvider : IQueryProvider
    {
        #region IQueryProvider members

        /// <summary>
        /// Constructs an IQueryable object that can evaluate the query represented by a specified expression tree.
        /// </summary>
        /// <typeparam name="TElement">The <see cref="Type"/> of data resulting from the executing <see cref="Expression"/>.</typeparam>
        /// <param name="expression">An expression tree that represents a LINQ query.</param>
        /// <returns>
        /// An IQueryable that can evaluate the query represented by the specified expression tree.
        /// </returns>
        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            // The query keeps this provider, so enumerating it comes back through Execute.
            return new InterLinqQuery<TElement>(this, expression);
        }
        /// <summary>
        /// Constructs an <see cref="IQueryable"/> object that can evaluate the query represented by a specified expression tree.
        /// </summary>
        /// <param name="expression">An expression tree that represents a LINQ query.</param>
        /// <returns>
        /// An <see cref="IQueryable"/> that can evaluate the query represented by the specified expression tree.
        /// </returns>
        public IQueryable CreateQuery(Expression expression)
        {
            // The element type is read from the expression's type, so a sequence of T builds an
            // InterLinqQuery of T; the closed generic type is only known at run time, hence
            // reflection.
            var elementType = InterLinqTypeSystem.GetElementType(expression.Type);
            try
            {
                var queryable =
                    typeof(InterLinqQuery<>).MakeGenericType(elementType);
                // Activator wraps any exception thrown by the constructor in
                // TargetInvocationException.
                return (IQueryable) Activator.CreateInstance(queryable, this, expression);
            }
            catch(System.Reflection.TargetInvocationException tie)
            {
                // Rethrowing the inner exception hands callers the constructor's own error rather
                // than the reflection wrapper.
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// Executes the query represented by a specified expression tree.
        /// </summary>
        /// <typeparam name="TResult">The <see cref="Type"/> of the value that results from executing the 
        /// query.</typeparam>
        /// <param name="expression">An expression tree that represents a LINQ query.</param>
        /// <returns>
        /// The value that results from executing the specified query.
        /// </returns>
        public virtual TResult Execute<TResult>(Expression expression)
        {
            // The untyped Execute does the remote work; a result that is not a TResult fails here
            // with an InvalidCastException.
            return (TResult)Execute(expression);
        }
        /// <summary>
        /// Executes the strongly-typed query represented by a specified expression tree.
        /// </summary>
        /// <param name="expression">An expression tree that represents a LINQ query.</param>
        /// <returns>
        /// The value that results from executing the specified query.
        /// </returns>
        public abstract object Execute(Expression expression);
        #endregion
    }
}
