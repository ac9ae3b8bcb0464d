/*
 * Wraps a ReaderWriterLock in an IDisposable so a using block acquires and releases it. The
 * constructor checks what the current thread already holds and records in nLockMode what Dispose
 * must undo. That is a read release, a write release, a downgrade of an upgraded lock, or nothing
 * when a held lock already covers the request. ReaderBlock and WriterBlock are extension shortcuts
 * for shared and exclusive mode.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace ALROREX.Infrastructure.ClientServerLib.Utilities.ThreadSafe
{
	public class DisposableLocker : IDisposable
	{
		#region Nested Type: EnumLockMode

		private enum EnumLockMode
		{
			None = 0,
			Read = 1,
			Write = 2,
			Upgraded = 3
		}

		#endregion
		private readonly ReaderWriterLock locker;
		private LockCookie lockcookie;
		private EnumLockMode nLockMode;

		private bool disposed = false;

		public DisposableLocker(ReaderWriterLock locker, bool bExclusive)
		{
			this.locker = locker;

			// A writer lock that is already held satisfies both modes, so nothing is acquired and
			// nothing is released later.
			if (locker.IsWriterLockHeld)
				nLockMode = EnumLockMode.None;
			else if (bExclusive)
			{
				if (locker.IsReaderLockHeld)
				{
					// The upgrade cookie is kept so that Dispose returns the thread to its earlier
					// reader lock instead of releasing it.
					lockcookie = locker.UpgradeToWriterLock(int.MaxValue);
					nLockMode = EnumLockMode.Upgraded;
				}
				else
				{
					locker.AcquireWriterLock(int.MaxValue);
					nLockMode = EnumLockMode.Write;
				}
			}
			else
			{
				if (locker.IsReaderLockHeld)
					nLockMode = EnumLockMode.None;
				else
				{
					locker.AcquireReaderLock(int.MaxValue);
					nLockMode = EnumLockMode.Read;
				}
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			DoDispose();
			GC.SuppressFinalize(this);
		}

		#endregion

		[DebuggerStepThrough]
		private void DoDispose()
		{
			// Any exception raised while releasing is caught and discarded, so Dispose and the
			// finalizer never throw, and disposed then stays false.
			try
			{
				if (!disposed)
				{
					switch (nLockMode)
					{
						case EnumLockMode.Read:
							locker.ReleaseReaderLock();
							break;
						case EnumLockMode.Write:
							locker.ReleaseWriterLock();
							break;
						case EnumLockMode.Upgraded:
							locker.DowngradeFromWriterLock(ref lockcookie);
							break;
					}
					disposed = true;
				}
			}
			catch
			{
			}
		}

		~DisposableLocker()
		{
			DoDispose();
		}
	}

	public static class ReaderWriterLockExtension
	{
		#region IProvidesReaderLocker Members

		public static IDisposable ReaderBlock(this ReaderWriterLock locker)
		{
			return new DisposableLocker(locker, false);
		}

		#endregion

		#region IProvidesWriterLocker Members

		public static IDisposable WriterBlock(this ReaderWriterLock locker)
		{
			return new DisposableLocker(locker, true);
		}
		#endregion
	}
}
