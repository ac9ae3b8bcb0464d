/*
 * Declares an exception type with the three standard Exception constructors, each passing its
 * message and inner exception straight to the base.
 */
using System;
namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud
{
	public class RollbackCrudBlockException : Exception
	{
		public RollbackCrudBlockException() { }
		public RollbackCrudBlockException(string Message):base(Message) { }
		public RollbackCrudBlockException(string Message,Exception InnerException):base(Message,InnerException) { }
	}
}
