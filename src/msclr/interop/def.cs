/*
 * Wraps unmanaged string buffers in disposable nodes that free them on Dispose. marshal_context
 * keeps a list of such objects and disposes each one that implements IDisposable when the context
 * itself is disposed. MarshalAs turns a native std.au string into a managed string through
 * Module1.dov. The wide-string node hands its buffer out through a pointer parameter, so that
 * pointer stays valid only until the node is disposed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    #region wrapper context

    internal class context_node_base
    {
        public context_node_base() {}
        public static bool _Needs_Context = true;
    }

    internal class AnsiStringContextNode : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private void Destroy()
        {
            Release();
        }

        private unsafe void Release()
        {
            Module1.hbv((void*)this._ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Destroy();
                return;
            }
            this.Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class WideStringContextNode : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe WideStringContextNode(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni allocates a zero-terminated UTF-16 copy of the string, and
            // returns IntPtr.Zero when the string is null.
            this._ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)this._ip.ToPointer();
        }

        private void Destroy()
        {
            Release();
        }

        private void Release()
        {
            // This check skips the free for a null source string, where nothing was allocated.
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this._ip);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Destroy();
                return;
            }
            this.Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Objects are freed in insertion order when the context is disposed.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void DisposeAll()
        {
            LinkedList<object>.Enumerator enumerator = this._clean_up_list.GetEnumerator();

            while (enumerator.MoveNext())
            {
                object o = enumerator.Current;
                IDisposable s = o as IDisposable;
                // Items that do not implement IDisposable are skipped. The list is not cleared
                // after the loop.
                if (s != null)
                {
                    s.Dispose();
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeAll();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe string MarshalAs(std.au* _from)
        {
            return marshal_context.StdStringConverter.marshal_as(_from, this._clean_up_list);
        }

        public class StdStringConverter
        {
            /// <summary>
            /// Returns Module1.dov's result directly. The clean-up list is passed in but is not
            /// touched here.
            /// </summary>
            public static unsafe string marshal_as(std.au* _from, LinkedList<object> _clean_up_list)
            {
                return Module1.dov(_from);
            }
        }
    }

    #endregion
}
