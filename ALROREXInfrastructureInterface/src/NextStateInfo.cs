/*
 * Pairs a comparable state value with a thread-safe, string-keyed bag of data belonging to it.
 */
using System;
using System.Diagnostics;

namespace ALROREX.Infrastructure.Interface
{
    [DebuggerStepThrough]
    public class NextStateInfo<T> where T:IComparable
    {
        public T State;
        public ThreadSafeDictionary<string, object> StateData = new ThreadSafeDictionary<string, object>();
    }
}
