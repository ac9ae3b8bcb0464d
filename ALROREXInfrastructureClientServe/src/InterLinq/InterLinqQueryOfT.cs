using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
    /// <summary>
    /// Client side queryable: building the query only records the expression; enumerating it asks
    /// the provider to run the expression (on the server). Sent inside an expression, a query is its
    /// element type only, and the server puts its own table of that type in its place.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InterLinqQuery<T> : InterLinqQueryBase, IOrderedQueryable<T>
    {
        [NonSerialized]
        private readonly IQueryProvider m_provider;

        [NonSerialized]
        private readonly Expression m_expression;

        /// <summary>
        /// A query over the whole table of T.
        /// </summary>
        public InterLinqQuery(IQueryProvider provider)
            : this(provider, null)
        {
        }

        /// <param name="expression">The query; null means the whole table of T.</param>
        public InterLinqQuery(IQueryProvider provider, Expression expression)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");

            m_provider = provider;
            m_expression = expression ?? Expression.Constant(this);
            m_elementType = typeof(T);
            m_elementInterLinqType = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>(typeof(T));
        }

        public override Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression
        {
            get { return m_expression; }
        }

        public IQueryProvider Provider
        {
            get { return m_provider; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_provider.Execute<IQueryable<T>>(m_expression).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return string.Format("InterLinqQuery`1<{0}>", typeof(T).FullName);
        }
    }
}
