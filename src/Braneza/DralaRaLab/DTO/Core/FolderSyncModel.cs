namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Describes a folder to sync, listing the file names to transfer between the remote and local
    /// folders.
    /// </summary>
    public class FolderSyncModel
    {
        /// <summary>
        /// 远程文件夹路径
        /// </summary>
        public string RemoteFolderPath;

        /// <summary>
        /// 本地文件夹路径
        /// </summary>
        public string LocalFolderPath;

        /// <summary>
        /// 文件名数组路径
        /// </summary>
        public string[] FilesName;
    }
}
