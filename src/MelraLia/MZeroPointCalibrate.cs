/*
 * Turns zero-point calibration notifications into three .NET events: a state change carrying an
 * M_ZeroPointCalibrateParam, and success and exit flags carrying bools. Each On* method boxes its
 * argument into the sender of a raise_* method, which invokes a snapshot of the delegate field.
 * Dispose, Dispose(bool) and the finalizer all reach DisposeNative. While _zeroPoint is set,
 * DisposeNative detaches the three native signals from _events and then clears _zeroPoint, so a
 * second cleanup does nothing.
 */
using FennoRex;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MelraLia
{
    /// <summary>
    /// Relays zero-point calibration state, success and exit notifications. The argument of each
    /// notification is boxed as the sender.
    /// </summary>
    public partial class MZeroPointCalibrate : IDisposable
    {
        private EventHandler _signalZeroPointStateChanged;

        private EventHandler _signalZeroPointCalibrateIsSuccessed;

        private EventHandler _signalZeroPointCalibrateIsExit;

        /// <summary>
        /// _zeroPoint is non-owning, so it is only set to null on dispose.
        /// </summary>
        private unsafe IZeroPoint* _zeroPoint;

        /// <summary>
        /// Bridge pointer passed as the second argument to each of the three detach calls. It keeps
        /// its value after Dispose.
        /// </summary>
        private unsafe MZeroPointCalibrateHandleEvents* _events;

        ~MZeroPointCalibrate()
        {
            this.DisposeManaged();
        }

        private void DisposeManaged()
        {
            this.DisposeNative();
        }

        /// <summary>
        /// Detaches all three zero-point callbacks from _events. Unlike the other wrappers, this
        /// method never frees or nulls _events; _zeroPoint is dereferenced only while it is non-null.
        /// </summary>
        private unsafe void DisposeNative()
        {
            if (this._zeroPoint != null)
            {
                // The state signal, which carries the parameter struct, uses fof. Both bool
                // signals use drk, the same helper MRobotControllerEvents uses for its bool
                // zero-sensor signal.
                Module1.fof(&this._zeroPoint->OnStateChange, this._events);
                Module1.drk(&this._zeroPoint->OnCalibrateIsSuccessed, this._events);
                Module1.drk(&this._zeroPoint->OnCalibrateIsExit, this._events);
            }
            if (this._zeroPoint != null)
            {
                // Once this is null, later Dispose calls and the finalizer skip all three detach
                // calls.
                this._zeroPoint = null;
            }
        }

        /// <summary>
        /// Sender is a boxed M_ZeroPointCalibrateParam. Unbox it with exactly that type, and
        /// remember each handler gets its own copy.
        /// </summary>
        public event EventHandler SignalZeroPointStateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalZeroPointStateChanged = (EventHandler)Delegate.Combine(this._signalZeroPointStateChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalZeroPointStateChanged = (EventHandler)Delegate.Remove(this._signalZeroPointStateChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalZeroPointStateChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalZeroPointStateChanged;
            if (eventHandler != null)
            {
                // Handlers run synchronously on the calling thread. An exception from one stops
                // the handlers after it and propagates out of OnStateChange.
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// The calibration parameter struct is boxed into the sender of
        /// SignalZeroPointStateChanged.
        /// </summary>
        public void OnStateChange(M_ZeroPointCalibrateParam config)
        {
            this.raise_SignalZeroPointStateChanged(config, null);
        }

        public event EventHandler SignalZeroPointCalibrateIsSuccessed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalZeroPointCalibrateIsSuccessed = (EventHandler)Delegate.Combine(this._signalZeroPointCalibrateIsSuccessed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalZeroPointCalibrateIsSuccessed = (EventHandler)Delegate.Remove(this._signalZeroPointCalibrateIsSuccessed, value);
            }
        }

        [SpecialName]
        protected void raise_SignalZeroPointCalibrateIsSuccessed(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalZeroPointCalibrateIsSuccessed;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// The U1 marshalling reads the native bool as a single byte.
        /// </summary>
        public void OnCalibrateIsSuccessed([MarshalAs(UnmanagedType.U1)] bool isSucceseed)
        {
            // Handlers receive true or false boxed as sender and read it with (bool)sender.
            // EventArgs are null.
            this.raise_SignalZeroPointCalibrateIsSuccessed(isSucceseed, null);
        }

        public event EventHandler SignalZeroPointCalibrateIsExit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalZeroPointCalibrateIsExit = (EventHandler)Delegate.Combine(this._signalZeroPointCalibrateIsExit, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalZeroPointCalibrateIsExit = (EventHandler)Delegate.Remove(this._signalZeroPointCalibrateIsExit, value);
            }
        }

        [SpecialName]
        protected void raise_SignalZeroPointCalibrateIsExit(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalZeroPointCalibrateIsExit;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnCalibrateIsExit([MarshalAs(UnmanagedType.U1)] bool isExit)
        {
            // Exit is reported separately from success, so a handler that needs both outcomes must
            // subscribe to both events.
            this.raise_SignalZeroPointCalibrateIsExit(isExit, null);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // DisposeManaged only forwards to DisposeNative, so both branches do the same
                // cleanup, and neither touches _events.
                this.DisposeManaged();
                return;
            }
            this.DisposeNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Even without this call, a later finalizer run would only find _zeroPoint null and
            // skip the detach calls.
            GC.SuppressFinalize(this);
        }
    }
}
