/*
 * Installs, uninstalls and upgrades .plugin packages picked in a file dialog, and keeps the plugin
 * list view in step with the PluginManager singleton. Install unpacks a package in two stages into
 * a folder named after the file, reads the config under its DralaRaLab subfolder, and renames the
 * folder to the plugin Id. For the manufacturer role it also repacks a copy and uploads it to the
 * controller, then registers the plugin with PluginManager. Upgrade checks the new package in a
 * shared TempUnPackage folder first, then removes the selected plugin and unpacks into the Id
 * folder. All three handlers report progress through one wait view and refresh the view from
 * GetPluginCount.
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Util;
using MelraLia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The three async void handlers run on the UI thread and rethrow inner failures as plain
    /// exceptions carrying only the message. Their outer catch blocks print that message.
    /// </summary>
    public class PluginManagerViewPresenter : Presenter<IPluginManagerView>
    {
        /// <summary>
        /// Pause between progress steps, so that each percentage stays visible in the wait view.
        /// Install and uninstall use it, while upgrade uses its own 500 ms.
        /// </summary>
        private const int MillisecondsDelay = 1000;
        public string _strPluginCheck = "";
        public PluginManagerViewPresenter(IPluginManagerView view) : base(view)
        {
        }
        /// <summary>
        /// Install runs in this order: permission gate, dialog, capacity check, unpack, read
        /// config, check the Id path, rename to the Id folder, then the manufacturer checks and
        /// repack, controller upload, platform install and view refresh. Every failure after
        /// unpacking deletes what was unpacked.
        /// </summary>
        public async void OnPluginInstallAsync(object sender, EventArgs e)
        {
            // Checked before the dialog opens, so a refused user never picks a file.
            if (!CheckOperationPermission())
                return;
            using (OpenFileDialog openFile = new OpenFileDialog())
            {
                openFile.Title = Language.GTR("请选择一个插件包");
                openFile.Multiselect = false;
                openFile.Filter = Language.GTR("插件包(*.plugin)|*.plugin");
                // Declared outside the try blocks so that the unzip callback and the catch blocks
                // can reach the folder that has to be removed.
                string deletePlugin = string.Empty;
                string tempUnPackagePath = string.Empty;
                int nProcess = 10;
                if (DialogResult.OK == openFile.ShowDialog())
                {
                    // GetPluginCount is the same collection that UpdateViewBy receives, so its
                    // Count is the number of installed plugins shown in the list.
                    int number = PluginManager.GetInstance().GetPluginCount().Count;
                    // A count that has already reached TotalMaxPluginNum is rejected.
                    if (number >= PluginManager.GetInstance().TotalMaxPluginNum)
                    {
                        // The message shows the count and the limit (for example 10/10); the
                        // install is refused once the count reaches the limit.
                        Logger.PrintMessage(Language.GTR("安装的插件数量已达到最大的容量:{0},请卸载一些插件再进行安装...").Replace("{0}", $"({number}/{PluginManager.GetInstance().TotalMaxPluginNum})"));
                        return;
                    }

                    try
                    {
                        // If pluginFilePath is C:\P and fileName is Foo, storePath is C:\P\Foo,
                        // deletePlugin is C:\P\Foo\ and the temporary unpack folder is
                        // C:\P\Foo\Temp.
                        string pluginFilePath = PluginManager.GetInstance().GetPluginFilePath();
                        string fileName = ZipHelper.ExtractDataFromPath(openFile.FileName); // 解压插件名字最为安装目录
                        string storePath = pluginFilePath + @"\" + fileName;
                        deletePlugin = storePath + @"\";
                        tempUnPackagePath = storePath + @"\Temp";
                        // The check runs before anything is written, so returning here needs no
                        // cleanup.
                        if (Directory.Exists(storePath))
                        {
                            Logger.PrintMessage(Language.GTR("插件已存在，无需重复安装"));
                            return;
                        }

                        try
                        {
                            // Closed again by the finally blocks below, whichever way the install
                            // ends.
                            PluginManager.GetInstance().GetWaitService().ShowWaittingView(new ShowWaittingModel(Language.GTR("安装中..."), Language.GTR("开始插件包解压..."), false, null));
                            await Task.Delay(MillisecondsDelay);
                            // UnzipPluginPackage returns normally when the inner package is
                            // missing. This flag, cleared by the callback after it deletes the
                            // folder, is the only sign of that failure.
                            bool isSucesss = true;
                            await UnzipPluginPackage(openFile, fileName, storePath, tempUnPackagePath, () =>
                            {
                                PluginManager.GetInstance().DeletePluginDirectoryBy(deletePlugin);
                                isSucesss = false;
                            });
                            if (!isSucesss)
                                return;
                        }
                        catch (Exception ex)
                        {
                            PluginManager.GetInstance().DeletePluginDirectoryBy(deletePlugin);
                            throw new Exception(ex.Message);
                        }

                        await Task.Delay(MillisecondsDelay);
                        // With the example names, the config is read from
                        // C:\P\Foo\DralaRaLab\<install config name>, where the inner package was
                        // unpacked.
                        string pluginConfig = pluginFilePath + @"\" + fileName + @"\DralaRaLab\" + PluginManager.GetInstance().GetPluginInstallConfig();
                        try
                        {
                            nProcess = 20;
                            PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("获取插件包数据"));
                            await Task.Delay(MillisecondsDelay);
                            var item = PluginManager.GetInstance().ReadPluginFromConfigFile(pluginConfig);
                            if (item == null)
                            {
                                PluginManager.GetInstance().DeletePluginDirectoryBy(deletePlugin);
                                throw new Exception(Language.GTR("插件安装失败，可能原因，插件化参数有误，请检查！"));
                            }

                            // The target folders come from the Id in the package config, not from
                            // the file name. An Id such as ..\Other resolves to C:\Other, which is
                            // outside C:\P\, so IsPathInside rejects it before any move or copy.
                            string pluginTargetPath = pluginFilePath + @"\" + item.Id; // 类型+插件名
                            string tempStore = pluginFilePath + @"\Temp\" + item.Id; // 类型+插件名
                            string tempPack = pluginFilePath + @"\Temp";
                            if (!IsPathInside(pluginFilePath, pluginTargetPath) || !IsPathInside(tempPack, tempStore))
                            {
                                PluginManager.GetInstance().DeletePluginDirectoryBy(deletePlugin);
                                throw new Exception(Language.GTR("插件安装失败，可能原因，插件化参数有误，请检查！"));
                            }
                            try
                            {
                                // An existing Id folder only stops the install when the role's
                                // config file already lists that Id. The new folder is then
                                // dropped quietly, and CheckIsPluginInstall prints the message.
                                if (Directory.Exists(pluginTargetPath))
                                {
                                    if (CheckIsPluginInstall(item, pluginTargetPath))
                                    {
                                        PluginManager.GetInstance().DeletePluginDirectoryBy(deletePlugin);
                                        return;
                                    }
                                }

                                // Ensures that the plugin root exists before the folder is moved
                                // into it.
                                if (!Directory.Exists(pluginFilePath))
                                {
                                    Directory.CreateDirectory(pluginFilePath);
                                }

                                // string equality is ordinal and case-sensitive. When the package
                                // file name already equals the Id, the folder stays where it was
                                // unpacked; otherwise Directory.Move throws if the Id folder
                                // already exists, and that is handled by the catch below.
                                if (!Equals(storePath, pluginTargetPath))
                                {
                                    Directory.Move(storePath, pluginTargetPath);
                                }

                                // From here on, storePath names the Id folder, so the cleanup in
                                // the catch further down removes the moved folder.
                                storePath = pluginTargetPath;
                                item.PluginPackageName = fileName;
                               
                                // 厂家的插件需要上传到控制器，所以将插件文件拷贝到临时目录并重新打包
                                if (item.PluginRole == PluginManager.GetInstance().Mfrs)
                                {
                                    nProcess = 30;
                                    PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("插件包安装环境校验"));
                                    await Task.Delay(MillisecondsDelay);
                                    if (!CheckIsMfrsAndIsConnecte(item))
                                    {
                                        PluginManager.GetInstance().DeleteUnPackPluginPackageDirectoryBy(pluginTargetPath);
                                        throw new InvalidOperationException(Language.GTR("安装失败，请连接控制器后再进行厂家插件安装"));
                                    }

                                    if (!CheckIsManagerAuthority(item))
                                    {
                                        PluginManager.GetInstance().DeleteUnPackPluginPackageDirectoryBy(pluginTargetPath);
                                        throw new InvalidOperationException(Language.GTR("安装权限不足，请登录至管理员权限再进行操作"));
                                    }

                                    if (!PluginManager.GetInstance().ControllerVersionIsMatchPCVision())
                                    {
                                        PluginManager.GetInstance().DeleteUnPackPluginPackageDirectoryBy(pluginTargetPath);
                                        throw new InvalidOperationException(Language.GTR("控制器版本与DralaRaLab版本不一致，请将控制器版本升级至V4R24C3及以上版本！"));
                                    }

                                    if (!PluginManager.GetInstance().PluginVersionIsMatchControllerBy(item))
                                    {
                                        PluginManager.GetInstance().DeleteUnPackPluginPackageDirectoryBy(pluginTargetPath);
                                        throw new InvalidOperationException(Language.GTR("控制器版本与插件包版本不一致，请将控制器版本升级至V4R24C3及以上版本！"));
                                    }

                                    // A copy of the Id folder is built under
                                    // pluginFilePath\Temp\<Id> and packed into
                                    // pluginFilePath\Temp, and the copy is then removed. Later
                                    // steps push tempPack\<Id> to the controller side and delete
                                    // it.
                                    if (!Directory.Exists(tempStore))
                                    {
                                        Directory.CreateDirectory(tempStore);
                                    }

                                    CopyUnPluginToTempFile(storePath, tempStore);
                                    ZipHelper.PluginPackage(tempStore, tempPack, "", false);
                                    await Task.Delay(MillisecondsDelay);
                                    Directory.Delete(tempStore, true);
                                }
                            }
                            catch (Exception ex)
                            {
                                PluginManager.GetInstance().DeletePluginDirectoryBy(deletePlugin);
                                throw new Exception(ex.Message);
                            }

                            // Cosmetic progress steps, which only update the wait text and pause.
                            nProcess = 40;
                            PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("插件包解压完成"));
                            await Task.Delay(MillisecondsDelay);
                            nProcess = 50;
                            PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("开始安装插件"));
                            await Task.Delay(MillisecondsDelay);
                            if (item.PluginRole == PluginManager.GetInstance().Mfrs)
                            {
                                nProcess = 60;
                                PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("上传文件到控制器"));
                                await Task.Delay(MillisecondsDelay);
                                // Uploads only when the manufacturer plugin count does not exceed
                                // MfrsMaxPluginNum; see NotifyControllerInstallPlugin.
                                await NotifyControllerInstallPlugin(openFile, pluginFilePath, storePath, item); // 二次安装控制器插件
                            }

                            nProcess = 70;
                            PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("软件平台安装..."));
                            await Task.Delay(MillisecondsDelay);
                            // Install points StorePath at PackageName under the Id folder, unlike
                            // upgrade, which uses the DralaRaLab folder.
                            item.StorePath = storePath + @"\" + PluginManager.GetInstance().PackageName;
                            // If the platform install reports false, the plugin is unloaded from
                            // the view and its Id folder deleted. The return still passes through
                            // both finally blocks, which close the wait view.
                            if (!await PluginManager.GetInstance().PluginInstall(item))
                            {
                                await PluginManager.GetInstance().PluginService.UnLoadPCPluginFromViewBy(item);
                                PluginManager.GetInstance().DeleteUnPackPluginPackageDirectoryBy(pluginTargetPath);
                                LogHelper.GetInstance.PrintError(Language.GTR("安装{0}插件失败，可能原因插件内部版本与平台不匹配或者该模块与当前软件系统位数不匹配，请检查！").Replace("{0}", item.Name));
                                return;
                            }

                            nProcess = 95;
                            PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("更新视图数据"));
                            await Task.Delay(MillisecondsDelay);
                            // Refreshes the list before the manufacturer config and package are
                            // pushed.
                            View.UpdateViewBy(PluginManager.GetInstance().GetPluginCount());
                            if (item.PluginRole == PluginManager.GetInstance().Mfrs)
                            {
                                // The config is pushed from the plugin root, and the repacked
                                // package from tempPack. The repacked file is then deleted, since
                                // it was only needed for the push.
                                PluginManager.GetInstance().PushPluginConfigToTTPluginBy(pluginFilePath);
                                PluginManager.GetInstance().PushPluginPackageToTTPluginBy(tempPack, item);
                                File.Delete((tempPack + @"\" + $"{item.Id}"));
                            }

                            nProcess = 100;
                            PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("安装完成"));
                            await Task.Delay(MillisecondsDelay);
                            Logger.PrintMessage(Language.GTR("插件安装完成"));
                        }
                        catch (Exception ex)
                        {
                            // A step that throws leaves no unpacked folder behind either, as the failures above.
                            PluginManager.GetInstance().DeleteUnPackPluginPackageDirectoryBy(storePath);
                            // The rethrown message is printed by the outer catch.
                            throw new Exception(ex.Message);
                        }
                        finally
                        {
                            // Closes the wait view as soon as the install steps end.
                            PluginManager.GetInstance().GetWaitService().CloseWaittingView();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.PrintMessage(ex.Message);
                    }
                    finally
                    {
                        // Also covers failures raised before the wait view was shown, such as
                        // while the paths are being built.
                        PluginManager.GetInstance().GetWaitService().CloseWaittingView();
                    }
                }

                // Reached after a cancelled dialog, a finished install or a caught exception. The
                // early returns inside the install skip this log entry.
                PluginManager.GetInstance().GetLogHelper().LogOperation(Language.GTR("点击 插件管理->安装"));
            }
        }

        /// <summary>
        /// Mirrors the tree under storePath into tempStore. For storePath C:\P\Id, the file
        /// C:\P\Id\DralaRaLab\a.dll maps through Substring(length + 1) to
        /// tempStore\DralaRaLab\a.dll, so storePath must not end with a separator. Existing files
        /// are overwritten.
        /// </summary>
        private void CopyUnPluginToTempFile(string storePath, string tempStore) // 拷贝插件文件到临时存储区，压缩生成.ttplugin插件
        {
            try
            {
                IEnumerable<FileSystemInfo> fileSysInfos = new DirectoryInfo(storePath).EnumerateFileSystemInfos("*", SearchOption.AllDirectories);
                foreach (FileSystemInfo fileSys in fileSysInfos)
                {
                    var path = Path.Combine(tempStore, fileSys.FullName.Substring(storePath.Length + 1));
                    // The parent is created first, because the enumeration order does not
                    // guarantee that a folder comes before its files.
                    if (!Directory.Exists(Path.GetDirectoryName(path)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                    }

                    if ((fileSys.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        Directory.CreateDirectory(path);
                    }
                    else
                    {
                        File.Copy(fileSys.FullName, path, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is passed on to the caller's catch.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Uninstalls the first selected plugin after a Yes confirmation. An empty selection throws
        /// on the index, and the catch below prints that error. The finally closes the wait view on
        /// every path inside the Yes branch.
        /// </summary>
        public async void OnPluginUnInstall(object sender, EventArgs e)
        {
            if (!CheckOperationPermission())
                return;
            DialogResult result = PluginManager.GetInstance().PopupYesNoDialog(Language.GTR("请确认是否卸载插件？"));
            if (result == DialogResult.Yes)
            {
                try
                {
                    try
                    {
                        PluginParamsItem plugin = View.SelectePlugins[0];
                        int nProcess = 20;
                        int delayTime = MillisecondsDelay;
                        // A manufacturer plugin needs a connected controller, while other roles
                        // always pass. The message reuses the install text.
                        if (!CheckIsMfrsAndIsConnecte(plugin))
                        {
                            throw new InvalidOperationException(Language.GTR("安装失败，请连接控制器后再进行厂家插件安装"));
                        }

                        // Returns after the authority popup without a printed message. The finally
                        // still closes the wait view, even though it has not been shown yet.
                        if (!CheckIsManagerAuthority(plugin))
                            return;
                        // Cleared before the wait view appears, so the view treats nothing as
                        // selected while the uninstall runs.
                        View.IsSelectePlugin = false;
                        PluginManager.GetInstance().GetWaitService().ShowWaittingView(new ShowWaittingModel(Language.GTR("卸载中..."), Language.GTR("正在卸载插件"), false, null));
                        await Task.Delay(delayTime);
                        // Uninstall errors are printed but do not stop the rest. The list is still
                        // refreshed, and the completion message is still printed.
                        try
                        {
                            await PluginManager.GetInstance().PluginUninstall(plugin);
                        }
                        catch (Exception ex)
                        {
                            Logger.PrintMessage(ex.Message);
                        }

                        View.UpdateViewBy(PluginManager.GetInstance().GetPluginCount());
                   
                        Logger.PrintMessage(Language.GTR("插件卸载完成"));
                        // Clears the selection so that a later action cannot reuse the removed
                        // plugin.
                        View.SelectePlugins.Clear();
                    }
                    catch (Exception ex)
                    {
                        PluginManager.GetInstance().GetLogHelper().PrintMessage(ex.Message);
                    }
                }
                finally
                {
                    PluginManager.GetInstance().GetWaitService().CloseWaittingView();
                }
            }

            // Logged after No as well as after the uninstall block. The early return on missing
            // authority skips it.
            PluginManager.GetInstance().GetLogHelper().LogOperation("点击 插件管理->卸载");
        }

        /// <summary>
        /// Upgrade runs in this order: unpack into TempUnPackage, check the config, Id path, mode,
        /// role and Id against the selected plugin, and the controller version. Then the old plugin
        /// is removed, the package unpacked into the Id folder, the controller upgraded, and the
        /// plugin installed and shown.
        /// </summary>
        public async void OnPluginUpdate(object sender, EventArgs e)
        {
            if (!CheckOperationPermission())
                return;
            try
            {
                using (OpenFileDialog openFile = new OpenFileDialog())
                {
                    openFile.Title = Language.GTR("请选择一个升级插件包");
                    openFile.Multiselect = false;
                    openFile.Filter = Language.GTR("插件包(*.plugin)|*.plugin");
                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        string pluginFilePath = PluginManager.GetInstance().GetPluginFilePath();
                        string fileName = ZipHelper.ExtractDataFromPath(openFile.FileName);
                        string storePath = pluginFilePath + @"\" + fileName;
                        string deletePlugin = storePath + @"\";
                        // One shared temporary folder directly under the plugin root, used for
                        // every upgrade package, unlike install's per-package Temp folder.
                        string tempUnPackagePath = pluginFilePath + @"\TempUnPackage";
                        string delTempUnPackagePath = tempUnPackagePath + @"\";
                        int delayTime = 500;
                        // Exactly one selected plugin is expected. An empty selection throws, and
                        // the outer catch prints the error.
                        PluginParamsItem plugin = View.SelectePlugins[0];
                        int nProcess = 10;
                        if (!CheckIsMfrsAndIsConnecte(plugin))
                        {
                            Logger.PrintMessage(Language.GTR("安装失败，请连接控制器后再进行厂家插件安装"));
                            return;
                        }

                        if (!CheckIsManagerAuthority(plugin))
                            return;
                        PluginManager.GetInstance().GetWaitService().ShowWaittingView(new ShowWaittingModel(Language.GTR("升级中..."), Language.GTR("正在解压升级包..."), false, null));
                        nProcess = 10;
                        PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("校验升级包"));
                        await Task.Delay(delayTime);
                        // The first stage unpacks the outer package. The second call below unpacks
                        // the inner <fileName>.plugin into the same temporary folder, so it can be
                        // checked before the installed plugin is touched.
                        await UnzipPluginPackageToTempFile(openFile, tempUnPackagePath); // 解压升级包确认合法性是否可升级原有插件
                        bool isSucesss = true;
                        // A missing inner package clears the flag through the callback after the
                        // temporary folder is removed, because the call itself returns normally.
                        await UnzipPluginPackageToTargetFile(fileName, tempUnPackagePath, tempUnPackagePath, () =>
                        {
                            PluginManager.GetInstance().DeletePluginDirectoryBy(delTempUnPackagePath);
                            isSucesss = false;
                        });
                        if (!isSucesss)
                        {
                            Logger.PrintMessage(Language.GTR("插件包解压过程中失败，请检查插件包的合法性"));
                            return;
                        }

                        string pluginConfig = tempUnPackagePath + @"\DralaRaLab\" + PluginManager.GetInstance().GetPluginInstallConfig();
                        var item = PluginManager.GetInstance().ReadPluginFromConfigFile(pluginConfig);
                        // 模式检测
                        if (item == null)
                        {
                            PluginManager.GetInstance().DeletePluginDirectoryBy(delTempUnPackagePath);
                            throw new Exception(Language.GTR("插件安装失败，可能原因，插件化参数有误，请检查！"));
                        }

                        // Only the Id folder path is checked here, since upgrade builds no
                        // Temp\<Id> copy.
                        if (!IsPathInside(pluginFilePath, pluginFilePath + @"\" + item.Id))
                        {
                            PluginManager.GetInstance().DeletePluginDirectoryBy(delTempUnPackagePath);
                            throw new Exception(Language.GTR("插件安装失败，可能原因，插件化参数有误，请检查！"));
                        }

                        // CheckMode runs on the unpacked DralaRaLab folder. On failure the whole
                        // temporary folder is deleted before throwing.
                        if (!PluginManager.GetInstance().CheckMode(tempUnPackagePath + @"\DralaRaLab\"))
                        {
                            Directory.Delete(tempUnPackagePath, true);
                            throw new Exception(Language.GTR("升级{0}插件失败，可能原因插件内部版本与平台不匹配或者该模块与当前软件系统位数不匹配，请检查！").Replace("{0}", item.Name));
                        }

                        // The package must carry both the same role and the same Id as the
                        // selected plugin, so an upgrade can only replace that plugin.
                        if (plugin.PluginRole != item.PluginRole || plugin.Id!=item.Id)
                        {
                            PluginManager.GetInstance().DeletePluginDirectoryBy(delTempUnPackagePath);
                            Logger.PrintMessage(Language.GTR("升级插件包与当前选择待升级插件不匹配或非同一个类型包，请检查"));
                            return;
                        }

                        // For the manufacturer role, the controller version check runs before the
                        // installed plugin is removed.
                        if (item.PluginRole == PluginManager.GetInstance().Mfrs)
                        {
                            if (!PluginManager.GetInstance().PluginVersionIsMatchControllerBy(item))
                                throw new InvalidOperationException(Language.GTR("控制器版本与插件包版本不一致，请将控制器版本升级至V4R24C4及以上版本！"));
                        }

                        // 卸载先前插件 删除原文件
                        nProcess = 30;
                        PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("开始更新软件平台插件"));
                        await Task.Delay(delayTime);
                        // From here on the old plugin is already gone from the platform and from
                        // disk, so later failures leave it uninstalled.
                        await PluginManager.GetInstance().PCPluginUninstall(plugin);
                        DeletePluginDirectoryBy(plugin.StorePath); // 更新需要删除原先文件
                        await Task.Delay(delayTime);
                        nProcess = 60;
                        PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("更新插件数据"));
                        await Task.Delay(delayTime);
                        // The list is refreshed while the plugin is absent.
                        View.UpdateViewBy(PluginManager.GetInstance().GetPluginCount());
                        storePath = pluginFilePath + @"\" + item.Id;
                        // The callback is null because this inner package was already found in the
                        // first extraction. The temporary folder is removed once the files are in
                        // the Id folder.
                        await UnzipPluginPackageToTargetFile(fileName, storePath, tempUnPackagePath, null); // 解压插件包到插件目录
                        Directory.Delete(tempUnPackagePath, true);
                        pluginConfig = pluginFilePath + @"\" + item.Id + @"\DralaRaLab\" + PluginManager.GetInstance().GetPluginInstallConfig();
                        // The config is read again from its installed location, so StorePath and
                        // later steps use the unpacked files.
                        item = PluginManager.GetInstance().ReadPluginFromConfigFile(pluginConfig); // 读取config 数据
                        if (item == null)
                        {
                            // deletePlugin is built from the package file name, not from the Id
                            // folder that was just filled.
                            PluginManager.GetInstance().DeletePluginDirectoryBy(deletePlugin);
                            throw new Exception(Language.GTR("插件安装失败，可能原因，插件化参数有误，请检查！"));
                        }

                        if (item.PluginRole == PluginManager.GetInstance().Mfrs)
                        {
                            nProcess = 20;
                            PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("开始升级控制器插件"));
                            // When the controller upgrade reports false, the handler stops
                            // quietly, and the finally closes the wait view.
                            if(!await PluginManager.GetInstance().NotifyControllerPluginUpgrade(storePath,item.Id))
                                return;
                        }

                        nProcess = 70;
                        PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("开始升级软件平台插件"));
                        await Task.Delay(delayTime);
                        // StorePath becomes the folder holding the config file, which is
                        // pluginFilePath\<Id>\DralaRaLab.
                        item.StorePath = pluginConfig.Substring(0, pluginConfig.LastIndexOf(@"\"));
                        if (!await PluginManager.GetInstance().PluginInstall(item))
                        {
                            await PluginManager.GetInstance().PluginService.UnLoadPCPluginFromViewBy(item);
                            PluginManager.GetInstance().DeletePluginDirectoryBy(deletePlugin);
                            LogHelper.GetInstance.PrintError(Language.GTR("插件同步失败，原因是该模块与当前软件系统位数不匹配"));
                            return;
                        }

                        nProcess = 90;
                        PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("视图数据更新完成"));
                        // Waits longer here before the final refresh.
                        await Task.Delay(2000);
                        View.UpdateViewBy(PluginManager.GetInstance().GetPluginCount());
                        if (item.PluginRole == PluginManager.GetInstance().Mfrs)
                        {
                            // Upgrade pushes only the plugin config, whereas install also pushes
                            // the repacked package.
                            PluginManager.GetInstance().PushPluginConfigToTTPluginBy(pluginFilePath);
                        }

                        View.SelectePlugins.Clear();
                        PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{100}%-" + Language.GTR("升级软件平台插件完成"));
                        await Task.Delay(delayTime);
                        Logger.PrintMessage(Language.GTR("插件升级完成"));
                        // After a completed upgrade nothing stays selected. A cancelled dialog
                        // marks the plugin as still selected, so that the view keeps the
                        // selection.
                        View.IsSelectePlugin = false;
                    }
                    else
                    {
                        View.IsSelectePlugin = true;
                    }
                }
            }
            catch (Exception ex)
            {
                PluginManager.GetInstance().GetLogHelper().PrintMessage(ex.Message);
            }
            finally
            {
                // Closes the wait view on every exit from the upgrade, including ones where it was
                // never shown.
                PluginManager.GetInstance().GetWaitService().CloseWaittingView();
            }
        }

        /// <summary>
        /// Reads the config file for the plugin's role (manufacturer or platform). A match counts
        /// only when PluginCount equals the list length, the list is not empty and an entry has the
        /// same Id. A missing, empty or inconsistent config counts as not installed.
        /// </summary>
        private bool CheckIsPluginInstall(PluginParamsItem plugin, string pluginTargetPath)
        {
            bool isPluginOk = false;
            PluginRoot config = null;
            if (plugin.PluginRole == PluginManager.GetInstance().Mfrs)
            {
                config = PluginManager.GetInstance().ReadPluginConfigFromFile(PluginManager.GetInstance().GetPluginMfrsConfigPath());
            }
            else
            {
                config = PluginManager.GetInstance().ReadPluginConfigFromFile(PluginManager.GetInstance().GetPlatformPluginConfigPath());
            }

            if (config != null && (config.PluginCount == config.PluginParams.Count && config.PluginParams.Count > 0))
            {
                PluginParamsItem item = config.PluginParams.FirstOrDefault(p => p.Id == plugin.Id);
                if (item != null)
                {
                    Logger.PrintMessage(Language.GTR("插件已存在，无需重复安装"));
                    isPluginOk = true;
                }
            }

            return isPluginOk;
        }

        /// <summary>
        /// Checks run in a fixed order, and the first one that fails shows its message and returns
        /// false: virtual controller, manager authority (popup), auto run mode, debugging, then a
        /// running MController. A null MController instance passes the last check.
        /// </summary>
        private bool CheckOperationPermission()
        {
            if (RobotController.IsVritualController)
            {
                Logger.PrintMessage(Language.GTR("当前版本虚拟控制器暂不支持，敬请期待!"));
                return false;
            }

            if (!PluginManager.GetInstance().IsManagerAuthority())
            {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append(Language.GTR("设置权限不足，请满足以下条件:\n"));
                strBuilder.Append(Language.GTR("1.登录至管理员权限"));
                PluginManager.GetInstance().PopupTipMessage(strBuilder.ToString());
                return false;
            }

            if (ControllerManager.GetActiveController().RunMode() == (int)RobotControllerRunMode.Auto)
            {
                Logger.PrintMessage(Language.GTR("自动模式不允许此操作"));
                return false;
            }

            if (ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintMessage(Language.GTR("调试模式不允许此操作"));
                return false;
            }
            if (MController.GetInstance() != null && MController.GetInstance().GetRunStatus() == MelraLia.MControllerRunStatus.CONTROLLER_RUN_STATUS_START)
            {
                Logger.PrintMessage(Language.GTR("程序运行中，无法进行此操作！"));
                return false;
            }
            return true;
        }

        private void DeletePluginDirectoryBy(string deletePlugin)
        {
            PluginManager.GetInstance().DeletePluginDirectoryBy(deletePlugin);
        }

        /// <summary>
        /// The base gets a single trailing separator, so C:\P and C:\P\ both become C:\P\. Then
        /// C:\P\Foo passes, C:\PX\Foo fails and C:\P itself fails. The comparison ignores case, and
        /// an empty base means the current directory.
        /// </summary>
        private static bool IsPathInside(string baseFolder, string path)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Copies the selected .plugin file to storePath\&lt;Id&gt;.plugin, pushes it to the
        /// controller target and notifies the controller, off the UI thread. When the manufacturer
        /// count exceeds the limit, it returns silently without uploading.
        /// </summary>
        private async Task NotifyControllerInstallPlugin(OpenFileDialog openFile, string pluginFilePath, // 二次复制控制器插件到指定文件夹
            string storePath, PluginParamsItem item)
        {
            // The comparison is greater-than, not greater-or-equal. With a limit of 5, a count of
            // 5 still uploads, and a count of 6 skips.
            if (!(PluginManager.GetInstance().GetMfrsPluginCount() > PluginManager.GetInstance().MfrsMaxPluginNum)) // 是否大于允许最大插件数量
            {
                int nProcess = 70;
                PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("上传文件到控制器"));
                await Task.Delay(MillisecondsDelay);
                await Task.Run(() =>
                {
                    PluginManager.GetInstance().CopyPluginPackageTo(openFile.FileName, storePath + @"\" + item.Id + ".plugin");
                    PluginManager.GetInstance().PushPluginPackageToControllerTargetFile(item.Id, storePath, pluginFilePath, item);
                    PluginManager.GetInstance().NotifyControllerPluginInstall(storePath, item.Id);
                });
            }
        }

        /// <summary>
        /// Two-stage unpack. The outer file goes into tempUnPackagePath and must contain
        /// &lt;fileName&gt;.plugin, for Foo that is Temp\Foo.plugin. The inner file is then
        /// unpacked into storePath, and the temporary folder is removed. If the inner file is
        /// missing, the callback runs and the method returns normally.
        /// </summary>
        private async Task UnzipPluginPackage(OpenFileDialog openFile, string fileName, string storePath, string tempUnPackagePath, Action func)
        {
            try
            {
                Directory.CreateDirectory(tempUnPackagePath);
                ZipHelper.UnPluginZip(openFile.FileName, tempUnPackagePath, "", true); // 解压插件包到临时插件文件夹存放
                string unPackagepath = tempUnPackagePath + @"\" + fileName + @".plugin";
                if (!File.Exists(unPackagepath))
                {
                    Logger.PrintMessage(Language.GTR("插件包有误或不符合规范的命名而无法安装"));
                    func?.Invoke();
                    return;
                }
                ZipHelper.UnPluginZip(unPackagepath, storePath, "", true); // 解压插件包到指定文件夹
                Directory.Delete(tempUnPackagePath, true);
                await Task.Delay(100);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// First stage only: unpacks the chosen outer file into tempUnPackagePath for later checks.
        /// </summary>
        private async Task UnzipPluginPackageToTempFile(OpenFileDialog openFile, string tempUnPackagePath)
        {
            try
            {
                Directory.CreateDirectory(tempUnPackagePath);
                ZipHelper.UnPluginZip(openFile.FileName, tempUnPackagePath, "", true); // 解压插件包到临时插件文件夹存放
                await Task.Delay(100);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Second stage: unpacks &lt;fileName&gt;.plugin from tempUnPackagePath into storePath,
        /// creating storePath first. storePath may equal tempUnPackagePath. A missing file invokes
        /// func, if it is given, and returns normally.
        /// </summary>
        private async Task UnzipPluginPackageToTargetFile(string fileName, string storePath, string tempUnPackagePath, Action func)
        {
            try
            {
                string unPackagepath = tempUnPackagePath + @"\" + fileName + @".plugin";
                if (!File.Exists(unPackagepath))
                {
                    Logger.PrintMessage(Language.GTR("插件包有误或不符合规范的命名而无法安装"));
                    func?.Invoke();
                    return;
                }

                Directory.CreateDirectory(storePath);
                ZipHelper.UnPluginZip(unPackagepath, storePath, "", true); // 解压插件包到指定文件夹
                await Task.Delay(100);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Non-manufacturer plugins always pass. Manufacturer plugins pass only while the
        /// ControllerFactory reports a connected controller.
        /// </summary>
        private bool CheckIsMfrsAndIsConnecte(PluginParamsItem item)
        {
            if (item.PluginRole == PluginManager.GetInstance().Mfrs)
            {
                if (!Braneza.DralaRaLab.BLL.PluginManager.ControllerService.ControllerFactory.GetInstance().GetControllerInfo().IsConnected)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only manufacturer plugins need manager authority here. A refusal shows the same popup as
        /// CheckOperationPermission and returns false.
        /// </summary>
        private bool CheckIsManagerAuthority(PluginParamsItem item)
        {
            bool isOk = true;
            if (item.PluginRole == PluginManager.GetInstance().Mfrs)
            {
                if (!PluginManager.GetInstance().IsManagerAuthority())
                {
                    StringBuilder strBuilder = new StringBuilder();
                    strBuilder.Append(Language.GTR("设置权限不足，请满足以下条件:\n"));
                    strBuilder.Append(Language.GTR("1.登录至管理员权限"));
                    PluginManager.GetInstance().PopupTipMessage(strBuilder.ToString());
                    isOk = false;
                }
            }

            return isOk;
        }

        /// <summary>
        /// Registers the refresh callback that PluginManager invokes to resync the view. The
        /// assignment replaces any earlier delegate. The initial list is then filled.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            PluginManager.GetInstance().NotityViewSyncPluginInfoDelegate = new Action(NotityViewSyncPluginInfo);
            View.UpdateViewBy(PluginManager.GetInstance().GetPluginCount());
        }

        private void NotityViewSyncPluginInfo()
        {
            View.UpdateViewBy(PluginManager.GetInstance().GetPluginCount());
        }
    }
}
