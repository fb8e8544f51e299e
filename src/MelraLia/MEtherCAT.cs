/*
 * Holds a native IEtherCAT pointer behind an IDisposable wrapper. The constructor stores the
 * pointer, and disposal, from Dispose() or the finalizer, only sets the field to null without
 * calling into native code. Dispose() also suppresses finalization, so an explicitly disposed
 * instance is not cleaned up a second time.
 */
using FennoRex;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MelraLia
{
    public partial class MEtherCAT : IDisposable
    {
        private unsafe IEtherCAT* _etherCat;

        public unsafe MEtherCAT(IEtherCAT* _etherCat)
        {
            this._etherCat = null;
            this._etherCat = _etherCat;
        }

        ~MEtherCAT()
        {
            this.DisposeManaged();
        }

        private void DisposeManaged()
        {
            this.DisposeNative();
        }

        private unsafe void DisposeNative()
        {
            if (this._etherCat != null)
            {
                this._etherCat = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in DisposeNative, because DisposeManaged only forwards to it.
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
