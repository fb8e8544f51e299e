// Stand-in for the helpers of the native client SDK and its runtime that MelraLia's managed code calls:
// the listener (un)registration helpers and std::vector element access (Module1.*, compiled from the
// SDK headers; the wrappers call them when they detach), the std string and vector types (std.*), LangInfo's string conversion, FensaDexUtil's
// allocator, Crc32 and enums, and InoRobUtil's position format.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FennoRex;

public static unsafe class Module1
{
    /// <summary>Number of servo axis state entries the SDK reports.</summary>
    public static int zx = 8;

    /// <summary>Detaches a sink from an event member (the SDK's helpers for each signal kind).</summary>
    public static void cvi(NativeEvent* ev, void* sink) { ev->Unregister(sink); }
    public static void ewx(NativeEvent* ev, void* sink) { ev->Unregister(sink); }
    public static void drk(NativeEvent* ev, void* sink) { ev->Unregister(sink); }
    public static void fof(NativeEvent* ev, void* sink) { ev->Unregister(sink); }
    public static void ehc(NativeEvent* ev, void* sink) { ev->Unregister(sink); }

    /// <summary>Deletes a sink (flags 1: free its memory too).</summary>
    public static void evx(void* sink, uint flags) { DeleteSink(sink, flags); }
    public static void ezk(void* sink, uint flags) { DeleteSink(sink, flags); }

    private static void DeleteSink(void* sink, uint flags)
    {
        NativeSink.Free((NativeSink*)sink);
        if ((flags & 1) != 0) NativeHeap.Delete(sink);
    }

    /// <summary>Element i of a vector (grown to hold it).</summary>
    public static void* cxc(std.cd* v, uint i) { return std.At(&v->V, i, 512); }
    public static _CsCalibPoints_* cxe(std.ce* v, uint i) { return (_CsCalibPoints_*)std.At(&v->V, i, 512); }
    public static void* cxg(std.cf* v, uint i) { return std.At(&v->V, i, 512); }
    public static void* cxi(std.cg* v, uint i) { return std.At(&v->V, i, 512); }
}

public static unsafe class std
{
    /// <summary>A vector as the 12 bytes the SDK's records reserve for it: a handle into the element store, a count and the element size.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct Vec
    {
        public int Handle;
        public int Count;
        public int ElementSize;
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct cd { public Vec V; }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ce { public Vec V; }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct cf { public Vec V; }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct cg { public Vec V; }

    /// <summary>A std::string as kept in the SDK's records: a fixed character buffer.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct basic_string
    {
        public fixed sbyte Chars[64];
    }

    private static readonly Dictionary<int, List<IntPtr>> _store = new Dictionary<int, List<IntPtr>>();
    private static int _next;

    internal static void* At(Vec* v, uint i, int elementSize)
    {
        lock (_store)
        {
            if (v->Handle == 0 || !_store.ContainsKey(v->Handle)) { v->Handle = ++_next; _store[v->Handle] = new List<IntPtr>(); v->ElementSize = elementSize; }
            var list = _store[v->Handle];
            while (list.Count <= i)
            {
                IntPtr p = Marshal.AllocHGlobal(v->ElementSize);
                for (int k = 0; k < v->ElementSize; k++) ((byte*)p)[k] = 0;
                list.Add(p);
            }
            if (v->Count <= i) v->Count = (int)i + 1;
            return (void*)list[(int)i];
        }
    }

    public static string lts_to_cs(basic_string* s)
    {
        return Marshal.PtrToStringAnsi((IntPtr)s->Chars);
    }
}

public static unsafe class LangInfo
{
    public static string cs_to_dotNET_str(std.basic_string* s)
    {
        return Marshal.PtrToStringAnsi((IntPtr)s->Chars);
    }
}

namespace FensaDexUtil
{
    public static unsafe class FensaDexLibrary
    {
        public static void* GUI_Malloc(uint size)
        {
            return (void*)Marshal.AllocHGlobal((int)size);
        }
    }

    /// <summary>CRC-32 (IEEE 802.3, reflected, polynomial 0xEDB88320) over memory or a file.</summary>
    public unsafe struct Crc32
    {
        public int Kind;

        public void Destructor(int flags) { }

        public uint M_FromData(byte* data, uint size, uint crc)
        {
            crc = ~crc;
            for (uint i = 0; i < size; i++)
            {
                crc ^= data[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return ~crc;
        }

        public uint M_FromFile(sbyte* fileName, int offset, uint crc)
        {
            string name = Marshal.PtrToStringAnsi((IntPtr)fileName);
            if (!System.IO.File.Exists(name)) return uint.MaxValue;
            byte[] all = System.IO.File.ReadAllBytes(name);
            if (offset > all.Length) return uint.MaxValue;
            fixed (byte* p = all) return M_FromData(p + offset, (uint)(all.Length - offset), crc);
        }
    }
}
