/*
 * Exposes the controller FTP operations through IFtpClient by forwarding each call to one
 * MelraLia.MFtpClient made in the constructor and returning its result unchanged. GetInstance
 * hands out a single shared instance, so every caller shares that client's logon and current
 * directory. A Cd, CdRoot or LogOff by one caller therefore changes what the next call of another
 * caller acts on.
 */
using System.Collections.Generic;
using InoRobProcessManager;
using Braneza.DralaRaLab.BLL.ICore;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Service
{
    public class FtpClient : IFtpClient
    {
        private static readonly FtpClient Sigleton = new FtpClient();
        public static FtpClient GetInstance() => Sigleton;
        MelraLia.MFtpClient ftpClient;
        /// <summary>
        /// The constructor is public, so new FtpClient() gets its own MFtpClient, separate from the
        /// one behind GetInstance.
        /// </summary>
        public FtpClient()
        {
            ftpClient = new MelraLia.MFtpClient();
        }

        /// <summary>
        /// 如果是一个绝对目录，那么参数dir一定要以/开始。如果是相对目录，那么参数dir一定不能以/开始。
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public bool Cd(string dir)
        {
            return  ftpClient.Cd(dir);
        }

        //进入根目录
        public bool CdRoot()
        {
            return ftpClient.CdRoot();
        }
        public bool CdUp()
        {
            return ftpClient.CdUp();
        }
        public bool Delete(string remoteFile)
        {
            return ftpClient.Delete(remoteFile);
        }

        public bool GetFile(string remoteFile, string localFile)
        {
            return ftpClient.GetFile(remoteFile, localFile);
        }

        public bool GetFiles(string localDir, string[] remoteFiles)
        {
            return ftpClient.GetFiles(localDir, remoteFiles);
        }

        /// <summary>
        /// items is passed by ref so the listing can come back through it; the bool only reports
        /// whether the listing worked.
        /// </summary>
        public bool List(ref string[] items)
        {
            return ftpClient.List(ref items);
        }

        public bool ListWithAttr(ref string[] items)
        {
            return ftpClient.ListWithAttr(ref items);
        }

        public void LogOff()
        {
           ftpClient.LogOff();
        }

        /// <summary>
        /// Host, port and credentials pass through as given; nothing is checked or kept in this
        /// class.
        /// </summary>
        public bool LogOn(string hostName, int hostPort, string userName, string passWord)
        {
            return ftpClient.LogOn(hostName, hostPort, userName, passWord);
        }

        public bool MakeDir(string dir)
        {
           return ftpClient.MakeDir(dir);
        }

        public bool PutFile(string remoteFile, string localFile)
        {
            return ftpClient.PutFile(remoteFile, localFile);
        }

        public bool PutFiles(string localDir, string[] localFiles, ref string[] errFiles)
        {
            return ftpClient.PutFiles(localDir, localFiles,ref errFiles);
        }

        public string Pwd()
        {
           return ftpClient.Pwd();
        }

        public bool RemoveDir(string dir)
        {
            return ftpClient.RemoveDir(dir);
        }

        public bool Rename(string oldFileName, string newFileName)
        {
            return ftpClient.Rename( oldFileName, newFileName);
        }

    }
}
