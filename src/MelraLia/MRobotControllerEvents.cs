/*
 * Turns native controller notifications into nineteen .NET events. Each public On* method boxes
 * its single argument and passes it to a matching raise_* method. That method takes a snapshot of
 * the event's delegate field and invokes it synchronously. Subscribers attach through add and
 * remove accessors that combine delegates under an instance lock. Dispose, Dispose(bool) and the
 * finalizer all reach DisposeNative. It detaches all nineteen native signals from the _events
 * bridge, then forgets the controller-events pointer, then releases the bridge. Because both
 * pointers end up null, any later cleanup call only repeats the null checks.
 */
using FennoRex;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Security;

namespace MelraLia
{
    /// <summary>
    /// Relays native controller notifications as .NET events. Each On* method is the entry point
    /// the native side calls, and it forwards its argument as the event sender with null EventArgs.
    /// Handlers must therefore cast the sender to int, bool or M_WarmUpMachineInfo, depending on
    /// the event.
    /// </summary>
    public partial class MRobotControllerEvents : IDisposable
    {
        /// <summary>
        /// Backing field for IdentifyStatusChanged; null means nobody is subscribed. Each of the
        /// nineteen delegate fields here belongs to one event, and only that event's add and remove
        /// accessors write to it.
        /// </summary>
        private EventHandler _identifyStatusChanged;

        private EventHandler _warmUpMachineInfoChanged;

        private EventHandler _indAxisStatusChanged;

        private EventHandler _dowelCheckStatusChanged;

        private EventHandler _signalMasterStateChanged;

        private EventHandler _signalSlaveStateChanged;

        private EventHandler _signalMonitorDeviceStateChanged;

        private EventHandler _signalMonitorMasterDataChanged;

        private EventHandler _signalMonitorSlaveDataChanged;

        private EventHandler _signalInterferZonesStatusChanged;

        private EventHandler _signalECATSlaveManageStatusChanged;

        private EventHandler _signalZeroPointSensorStatusChanged;

        private EventHandler _signalEIPSlaveManageStatusChanged;

        private EventHandler _signalEIPSlaveConnsStatusChanged;

        /// <summary>
        /// This field and the next one back events whose names carry an M prefix. They are raised
        /// from OnSignalMechUnitAuthorityChanged and OnSignalMechUnitConfigChanged, whose names
        /// lack that prefix, so search both spellings when tracing them.
        /// </summary>
        private EventHandler _mSignalMechUnitAuthorityChanged;

        private EventHandler _mSignalMechUnitConfigChanged;

        private EventHandler _authorityChanged;

        private EventHandler _signalArmOffsetModeChanged;

        private EventHandler _signalReducerDataReadyChanged;

        /// <summary>
        /// Non-owning pointer to the native events object. DisposeNative only clears it and never
        /// frees it.
        /// </summary>
        private unsafe IRobotControllerEvents* _robotControllerEvents;

        /// <summary>
        /// Owned native bridge object. DisposeNative passes it to Module1.evx with 1u and then sets
        /// it to null.
        /// </summary>
        private unsafe MRobotControllerEventsEvents* _events;

        /// <summary>
        /// The finalizer takes the same path as Dispose(true), so native cleanup runs even when
        /// Dispose is never called.
        /// </summary>
        ~MRobotControllerEvents()
        {
            // Runs on the GC finalizer thread, and only when Dispose() has not already suppressed
            // finalization for this instance.
            this.DisposeManaged();
        }

        /// <summary>
        /// DisposeManaged holds no managed-only work of its own. Both Dispose branches and the
        /// finalizer therefore end up in DisposeNative.
        /// </summary>
        private void DisposeManaged()
        {
            this.DisposeNative();
        }

