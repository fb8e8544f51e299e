/*
 * Wraps a native IIndAxisStatus pointer and an MIndAxisStatusEvents sink, and publishes status
 * refreshes as the IndAxisStatusRefreshed event. OnIndAxisStatusChanged raises it with its int as
 * sender. Disposal removes the sink from peRobProgInstancePart2, releases it and nulls both
 * pointers.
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
	public partial class MIndAxisStatus : IDisposable
	{
		private EventHandler _indAxisStatusRefreshed;

		private unsafe IIndAxisStatus* _indAxisStatus;

		private unsafe MIndAxisStatusEvents* _events;

		private void DisposeManaged()
		{
			this.ReleaseNative();
		}

		private unsafe void ReleaseNative()
		{
			if (_indAxisStatus != null)
			{
				// Unsubscribing first keeps the native part from calling into the sink after the
				// Release below.
				this._indAxisStatus->peRobProgInstancePart2.remove(this._events);
				this._indAxisStatus = null;
			}
			if (this._events != null)
			{
				if (_events != null)
				{
					_events->Release();
				}
				// Nulling both pointers makes a second Dispose skip every step instead of
				// releasing the sink twice.
				this._events = null;
			}
		}
		public event EventHandler IndAxisStatusRefreshed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_indAxisStatusRefreshed = (EventHandler)Delegate.Combine(_indAxisStatusRefreshed, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_indAxisStatusRefreshed = (EventHandler)Delegate.Remove(_indAxisStatusRefreshed, value);
			}
		}
		protected void raise_IndAxisStatusRefreshed(object sender, EventArgs e)
		{
			EventHandler indAxisStatusRefreshed = null;
			indAxisStatusRefreshed = _indAxisStatusRefreshed;
			if ((object)indAxisStatusRefreshed != null)
			{
				indAxisStatusRefreshed(sender, e);
			}
		}

		public void OnIndAxisStatusChanged(int para)
		{
			// Handlers get the int boxed as sender, so para 3 arrives as (int)sender == 3, with a
			// null EventArgs.
			this.raise_IndAxisStatusRefreshed(para, null);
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
