using System;

namespace SuperMartShared.DatatCache
{
    /// <summary>
    /// One cached list: loaded on the first read, kept until Reset, then loaded again on the next
    /// read. A load that fails leaves the list null and is tried again on the next read.
    /// </summary>
    internal class DataCache<T> where T : class
    {
        private readonly object _lock = new object();
        private T[] _items;

        internal Func<T[]> Loader;

        internal DataCache(Func<T[]> loader)
        {
            Loader = loader;
        }

        internal T[] Items
        {
            get
            {
                lock (_lock)
                {
                    if (_items == null)
                    {
                        try
                        {
                            _items = Loader();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            _items = null;
                        }
                    }
                    return _items;
                }
            }
        }

        internal void Reset()
        {
            lock (_lock)
            {
                _items = null;
            }
        }
    }
}
