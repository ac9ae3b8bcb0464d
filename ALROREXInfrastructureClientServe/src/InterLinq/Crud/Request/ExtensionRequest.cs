using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request
{
    [DataContract]
    public class ExtensionRequest<TEntity> : IExtensionRequest where TEntity : class
    {
        /// <summary>
        /// Stays null until a modifier is added. Null and an empty list both leave the query
        /// unchanged.
        /// </summary>
        private List<Expression<Func<IQueryable<TEntity>, IQueryable<TEntity>>>> modifiers = null;

        public ExtensionRequest()
        {
        }

        public ExtensionRequest(params Expression<Func<IQueryable<TEntity>, IQueryable<TEntity>>>[] queryModifiers)
        {
            Add(queryModifiers);
        }

        [DataMember]
        private SerializableExpressionTyped[] Data
        {
            // An empty list is sent as null, so the receiver gets a null list rather than an empty
            // one.
            get { return (this.modifiers != null && this.modifiers.Any()) ? ToSerializable(modifiers) : null; }
            // ReSharper disable once UnusedMember.Local
            set { this.modifiers = (value != null) ? ToExpressions(value) : null; }
        }

        private static SerializableExpressionTyped[] ToSerializable(List<Expression<Func<IQueryable<TEntity>, IQueryable<TEntity>>>> modifiers)
        {
            return
                modifiers
                    .Select(
                        f => (SerializableExpressionTyped)f.ALROREXMakeSerializable())
                             .ToArray();
        }

        private static List<Expression<Func<IQueryable<TEntity>, IQueryable<TEntity>>>> ToExpressions(SerializableExpressionTyped[] data)
        {
            return
                data
                    .Select(
                        f => (Expression<Func<IQueryable<TEntity>, IQueryable<TEntity>>>)f.ToExpression())
                             .ToList();
        }


        /// <summary>
        /// Add a function which modifies the query and returns it. (e.g. q=>q.Include("SomeProperty").Where(e=>e.ID==1))
        /// </summary>
        /// <remarks>Multiple calls of this function will create a chain of query changes, i.e. the next given function the return of the last function.</remarks>
        /// <param name="queryModifiers">expression which should modify the query and return it (e.g. q=>q.Include("SomeProperty").Where(e=>e.ID==1))</param>
        public void Add(params Expression<Func<IQueryable<TEntity>, IQueryable<TEntity>>>[] queryModifiers)
        {
            // A call with no modifiers leaves a null list null, so no empty list is ever created
            // here.
            if (this.modifiers == null && queryModifiers.Any())
                modifiers = new List<Expression<Func<IQueryable<TEntity>, IQueryable<TEntity>>>>();

            foreach (var queryModifier in queryModifiers)
            {
                this.modifiers.Add(queryModifier);
            }
        }

        /// <summary>
        /// Reset modifications on this requet to default
        /// </summary>
        public void Clear()
        {
            this.modifiers = null;
        }

        /// <summary>
        /// Applies the modifiers in the order they were added, and each one receives the previous
        /// result. Every expression is compiled again on each call.
        /// </summary>
        public IQueryable<TEntity> ModifyQuery(IQueryable<TEntity> query)
        {
            if (this.modifiers != null)
            {
                foreach (var expression in this.modifiers)
                    query = expression.Compile().Invoke(query);
            }

            return query;
        }
    }
}
