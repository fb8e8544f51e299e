/*
 * Wraps a native IMotion pointer and an MMotionEvents sink, and reports finished moves as the
 * MoveToPointCompleted event. OnMoveToPointComplete raises it with the M_MoveStatus as sender and
 * a null EventArgs. Disposal removes the sink from peRobProgInstancePart and clears the motion
 * pointer.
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
	public partial class MMotion : IDisposable
	{
		private EventHandler _moveToPointCompleted;

		private unsafe IMotion* _motion;

		private unsafe MMotionEvents* _events;

		private void DisposeManaged()
		{
			this.ReleaseNative();
		}

		private unsafe void ReleaseNative()
		{
			if (_motion != null)
			{
				// Once the pointer is nulled, later Dispose calls skip the removal, so the sink is
				// unsubscribed at most once.
				this._motion->peRobProgInstancePart.remove(this._events);
				this._motion = null;
			}
		}
		public event EventHandler MoveToPointCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_moveToPointCompleted = (EventHandler)Delegate.Combine(_moveToPointCompleted, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_moveToPointCompleted = (EventHandler)Delegate.Remove(_moveToPointCompleted, value);
			}
		}
		protected void raise_MoveToPointCompleted(object sender, EventArgs e)
		{
			EventHandler moveToPointCompleted = null;
			// Reading the field once into a local keeps a concurrent remove from nulling the
			// delegate between the check and the call.
			moveToPointCompleted = _moveToPointCompleted;
			if ((object)moveToPointCompleted != null)
			{
				moveToPointCompleted(sender, e);
			}
		}

		public void OnMoveToPointComplete(M_MoveStatus status)
		{
			this.raise_MoveToPointCompleted(status, null);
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