        /// <summary>
        /// Detaches every native callback from _events before _events is released. A callback that
        /// fired after release would reach freed memory. Calling this a second time skips the
        /// detach step, because _robotControllerEvents has already been set to null.
        /// </summary>
        private unsafe void DisposeNative()
        {
            // Each Module1 call receives the address of one native signal field together with
            // _events. Warm-up and zero sensor use different helpers, ewx and drk, because their
            // signals carry different argument types, M_WarmUpMachineInfo and bool.
            if (this._robotControllerEvents != null)
            {
                // Seventeen of the nineteen signals carry an int and share cvi. A new int signal
                // added to this class needs its own line in this block, so it is detached like the
                // others before _events is released below.
                Module1.cvi(&this._robotControllerEvents->OnIdentifyStatusChange, this._events);
                Module1.ewx(&this._robotControllerEvents->OnWarmUpMachineInfoChange, this._events);
                Module1.cvi(&this._robotControllerEvents->OnIndStatusChange, this._events);
                Module1.cvi(&this._robotControllerEvents->OnDowelCheckStateChanged, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalMSTStateChanged, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalSlaveStateChanged, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalMonitorDeviceStateChanged, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalMonitorMasterDataChanged, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalMonitorSlaveDataChanged, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalInterfereZonesStateChange, this._events);
                Module1.drk(&this._robotControllerEvents->OnSignalZeroSensorStateChanged, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalECATSlaveManageStateChange, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalEIPSlaveManageStateChange, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalEIPSlaveConnsStateChange, this._events);
                Module1.cvi(&this._robotControllerEvents->OnMSignalMechUnitAuthorityStateChanged, this._events);
                Module1.cvi(&this._robotControllerEvents->OnMSignalMechUnitConfigStateChanged, this._events);
                // The native field keeps the spelling OnAuthrityChanged, the same spelling as the
                // managed entry point further down.
                Module1.cvi(&this._robotControllerEvents->OnAuthrityChanged, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalArmOffsetModeChange, this._events);
                Module1.cvi(&this._robotControllerEvents->OnSignalReducerDataReadyStateChanged, this._events);
            }
            // The pointer is only forgotten here, not freed, because this class does not own the
            // native events object.
            if (this._robotControllerEvents != null)
            {
                this._robotControllerEvents = null;
            }
            // The bridge is released only after every signal above has been detached, so the order
            // of these steps matters.
            if (this._events != null)
            {
                MRobotControllerEventsEvents* events = this._events;
                if (events != null)
                    Module1.evx(events, 1u);
                // Clearing the field means a second Dispose call, or the finalizer, finds null and
                // does not pass the same bridge pointer to evx again.
                this._events = null;
            }
        }

        /// <summary>
        /// Add and remove are synchronized on this instance, so concurrent subscribers do not lose
        /// each other's delegates. Raising reads the field without that lock.
        /// </summary>
        public event EventHandler IdentifyStatusChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine builds a new delegate instead of changing the old one, so a
                // raise already holding the previous snapshot is unaffected. Subscribing null
                // leaves the field as it was. Subscribing the same handler twice makes it run
                // twice per raise.
                this._identifyStatusChanged = (EventHandler)Delegate.Combine(this._identifyStatusChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops only the last matching entry. Removing a handler that was
                // never added leaves the field unchanged. Removing the only remaining handler sets
                // the field back to null.
                this._identifyStatusChanged = (EventHandler)Delegate.Remove(this._identifyStatusChanged, value);
            }
        }

        /// <summary>
        /// Copies the delegate to a local before the null check, so an unsubscribe on another
        /// thread between the check and the call cannot cause a null invocation.
        /// </summary>
        [SpecialName]
        protected void raise_IdentifyStatusChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._identifyStatusChanged;
            if (eventHandler != null)
            {
                // Handlers run in subscription order on the thread that called the On* method. If
                // one throws, the handlers after it do not run, and the exception propagates out
                // through the On* method to its caller.
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// The int index is boxed and passed as the sender, and the EventArgs are always null.
        /// </summary>
        public void OnIdentifyStatusChange(int index)
        {
            // For index 2, handlers receive a boxed int 2 as sender. (int)sender works, but
            // (long)sender throws InvalidCastException, because unboxing requires the exact type.
            this.raise_IdentifyStatusChanged(index, null);
        }

        /// <summary>
        /// Sender is a boxed M_WarmUpMachineInfo. A handler that unboxes it works on its own copy,
        /// so changes it makes are not seen by the other handlers.
        /// </summary>
        public event EventHandler WarmUpMachineInfoChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._warmUpMachineInfoChanged = (EventHandler)Delegate.Combine(this._warmUpMachineInfoChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._warmUpMachineInfoChanged = (EventHandler)Delegate.Remove(this._warmUpMachineInfoChanged, value);
            }
        }

