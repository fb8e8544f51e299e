/*
 * Holds a native ISoftMove pointer behind IDisposable. The constructor stores it, and Dispose()
 * and the finalizer both reach DisposeNative, which only sets the field to null and calls nothing
 * native. Dispose() suppresses finalization afterwards, so explicit disposal is the last cleanup
 * that runs.
 */
using FennoRex;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MelraLia
{
    public partial class MSoftMove : IDisposable
    {
        private unsafe ISoftMove* _softMove;

        public unsafe MSoftMove(ISoftMove* softMove)
        {
            this._softMove = null;
            this._softMove = softMove;
        }

        ~MSoftMove()
        {
            this.DisposeManaged();
        }

        private void DisposeManaged()
        {
            this.DisposeNative();
        }

        private unsafe void DisposeNative()
        {
            if (this._softMove != null)
            {
                this._softMove = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
                return;
            }
            // Does the same work as the disposing branch, since DisposeManaged only forwards to
            // DisposeNative.
            this.DisposeNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
