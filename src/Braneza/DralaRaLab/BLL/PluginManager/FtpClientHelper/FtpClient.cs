/*
 * Moves plugin packages and files between a local store and a robot controller over FTP. Each
 * public operation opens its own MelraLia.MFtpClient session, so no logon or working directory
 * carries over between calls. Every operation logs on, goes to the FTP root, enters the Plugins or
 * TPPlugins folder named by FtpInfo, lists or transfers, then leaves through label work (failure)
 * or Next (success). Both labels log off and set ErrorCode to 0. A failed logon returns at once
 * with the Result defaults, so ErrorCode 1 marks it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using InoRobProcessManager;
using System.IO;

namespace Braneza.DralaRaLab.BLL.PluginManager.FtpClientHelper
{
    public class FtpClient:IFTP
    {
        /// <summary>
        /// The class has no instance fields, so sharing this one instance shares no session or
        /// state between callers.
        /// </summary>
        private static readonly FtpClient Sigleton = new FtpClient();
        public static FtpClient GetInstance() => Sigleton;

        /// <summary>
        /// 初始化，推送数据源
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        public Result PushControllerToPluginsBy(FtpInfo ftp)
        {
            // Uploads every top-level file of the local store into Plugins/<PluginFileName> on the
            // controller, creating Plugins and the plugin subfolder when missing. Here
            // LocalStorePath names a directory.
            MelraLia.MFtpClient ftpClient = new MelraLia.MFtpClient();
            Result result = new Result();
            bool data = ftpClient.LogOn(ftp.Ip, ftp.Port, ftp.UserName, ftp.Password);
            if (!data)
            {
                result.Message = Language.GTR("登录失败");
                return result;
            }

            // A failed CdRoot goes to work with Message still null, so the caller sees IsSuccess
            // false with no text; every other bare goto work in this class behaves the same way.
            if (!ftpClient.CdRoot())
                goto work;

            if (!ftpClient.Cd(ftp.RemotePluginFolder))
            {
                // The MakeDir result is not checked; the second Cd decides whether the folder now
                // exists.
                ftpClient.MakeDir(ftp.RemotePluginFolder);

                if (!ftpClient.Cd(ftp.RemotePluginFolder))
                {
                    result.Message = Language.GTR("未能找到指定文件夹");
                    goto work;
                }
            }

            string[] items = new string[] { };
            // The listing replaces the empty array; a failed listing ends the call before anything
            // is uploaded.
            if (!ftpClient.List(ref items))
                goto work;

            //创建文件夹
            var data1 = items.FirstOrDefault(p => p == ftp.PluginFileName);
            // The match is exact and case-sensitive, so an existing folder 'Weld' does not satisfy
            // PluginFileName 'weld' and MakeDir is tried.
            if (data1 == null)
            {
                if (!ftpClient.MakeDir(ftp.PluginFileName))
                {
                    result.Message = Language.GTR("FTP创建{0}文件失败").Replace("{0}", ftp.PluginFileName);
                    goto work;
                }
            }

            // From here on, PutFile paths are relative to the plugin subfolder.
            if (!ftpClient.Cd(ftp.PluginFileName))
                goto work;

            //推送本地默认的文件到远程
            //获取目录下所有问价和子目录
            FileSystemInfo[] fileinfo = GetLocalStoreEntries(ftpClient, ftp);
            foreach (FileSystemInfo file in fileinfo)
            {
                // File.Exists is false for directories, so subfolders and their contents are not
                // uploaded.
                if (!File.Exists(file.FullName))
                {
                    continue; //如果不是文件，跳过
                }

                // Only the bare name goes remote. Example: with LocalStorePath C:\store\ and
                // PluginFileName weld, C:\store\a.dll becomes Plugins/weld/a.dll.
                data = ftpClient.PutFile(file.Name, file.FullName);

                // The first failed upload stops the loop; files sent before it stay on the
                // controller.
                if (!data)
                {
                    result.Message = Language.GTR("FTP传输文件失败");
                    goto work;
                }
            }

            // Next is reached only after every local file has been sent.
            goto Next;

        work:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = false;
            return result;

        Next:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// 推送插件包到TTPlugin文件夹下
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        public Result PushPluginPackageToTTPluginBy(FtpInfo ftp)
        {
            // Both public push methods make the same call, so whether a package or a config file
            // is sent depends only on the FtpInfo passed in.
            return PushPluginPackageDataToController(ftp);
        }

        /// <summary>
        /// 推送插件配置文件，
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        public Result PushPluginConfigToTTPluginBy(FtpInfo ftp)
        {
            return PushPluginPackageDataToController(ftp);
        }

        /// <summary>
        /// 控制器插件包与本地插件包的比对（）控制器插件包及文件夹读取）
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        public Result GetPluginPackageToLocalBy(FtpInfo ftp)
        {
            // Downloads from TPPlugins each .plugin file whose base name has no entry in the local
            // store, recording each one in RecordNeedSyncPluginPackage. A missing TPPlugins folder
            // is a failure, and nothing is created.
            MelraLia.MFtpClient ftpClient = new MelraLia.MFtpClient();
            Result result = new Result();
            result.RecordNeedSyncPluginPackage.Clear();

            bool data = ftpClient.LogOn(ftp.Ip, ftp.Port, ftp.UserName, ftp.Password);
            if (!data)
            {
                result.Message = Language.GTR("登录失败");
                return result;
            }

            // The session must be at the root before the relative Cd, because RemoteTPPluginFolder
            // is a relative name.
            if (!ftpClient.CdRoot())
                goto work;

            if (!ftpClient.Cd(ftp.RemoteTPPluginFolder))
                goto work;

            string[] items = new string[] { };
            if (!ftpClient.List(ref items))
            {
                result.Message = Language.GTR("从控制器指定目录下获取数据失败");
                goto work;
            }
            //只需要获取控制器下文件名不是文件，去空
            FileSystemInfo[] fileinfo = GetLocalStoreEntries(ftpClient, ftp);
            // The local store is read once, after a successful listing, and reused for every item;
            // a read error escapes as an exception rather than a Result.
            string data1 = string.Empty;
            for (int i = 0; i < items.Length; i++)
            {
                // Contains is case-sensitive and matches the extension anywhere, so 'a.plugin.bak'
                // qualifies. IsPlainFileName drops '.', '..' and names with characters invalid in
                // a local file name before they are used as a local path.
                if (items[i].Contains(ftp.PluginPackExtension) && IsPlainFileName(items[i]))
                {
                    // The name is cut at the last occurrence of the extension: 'weld.plugin' gives
                    // 'weld', and 'a.plugin.bak' gives 'a'.
                    data1 = items[i].Substring(0, items[i].LastIndexOf(ftp.PluginPackExtension));

                    // Local entries are compared by Name with ordinal Equals, so either a file or
                    // a folder named 'weld' counts as the local copy of 'weld.plugin'.
                    var que = fileinfo.Where(p => p.Name.Equals(data1));
                    if (!que.Any() || (items[i] == ftp.PluginConfig))
                    {
                        // The name is recorded before the download, so after a failure the list
                        // ends with the file that failed. The local path is plain concatenation,
                        // so LocalStorePath must end in a separator: 'C:\store\' plus
                        // 'weld.plugin' gives 'C:\store\weld.plugin'.
                        result.RecordNeedSyncPluginPackage.Add(items[i]);
                        //推送（先文件夹本部文件，有插件包，而文件夹下无文件）
                        var data2 = ftpClient.GetFile(items[i], ftp.LocalStorePath + items[i]);

                        if (!data2)
                        {
                            result.Message = Language.GTR("FTP传输文件失败");
                            // The first failed download stops the loop; files already fetched stay
                            // in the local store.
                            goto work;
                        }
                    }
                }
            }

            goto Next;

        work:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = false;
            return result;

        Next:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = true;
            return result;

        }
        public async Task<Result> GetPluginPackageToLocalByAsync(FtpInfo ftp)
        {
            // Follows the same steps as GetPluginPackageToLocalBy but does not compare with the
            // local store: every qualifying .plugin file is downloaded and recorded.
            MelraLia.MFtpClient ftpClient = new MelraLia.MFtpClient();
            Result result = new Result();
            result.RecordNeedSyncPluginPackage.Clear();

            bool data = ftpClient.LogOn(ftp.Ip, ftp.Port, ftp.UserName, ftp.Password);
            if (!data)
            {
                result.Message = Language.GTR("登录失败");
                return result;
            }

            if (!ftpClient.CdRoot())
                goto work;

            if (!ftpClient.Cd(ftp.RemoteTPPluginFolder))
                goto work;

            // This delay is the only awaited step: the calling thread is freed for 500 ms, while
            // logon, listing and transfers still block.
            await Task.Delay(500);

            string[] items = new string[] { };
            if (!ftpClient.List(ref items))
            {
                result.Message = Language.GTR("从控制器指定目录下获取数据失败");
                goto work;
            }

            for (int i = 0; i < items.Length; i++)
            {
                // The filter matches the synchronous version: the extension appears somewhere in
                // the name, and the name must be usable as a single local file name.
                if (items[i].Contains(ftp.PluginPackExtension) && IsPlainFileName(items[i]))
                {
                    //有新文件，拿下来；更新拿下来
                    {
                        // Full file names with the extension are recorded here, unlike
                        // CheckWhetherLocalPluginPackgeContainsBy, which records base names.
                        result.RecordNeedSyncPluginPackage.Add(items[i]);
                        //推送（先文件夹本部文件，有插件包，而文件夹下无文件）
                        var data2 = ftpClient.GetFile(items[i], ftp.LocalStorePath + items[i]);

                        if (!data2)
                        {
                            result.Message = Language.GTR("FTP传输文件失败");
                            goto work;
                        }
                    }
                }
            }

            goto Next;

        work:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = false;
            return result;

        Next:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = true;
            return result;

        }

        public Result CheckWhetherLocalPluginPackgeContainsBy(FtpInfo ftp)
        {
            // Reports in RecordLocalContainsControllerPluginPackage which TPPlugins entries
            // already have a same-named local entry, as base names without the extension; nothing
            // is transferred.
            MelraLia.MFtpClient ftpClient = new MelraLia.MFtpClient();
            Result result = new Result();
            result.RecordLocalContainsControllerPluginPackage.Clear();

            bool data = ftpClient.LogOn(ftp.Ip, ftp.Port, ftp.UserName, ftp.Password);
            if (!data)
            {
                result.Message = Language.GTR("登录失败");
                return result;
            }

            if (!ftpClient.CdRoot())
                goto work;

            if (!ftpClient.Cd(ftp.RemoteTPPluginFolder))
                goto work;

            string[] items = new string[] { };

            if (!ftpClient.List(ref items))
            {
                result.Message = Language.GTR("从控制器指定目录下获取数据失败");
                goto work;
            }

            // An empty listing succeeds with an empty list without reading the local store, so an
            // unreadable store only throws when the controller lists something.
            if (items.Length == 0)
                goto Next;

            //只需要获取控制器下文件名不是文件，去空
            FileSystemInfo[] fileinfo = GetLocalStoreEntries(ftpClient, ftp);

            string data1 = string.Empty;
            for (int i = 0; i < items.Length; i++)
            {
                // data1 is reset per item, so a name without the extension matches no local entry.
                data1 = string.Empty;
                // Unlike the download methods, there is no IsPlainFileName filter here, because
                // the names are only compared and never become paths.
                if (items[i].Contains(ftp.PluginPackExtension))
                    data1 = items[i].Substring(0, items[i].LastIndexOf(ftp.PluginPackExtension));

                var que = fileinfo.Where(p => p.Name.Equals(data1));
                // Example: with a local folder 'weld', the items 'weld.plugin' and
                // 'weld.plugin.old' both cut to 'weld', so 'weld' is added twice.
                if (que.Count() > 0)
                {
                    if (items[i] != ftp.PluginConfig)
                    result.RecordLocalContainsControllerPluginPackage.Add(data1);
                }
            }

            goto Next;

        work:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = false;
            return result;

        Next:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = true;
            return result;

        }

        /// <summary>
        /// The entries of the local store folder. A failed read logs the session off before the
        /// error goes on.
        /// </summary>
        private static FileSystemInfo[] GetLocalStoreEntries(MelraLia.MFtpClient ftpClient, FtpInfo ftp)
        {
            try
            {
                return new DirectoryInfo(ftp.LocalStorePath).GetFileSystemInfos();
            }
            catch
            {
                ftpClient.LogOff();
                throw;
            }
        }

        /// <summary>
        /// Accepts only names usable as one local file name: non-empty, neither the '.' nor '..'
        /// entry, and free of every character in Path.GetInvalidFileNameChars, which includes '/'.
        /// A listed name therefore stays a single path segment when appended to LocalStorePath.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// 上传控制器插件包数据
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        private Result PushPluginPackageDataToController(FtpInfo ftp)
        {
            // Replaces TPPlugins/<PluginFileName> on the controller with the single local file at
            // LocalStorePath, creating TPPlugins when missing. Here LocalStorePath names a file,
            // not the store folder.
            Result result = new Result();
            MelraLia.MFtpClient ftpClient = new MelraLia.MFtpClient();
            bool data = ftpClient.LogOn(ftp.Ip, ftp.Port, ftp.UserName, ftp.Password);
            if (!data)
            {
                result.Message = Language.GTR("登录失败");
                return result;
            }

            // This check runs after logon, so a missing local file still ends through work and
            // logs the session off.
            if (!File.Exists(ftp.LocalStorePath))
            {
                result.Message = Language.GTR("插件包获取有误，请检查");
                goto work;
            }

            if (!ftpClient.CdRoot())
                goto work;

            if (!ftpClient.Cd(ftp.RemoteTPPluginFolder))
            {
                // The MakeDir result is ignored; the second Cd decides.
                ftpClient.MakeDir(ftp.RemoteTPPluginFolder);

                if (!ftpClient.Cd(ftp.RemoteTPPluginFolder))
                {
                    result.Message = Language.GTR("未能找到指定文件夹");
                    goto work;
                }
            }

            string[] items = new string[] { };
            if (!ftpClient.List(ref items))
                goto work;

            //先删除指定目录下的插件包
            var data1 = items.Where(p => p.Equals(ftp.PluginFileName));
            // Delete runs only when an exact listed name matches; if the delete fails, the call
            // stops before uploading and the old package stays.
            if (data1.Any())
                if (!ftpClient.Delete(ftp.PluginFileName))
                    goto work;

            // The remote name is PluginFileName and the source is the file at LocalStorePath. A
            // failed upload after a delete leaves no file under that name on the controller.
            data = ftpClient.PutFile(ftp.PluginFileName, ftp.LocalStorePath);

            if (!data)
            {
                result.Message = Language.GTR("FTP传输文件失败");
                goto work;
            }

            goto Next;

        work:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = false;
            return result;

        Next:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// 构建
        /// </summary>
        /// <returns></returns>
        public string[] GetToControllerFileFromLocal(string path)
        {
            // Returns the bare names of the top-level files in path; no FTP session is involved.
            // The array is sized to all entries, directories included, and files fill it from
            // index 0 in enumeration order. A missing path throws DirectoryNotFoundException.
            DirectoryInfo dir = new DirectoryInfo(path);

            //获取目录下所有问价和子目录
            FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();
            string[] data = new string[fileinfo.Length];

            int i = 0;
            foreach (FileSystemInfo file in fileinfo)
            {
                // Directories are skipped without advancing i, so file names stay contiguous from
                // the start.
                if (!File.Exists(file.FullName))
                {
                    continue; //如果不是文件，跳过
                }
                data[i] = file.Name;

                i++;
            }

            return data;
        }

        /// <summary>
        /// 初始删除控制器插件
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        public Result DeleteTPPluginFromController(FtpInfo ftp)
        {
            // Deletes TPPlugins/<PluginFileName> without listing first, so an absent file makes
            // Delete fail and the call returns IsSuccess false.
            MelraLia.MFtpClient ftpClient = new MelraLia.MFtpClient();
            Result result = new Result();

            bool data = ftpClient.LogOn(ftp.Ip, ftp.Port, ftp.UserName, ftp.Password);
            if (!data)
            {
                result.Message = Language.GTR("登录失败");
                return result;
            }

            if (!ftpClient.CdRoot())
                goto work;

            if (!ftpClient.Cd(ftp.RemoteTPPluginFolder))
            {
                goto work;
            }

            if (!ftpClient.Delete(ftp.PluginFileName))
            {
                result.Message = Language.GTR("通知控制器卸载插件失败");
                goto work;
            }

            goto Next;

        work:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.Message = Language.GTR("控制器无此插件，无需更新处理");
            result.IsSuccess = false;
            return result;

        Next:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = true;
            return result;

        }

        /// <summary>
        /// 通知插件更新相关信息
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        public Result DeletePluginFromController(FtpInfo ftp)
        {
            // Removes Plugins/<PluginFileName> only when the listing shows that exact name; if the
            // name is absent, the call still succeeds.
            MelraLia.MFtpClient ftpClient = new MelraLia.MFtpClient();
            Result result = new Result();

            bool data = ftpClient.LogOn(ftp.Ip, ftp.Port, ftp.UserName, ftp.Password);
            if (!data)
            {
                result.Message = Language.GTR("登录失败");
                return result;
            }

            if (!ftpClient.CdRoot())
                goto work;

            if (!ftpClient.Cd(ftp.RemotePluginFolder))//Plugins
            {
                goto work;
            }

            string[] items = new string[] { };
            if (!ftpClient.List(ref items))
                goto work;

            var data1 = items.Where(p => p.Equals(ftp.PluginFileName));
            if (data1.Any())
                if (!ftpClient.Delete(ftp.PluginFileName))
                {
                    result.Message = Language.GTR("通知控制器移除插件失败");
                    goto work;
                }

        

            goto Next;

        work:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = false;
            return result;

        Next:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = true;
            return result;

        }

        /// <summary>
        /// 判断控制器
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        public Result CheckControllerIsContainerPluginBy(FtpInfo ftp)
        {
            // Sets IsSyncPlugin when no name in TPPlugins contains PluginFileName. IsSuccess only
            // says the listing worked, and on failure IsSyncPlugin stays false, so check IsSuccess
            // first.
            MelraLia.MFtpClient ftpClient = new MelraLia.MFtpClient();
            Result result = new Result();

            bool data = ftpClient.LogOn(ftp.Ip, ftp.Port, ftp.UserName, ftp.Password);
            if (!data)
            {
                result.Message = Language.GTR("登录失败");
                return result;
            }

            if (!ftpClient.CdRoot())
                goto work;

            if (!ftpClient.Cd(ftp.RemoteTPPluginFolder))
            {
                goto work;
            }

            string[] items = new string[] { };
            if (!ftpClient.List(ref items))
            {
                result.Message = Language.GTR("从控制器指定目录下获取数据失败");
                goto work;
            }

            //只需要获取控制器下文件名不是文件，去空

            var data2 = items.Where(p => p.Contains(ftp.PluginFileName));
            // This is a substring test: PluginFileName 'weld.plugin' is found in a listing holding
            // only 'weld.plugin.bak', so IsSyncPlugin stays false.
            if (!data2.Any())
                result.IsSyncPlugin = true;//需要同步，插件包在plugins下没有

            goto Next;

        work:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = false;
            return result;

        Next:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = true;
            return result;
        }

        public Result CreateDirectoryToControllerBy(FtpInfo ftp)
        {
            // Ensures the Plugins folder exists under the FTP root. The call succeeds when Cd into
            // it works or MakeDir creates it; the folder is not entered afterwards, since the
            // session ends right away.
            MelraLia.MFtpClient ftpClient = new MelraLia.MFtpClient();
            Result result = new Result();

            bool data = ftpClient.LogOn(ftp.Ip, ftp.Port, ftp.UserName, ftp.Password);
            if (!data)
            {
                result.Message = Language.GTR("登录失败");
                return result;
            }

            if (!ftpClient.CdRoot())
                goto work;

            if (!ftpClient.Cd(ftp.RemotePluginFolder))//Plugins
            {
                if (!ftpClient.MakeDir(ftp.RemotePluginFolder))
                {
                    result.Message = Language.GTR("FTP创建{0}文件失败").Replace("{0}", ftp.RemotePluginFolder);
                    goto work;
                }
            }

            goto Next;

        work:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = false;
            return result;

        Next:
            ftpClient.LogOff();
            result.ErrorCode = 0;
            result.IsSuccess = true;
            return result;

        }
    }
}
