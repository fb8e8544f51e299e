// Stand-in for the native client SDK's event mechanism: the event members of its interfaces
// (IController::RunStatusChangedEvent, ITool's listener slots, IRobotControllerEvents::On..., ...)
// and the sink objects the managed wrappers register on them. A sink carries the managed handler
// that the wrapper gives it; raising an event calls every sink registered on it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FennoRex
{
    /// <summary>A sink: the native object a wrapper registers; it holds the wrapper's handler.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct NativeSink
    {
        private IntPtr _handler;

        public static void Init(NativeSink* sink, Action<string, object> handler)
        {
            sink->_handler = GCHandle.ToIntPtr(GCHandle.Alloc(handler));
        }

        public static void Free(NativeSink* sink)
        {
            if (sink->_handler != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(sink->_handler).Free();
                sink->_handler = IntPtr.Zero;
            }
        }

        public static void Dispatch(void* sink, string name, object value)
        {
            IntPtr h = ((NativeSink*)sink)->_handler;
            if (h == IntPtr.Zero) return;
            var handler = (Action<string, object>)GCHandle.FromIntPtr(h).Target;
            handler(name, value);
        }
    }

    /// <summary>An event member of a native interface (16 bytes, as the listener slots are laid out).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public unsafe struct NativeEvent
    {
        private int _id;
        private static int _next;
        private static readonly Dictionary<int, List<IntPtr>> _sinks = new Dictionary<int, List<IntPtr>>();

        public void Register(void* sink)
        {
            lock (_sinks)
            {
                if (_id == 0) _id = ++_next;
                List<IntPtr> list;
                if (!_sinks.TryGetValue(_id, out list)) _sinks[_id] = list = new List<IntPtr>();
                if (!list.Contains((IntPtr)sink)) list.Add((IntPtr)sink);
            }
        }

        public void Unregister(void* sink)
        {
            lock (_sinks)
            {
                List<IntPtr> list;
                if (_id != 0 && _sinks.TryGetValue(_id, out list)) list.Remove((IntPtr)sink);
            }
        }

        /// <summary>The event-part spelling of Register.</summary>
        public void add(void* sink) { Register(sink); }

        /// <summary>The event-part spelling of Unregister.</summary>
        public void remove(void* sink) { Unregister(sink); }

        /// <summary>Calls each registered sink with the event's name and value.</summary>
        public void Raise(string name, object value)
        {
            IntPtr[] sinks;
            lock (_sinks)
            {
                List<IntPtr> list;
                if (_id == 0 || !_sinks.TryGetValue(_id, out list)) return;
                sinks = list.ToArray();
            }
            foreach (var s in sinks) NativeSink.Dispatch((void*)s, name, value);
        }
    }

    /// <summary>Allocation of the native objects (they live outside the managed heap, as in the SDK).</summary>
    public static unsafe class NativeHeap
    {
        public static T* New<T>() where T : unmanaged
        {
            var p = (T*)Marshal.AllocHGlobal(sizeof(T));
            byte* b = (byte*)p;
            for (int i = 0; i < sizeof(T); i++) b[i] = 0;
            return p;
        }

        public static T* NewArray<T>(int count) where T : unmanaged
        {
            var p = (T*)Marshal.AllocHGlobal(sizeof(T) * count);
            byte* b = (byte*)p;
            for (int i = 0; i < sizeof(T) * count; i++) b[i] = 0;
            return p;
        }

        public static void Delete(void* p)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }
}
