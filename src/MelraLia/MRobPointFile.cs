/*
 * Wraps a native IRobPointFileDefault pointer and exposes a managed CurRobPointFileRefreshed
 * event, which OnCurRobPointFileChanged raises with the file name as sender. Disposal, from
 * Dispose() or the finalizer, first passes the native OnCurPointFileChange member and _events to
 * Module1.ehc. It then clears the pointer, passes _events to Module1.ezk and clears that field
 * too.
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
    public partial class MRobPointFile : IDisposable
    {
        private EventHandler _curRobPointFileRefreshed;

        private unsafe IRobPointFileDefault* _robPointFile;

        private unsafe MRobPointFileEvents* _events;

        ~MRobPointFile()
        {
            this.DisposeManaged();
        }

        private void DisposeManaged()
        {
            this.DisposeNative();
        }

        private unsafe void DisposeNative()
        {
            if (this._robPointFile != null)
            {
                // Must run before the pointer is cleared below, since it takes the address of a
                // member reached through _robPointFile.
                Module1.ehc(&this._robPointFile->OnCurPointFileChange, this._events);
            }
            if (this._robPointFile != null)
            {
                this._robPointFile = null;
            }
            if (this._events != null)
            {
                MRobPointFileEvents* events = this._events;
                if (events != null)
                    Module1.ezk(events, 1u);
                // With both fields null, a repeated dispose call skips every native call.
                this._events = null;
            }
        }

        public event EventHandler CurRobPointFileRefreshed
        {
            // Synchronized locks the instance, so concurrent subscribers cannot overwrite each
            // other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._curRobPointFileRefreshed = (EventHandler)Delegate.Combine(this._curRobPointFileRefreshed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._curRobPointFileRefreshed = (EventHandler)Delegate.Remove(this._curRobPointFileRefreshed, value);
            }
        }

        [SpecialName]
        protected void raise_CurRobPointFileRefreshed(object sender, EventArgs e)
        {
            EventHandler eventHandler = null;
            // Reading the field once into a local keeps the null check and the call on the same
            // delegate, even if a handler is removed on another thread meanwhile.
            eventHandler = this._curRobPointFileRefreshed;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        public virtual void OnCurRobPointFileChanged(string name)
        {
            // Handlers get the name as sender and a null EventArgs, so they must read the name
            // from sender.
            this.raise_CurRobPointFileRefreshed(name, null);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
                return;
            }
            this.DisposeNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
