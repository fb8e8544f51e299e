using System;
using System.Text;
using FensaDexFileService;

namespace MelraLia;

/// <summary>
/// Converts between the file service's header and MFileInfo, and writes/reads files of one type
/// with their header (the M*File classes below use it).
/// </summary>
public partial class MStrSerFileInfo
{
    internal static void ToInfo(StrSerFileHeader header, ref MFileInfo info)
    {
        if (info == null)
            info = new MFileInfo();
        info.FileType = header.FileType;
        info.MajVersion = header.MajVersion;
        info.MinVersion = header.MinVersion;
        info.SystemVersion = header.SystemVersion;
        info.RobotName = header.RobotName;
        info.Time = header.Time;
        info.CheckFlag = true;
        info.CheckCode = header.CheckCode;
        info.CheckResult = header.CheckResult;
    }

    internal static int Write(string path, string fileType, ushort maj, ushort min, string robotName, string systemVersion, byte[] content)
    {
        var header = new StrSerFileHeader
        {
            FileType = fileType,
            MajVersion = maj,
            MinVersion = min,
            RobotName = robotName,
            SystemVersion = systemVersion,
            Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
        };
        return StrSerFile.Write(path, header, content);
    }

    internal static int Read(string path, ref byte[] content, ref MFileInfo info)
    {
        StrSerFileHeader header;
        byte[] data;
        int ret = StrSerFile.Read(path, out header, out data);
        if (ret != StrSerFile.Ok)
            return ret;
        ToInfo(header, ref info);
        content = data;
        return ret;
    }

    internal static int ReadText(string path, ref string content, ref MFileInfo info)
    {
        byte[] data = null;
        int ret = Read(path, ref data, ref info);
        if (ret == StrSerFile.Ok)
            content = Encoding.UTF8.GetString(data);
        return ret;
    }
}
