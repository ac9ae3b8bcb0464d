/*
 * Collects predicate lambdas over an entity on the client, sends them as serializable expressions
 * through a data contract, and rebuilds them on the receiving side as one predicate joined with
 * AndAlso. A client instance fills filters through the constructor or Add, and serialization reads
 * Data. Deserialization writes Data, which stores the serialized form and sets bServerSide. After
 * that, GetServerExpression and ToString are the calls to use, and the client methods assert.
 * Combine reuses the same rebuild path to merge loose predicates.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Linq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;


namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request
{
	[DataContract]
	public class FilterRequest<TEntity> : IFilterRequest
		where TEntity: class
	{
		internal bool AndAlsoMode
			= true;

		List<Expression<Func<TEntity, bool>>> filters;
		SerializableExpressionTyped[] serializedData;
		bool bServerSide;

		public FilterRequest()
		{
		}

		public FilterRequest(params Expression<Func<TEntity, bool>>[] expFilters)
		{
			Add(expFilters);
		}

		public void Clear()
		{
			Debug.Assert(false == bServerSide, "Could not be called on server side");

			filters = null;
		}

		public void Add(params Expression<Func<TEntity, bool>>[] expFilters)
		{
			foreach (Expression<Func<TEntity, bool>> f in expFilters)
			{
				Debug.Assert(false == bServerSide, "Could not be called on server side");

				if (null == filters)
					filters = new List<Expression<Func<TEntity, bool>>>();

				filters.Add(f);
			}
		}

		/// <summary>
		/// The getter builds a new array from filters on every read, or returns null when nothing
		/// was added. The setter is the deserialization entry point.
		/// </summary>
		[DataMember]
		SerializableExpressionTyped[] Data
		{
			get { return null != filters ? ToSerializable(filters) : null; }
			set { bServerSide = true; serializedData = value;  }
		}

		public Expression<Func<TEntity, bool>> GetClientExpression()
		{
			Debug.Assert(false == bServerSide, "Could not be called on server side");

			return null != filters ? ToExpression(ToSerializable(filters), true) : null;
		}

		public Expression<Func<TEntity, bool>> GetServerExpression()
		{
			Debug.Assert(bServerSide, "Could not be called on client side");

			return null != serializedData ? ToExpression(serializedData, true) : null;
		}

		private static SerializableExpressionTyped[] ToSerializable(List<Expression<Func<TEntity, bool>>> filters)
		{
			return filters.Select(f => (SerializableExpressionTyped)f.ALROREXMakeSerializable()).ToArray();
		}

		private static Expression<Func<TEntity, bool>> ToExpression(SerializableExpressionTyped[] sfilters, bool AndAlsoMode)
		{		
			// Expects at least one filter. The converter is built from the first filter's
			// parameter. Every later filter's parameter is given that parameter's HashCode before
			// conversion, which writes into the passed array.
			SerializableExpressionConverter sconverter1 = new SerializableExpressionConverter(sfilters[0].Parameters[0], ALROREXExpressionConverterExtension.FakeQueryHandler.Instance);
			int hash = sfilters[0].Parameters[0].HashCode;
			int count = sfilters.Length;
			for (int n = 1; n < count; n++)				
				sfilters[n].Parameters[0].HashCode = hash;

			Expression<Func<TEntity, bool>>[] filters = sfilters.Select(sf => (Expression<Func<TEntity, bool>>)sconverter1.Visit(sf)).ToArray();						

			// Joins the bodies left to right under the first filter's parameter. For a, b, c in
			// AndAlso mode, the result is x => (a AndAlso b) AndAlso c.
			var combinedExp = filters[0].Body;			
			var p1 = filters[0].Parameters[0];			
			for (int n = 1; n < count; n++)
				combinedExp = Expression.MakeBinary(AndAlsoMode ? ExpressionType.AndAlso : ExpressionType.OrElse, combinedExp, filters[n].Body);
			
			return Expression.Lambda<Func<TEntity, bool>>(combinedExp, p1);			
		}

		internal static Expression<Func<TEntity, bool>> Combine(bool AndAlsoMode, Expression<Func<TEntity, bool>> expression, params Expression<Func<TEntity, bool>>[] exps)
		{
			// A single null extra returns expression unchanged, and a single extra with a null
			// expression returns that extra. For example, a.And(b) with both set becomes the list
			// [a, b] and is rebuilt as one lambda.
			if (exps.Length == 1 && exps[0] == null)
				return expression;
			else if (exps.Length == 1 && expression == null)
				return exps[0];
			else
			{
				List<Expression<Func<TEntity, bool>>> lst = exps.ToList();
				if (null != expression)
					lst.Insert(0, expression);

				return ToExpression(ToSerializable(lst), AndAlsoMode);
			}
		}

		public override string ToString()
		{
			if (bServerSide)
			{
				var filter = GetServerExpression();
				return filter == null ? "" : String.Format("Filter=[{0}]", filter);
			}
			else
			{
				if (null == filters)
					return "";

				StringBuilder strbFilters = new StringBuilder("Filter=[");

				for (int n = 0; n < filters.Count; n++)
				{
					if (n > 0)
						strbFilters.Append(", ");

					strbFilters.Append(filters[n].ToString());
				}

				strbFilters.Append("]");

				return strbFilters.ToString();
			}
		}
	}
}
