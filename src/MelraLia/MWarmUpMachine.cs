/*
 * Wraps a native IWarmUpMachine pointer and an MWarmUpMachineEvents sink, and relays warm-up
 * updates as the WarmUpMachineInfoRefreshed event. OnWarmUpMachineInfoChanged raises it with its
 * int speed boxed as sender and a null EventArgs. Disposal removes the sink from
 * peRobProgInstancePart2, releases it and nulls both pointers.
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
	public partial class MWarmUpMachine : IDisposable
	{
		private EventHandler _warmUpMachineInfoRefreshed;

		private unsafe IWarmUpMachine* _warmUpMachine;

		private unsafe MWarmUpMachineEvents* _events;

		private void DisposeManaged()
		{
			this.ReleaseNative();
		}

		private unsafe void ReleaseNative()
		{
			if (_warmUpMachine != null)
			{
				// Unhooking before the Release below keeps the native part from calling a released
				// sink.
				this._warmUpMachine->peRobProgInstancePart2.remove(this._events);
				this._warmUpMachine = null;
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
		public event EventHandler WarmUpMachineInfoRefreshed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_warmUpMachineInfoRefreshed = (EventHandler)Delegate.Combine(_warmUpMachineInfoRefreshed, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_warmUpMachineInfoRefreshed = (EventHandler)Delegate.Remove(_warmUpMachineInfoRefreshed, value);
			}
		}
		protected void raise_WarmUpMachineInfoRefreshed(object sender, EventArgs e)
		{
			EventHandler warmUpMachineInfoRefreshed = null;
			warmUpMachineInfoRefreshed = _warmUpMachineInfoRefreshed;
			if ((object)warmUpMachineInfoRefreshed != null)
			{
				warmUpMachineInfoRefreshed(sender, e);
			}
		}

		public void OnWarmUpMachineInfoChanged(int speed)
		{
			// A handler reads the value as (int)sender, so a speed of 50 arrives as 50.
			this.raise_WarmUpMachineInfoRefreshed(speed, null);
		}

		[HandleProcessCorruptedStateExceptions]protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches reach ReleaseNative, so native cleanup runs whether or not disposing
			// is true.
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
