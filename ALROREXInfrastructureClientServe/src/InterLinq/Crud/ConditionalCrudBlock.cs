/*
 * A CRUD block that evaluates a predicate over the CRUD stores and runs one of two child blocks.
 * The condition expression is not serialized directly; the private ExpCondition property converts
 * it to and from a SerializableExpression so the data contract can carry it, while both child
 * blocks travel as data members. On Execute the condition is compiled and invoked, the chosen
 * branch runs inside a log block, and then CrudBlockBase.Execute is called.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface.Log;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud
{
	[DataContract]
	public sealed class ConditionalCrudBlock : CrudBlockBase
	{
		#region Members

		private Expression<Func<ICrudStore, bool>> expCondition;

		[DataMember]
		private CrudBlockBase blockTrue;

		[DataMember]
		private CrudBlockBase blockFalse;

		#endregion
		[DataMember]
		private SerializableExpression ExpCondition
		{
			get { return expCondition != null ? expCondition.ALROREXMakeSerializable() : null; }
			// On deserialization the rebuilt expression is cast back to the typed predicate, and a
			// null stored value leaves the condition null.
			set { expCondition = value != null ? (Expression<Func<ICrudStore, bool>>)value.ToExpression() : null; }
		}
		#region Constructors

		public ConditionalCrudBlock(Expression<Func<ICrudStore, bool>> expCondition, CrudBlockBase blockTrue, CrudBlockBase blockFalse)
		{
			this.expCondition = expCondition;
			this.blockTrue = blockTrue;
			this.blockFalse = blockFalse;
		}

		/// <summary>
		/// With no false branch, a false condition runs no child block, and only the base Execute
		/// follows.
		/// </summary>
		public ConditionalCrudBlock(Expression<Func<ICrudStore, bool>> expCondition, CrudBlockBase blockTrue)
			: this(expCondition, blockTrue, null)
		{
		}

		#endregion

		#region Methods

		[DebuggerStepThrough]
		public override void Execute(ILLBLCrudHandler crudHandler, CrudStore stores)
		{
			// The expression is compiled again on every call, before the log block opens, so the
			// logged text includes the result.
			bool fResult = expCondition.Compile().Invoke(stores);
			using (ICS_LogCategories.CRUD.AddLogBlock(String.Format("ConditionalCrudBlock.Execute({0}) = {1}", expCondition, fResult)))
			{
				if (fResult)
					blockTrue.Execute(crudHandler, stores);
				else if (blockFalse != null)
					blockFalse.Execute(crudHandler, stores);
			}
			base.Execute(crudHandler, stores);
		}



		#endregion
	}
}
