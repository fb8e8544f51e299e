/*
 * Wraps a native FTPHelper together with a logged-on flag. The directory and error calls go
 * straight to the native object, while LogOff and disposal check the flag first. Disposal logs off
 * if still logged on, then destroys the native object and nulls the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using FennoRex;

namespace MelraLia;

public partial class MFtpClient : IDisposable
{
    private unsafe FTPHelper* _FtpClient;
    private bool _isLogOn;

    /// <summary>
    /// Logs off before destroying, because LogOff needs a live pointer. The flag is cleared either
    /// way.
    /// </summary>
    private unsafe void DestroyFtpClient()
    {
        if (this._isLogOn)
            this.LogOff();
        this._isLogOn = false;
        if (_FtpClient == null)
            return;
        (*(FTPHelper*)_FtpClient).Destructor(1);
        this._FtpClient = (FTPHelper*)0;
    }

    private unsafe void FinalizeFtpClient()
    {
        if (this._isLogOn)
            this.LogOff();
        this._isLogOn = false;
        if (_FtpClient == null)
            return;
        (*(FTPHelper*)_FtpClient).Destructor(1);
        this._FtpClient = (FTPHelper*)0;
    }

    public unsafe void LogOff()
    {
        if (!this.IsFtpValid())
            return;
        (*_FtpClient).LogOff();
        this._isLogOn = false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool CdUp() => (*_FtpClient).CdUp();

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool CdRoot() => (*_FtpClient).CdRoot();

    public unsafe int GetErr() => (*_FtpClient).GetErr();

    /// <summary>
    /// Valid means both a live native object and a logged-on session; LogOff does nothing
    /// otherwise.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private unsafe bool IsFtpValid() => _FtpClient != null && this._isLogOn;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            DestroyFtpClient();
        else
            FinalizeFtpClient();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
