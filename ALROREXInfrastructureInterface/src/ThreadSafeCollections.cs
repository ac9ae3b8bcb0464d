/*
 * Wraps Queue, Dictionary and List so that their common calls run under a lock and one instance
 * can be shared across threads. Each class redeclares base members with new and calls the base
 * inside the lock. The lock therefore applies only when the call is made through the derived type,
 * not through a Queue, Dictionary or List reference. The queue uses a private reentrant
 * reader-writer lock, while the dictionary and list lock on the instance itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// Queue for work Items
    /// </summary>
    [DebuggerStepThrough]
    class ThreadSafeQueue<T>: Queue<T>
    {
        #region overriden methods
        /// <summary>
        /// Recursion support lets a thread that already holds this lock take it again instead of
        /// throwing.
        /// </summary>
        private ReaderWriterLockSlim queueLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        public new void Clear()
        {
            using( queueLock.WriteLock())
            {
                base.Clear();
            }
        }

        public new bool Contains(T item)
        {
            using (queueLock.ReadLock())
            {
                return base.Contains(item);
            }
        }

        /// <summary>
        /// Count is checked and the item dequeued under one write lock, so no other thread can
        /// empty the queue in between. An empty queue yields default(T), for example 0 for int or
        /// null for a class, instead of an exception.
        /// </summary>
        public T SafeDequeue()
        {
            using (queueLock.WriteLock())
            {
                return this.Count > 0 ? base.Dequeue() : default(T);
            }
        }
        /// <summary>
        /// Unlike SafeDequeue, an empty queue makes the base call throw.
        /// </summary>
        public new T Dequeue()
        {
            using (queueLock.WriteLock())
            {
                return base.Dequeue();
            }
        }

        public new void Enqueue(T item)
        {
            using (queueLock.WriteLock())
            {
                base.Enqueue(item);
            }
        }

        public new T Peek()
        {
            using (queueLock.WriteLock())
            {
                return base.Peek();
            }
        }

        /// <summary>
        /// Same empty-queue rule as SafeDequeue, but the item stays in the queue.
        /// </summary>
        public T SafePeek()
        {
            using (queueLock.WriteLock())
            {
                return this.Count > 0 ? base.Peek() : default(T);
            }
        }

        #endregion
    }

    /// <summary>
    /// Thread save Dictionary
    /// </summary>
    [DebuggerStepThrough]
    public class ThreadSafeDictionary<T, U> : Dictionary<T, U>
    {
        #region overriden methods
        /// <summary>
        /// Locking on this shares the monitor with any other code that locks this instance, and a
        /// duplicate key still throws from the base Add.
        /// </summary>
        public new void Add(T key, U value)
        {
            lock (this)
            {
                base.Add(key, value);
            }
        }

        /// <summary>
        /// The base result is dropped, so removing a missing key does nothing and reports nothing.
        /// </summary>
        public new void Remove(T key)
        {
            lock (this)
            {
                base.Remove(key);
            }
        }

        public new U this[T key]
        {
            get
            {
                lock (this)
                {
                    return base[key];
                }
            }
            set
            {
                lock (this)
                {
                    base[key] = value;
                }
            }
        }

        public new bool TryGetValue(T key, out U value)
        {
            lock (this)
            {
                return base.TryGetValue(key, out value);
            }
        }

        /// <summary>
        /// The lock covers only fetching the collection; reading it afterwards runs without the
        /// lock.
        /// </summary>
        public new ValueCollection Values
        {
            get
            {
                lock (this)
                {
                    return base.Values;
                }
            }
        }

        public new void Clear()
        {
            lock (this)
            {
                base.Clear();
            }
        }

        public new int Count
        {
            get
            {
                lock (this)
                {
                    return base.Count;
                }
            }
        }

        public new bool ContainsKey(T key)
        {
            lock (this)
            {
                return base.ContainsKey(key);
            }
        }
        #endregion
    }

    /// <summary>
    /// Only Add, Remove, Clear, Count and Contains are locked; indexing and enumeration go straight
    /// to the base list.
    /// </summary>
    [DebuggerStepThrough]
    public class ThreadSafeList<T> : List<T>
    {
        public new void Add(T obj)
        {
            lock (this)
            {
                base.Add(obj);
            }
        }
        public new void Remove(T key)
        {
            lock (this)
            {
                base.Remove(key);
            }
        }
        public new void Clear()
        {
            lock (this)
            {
                base.Clear();
            }
        }
        public new int Count
        {
            get
            {
                lock (this)
                {
                    return base.Count;
                }
            }
        }

        public new bool Contains(T obj)
        {
            lock (this)
            {
                return base.Contains(obj);
            }
        }
    }
}
