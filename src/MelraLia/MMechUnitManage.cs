/*
 * Wraps a native IMechUnitManage pointer and an MMechUnitManageEvents sink, and exposes two .NET
 * events. OnMechUnitDataChange raises MechUnitDataChange with a boxed bool as sender, and
 * OnMechUnitPromptMsg raises MechUnitPromptMsg with an M_PromptMsg as sender. Each event keeps its
 * own multicast delegate behind synchronized add and remove accessors. Dispose removes the single
 * sink from both native parts, then releases it.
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
	public partial class MMechUnitManage : IDisposable
	{
		private EventHandler _mechUnitDataChange;

		private EventHandler _mechUnitPromptMsg;
		
		public event EventHandler MechUnitDataChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._mechUnitDataChange = (EventHandler)Delegate.Combine(this._mechUnitDataChange, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._mechUnitDataChange = (EventHandler)Delegate.Remove(this._mechUnitDataChange, value);
			}
		}
		protected void raise_MechUnitDataChange(object sender, EventArgs e)
		{
			EventHandler mechUnitDataChange = null;
			// The local copy fixes the handler list for this call, even if another thread removes
			// a handler while it runs.
			mechUnitDataChange = this._mechUnitDataChange;
			if ((object)mechUnitDataChange != null)
			{
				mechUnitDataChange(sender, e);
			}
		}

		public event EventHandler MechUnitPromptMsg
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._mechUnitPromptMsg = (EventHandler)Delegate.Combine(this._mechUnitPromptMsg, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._mechUnitPromptMsg = (EventHandler)Delegate.Remove(this._mechUnitPromptMsg, value);
			}
		}
		protected void raise_MechUnitPromptMsg(object sender, EventArgs e)
		{
			EventHandler mechUnitPromptMsg = null;
			mechUnitPromptMsg = this._mechUnitPromptMsg;
			if ((object)mechUnitPromptMsg != null)
			{
				mechUnitPromptMsg(sender, e);
			}
		}
		public void OnMechUnitDataChange([MarshalAs(UnmanagedType.U1)] bool changed)
		{
			this.raise_MechUnitDataChange(changed, null);
		}

		public void OnMechUnitPromptMsg(M_PromptMsg msg)
		{
			// Handlers read Caption and TextMessage by casting sender to M_PromptMsg; EventArgs is
			// null.
			this.raise_MechUnitPromptMsg(msg, null);
		}

		/// <summary>
		/// The native subscriptions are released only when disposing is true, as it is from Dispose().
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseNative();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private unsafe void ReleaseNative()
		{
			// The same sink is subscribed to two parts, so it is removed from both before Release.
			this._mechUnitManage->peRobProgInstancePart2.remove(this._events);
			this._mechUnitManage->peMechUnitLockingPart.remove(this._events);
			if (this._events != null)
			{
				if (this._events != null)
				{
					this._events->Release();
				}
				// Once _events is null, a later call skips the Release.
				this._events = null;
			}
		}

		private unsafe IMechUnitManage* _mechUnitManage;

		private unsafe MMechUnitManageEvents* _events;
	}
}
