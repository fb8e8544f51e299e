/*
 * Wraps a native ISingAreaHandle pointer and an MSingAreaHandleEvents sink, and publishes a
 * boolean status as the StatusChanged event. OnStatusChange boxes the bool into sender. Disposal
 * removes the sink from peRobProgInstancePart2, releases it and clears both pointers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using FennoRex;

namespace MelraLia
{
	public partial class MSingAreaHandle : IDisposable
	{
		private EventHandler _statusChanged;

		private unsafe ISingAreaHandle* _singAreaHandle;

		private unsafe MSingAreaHandleEvents* _events;

		private void DisposeManaged()
		{
			this.ReleaseNative();
		}

		private unsafe void ReleaseNative()
		{
			if (_singAreaHandle != null)
			{
				// Removal comes before Release, so the native part keeps no subscription to a
				// released sink.
				this._singAreaHandle->peRobProgInstancePart2.remove(this._events);
				this._singAreaHandle = null;
			}
			if (this._events != null)
			{
				if (_events != null)
				{
					_events->Release();
				}
				this._events = null;
			}
		}
		public event EventHandler StatusChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_statusChanged = (EventHandler)Delegate.Combine(_statusChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_statusChanged = (EventHandler)Delegate.Remove(_statusChanged, value);
			}
		}
		protected void raise_StatusChanged(object sender, EventArgs e)
		{
			EventHandler statusChanged = null;
			statusChanged = _statusChanged;
			if ((object)statusChanged != null)
			{
				statusChanged(sender, e);
			}
		}

			/// <summary>
			/// MarshalAs U1 makes the bool travel as one byte when this method is called through
			/// interop; handlers read it as (bool)sender.
			/// </summary>
			public void OnStatusChange([MarshalAs(UnmanagedType.U1)] bool status)
		{
			this.raise_StatusChanged(status, null);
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
