/*
 * Wraps a native Crc32 object in a disposable managed class and offers two CRC calls on it, one
 * over a byte array and one over a file. Both calls pass a starting crc value through and reach
 * the native object via _crc32. Dispose destroys that object and nulls the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using FensaDexUtil;

namespace MelraLia;

public class MCrc32 : IDisposable
{
    private unsafe Crc32* _crc32;

    /// <summary>
    /// Runs the native destructor and then nulls the pointer, so a second call finds null and does
    /// nothing.
    /// </summary>
    private unsafe void DestroyCrc32()
    {
        if (_crc32 != null)
        {
            (*_crc32).Destructor(1);
            _crc32 = (Crc32*)0;
        }
    }

    private unsafe void FinalizeCrc32()
    {
        if (_crc32 != null)
        {
            (*_crc32).Destructor(1);
            _crc32 = (Crc32*)0;
        }
    }

    public unsafe uint MFromData(byte[] buffer, uint size, uint crc)
    {
        // Null or empty input returns uint.MaxValue without touching the native object.
        if (buffer == null)
            return uint.MaxValue;
        int num = buffer.Length;
        if (num == 0)
            return uint.MaxValue;
        // Copies the whole array into a native block byte by byte. size is passed on unchanged and
        // is not checked against the array length.
        byte* ptr = (byte*)FensaDexUtil.FensaDexLibrary.GUI_Malloc((uint)num);
        for (uint i = 0U; i < num; i++)
            *(sbyte*)(ptr + i) = (sbyte)buffer[(int)((nint)i)];
        return (*(Crc32*)_crc32).M_FromData(ptr, size, crc);
    }

    public unsafe uint MFromFile(string fileFullName, uint offset, uint crc)
    {
        // Converts the path to an ANSI string in unmanaged memory. The finally block frees it even
        // when the native call throws.
        sbyte* name = MCrc32.sysStr_pChar(fileFullName);
        try
        {
            // offset is cast to int, so values above int.MaxValue become negative.
            return (*(Crc32*)_crc32).M_FromFile(name, (int)offset, crc);
        }
        finally
        {
            Marshal.FreeHGlobal((IntPtr)name);
        }
    }

    private static unsafe sbyte* sysStr_pChar(string s)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(s).ToPointer();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            DestroyCrc32();
        else
            FinalizeCrc32();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
