/*
 * Holds an ICustomAction pointer and drops it on disposal; both branches of Dispose(bool) only
 * clear the reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using FennoRex;

namespace MelraLia
{
	public partial class MCustomAction : IDisposable
	{
		private unsafe ICustomAction* _customAction;

		public unsafe MCustomAction(ICustomAction* customAction)
		{
			this._customAction = null;
			this._customAction = customAction;
		}
		private void DisposeManaged()
		{
			this.ReleaseNative();
		}

		private unsafe void ReleaseNative()
		{
			// Nothing is called on the native object, and the null check makes repeated disposal a
			// no-op.
			if (_customAction != null)
			{
				this._customAction = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeManaged();
			}
			else
			{
				this.ReleaseNative();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
