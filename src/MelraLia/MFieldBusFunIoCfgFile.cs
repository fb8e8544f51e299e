/*
 * Saves and loads fieldbus IO configuration text through MStrSerFileInfo, tagging each file with
 * the type name from FileType() and version 1.0. Both static methods hold no state of their own.
 */
namespace MelraLia
{
    /// <summary>
    /// 现场总线功能IO配置文件：带文件头(类型、版本、机器人名、系统版本、校验码)的JSON文本。
    /// </summary>
    public unsafe class MFieldBusFunIoCfgFile
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MFieldBusFunIoCfgFile() { }

        /// <summary>文件类型</summary>
        public static string FileType() { return "FieldBusFunIoCfg"; }
        /// <summary>主版本号</summary>
        public static ushort MajVersion() { return 1; }
        /// <summary>次版本号</summary>
        public static ushort MinVersion() { return 0; }

        /// <summary>
        /// 写配置文件；返回0成功
        /// </summary>
        public static int ToFile(string fileName, string content, string robotName, string systemVersion)
        {
            // Null content is written as an empty string, and the text is encoded as UTF-8 bytes.
            // MStrSerFileInfo's result code is returned unchanged.
            return MStrSerFileInfo.Write(fileName, FileType(), MajVersion(), MinVersion(), robotName, systemVersion,
                System.Text.Encoding.UTF8.GetBytes(content ?? ""));
        }

        /// <summary>
        /// 读配置文件：内容及文件头信息(含校验结果)；返回0成功
        /// </summary>
        public static int FromFile(string fileName, ref string content, ref MFileInfo info)
        {
            // FileType and the versions are not passed here, so this method does no header
            // matching of its own.
            return MStrSerFileInfo.ReadText(fileName, ref content, ref info);
        }

    }
}
