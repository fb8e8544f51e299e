using FensaDexFileService;

namespace MelraLia
{
    /// <summary>
    /// 坐标系映射文件：带文件头的映射信息文本（同 MEtherCATConfigFile）。
    /// </summary>
    public unsafe partial class MPosMappingFile
    {
        /// <summary>文件类型</summary>
        public static string FileType() { return "PosMapping"; }

        /// <summary>写映射文件；返回0成功</summary>
        public static int ToFile(string fileName, string content, string robotName, string systemVersion)
        {
            return MStrSerFileInfo.Write(fileName, FileType(), 1, 0, robotName, systemVersion,
                System.Text.Encoding.UTF8.GetBytes(content ?? ""));
        }

        /// <summary>读映射文件；返回0成功</summary>
        public static int FormFile(string fileName, ref string content, ref MFileInfo info)
        {
            return MStrSerFileInfo.ReadText(fileName, ref content, ref info);
        }
    }
}
