using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    /// <summary>
    /// Stateful client: every relative name is resolved against the working directory, so Cd,
    /// CdRoot and CdUp change the meaning of later Get, Put, Delete and List calls. LogOn must
    /// succeed first. Results come back as bool rather than exceptions, so a false result has to be
    /// checked or it goes unnoticed. List and ListWithAttr fill a ref array, and PutFiles reports
    /// its failed names through errFiles, so the caller cannot tell a partial upload from a full
    /// one by the return value alone.
    /// </summary>
    public interface IFtpClient
    {
        /// <summary>
        /// Set the current working directory of the FTP client
        /// </summary>
        /// <param name="dir">directory name</param>
        /// <returns>true:success false:failure</returns>
        bool Cd(string dir);

        /// <summary>
        /// Set the current working directory of the FTP client to the root directory
        /// </summary>
        /// <returns>true:success false:failure</returns>
        bool CdRoot();

        /// <summary>
        /// Set the directory where the working directory of the FTP client is promoted to the previous level
        /// </summary>
        /// <returns>true:success false:failure</returns>
        bool CdUp();

        /// <summary>
        /// Delete the files in the remote (FTP server) directory
        /// </summary>
        /// <param name="remoteFile">File name of remote directory</param>
        /// <returns>true:success false:failure</returns>
        bool Delete(string remoteFile);

        /// <summary>
        /// Download a single file
        /// </summary>
        /// <param name="remoteFile">File name of remote directory</param>
        /// <param name="localFile">File name of local directory</param>
        /// <returns>true:success false:failure</returns>
        bool GetFile(string remoteFile, string localFile);

        /// <summary>
        /// Download one or more files
        /// </summary>
        /// <param name="localDir">local directory</param>
        /// <param name="remoteFiles">File list of remote directory</param>
        /// <returns>true:success false:failure</returns>
        bool GetFiles(string localDir, string[] remoteFiles);

        /// <summary>
        /// Get a list of all files in the current directory
        /// </summary>
        /// <param name="items">List of files and directories in the current directory, including file name and directory name</param>
        /// <returns>true:success false:failure</returns>
        bool List(ref string[] items);


        /// <summary>
        /// Get a list of all files in the current directory (including file type information)
        /// </summary>
        /// <param name="items">List of files and directories in the current directory, including file name, file type, and directory name, which are separated by spaces: "File actinfo.weinre-all PNG";
        /// Command "File" represents no file, "PNG" represents file type name, some file types are empty to represent unknown</param>
        /// <returns>true:success false:failure</returns>
        bool ListWithAttr(ref string[] items);

        /// <summary>
        /// Log out of the FTP server
        /// </summary>
        void LogOff();

        /// <summary>
        /// Log in to the FTP server
        /// </summary>
        /// <param name="hostName">IP address of the server</param>
        /// <param name="hostPort">Port number of the server</param>
        /// <param name="userName">login user name</param>
        /// <param name="passWord">Login password</param>
        /// <returns>true:success false:failure</returns>
        bool LogOn(string hostName, int hostPort, string userName, string passWord);

        /// <summary>
        /// Create a directory on the FTP server
        /// </summary>
        /// <param name="dir">Directory name</param>
        /// <returns>true:success false:failure</returns>
        bool MakeDir(string dir);

        /// <summary>
        /// Upload a single file
        /// </summary>
        /// <param name="remoteFile">File name of remote directory</param>
        /// <param name="localFile">File name of local directory</param>
        /// <returns>true:success false:failure</returns>
        bool PutFile(string remoteFile, string localFile);

        /// <summary>
        /// Upload one or more files
        /// </summary>
        /// <param name="localDir">local directory</param>
        /// <param name="localFiles">List of files in the local directory</param>
        /// <param name="errFiles">When uploading fails, a list of files with upload failures will be returned</param>
        /// <returns>true:success false:failure</returns>
        bool PutFiles(string localDir, string[] localFiles, ref string[] errFiles);

        /// <summary>
        ///Get the directory of the FTP client current working directory
        /// </summary>
        ///<returns>Name of FTP client current working directory</returns>
        string Pwd();

        /// <summary>
        /// Delete a directory on the FTP server
        /// </summary>
        /// <param name="dir">Directory name</param>
        /// <returns>true:success false:failure</returns>
        bool RemoveDir(string dir);

        /// <summary>
        /// Works on names in the current working directory.
        /// </summary>
        bool Rename(string oldFileName, string newFileName);
    }

}
