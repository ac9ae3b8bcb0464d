using System;

namespace SuperMartShared.General
{
    /// <summary>
    /// Base of the data objects a popup binds to. The popup disposes its data when it closes, so
    /// a data object that listens to other objects' events detaches from them in Dispose.
    /// </summary>
    public class VMData : IDisposable
    {
        public virtual void Dispose()
        {
        }
    }
}
