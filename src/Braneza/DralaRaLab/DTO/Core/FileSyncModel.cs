namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Pairs a remote file location with its local counterpart for syncing.
    /// </summary>
    public class FileSyncModel
    {
        /// <summary>
        /// 远程文件路径（远程AppConfig参数路径）
        /// </summary>
        public string RemoteFilePath;

        /// <summary>
        /// 远程AppConfig文件名称（项目名称）
        /// </summary>
        public string RemoteProjName;


        /// <summary>
        /// 本地文件名
        /// </summary>
        public string FileName;

        /// <summary>
        /// 本地文件夹路径
        /// </summary>
        public string LocalFileFullPath;
    }
}
