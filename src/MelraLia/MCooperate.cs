/*
 * Wraps a native ICooperate pointer and an MCooperateEvents sink, and exposes one .NET event,
 * RobotCooperateMechUnitNameChanged, whose handlers live in a private multicast delegate. Disposal
 * removes the sink from the native peCooperatePowerInitSaftyPathPart, releases the sink and clears
 * both pointers, so later calls do nothing.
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
	public partial class MCooperate : IDisposable
	{
		private EventHandler _robotCooperateMechUnitNameChanged;

		private unsafe ICooperate* _cooperate;

		private unsafe MCooperateEvents* _events;

		private void DisposeManaged(){
			this.ReleaseNative();
		}

		private unsafe void ReleaseNative()
		{
			if (_cooperate != null)
			{
				// The sink is removed from the native part before it is released below, so the
				// part is not left holding a released sink.
				this._cooperate->peCooperatePowerInitSaftyPathPart.remove(this._events);
				this._cooperate = null;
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
		public event EventHandler RobotCooperateMechUnitNameChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_robotCooperateMechUnitNameChanged = (EventHandler)Delegate.Combine(_robotCooperateMechUnitNameChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_robotCooperateMechUnitNameChanged = (EventHandler)Delegate.Remove(_robotCooperateMechUnitNameChanged, value);
			}
		}
		protected void raise_RobotCooperateMechUnitNameChanged(object sender, EventArgs e)
		{
			EventHandler robotCooperateMechUnitNameChanged = null;
			// The local copy means a remove on another thread between the null check and the call
			// cannot leave a null delegate to invoke.
			robotCooperateMechUnitNameChanged = _robotCooperateMechUnitNameChanged;
			if ((object)robotCooperateMechUnitNameChanged != null)
			{
				robotCooperateMechUnitNameChanged(sender, e);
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
