/*
 * Holds a process-wide threshold, starting at 524288 (512 * 1024) and read through
 * AssertWCFSizeThreshold, and lets callers change it for a scope. ThresholdBlock swaps in a new
 * value under a lock and returns a DebugBlock that remembers the previous value. Disposing that
 * block, or its finalizer, writes the old value back.
 */
using System;
using ALROREX.Infrastructure.ClientServerLib.Utilities.ThreadSafe;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
	public static class CrudDebugParams
	{
		#region Statics

		private static long _AssertWCFSizeThreshold = 512 * 1024;

		public static long AssertWCFSizeThreshold { get { return _AssertWCFSizeThreshold; } }

		#endregion

		public static IDisposable ThresholdBlock(long lNewThreshold)
		{
			lock (typeof(CrudDebugParams))
			{
				DebugBlock result = new DebugBlock(_AssertWCFSizeThreshold);
				// Nested blocks restore in reverse order: 524288 then 100 then 50; disposing the
				// inner block gives 100, and then disposing the outer block gives 524288.
				_AssertWCFSizeThreshold = lNewThreshold;
				return result;
			}
		}


		[System.Obsolete("ThresholdBlock(bool, long) is used temporary in Hospital project reviewing process. Please remove this block or use ThresholdBlock(long)")]
		public static IDisposable ThresholdBlock(bool bEnableNewThreshold, long lNewThreshold)
		{
			if (bEnableNewThreshold)
				return ThresholdBlock(lNewThreshold);
			// The block saves 0, and Dispose only restores values above 0, so disposing it leaves
			// the threshold unchanged.
			return new DebugBlock(0);
		}

		#region Nested Type: DebugBlock

		private class DebugBlock : IDisposable
		{
			#region Members
			private readonly long lLastThreshold;
			private bool disposed = false;
			#endregion

			#region Constructors

			public DebugBlock(long lLastThreshold)
			{
				this.lLastThreshold = lLastThreshold;
			}
			#endregion

			#region IDisposable Members

			void IDisposable.Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			private void Dispose(bool disposing)
			{
				if (!this.disposed)
				{
					if (disposing)
					{
					}

					if (lLastThreshold > 0)
						CrudDebugParams._AssertWCFSizeThreshold = lLastThreshold;
					disposed = true;
				}
			}
			~DebugBlock()
			{
				Dispose(false);
			}
			#endregion
		}
		#endregion
	}
}
