using System;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// A class to support capturing event arguments in a typed class.
    /// </summary>
    /// <typeparam name="T">The event argument to be stored.</typeparam>
    public class EventArgs<T> : EventArgs
    {
        /// <summary>
        /// Assigned only in the constructor and exposed without a setter, so handlers cannot
        /// replace Data after construction.
        /// </summary>
        private T _data;

        /// <summary>
        /// Initialize the new EventArgs{T} class.
        /// </summary>
        /// <param name="data">The event argument being stored.</param>
        public EventArgs(T data)
            : base()
        {
            _data = data;
        }

        /// <summary>
        /// Gets the data stored in the generic EventArgs class. 
        /// </summary>
        public T Data
        {
            get { return _data; }
        }
    }
}
