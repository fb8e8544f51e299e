using System.Collections.Generic;
using FennoRex;

namespace MelraLia;

public partial class MFtpClient
{
    /// <summary>
    /// Creates the native FTP client; LogOn must succeed before any other call does anything.
    /// </summary>
    public unsafe MFtpClient()
    {
        _FtpClient = FTPHelper.Create();
        _isLogOn = false;
    }

    /// <summary>
    /// 登录到控制器的FTP服务
    /// </summary>
    public unsafe bool LogOn(string ip, int port, string user, string password)
    {
        if (_FtpClient == null)
            return false;
        _isLogOn = (*_FtpClient).LogOn(MConverter.sysStr_pChar(ip), port, MConverter.sysStr_pChar(user), MConverter.sysStr_pChar(password));
        return _isLogOn;
    }

    public unsafe bool Cd(string dir) => IsFtpValid() && (*_FtpClient).Cd(MConverter.sysStr_pChar(dir));

    public unsafe string Pwd() => IsFtpValid() ? (*_FtpClient).Pwd() : null;

    /// <summary>
    /// 列出当前目录下的文件和目录名
    /// </summary>
    public unsafe bool List(ref string[] fileList)
    {
        if (!IsFtpValid())
            return false;
        var names = new List<string>();
        if (!(*_FtpClient).List(names, false))
            return false;
        fileList = names.ToArray();
        return true;
    }

    /// <summary>
    /// 列出当前目录下的条目及其属性，格式：文件类型>文件名>修改时间>文件大小（目录的类型以d开头）
    /// </summary>
    public unsafe bool ListWithAttr(ref string[] items)
    {
        if (!IsFtpValid())
            return false;
        var names = new List<string>();
        if (!(*_FtpClient).List(names, true))
            return false;
        items = names.ToArray();
        return true;
    }

    /// <summary>
    /// 下载当前目录下的多个文件到本地目录
    /// </summary>
    public bool GetFiles(string localDir, string[] remoteFiles)
    {
        foreach (string file in remoteFiles)
        {
            if (!GetFile(file, System.IO.Path.Combine(localDir, file)))
                return false;
        }
        return true;
    }

    /// <summary>
    /// 上传本地目录中的多个文件到当前目录；失败的文件名放在errFiles中
    /// </summary>
    public bool PutFiles(string localDir, string[] localFiles, ref string[] errFiles)
    {
        var failed = new List<string>();
        foreach (string file in localFiles)
        {
            if (!PutFile(file, System.IO.Path.Combine(localDir, file)))
                failed.Add(file);
        }
        errFiles = failed.ToArray();
        return failed.Count == 0;
    }

    /// <summary>
    /// 上传本地文件到当前目录
    /// </summary>
    public unsafe bool PutFile(string remoteName, string localPath) =>
        IsFtpValid() && (*_FtpClient).PutFile(MConverter.sysStr_pChar(remoteName), MConverter.sysStr_pChar(localPath));

    /// <summary>
    /// 下载当前目录下的文件到本地
    /// </summary>
    public unsafe bool GetFile(string remoteName, string localPath) =>
        IsFtpValid() && (*_FtpClient).GetFile(MConverter.sysStr_pChar(remoteName), MConverter.sysStr_pChar(localPath));

    public unsafe bool MakeDir(string dir) => IsFtpValid() && (*_FtpClient).MakeDir(MConverter.sysStr_pChar(dir));

    public unsafe bool RemoveDir(string dir) => IsFtpValid() && (*_FtpClient).RemoveDir(MConverter.sysStr_pChar(dir));

    public unsafe bool Delete(string file) => IsFtpValid() && (*_FtpClient).Delete(MConverter.sysStr_pChar(file));

    public unsafe bool Rename(string from, string to) =>
        IsFtpValid() && (*_FtpClient).Rename(MConverter.sysStr_pChar(from), MConverter.sysStr_pChar(to));
}
