/*
 * Wraps a native ICoord pointer and an MCoordEvents sink, and turns coordinate-type changes into
 * the CurrentCoordTypeChanged event. OnCurrentCoordTypeChange raises it with the MCoordType as
 * sender. Disposal removes the sink from peComputControlPanelPart, releases it and clears both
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
	public partial class MCoord : IDisposable
	{
		private EventHandler _currentCoordTypeChanged;

		private unsafe ICoord* _coord;

		private unsafe MCoordEvents* _events;

		private void DisposeManaged(){
			this.ReleaseNative();
		}

		private unsafe void ReleaseNative()
		{
			if (_coord != null)
			{
				this._coord->peComputControlPanelPart.remove(this._events);
				this._coord = null;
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
		public event EventHandler CurrentCoordTypeChanged
		{
			// Synchronized locks on the instance, so an add and a remove running at the same time
			// cannot overwrite each other's update of the delegate field.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_currentCoordTypeChanged = (EventHandler)Delegate.Combine(_currentCoordTypeChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_currentCoordTypeChanged = (EventHandler)Delegate.Remove(_currentCoordTypeChanged, value);
			}
		}
		protected void raise_CurrentCoordTypeChanged(object sender, EventArgs e)
		{
			EventHandler currentCoordTypeChanged = null;
			currentCoordTypeChanged = _currentCoordTypeChanged;
			if ((object)currentCoordTypeChanged != null)
			{
				currentCoordTypeChanged(sender, e);
			}
		}

		public void OnCurrentCoordTypeChange(MCoordType coordType)
		{
			// The value is boxed into sender and EventArgs is null, so handlers read it by
			// casting, as in (MCoordType)sender.
			this.raise_CurrentCoordTypeChanged(coordType, null);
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
