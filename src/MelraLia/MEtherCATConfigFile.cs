/*
 * Stores EtherCAT configuration text in a file through MStrSerFileInfo. The file's header holds
 * type EtherCATConfig, version 1.0, the robot name and the system version. Reading returns the
 * text and the parsed header.
 */
using FensaDexFileService;

namespace MelraLia;

/// <summary>
/// EtherCAT配置文件：带文件头的映射信息文本。
/// </summary>
public class MEtherCATConfigFile
{
    /// <summary>文件类型</summary>
    public static string FileType() { return "EtherCATConfig"; }

    /// <summary>
    /// 写配置文件；返回0成功
    /// </summary>
    public static int ToFile(string fileName, string content, string robotName, string systemVersion)
    {
        // Null content is written as an empty body.
        return MStrSerFileInfo.Write(fileName, FileType(), 1, 0, robotName, systemVersion,
            System.Text.Encoding.UTF8.GetBytes(content ?? ""));
    }

    /// <summary>
    /// 读配置文件；返回0成功
    /// </summary>
    public static int FromFile(string fileName, ref string content, ref MFileInfo info)
    {
        return MStrSerFileInfo.ReadText(fileName, ref content, ref info);
    }
}