        [SpecialName]
        protected void raise_WarmUpMachineInfoChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._warmUpMachineInfoChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// The info struct is boxed into the sender. Handlers receive that boxed value, not a
        /// reference to native memory.
        /// </summary>
        public void OnWarmUpMachineInfoChanged(M_WarmUpMachineInfo info)
        {
            // The box is created on every call, before raise_WarmUpMachineInfoChanged checks for
            // subscribers, so the allocation happens even when nobody listens.
            this.raise_WarmUpMachineInfoChanged(info, null);
        }

        public event EventHandler IndAxisStatusChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._indAxisStatusChanged = (EventHandler)Delegate.Combine(this._indAxisStatusChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._indAxisStatusChanged = (EventHandler)Delegate.Remove(this._indAxisStatusChanged, value);
            }
        }

        [SpecialName]
        protected void raise_IndAxisStatusChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._indAxisStatusChanged;
            // With no subscribers the field is null and the raise does nothing. Notifications that
            // arrive before anyone subscribes are dropped, not queued.
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnIndAxisStatusChanged(int status)
        {
            // The status value is passed through unchanged. This class gives it no meaning and
            // does not check its range.
            this.raise_IndAxisStatusChanged(status, null);
        }

        public event EventHandler DowelCheckStatusChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._dowelCheckStatusChanged = (EventHandler)Delegate.Combine(this._dowelCheckStatusChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._dowelCheckStatusChanged = (EventHandler)Delegate.Remove(this._dowelCheckStatusChanged, value);
            }
        }

        [SpecialName]
        protected void raise_DowelCheckStatusChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._dowelCheckStatusChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnDowelCheckStatusChanged(int status)
        {
            // EventArgs are null here as in every event of this class, so a handler that calls a
            // member on e, such as e.GetType(), throws NullReferenceException.
            this.raise_DowelCheckStatusChanged(status, null);
        }

        public event EventHandler SignalMasterStateChanged
        {
            // The Synchronized attribute locks the instance itself. Outside code that holds a lock
            // on this object therefore also blocks subscribing and unsubscribing here.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalMasterStateChanged = (EventHandler)Delegate.Combine(this._signalMasterStateChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalMasterStateChanged = (EventHandler)Delegate.Remove(this._signalMasterStateChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalMasterStateChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalMasterStateChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// Because this method is public, managed code can call it directly and raise
        /// SignalMasterStateChanged with no native notification behind it.
        /// </summary>
        public void OnSignalMasterStateChanged(int status)
        {
            this.raise_SignalMasterStateChanged(status, null);
        }

        public event EventHandler SignalSlaveStateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalSlaveStateChanged = (EventHandler)Delegate.Combine(this._signalSlaveStateChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalSlaveStateChanged = (EventHandler)Delegate.Remove(this._signalSlaveStateChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalSlaveStateChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalSlaveStateChanged;
            if (eventHandler != null)
            {
                // The caller of OnSignalSlaveStateChanged does not get control back until every
                // handler has returned, so a slow handler holds up that caller.
                eventHandler(sender, e);
            }
        }

        public void OnSignalSlaveStateChanged(int status)
        {
            this.raise_SignalSlaveStateChanged(status, null);
        }

        public event EventHandler SignalMonitorDeviceStateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalMonitorDeviceStateChanged = (EventHandler)Delegate.Combine(this._signalMonitorDeviceStateChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalMonitorDeviceStateChanged = (EventHandler)Delegate.Remove(this._signalMonitorDeviceStateChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalMonitorDeviceStateChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalMonitorDeviceStateChanged;
            // If another thread removes a handler after the snapshot was taken, that handler still
            // runs for this raise, because the local holds the older invocation list.
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalMonitorDeviceStateChanged(int status)
        {
            this.raise_SignalMonitorDeviceStateChanged(status, null);
        }

        public event EventHandler SignalMonitorMasterDataChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalMonitorMasterDataChanged = (EventHandler)Delegate.Combine(this._signalMonitorMasterDataChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalMonitorMasterDataChanged = (EventHandler)Delegate.Remove(this._signalMonitorMasterDataChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalMonitorMasterDataChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalMonitorMasterDataChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalMonitorMasterDataChanged(int status)
        {
            // Only the int status reaches handlers as sender, and e is null, so this event
            // delivers no data beyond that single value.
            this.raise_SignalMonitorMasterDataChanged(status, null);
        }

        public event EventHandler SignalMonitorSlaveDataChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalMonitorSlaveDataChanged = (EventHandler)Delegate.Combine(this._signalMonitorSlaveDataChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalMonitorSlaveDataChanged = (EventHandler)Delegate.Remove(this._signalMonitorSlaveDataChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalMonitorSlaveDataChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalMonitorSlaveDataChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalMonitorSlaveDataChanged(int status)
        {
            this.raise_SignalMonitorSlaveDataChanged(status, null);
        }

        /// <summary>
        /// The event and its field are spelled Interfer, while the native signal detached in
        /// DisposeNative is spelled OnSignalInterfereZonesStateChange. Search for both spellings
        /// when tracing it.
        /// </summary>
        public event EventHandler SignalInterferZonesStatusChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalInterferZonesStatusChanged = (EventHandler)Delegate.Combine(this._signalInterferZonesStatusChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalInterferZonesStatusChanged = (EventHandler)Delegate.Remove(this._signalInterferZonesStatusChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalInterferZonesStatusChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalInterferZonesStatusChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalInterferZonesStatusChanged(int status)
        {
            this.raise_SignalInterferZonesStatusChanged(status, null);
        }

        public event EventHandler SignalECATSlaveManageStatusChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalECATSlaveManageStatusChanged = (EventHandler)Delegate.Combine(this._signalECATSlaveManageStatusChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalECATSlaveManageStatusChanged = (EventHandler)Delegate.Remove(this._signalECATSlaveManageStatusChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalECATSlaveManageStatusChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalECATSlaveManageStatusChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalECATSlaveManageStatusChanged(int status)
        {
            // Same pattern as the other int events: the value is boxed as sender and the EventArgs
            // are null.
            this.raise_SignalECATSlaveManageStatusChanged(status, null);
        }

        /// <summary>
        /// This is the only event in this class whose sender is a boxed bool, so handlers unbox it
        /// with (bool)sender, not (int)sender.
        /// </summary>
        public event EventHandler SignalZeroPointSensorStatusChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalZeroPointSensorStatusChanged = (EventHandler)Delegate.Combine(this._signalZeroPointSensorStatusChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalZeroPointSensorStatusChanged = (EventHandler)Delegate.Remove(this._signalZeroPointSensorStatusChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalZeroPointSensorStatusChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalZeroPointSensorStatusChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// The native bool is marshalled as one byte (U1). The boxed bool becomes the sender.
        /// </summary>
        public void OnSignalZeroPointSensorStatusChanged([MarshalAs(UnmanagedType.U1)] bool status)
        {
            this.raise_SignalZeroPointSensorStatusChanged(status, null);
        }

        public event EventHandler SignalEIPSlaveManageStatusChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalEIPSlaveManageStatusChanged = (EventHandler)Delegate.Combine(this._signalEIPSlaveManageStatusChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalEIPSlaveManageStatusChanged = (EventHandler)Delegate.Remove(this._signalEIPSlaveManageStatusChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalEIPSlaveManageStatusChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalEIPSlaveManageStatusChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalEIPSlaveManageStatusChanged(int status)
        {
            // EIP manage status and EIP connection status arrive as two separate events, each with
            // its own int sender. A handler that needs both values must subscribe to both.
            this.raise_SignalEIPSlaveManageStatusChanged(status, null);
        }

        public event EventHandler SignalEIPSlaveConnsStatusChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalEIPSlaveConnsStatusChanged = (EventHandler)Delegate.Combine(this._signalEIPSlaveConnsStatusChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalEIPSlaveConnsStatusChanged = (EventHandler)Delegate.Remove(this._signalEIPSlaveConnsStatusChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalEIPSlaveConnsStatusChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalEIPSlaveConnsStatusChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalEIPSlaveConnsStatusChanged(int status)
        {
            this.raise_SignalEIPSlaveConnsStatusChanged(status, null);
        }

        /// <summary>
        /// In code this event is separate from AuthorityChanged further down, which has its own
        /// field, raiser and entry point.
        /// </summary>
        public event EventHandler MSignalMechUnitAuthorityChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._mSignalMechUnitAuthorityChanged = (EventHandler)Delegate.Combine(this._mSignalMechUnitAuthorityChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._mSignalMechUnitAuthorityChanged = (EventHandler)Delegate.Remove(this._mSignalMechUnitAuthorityChanged, value);
            }
        }

        [SpecialName]
        protected void raise_MSignalMechUnitAuthorityChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._mSignalMechUnitAuthorityChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalMechUnitAuthorityChanged(int status)
        {
            this.raise_MSignalMechUnitAuthorityChanged(status, null);
        }

        public event EventHandler MSignalMechUnitConfigChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._mSignalMechUnitConfigChanged = (EventHandler)Delegate.Combine(this._mSignalMechUnitConfigChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._mSignalMechUnitConfigChanged = (EventHandler)Delegate.Remove(this._mSignalMechUnitConfigChanged, value);
            }
        }

        [SpecialName]
        protected void raise_MSignalMechUnitConfigChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._mSignalMechUnitConfigChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalMechUnitConfigChanged(int status)
        {
            this.raise_MSignalMechUnitConfigChanged(status, null);
        }

        /// <summary>
        /// Raised only by OnAuthrityChanged, with the int authority value as sender.
        /// </summary>
        public event EventHandler AuthorityChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._authorityChanged = (EventHandler)Delegate.Combine(this._authorityChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._authorityChanged = (EventHandler)Delegate.Remove(this._authorityChanged, value);
            }
        }

        [SpecialName]
        protected void raise_AuthorityChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._authorityChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// Raises AuthorityChanged with the authority value as the sender.
        /// </summary>
        public void OnAuthrityChanged(int authrity)
        {
            this.raise_AuthorityChanged(authrity, null);
        }

        public event EventHandler SignalArmOffsetModeChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalArmOffsetModeChanged = (EventHandler)Delegate.Combine(this._signalArmOffsetModeChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalArmOffsetModeChanged = (EventHandler)Delegate.Remove(this._signalArmOffsetModeChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalArmOffsetModeChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalArmOffsetModeChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalArmOffsetModeChanged(int mode)
        {
            // The mode value is forwarded exactly as received; this class does not interpret or
            // validate it.
            this.raise_SignalArmOffsetModeChanged(mode, null);
        }

        public event EventHandler SignalReducerDataReadyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._signalReducerDataReadyChanged = (EventHandler)Delegate.Combine(this._signalReducerDataReadyChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._signalReducerDataReadyChanged = (EventHandler)Delegate.Remove(this._signalReducerDataReadyChanged, value);
            }
        }

        [SpecialName]
        protected void raise_SignalReducerDataReadyChanged(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            eventHandler = this._signalReducerDataReadyChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public void OnSignalReducerDataReadyChanged(int flag)
        {
            // The flag arrives as an int, not a bool, so handlers must unbox it with (int)sender
            // despite the name.
            this.raise_SignalReducerDataReadyChanged(flag, null);
        }

        /// <summary>
        /// Both branches reach DisposeNative, since DisposeManaged only forwards to it. The
        /// disposing flag changes nothing about what gets released.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The early return stops DisposeNative from running twice in one call, because
                // DisposeManaged has already reached it.
                this.DisposeManaged();
                return;
            }
            // When disposing is false, the same native cleanup runs directly and skips the
            // DisposeManaged step.
            this.DisposeNative();
        }

        /// <summary>
        /// Suppresses the finalizer so native cleanup does not run a second time on the nulled
        /// pointers.
        /// </summary>
        public void Dispose()
        {
            // Afterwards both native pointers are null, so calling Dispose again only repeats the
            // null checks.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
