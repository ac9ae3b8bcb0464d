using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace ALROREX.Infrastructure.Interface.LogicalState
{
    /// <summary>
    /// Holds an object either strongly or weakly. While GarbageCollectorLock is held, a weakly held
    /// object is pinned, so it cannot be collected between an IsAlive check and its use.
    /// </summary>
    [DebuggerStepThrough]
    public class WeakObjectHolder<T> where T : class
    {
        private T strongData;
        private T pinnedData;
        private int lockCount;
        private readonly bool weak;

        public WeakObjectHolder(T Data, bool Weak)
        {
            weak = Weak;
            ReplaceData(Data);
        }

        public WeakReference DataWeakRef { get; private set; }

        public T Data
        {
            get { return weak ? (pinnedData ?? (T)DataWeakRef.Target) : strongData; }
        }

        public bool IsAlive
        {
            get { return !weak || pinnedData != null || DataWeakRef.IsAlive; }
        }

        public bool Locked
        {
            get { return lockCount > 0; }
        }

        public void ReplaceData(T Data)
        {
            DataWeakRef = new WeakReference(Data);
            strongData = weak ? null : Data;
            if (pinnedData != null)
                pinnedData = Data;
        }

        public IDisposable GarbageCollectorLock()
        {
            lock (this)
            {
                if (lockCount++ == 0 && weak)
                    pinnedData = (T)DataWeakRef.Target;
            }
            return new Disposable(() =>
            {
                lock (this)
                {
                    if (--lockCount == 0)
                        pinnedData = null;
                }
            });
        }
    }

    /// <summary>
    /// How a cell holds one of its handlers: weakly when the handler is AutoGarbageCollected.
    /// </summary>
    [DebuggerStepThrough]
    public class WeakCellHandlerHolder : WeakObjectHolder<ICellHandler>
    {
        public WeakCellHandlerHolder(ICellHandler Handler, bool AutoGarbageCollected)
            : base(Handler, AutoGarbageCollected)
        {
        }
    }

    /// <summary>
    /// A WeakReference typed on its target.
    /// </summary>
    [DebuggerStepThrough]
    public class WeakReference<T> : WeakReference where T : class
    {
        public WeakReference(T target)
            : base(target)
        {
        }

        public new T Target
        {
            get { return (T)base.Target; }
        }
    }

    /// <summary>
    /// Keeps objects alive for as long as their owner lives: what an owner holds here is collected
    /// with it.
    /// </summary>
    internal static class Lifetime
    {
        private static readonly ConditionalWeakTable<object, List<object>> held = new ConditionalWeakTable<object, List<object>>();
        private static readonly List<object> ownerless = new List<object>();

        public static void Tie(object owner, object dependent)
        {
            List<object> list = owner != null ? held.GetOrCreateValue(owner) : ownerless;
            lock (list)
                list.Add(dependent);
        }

        public static void Untie(object owner, object dependent)
        {
            List<object> list;
            if (owner == null)
                list = ownerless;
            else if (!held.TryGetValue(owner, out list))
                return;
            lock (list)
                list.Remove(dependent);
        }
    }

    /// <summary>
    /// An event handler that does not keep its owner alive: the event source holds Handler, which
    /// calls the wrapped handler while the owner lives and unsubscribes itself (through the given
    /// remove action) once the owner has been collected. A handler that is a method of the owner is
    /// called on the weakly held owner; any other handler (a closure) is kept as it is.
    /// </summary>
    [DebuggerStepThrough]
    public class WeakHandler<TEventHandler, TSender, TEventArgs> where TEventHandler : class
    {
        private readonly WeakReference owner;
        private readonly MethodInfo ownerMethod;
        private readonly Delegate otherHandler;
        private Action<TEventHandler> removeHandler;
        private TEventHandler handler;

        public WeakHandler(object Owner, TEventHandler EventHandler, Action<TEventHandler> RemoveHandler)
        {
            Delegate d = (Delegate)(object)EventHandler;
            owner = new WeakReference(Owner);
            if (Owner != null && ReferenceEquals(d.Target, Owner))
                ownerMethod = d.Method;
            else
                otherHandler = d;
            removeHandler = RemoveHandler;
        }

        public TEventHandler Handler
        {
            get
            {
                if (handler == null)
                    handler = (TEventHandler)(object)Delegate.CreateDelegate(typeof(TEventHandler), this,
                        typeof(WeakHandler<TEventHandler, TSender, TEventArgs>).GetMethod("Invoke", BindingFlags.NonPublic | BindingFlags.Instance));
                return handler;
            }
        }

        private void Invoke(TSender sender, TEventArgs e)
        {
            object target = owner.Target;
            if (target == null)
            {
                Action<TEventHandler> remove = Interlocked.Exchange(ref removeHandler, null);
                if (remove != null)
                    remove(Handler);
                return;
            }
            try
            {
                if (ownerMethod != null)
                    ownerMethod.Invoke(target, new object[] { sender, e });
                else
                    otherHandler.DynamicInvoke(sender, e);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        public static implicit operator TEventHandler(WeakHandler<TEventHandler, TSender, TEventArgs> weakHandler)
        {
            return weakHandler.Handler;
        }
    }

    /// <summary>
    /// The Func counterpart of WeakHandler: once the owner has been collected the function removes
    /// itself and returns the default value.
    /// </summary>
    [DebuggerStepThrough]
    public class WeakFuncHandler<T1, T2, TResult>
    {
        private readonly WeakReference owner;
        private readonly MethodInfo ownerMethod;
        private readonly Func<T1, T2, TResult> otherFunc;
        private Action<Func<T1, T2, TResult>> removeHandler;
        private Func<T1, T2, TResult> handler;

        public WeakFuncHandler(object Owner, Func<T1, T2, TResult> Func, Action<Func<T1, T2, TResult>> RemoveHandler)
        {
            owner = new WeakReference(Owner);
            if (Owner != null && ReferenceEquals(Func.Target, Owner))
                ownerMethod = Func.Method;
            else
                otherFunc = Func;
            removeHandler = RemoveHandler;
        }

        public Func<T1, T2, TResult> Handler
        {
            get { return handler ?? (handler = Invoke); }
        }

        private TResult Invoke(T1 arg1, T2 arg2)
        {
            object target = owner.Target;
            if (target == null)
            {
                Action<Func<T1, T2, TResult>> remove = Interlocked.Exchange(ref removeHandler, null);
                if (remove != null)
                    remove(Handler);
                return default(TResult);
            }
            if (ownerMethod == null)
                return otherFunc(arg1, arg2);
            try
            {
                return (TResult)ownerMethod.Invoke(target, new object[] { arg1, arg2 });
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public static implicit operator Func<T1, T2, TResult>(WeakFuncHandler<T1, T2, TResult> weakHandler)
        {
            return weakHandler.Handler;
        }
    }
}
