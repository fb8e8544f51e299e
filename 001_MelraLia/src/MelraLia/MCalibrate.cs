using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using FennoRex;

namespace MelraLia
{
	/// <summary>
	/// Wraps a native calibration service pointer. Disposing clears the pointer without freeing it,
	/// so the native object's lifetime stays with whoever passed it in.
	/// </summary>
	public class MCalibrate : IDisposable
	{
		public unsafe MCalibrate(ICalibrate* calibrate)
		{
			_calibrate = calibrate;
		}

		private void DisposeManaged(){
			this.ReleaseNative();
		}

		private unsafe void ReleaseNative()
		{
			if (_calibrate != null)
			{
				this._calibrate = null;
			}
		}

		/// <summary>
		/// A_0 is true from Dispose() and false otherwise. Both paths end in ReleaseNative, so
		/// clearing the pointer happens either way.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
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

		private unsafe ICalibrate* _calibrate;
	}
}
