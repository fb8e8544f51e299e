using DevExpress.XtraEditors;
using InoRobProcessManager;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// One instance fills every listed role, so each interface a caller receives works on the same
    /// dictionaries, paths and loader held below. Callers reach it through GetInstance, because the
    /// constructor is private.
    /// </summary>
    public class PluginManager : IPluginManager, IPluginRegister, ControllerService.Plugin.IControllerPlugin, IViewManager, IViewContainers, IObserverView, INotityObserver, BLL.Core.IViewShowRefresh, IFileManager, IPluginConfigFile, IPluginPackageFile, IReflection, IDisposable
    {
        #region 方法名称定义
        /// <summary>
        /// Read from the settings once, when the singleton is built.
        /// ControllerVersionIsMatchPCVision turns it into a single digit with GetVersionNumBy and
        /// compares that digit with the controller's.
        /// </summary>
        private string DralaRaLabVersion=Properties.Settings1.Default.DralaRaLabVersion;
        public  string PackageName = "DralaRaLab";

        //指定插件模块加载方法必须为 LoadPluginModule
        private const string LoadPluginModule = "LoadPluginModule";
        //指定插件模块释放方法必须为 UnLoadPluginModule
        private const string UnLoadPluginModule = "UnLoadPluginModule";

        /// <summary>
        /// Created when the type is first used. The constructor therefore subscribes to the
        /// controller connection event and captures the current synchronization context on
        /// whichever thread touches the class first.
        /// </summary>
        private static readonly PluginManager Singleton = new PluginManager();

        public static PluginManager GetInstance()
        {
            return Singleton;
        }

        #endregion

        #region 字段属性定义
        public SynchronizationContext SyncContext { get; set; }

        /// <summary>
        /// The loader keeps the loaded plugin assemblies. Its Proxy exposes IsLoadFinish, which
        /// PluginInstall polls, and RemoveAssembly, which Dispose(PluginParamsItem) calls.
        /// </summary>
        private PluginViewSubject pluginViewSubject = null;
        private AssemblyLoader assemblyLoader = null;
        private FtpClientHelper.IFTP ftpClient = null;
        /// <summary>
        /// The paths below are built by plain string concatenation onto the application base
        /// directory. The temp config file lives inside the Temp folder, which
        /// WritePluginConfigTempFileByData creates on demand.
        /// </summary>
        private string _rootPath = AppDomain.CurrentDomain.BaseDirectory;
        private string _pluginFilePath = AppDomain.CurrentDomain.BaseDirectory + @"Plugins";
        private string _pluginFileTempPath = AppDomain.CurrentDomain.BaseDirectory + @"Plugins\Temp";
        /// <summary>
        /// UpdatePluginConfigFile writes manufacturer plugins (PluginRole equal to Mfrs) to this
        /// file and every other plugin to the platform file on the next line.
        /// </summary>
        private string _pluginMfrsConfigPath = AppDomain.CurrentDomain.BaseDirectory + @"Plugins\PluginConf.json";
        private string _pluginPlatformConfigPath = AppDomain.CurrentDomain.BaseDirectory + @"Plugins\PlatformPlugin.json";
        private string _pluginConfigTempPath = AppDomain.CurrentDomain.BaseDirectory +  @"Plugins\Temp\PluginConf.json";
        /// <summary>
        /// Keyed by view container id (ActivitybarItem.ViewContainers). It holds the plugin most
        /// recently registered for that container, so a later plugin that names the same container
        /// replaces the earlier one.
        /// </summary>
        private Dictionary<string, PluginParamsItem> pluginViewParamsDic = null;
        /// <summary>
        /// Keyed by plugin Id. Its Count is the number of manufacturer plugins that
        /// RegisterPluginInfo and IsInstallBySyncPluginInfo compare against MfrsMaxPluginNum.
        /// </summary>
        private Dictionary<string, PluginParamsItem> mfrsMaxPluginNumDic = null;

        /// <summary>
        /// Each of the three dictionaries below is keyed by view id or container id. The first
        /// holds the refresh callback a view registered, the second holds its show/hide callback,
        /// and the third holds the last show flag recorded for a container, whether or not a
        /// callback exists for it.
        /// </summary>
        private Dictionary<string, Action> BindingNotifyViewRefreshDic = null;
        private Dictionary<string, Action<PluginParamsItem, bool>> BindingNotifyViewIsShowDic = null;
        private Dictionary<string, bool> ViewContainerRefershDic = null;

        /// <summary>
        /// Resolved from the service locator on every access, not cached. Every use therefore
        /// reflects whatever service is registered at that moment.
        /// </summary>
        public IPluginService PluginService
        {
            get { return BLL.Framework.ServiceLocator.Instance().GetService<IPluginService>(); }
        }

        //插件安装后需要刷新plugin列表
        private string _InstallConfigFile = "InstallConfig.json";
        public readonly string Mfrs = "Mfrs";
        /// <summary>
        /// The cap checks use a strict greater-than against this value. Registration therefore goes
        /// ahead while the current count is 4 or less.
        /// </summary>
        public readonly int MfrsMaxPluginNum = 4;
        public readonly int TotalMaxPluginNum = 16;

        /// <summary>
        /// Raised after UnRegisterPluginInfo finishes and after a controller sync has installed at
        /// least one package. Views use it to reload their plugin lists.
        /// </summary>
        public Action NotityViewSyncPluginInfoDelegate;

        public Framework.IPluginLanguage LanguageGTR() => Framework.PluginLanguage.GetInstance();

        #endregion

        #region 调试模式

        /// <summary>
        /// Static and reset to false by the constructor. OnConnectedChanged starts a controller
        /// sync only while it is true.
        /// </summary>
        public static bool IsOpenPluginManage { get; set; } = false;
        /// <summary>
        /// When true, SyncPluginPackageFromController returns at once, so no plugins are unloaded
        /// or fetched on connect.
        /// </summary>
        public bool IsOpenPluginDebug { get; set; } = false;

        #endregion


        #region 构造方法

        private PluginManager()
        {
            pluginViewParamsDic = new Dictionary<string, PluginParamsItem>();
            mfrsMaxPluginNumDic = new Dictionary<string, PluginParamsItem>();
            pluginViewSubject = new PluginViewSubject();
            assemblyLoader = new AssemblyLoader();
            ftpClient = new FtpClientHelper.FtpClient();
            BindingNotifyViewRefreshDic = new Dictionary<string, Action>();
            BindingNotifyViewIsShowDic = new Dictionary<string, Action<PluginParamsItem, bool>>();
            ViewContainerRefershDic = new Dictionary<string, bool>();

            // The controller factory must already be usable when the singleton is created, because
            // the connection handler is attached here.
            ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().ConnectedStatusChanged += OnConnectedChanged;

            // SynchronizationContext.Current is the context of the thread running the constructor.
            // On a thread that has no context, SyncContext is null until it is set through the
            // property.
            SyncContext = SynchronizationContext.Current; // 捕获UI线程的SynchronizationContext
            IsOpenPluginManage = false;
        }

        //连接控制器后，同步控制器上的插件
        private void OnConnectedChanged(object sender, System.EventArgs e)
        {
            // The connection state travels in the sender as a boxed bool, not in the event args.
            // Any other sender type makes this cast throw.
            bool bConnected = (bool)sender;
            //当控制器连接后，接受来自控制器的插件信息
            if (bConnected)
            {
                if (IsOpenPluginManage)
                {
                    // A virtual controller never triggers a package sync, even with plugin
                    // management switched on.
                    if (!BLL.Core.RobotController.IsVritualController)
                    {
                        //需检查控制器连接的版本是否与插件版本一致
                        SyncPluginPackageFromController();
                    }
                }
            }
        }
        #endregion



        #region 基础服务
        private ControllerService.IControllerFactory GetController() => ControllerService.ControllerFactory.GetInstance();
        public FtpClientHelper.IFTP GetFtpClient() => ftpClient;
        public BLL.Framework.IWorkstationViewPresenterService GetWaitService() => BLL.Framework.ServiceLocator.Instance().GetService<BLL.Framework.IWorkstationViewPresenterService>();
        public LogHelper GetLogHelper() => LogHelper.GetInstance;

        #endregion

        #region 反射获取信息
        /// <summary>
        /// Type lookup is delegated entirely to the assembly loader, which resolves it from the
        /// plugin's parameters.
        /// </summary>
        public Type GetTypeBy(PluginParamsItem pluginParams)
        {
            return assemblyLoader.GetType(pluginParams);
        }

        #endregion

        #region  插件化
        //校验是的文件签名是否一致
        public  string GetFileMD5Hash(string filePath)
        {
            // Hashes the whole file with MD5 and formats each byte as two lowercase hex digits. A
            // 16-byte hash becomes a 32-character string; for example, the bytes 0x0A and 0xFF
            // give "0aff". Any exception, such as a missing file, returns an empty string instead
            // of propagating.
            try
            {
                using (var stream = File.OpenRead(filePath))
                {
                    var md5 = MD5.Create();
                    var hash = md5.ComputeHash(stream);
                    var stringBuilder = new StringBuilder(hash.Length * 2);
                    foreach (var b in hash)
                    {
                        stringBuilder.AppendFormat("{0:x2}", b);
                    }
                    return stringBuilder.ToString();
                }
            }
            catch (Exception )
            {
                return "";
            }
        }

        //判断校验的文件是否一致
        public  bool CheckMode(string strPluginPath)
        {
            // The working directory is used here rather than the application base directory, so
            // the result depends on where the process was started from.
            string spath = Environment.CurrentDirectory;
            string filePath = spath + @"/PluginCheck.txt";

            // The local signature is computed only when PluginCheck.txt is absent. Once the file
            // exists, its text is reused as is, even if the listed DLLs change later.
            string localSignature = "";
            if (File.Exists(filePath))
            {
                localSignature = File.ReadAllText(filePath);
            }
            else
            {
                // Builds one "Name:hash" line, ended by CRLF, for each of six DLLs in a fixed
                // order. A missing DLL still produces its line, with an empty hash.
                string content = "";
                string code = GetFileMD5Hash(spath + @"/InoRobPCPluginProxy.dll");
                content = content + "InoRobPCPluginProxy:" + code + "\r\n";

                code = GetFileMD5Hash(spath + @"/FennoRex.dll");
                content = content + "FennoRex:" + code + "\r\n";

                code = GetFileMD5Hash(spath + @"/DataService.dll");
                content = content + "DataService:" + code + "\r\n";

                code = GetFileMD5Hash(spath + @"/InoRobUtil.dll");
                content = content + "InoRobUtil:" + code + "\r\n";

                code = GetFileMD5Hash(spath + @"/Linker.dll");
                content = content + "Linker:" + code + "\r\n";
                
                code = GetFileMD5Hash(spath + @"/InoRobLog.dll");
                content = content + "InoRobLog:" + code + "\r\n";

                localSignature = content;
                File.WriteAllText(filePath, localSignature);
            }

            string ChkPath = strPluginPath;
            // The package's own signature file is chosen by the bitness of the running process:
            // 64bit when CheckOperationSystem is true, 32bit otherwise.
            string serialPextPath = ChkPath + @"/Platform/32bit/PluginCheck.txt";
            if (CheckOperationSystem())
            {
                serialPextPath = ChkPath + @"/Platform/64bit/PluginCheck.txt";
            }

            if (!File.Exists(serialPextPath))
            {
                // into unlic mode
                return false;
            }

            string plugSignature = File.ReadAllText(serialPextPath);
            // An exact, ordinal string comparison. Any difference in line order, line endings or
            // letter case of the hex digits makes the package fail the check.
            if (plugSignature == localSignature)
            {
                return true;
            }
            return false;
        }

        //安装插件M
        public async Task<bool> PluginInstall(PluginParamsItem plugin)
        {
            // 校验插件包是否是有效的
            if (!CheckMode(plugin.StorePath))
            {
                // A signature mismatch returns false without throwing. This is the only install
                // outcome apart from the load timeout that does not raise an exception.
                return false;
            }
            bool IsLoaded = true;
            // LibName keeps the old entrance name, and the entrance name is then rebuilt from
            // FullName by keeping everything up to and including the last dot and adding "dll".
            // For example, "Abc.Plugin.Main" becomes "Abc.Plugin.dll", and a FullName with no dot
            // becomes just "dll". A null FullName throws here, before the check on the next line.
            plugin.LibName = plugin.EntranceLibName;
            plugin.EntranceLibName = plugin.FullName.Substring(0, plugin.FullName.LastIndexOf(".") + 1) + "dll";

            // Only an enabled plugin (Status 1) with both names set is installed. Any other
            // combination throws the parameter-error message.
            if (!string.IsNullOrEmpty(plugin.EntranceLibName) && !string.IsNullOrEmpty(plugin.FullName) && plugin.Status == 1)
            {
                try
                {
                    plugin.IsAvailable = plugin.Status == 1 ? Language.GTR("已启用") : Language.GTR("已禁用");
                    if (!Directory.Exists(plugin.StorePath))
                        throw new FileNotFoundException(Language.GTR("插件文件不存在：{0}").Replace("{0}", plugin.Id));

                    // The bitness folder is appended to the item's own LoadLibPath. It must be in
                    // place before AddModelModule and AddManagerModule, which build their source
                    // paths from LoadLibPath.
                    plugin.LoadLibPath += CheckOperationSystem() ? @"64bit\" : @"32bit\";
                    //增加模型和管理页面
                    if (plugin.PluginRole == Mfrs)
                    {
                        AddModelModule(plugin);
                        AddManagerModule(plugin);
                    }
                    await Task.Delay(1000);
                    // With StorePath "C:\P\X", LoadLibPath "lib\64bit\" and entrance "X.dll", this
                    // gives "C:\P\X\lib\64bit\X.dll"; LoadLibPath must therefore end with a
                    // separator.
                    var libPath = plugin.StorePath + "\\" + plugin.LoadLibPath + plugin.EntranceLibName;
                    LoadAssembly(plugin, libPath);
                    var startTime = DateTime.Now;
                    // After the load method is called, the loop polls the proxy's IsLoadFinish
                    // flag every 500 ms. After more than 10 seconds it gives up, sets IsLoaded to
                    // false and leaves the plugin unregistered, and PluginInstall then returns
                    // false.
                    MethodAction(plugin, LoadPluginModule);                    
                    while (!assemblyLoader.Proxy.IsLoadFinish)
                    {
                        // 超时10s则中断
                        if ((DateTime.Now - startTime).TotalSeconds > 10)
                        {
                            IsLoaded = false;
                            break;
                        }
                        UpdateWaittingViewDescription(Language.GTR("正在加载插件"));
                        await Task.Delay(500);
                    }
                    if (assemblyLoader.Proxy.IsLoadFinish&& IsLoaded)
                    {
                        await RegisterPluginInfo(plugin);
                    }
                    return IsLoaded;
                }
                catch (Exception ex)
                {
                    // On any exception the plugin's views are hidden and the exception is logged.
                    // It is then rethrown as a new Exception that carries only the message, so
                    // callers lose the original type and stack. The same wrapping pattern runs
                    // through most methods in this class.
                    NotifyView(plugin, false);
                    LogHelper.GetInstance.LogException(ex);
                    throw new Exception(ex.Message);                    
                }
            }
            else
            {
                throw new Exception(Language.GTR("{0} 插件安装失败，可能原因，插件化参数有误，请检查！").Replace("{0}", plugin.Id));
            }
        }

        public void MethodAction(PluginParamsItem plugin, string method)
        {
            try
            {
                assemblyLoader.MethodAction(plugin, method);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 装载插件模块
        /// </summary>
        /// <param name="plugin"></param>
        public void LoadAssembly(PluginParamsItem plugin,string libPath)
        {
            assemblyLoader.Load(plugin,libPath);
        }

        public async Task PluginUninstall(PluginParamsItem plugin)
        {
            try
            {
                // The plugin's unload method runs first, while the assembly is still loaded.
                // Removing the plugin from the views afterwards runs on the thread pool through
                // Task.Run.
                MethodAction(plugin, UnLoadPluginModule);
                await Task.Run(async () =>
                {
                    await PluginService.UnLoadPluginFromViewBy(plugin);
                }
                );
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public async Task PCPluginUninstall(PluginParamsItem plugin)
        {
            try
            {
                // Same order as PluginUninstall, but the service's PC-side removal is used.
                // Controller sync calls this form for each manufacturer plugin before fetching
                // packages again.
                MethodAction(plugin, UnLoadPluginModule);
                await Task.Run(async () =>
                {
                    await PluginService.UnLoadPCPluginFromViewBy(plugin);
                });
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //插件升级
        public void PluginUpdate(PluginParamsItem pluginBase)
        {
            try
            {
                PluginService.UpdatePlguinData(pluginBase);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        //注册插件信息信息
        public async Task RegisterPluginInfo(PluginParamsItem pluginParams)
        {
            try
            {
                // The plugin is put into the container dictionary before the refresh callbacks
                // run, so lookups through GetPluginParamsItemBy made after that point find this
                // plugin. The show flags are then set, and the plugin's language package is loaded
                // from its StorePath.
                int nProcess = 85;
                int delayTime = 500;
                GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("更新视图数据"));
                await Task.Delay(delayTime);
                RegisterPluginParamsItem(pluginParams);
                NotifyViewContainerRefresh(pluginParams);
                CheckActivitybarView(pluginParams, true);
                LanguageGTR().LoadPluginPackage(pluginParams.Id, pluginParams.StorePath);
                if (pluginParams.PluginRole == Mfrs)
                {
                    // Alarm codes, commands and the solution rebuild run only while the
                    // manufacturer count is within the cap. The plugin is added to the count last,
                    // so a failure in any earlier step leaves it uncounted.
                    if (!(GetMfrsPluginCount()> GetInstance().MfrsMaxPluginNum))
                    {
                        nProcess = 90;
                        GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-"+ Language.GTR("更新指令与报警码"));
                        await Task.Delay(delayTime);
                        PluginAlarmCodeRegist(pluginParams);
                        PluginCmdRegist(pluginParams);
                        PluginService.OnBuildSolution();
                        AddMfrsPlugin(pluginParams);
                    }
                }
                //更新配置文件
                nProcess = 90;
                GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-" + Language.GTR("更新配置文件数据"));
                await Task.Delay(delayTime);
                // The config file is rebuilt from every plugin the service currently holds, not
                // only from this plugin.
                UpdatePluginConfigFile(pluginParams);                
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }        

        //取消插件缓存中的项
        public async Task UnRegisterPluginInfo(PluginParamsItem pluginParams)
        {
            try
            {
                // Removal runs in this order: the views are hidden, the container mapping is
                // dropped, the assembly is removed and collected, the language data and the
                // service entry are removed, and the directory is deleted. The config is rewritten
                // last, so it reflects the service after the removal.
                int delayTime = 500;
                GetWaitService().UpdateWaittingViewDescription(Language.GTR("更新视图数据"));
                await Task.Delay(delayTime); 
                NotifyView(pluginParams,false);
                UnRegisterPluginParamsItem(pluginParams);
                Dispose(pluginParams);
                LanguageGTR().RemovePluginPackage(pluginParams.Id);
                NotifyGCCollect();
                PluginService.RemovePluginBy(pluginParams.Name);
                //这里只删除对应的文件目录
                DeletePluginDirectoryBy(pluginParams.StorePath);
                GetWaitService().UpdateWaittingViewDescription(Language.GTR("更新配置文件数据"));
                await Task.Delay(delayTime);
                //更新配置文件
                UpdatePluginConfigFile(pluginParams);
                NotityViewSyncPluginInfoDelegate?.Invoke();
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region 厂家插件的数据管理

        /// <summary>
        /// 统计厂家插件的数量
        /// </summary>
        /// <returns></returns>
        public int GetMfrsPluginCount()
        {
            return mfrsMaxPluginNumDic.Count;
        }

        public void AddMfrsPlugin(PluginParamsItem plugin)
        {
            // Adding the same Id again replaces the stored item, so a reinstall does not raise the
            // count.
            if (mfrsMaxPluginNumDic.ContainsKey(plugin.Id))
            {
                mfrsMaxPluginNumDic[plugin.Id] = plugin;
            }
            else
            {
                mfrsMaxPluginNumDic.Add(plugin.Id, plugin);
            }
        }
        public void RemoveMfrsPlugin(PluginParamsItem plugin)
        {
            if (mfrsMaxPluginNumDic.ContainsKey(plugin.Id))
                mfrsMaxPluginNumDic.Remove(plugin.Id);
        }

        public PluginParamsItem GetMfrsPlugin(string id)
        {
            return mfrsMaxPluginNumDic.ContainsKey(id) ? mfrsMaxPluginNumDic[id] : null;
        }

        public List<PluginParamsItem> GetAllMfrsPlugin()
        {
            // Returns a new list, so callers may remove entries from the dictionary while
            // iterating it, as SyncPluginPackageFromController does. An empty dictionary gives
            // null rather than an empty list.
            List<PluginParamsItem> plugins = new List<PluginParamsItem>();
            if (mfrsMaxPluginNumDic != null && mfrsMaxPluginNumDic.Count>0)
            {
                foreach (PluginParamsItem item in mfrsMaxPluginNumDic.Values)
                {
                    plugins.Add(item);
                }
                return plugins;
            }
            return null;
        }
        #endregion

        #region 版本一致性检验
        public bool PluginVersionIsMatchControllerBy(PluginParamsItem pVersion)
        {
            // Both versions are converted by the controller info's GetNumFromVersion. The plugin
            // matches only when the two numbers are equal.
            string controllerVersion = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetControllerVersion();
            int controllerVersionNum = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetNumFromVersion(controllerVersion);
            int pluginVersionNum = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetNumFromVersion(pVersion.Version);
            return pluginVersionNum == controllerVersionNum;
        }
        public bool PluginVersionIsMatchPCVisionBy(string pVersion,string pcVsion)
        {
            return false;
        }
        public bool ControllerVersionIsMatchPCVision()
        {
            string controllerVersion = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetControllerVersion();
            // Passes when the controller's digit is greater than or equal to the PC's. Both sides
            // go through GetVersionNumBy, so a version string it cannot read counts as -1.
            int controllerVersionNum =  GetVersionNumBy(controllerVersion);            
            int pcVersionNum = GetVersionNumBy(DralaRaLabVersion);
            return controllerVersionNum >= pcVersionNum; //拿PC上的版本对比
        }

        private int GetVersionNumBy(string version)
        {
            // Finds the first "V", then the first "C" after it, and parses the single character
            // that follows. "V1.2C3.0" gives 3 and "V1C12" gives 1. A string with no V, no C after
            // it, or a C as the last character gives -1. A non-digit after the C makes int.Parse
            // throw a FormatException.
            int VersionTag1 = -1;
            int nPosTag0 = version.IndexOf("V");
            if (nPosTag0 != -1)
            {
                int nPosTag1 = version.IndexOf("C", nPosTag0);
                if (nPosTag1 != -1 && nPosTag1 < version.Length - 1)
                {
                    string sSubString = version.Substring(nPosTag1 + 1, 1);
                     VersionTag1 = int.Parse(sSubString);
                }
            }
            return VersionTag1;
        }
        #endregion

        #region 操作系统一致性检验
        /// <summary>
        /// IntPtr.Size is 8 in a 64-bit process, so this reports the bitness of the process, not of
        /// the operating system.
        /// </summary>
        public bool CheckOperationSystem() => IntPtr.Size * 8 == 64 ? true : false;
        public bool IsManagerAuthority()
        {
            //判断是否连接控制器
            return ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().UserAuthority.Authority != M_EUSER_MODE.USER_CUSTOMER ? true : false;
        }
        #endregion

        #region 指令


        //注册指令
        public void PluginCmdRegist(PluginParamsItem plugin)
        {
            try
            {
                // PCCmdConfig is a ';'-separated list of entries such as "ZH-CN_a.xml;EN_b.xml".
                // Each entry is keyed by the text before its first '_', and a later entry with the
                // same key replaces an earlier one. The whole entry, not just the part after the
                // underscore, is used as the file name.
                string[] sources = plugin.PCCmdConfig.Split(';');
                // key为系统语言 value为该系统语言对应的xml文件全路径
                Dictionary<string, string> cultureDic = new Dictionary<string, string>();
                foreach (var item in sources)
                {
                    string[] args = item.Split('_');
                    if (!cultureDic.ContainsKey(args[0])) { cultureDic.Add(args[0], item); }
                    else { cultureDic[args[0]] = item; }
                }
                string xmlfilePath = string.Empty;
                try
                {
                    // A language whose key is missing raises KeyNotFoundException, and the first
                    // entry is used instead. A language with no case here leaves the name empty,
                    // and the existence check below then fails.
                    switch (Framework.PluginLanguage.GetInstance().GetCurrentLanguage())
                    {
                        case Framework.Language.Chinese:
                            xmlfilePath = cultureDic["ZH-CN"];
                            break;
                        case Framework.Language.English:
                            xmlfilePath = cultureDic["EN"];
                            break;
                    }
                }
                catch
                {
                    xmlfilePath = cultureDic.First().Value;
                }
                // StorePath and InterpreterFile are joined with no separator between them, so
                // InterpreterFile must carry its own leading separator. The same holds for
                // ErroCodeInfo in PluginAlarmCodeRegist.
                var filePath = plugin.StorePath + plugin.InterpreterFile + "\\" + xmlfilePath;
                if (!File.Exists(filePath))
                    throw new System.IO.FileNotFoundException(Language.GTR("插件包的数据不完整或某些文件欠缺，请检查..."));
                PluginService.PluginCmdRegist(plugin.Id, filePath);
            }
            catch (Exception fx)
            {
                throw new Exception(fx.Message);
            }
        }

        /// <summary>
        /// 取消安装的插件不要的指令
        /// </summary>
        /// <param name="plugin"></param>
        public void PluginCmdUnRegist(PluginParamsItem plugin)
        {
            try
            {
                PluginService.PluginCmdUnRegist(plugin.Id);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region 报警码
        public void PluginAlarmCodeRegist(PluginParamsItem plugin)
        {
            try
            {
                // The alarm-code file is StorePath, then ErroCodeInfo, then ErrorCodeConfig. The
                // file must exist before the service is asked to register it.
                var file = plugin.StorePath + plugin.ErroCodeInfo + "\\" + plugin.ErrorCodeConfig;
                if (!File.Exists(file))
                    throw new System.IO.FileNotFoundException(Language.GTR("插件包的数据不完整或某些文件欠缺，请检查..."));
                PluginService.PluginAlarmCodeRegist(plugin.Id, file);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 取消安装的插件不要的报警码
        /// </summary>
        /// <param name="plugin"></param>
        public void PluginAlarmCodeUnRegist(PluginParamsItem plugin)
        {
            try
            {
                PluginService.PluginAlarmCodeUnRegist(plugin.Id);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region  插件配置文件的相关操作

        public PluginRoot ReadPluginConfigFromFile(string configFile)
        {
            try
            {
                // A missing file returns null, and UpdatePluginConfigFile treats that as "start a
                // new root". Any read or parse failure becomes the sync-failure message.
                if (!File.Exists(configFile)) return null;
                var jsons = File.ReadAllText(configFile);
                var plugin = JsonConvert.DeserializeObject<PluginRoot>(jsons);
                return plugin;
            }
            catch (Exception)
            {
                throw new Exception(Language.GTR("插件同步失败,因读取插件配置文件失败"));
            }
        }

        public PluginParamsItem ReadPluginFromConfigFile(string configfile)
        {
            try
            {
                // A missing file makes ReadAllText throw, which becomes the install-aborted
                // message. A null result reaches the caller only when the JSON itself deserializes
                // to null.
                string json = File.ReadAllText(configfile, Encoding.UTF8);
                return JsonConvert.DeserializeObject<PluginParamsItem>(json);
            }
            catch (Exception)
            {
                throw new Exception(Language.GTR("因读取插件配置文件失败，已终止插件安装，请检查"));
            }
        }

        /// <summary>
        /// 检查plugin文件夹下的插件数量
        /// </summary>
        /// <returns></returns>
        public List<PluginParamsItem> GetPluginCount()
        {
            // Returns null when the service is unavailable, otherwise a new list of the service's
            // own items. Those shared items have their IsSelecte flag cleared as they are copied.
            if (PluginService == null) return null;
            var com = new List<PluginParamsItem>();
            if (PluginService.CurrentPluginCount.Count > 0)
            {
                foreach (PluginParamsItem item in PluginService.CurrentPluginCount.Values)
                {
                    item.IsSelecte = false;//首次加载时默认为不选中
                    com.Add(item);
                }
            }
            return com;
        }


        public PluginParamsItem GetPluginItemBy(string id)
        {
            if (PluginService.CurrentPluginCount.ContainsKey(id))
            {
                return PluginService.CurrentPluginCount[id];
            }
            return null;
        }
        //判断插件是否相等
        public bool IsEqual(PluginParamsItem p1, PluginParamsItem p2)
        {
            // Two items count as equal when they are the same reference, or when six identifying
            // fields match. Status, StorePath and the other fields are not compared.
            if (ReferenceEquals(p1, p2)) return true;
            if (ReferenceEquals(p1, null) || ReferenceEquals(p2, null))
                return false;

            return p1.Id == p2.Id && p1.ViewName == p2.ViewName && p1.EntranceLibName == p2.EntranceLibName
                && p1.FullName == p2.FullName && p1.InvokeLibName == p2.InvokeLibName && p1.Version == p2.Version;
        }

        public void WritePluginConfigFileByData(string configPath, PluginRoot plugin)
        {
            try
            {
                // Only the Plugins folder is created, not the folder of configPath. The file is
                // then overwritten as indented UTF-8 JSON, and any failure becomes a generic
                // update-failed message.
                if (!Directory.Exists(_pluginFilePath))
                    Directory.CreateDirectory(_pluginFilePath);
                using (StreamWriter sw = new StreamWriter(configPath, false, Encoding.UTF8))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Formatting = Formatting.Indented;
                    serializer.Serialize(sw, plugin);
                }
            }
            catch (Exception)
            {
                throw new Exception(Language.GTR("更新配置文件失败"));
            }
        }

        /// <summary>
        /// 更新Plugin中的PluginConf.json文件，为写入时这里将所有的InstallConfg.Json组装了一起
        /// </summary>
        /// <param name="plugin"></param>
        public void UpdatePluginConfigFile(PluginParamsItem plugin)
        {
            try
            {
                PluginRoot plugins = null;
                string path = string.Empty;
                // 从配置文件中读取所有插件的配置项，修改后写入
                if (plugin.PluginRole == Mfrs)
                {
                    path = this.GetPluginMfrsConfigPath();
                    plugins = ReadPluginConfigFromFile(path);
                }
                else
                {
                    path = this.GetPlatformPluginConfigPath();
                    plugins = ReadPluginConfigFromFile(path);
                }                
                // An existing root is reused only when its stored count equals its list length and
                // the list is not empty; otherwise a new root is used. In both cases
                // UpdatePluginConfigParameter clears and rebuilds the list, so the branches differ
                // only in the other fields of the root.
                if (plugins !=null && (plugins.PluginCount == plugins.PluginParams.Count)&& plugins.PluginParams.Count > 0)
                {
                    //检查配置文件中的插件数量与plugin.dic的数量是否相等
                    UpdatePluginConfigParameter(plugin, plugins);
                    WritePluginConfigFileByData(path, plugins);
                }
                else //配置文件不存在则直接写入
                {
                    plugins = new PluginRoot();
                    UpdatePluginConfigParameter(plugin, plugins);
                    WritePluginConfigFileByData(path, plugins);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private void UpdatePluginConfigParameter(PluginParamsItem plugin, PluginRoot plugins)
        {            
            // Clears the list and refills it from the service, keeping only plugins in the same
            // group as the one passed in: manufacturer plugins or all others. PluginCount is
            // recomputed at the end, so with 5 service plugins of which 2 are manufacturer
            // plugins, a manufacturer write stores a count of 2.
            plugins.PluginCount = PluginService.CurrentPluginCount.Count;
            plugins.PluginParams.Clear();
            foreach (PluginParamsItem item in PluginService.CurrentPluginCount?.Values)
            {  
                //插件配置文件中分两种，0为机型配套插件的插件，1为厂家插件
                //需要做一次区分处理
                if (plugin.PluginRole == Mfrs)
                {
                    if (item.PluginRole != Mfrs)
                    {
                        continue;
                    }
                }
                else
                {
                    if (item.PluginRole == Mfrs)
                    {
                        continue;
                    }
                }

                // Only the listed fields are written to the config. StorePath, LoadLibPath,
                // EntranceLibName and InvokeLibName are not copied.
                PluginParamsItem data = new PluginParamsItem
                {
                    Id = item.Id,
                    Name = item.Name,
                    ViewName = item.ViewName,
                    PluginRole = item.PluginRole,
                    IsPageGroup = item.IsPageGroup,
                    GroupText = item.GroupText,
                    LibName = item.LibName,
                    FullName = item.FullName,
                    ModelModule = item.ModelModule,
                    ManagerModule = item.ManagerModule,
                    PCCmdConfig = item.PCCmdConfig,
                    CmdConfig = item.CmdConfig,
                    ErrorCodeConfig = item.ErrorCodeConfig,
                    KeyWords = item.KeyWords,
                    Version = item.Version,
                    OptionPanelExistStatus = item.OptionPanelExistStatus,
                    OptionPanelIco = item.OptionPanelIco,
                    Status = item.Status,
                    Description = item.Description
                };
                //深拷贝下标
                data.Activitybar = new List<ActivitybarItem>();
                // The new list holds the same ActivitybarItem objects as the live plugin. A plugin
                // whose Activitybar is null makes this line throw.
                if (item.Activitybar.Count > 0)
                {
                    item.Activitybar.ForEach(v => data.Activitybar.Add(v));                    
                }
                plugins.PluginParams.Add(data);
            }
            plugins.PluginCount = plugins.PluginParams.Count;
        }
        /// <summary>
        /// 拷贝插件包到plugin文件夹
        /// </summary>
        /// <param name="plugin"></param>
        public void CreatePluginFileByAsync(PluginBase plugin)
        {
            // Runs synchronously. If the target folder already exists, it throws: the
            // already-installed message is used when any registered plugin has Status 0, otherwise
            // the restart-required message.
            PluginParamsItem item = plugin as PluginParamsItem;
            if (Directory.Exists(_pluginFilePath + @"\" + item.Id))
            {
                PluginParamsItem pitem = GetPluginCount().FirstOrDefault(p => p.Status == 0);
                if(pitem != null)
                {
                    throw new Exception(Language.GTR("插件已存在,无需再次安装"));
                }
                else
                {
                    throw new Exception(Language.GTR("上次插件卸载后，还未重启系统生效，请重启系统"));
                }
            }
            // The source must be StorePath\Id. The target folder is created only after this check,
            // so a missing source leaves nothing behind.
            if (!Directory.Exists(item.StorePath + @"\" + item.Id))
                throw new Exception(Language.GTR("未能找到路径：") + item.StorePath + @"\" + item.Id);
            
            //创建文件目录
            Directory.CreateDirectory(_pluginFilePath + @"\" + item.Id);
            //拷贝文件
            CopyDirectoryAsync(item.StorePath + @"\" + item.Id, _pluginFilePath + @"\" + item.Id);
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="plugin"></param>
        public void DeletePluginFileBy(PluginBase plugin)
        {
            try
            {
                PluginParamsItem item = plugin as PluginParamsItem;
                // Takes everything before the last backslash of StorePath; for example,
                // "C:\P\X\DralaRaLab" gives "C:\P\X". A StorePath with no backslash makes
                // Substring throw, and the error is rethrown with its message.
                var path = item.StorePath.Substring(0, item.StorePath.LastIndexOf("\\"));
                RemoveFileByFileName(path,item);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void DeletePluginDirectoryBy(string pluginPath)
        {
            try
            {
                // Deletes the parent directory of the given path, recursively, and only when that
                // parent exists.
                string dirName = Path.GetDirectoryName(pluginPath);
                if (Directory.Exists(dirName))
                    Directory.Delete(dirName, true);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void DeletePluginPackageFileBy(string pluginPath)
        {
            try
            {                
                if (File.Exists(pluginPath))
                    File.Delete(pluginPath);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void DeleteUnPackPluginPackageDirectoryBy(string pluginPath)
        {
            try
            {
                if (Directory.Exists(pluginPath))
                    Directory.Delete(pluginPath,true);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //拷贝文件夹
        private void CopyDirectoryAsync(string srcPath, string destPath)
        {
            try
            {
                // Copies recursively and synchronously. A subdirectory is created and recursed
                // into only when the existence check reports it missing, while files always
                // overwrite their target. Any error surfaces as an InvalidOperationException
                // carrying the message.
                DirectoryInfo di = new DirectoryInfo(srcPath);
                FileSystemInfo[] fileinfo = di.GetFileSystemInfos();    //获取目录下（不包含子目录）的文件和子目录
                foreach (FileSystemInfo it in fileinfo)
                {
                    if (it is DirectoryInfo)    //检查文件是否为文件夹
                    {
                        if (!Directory.Exists(destPath + @"\" + $"{it}"))
                        {
                            Directory.CreateDirectory(destPath + @"\" + it.Name);   //目标目录下不存在此文件夹即创建子文件夹
                            CopyDirectoryAsync(it.FullName, destPath + @"\" + it.Name);
                        }

                    }
                    else
                    {
                        File.Copy(it.FullName, destPath + @"\" + it.Name, true);
                    }
                }
            }
            catch (Exception e)
            {
                throw new System.InvalidOperationException(e.Message);
            }
        }
        
        public void RemoveFileByFileName(string filePath,PluginParamsItem item)
        {
            // Appending a separator and taking GetDirectoryName gives the path itself without a
            // trailing separator; for example, "C:\P\X" gives "C:\P\X". If the first delete fails,
            // it waits a second and tries once more. If that retry succeeds, the first error is
            // still thrown; if the retry fails, its own exception propagates instead.
            string file = Path.GetDirectoryName(filePath + @"\");
            try
            {
                if (Directory.Exists(file))
                {
                    Directory.Delete(file, true);
                }
            }
            catch (Exception ex)
            {
                Thread.Sleep(1000);
                Directory.Delete(file, true);
                throw new Exception(ex.Message);
            }
        }

        //拷贝插件配置文件到PluginConfig.Temp文件中并指定安装时需要更新的内容
        public void CopyPluginConfigFileToController(bool isAvailable, PluginParamsItem plugin)
        {
            // With isAvailable true, every current plugin is written to the temp config. With
            // false, the file gets an empty list, and the matching live plugin is set to Status 0
            // in memory. Nothing is written when the service holds no plugins.
            PluginRoot item = new PluginRoot();            
            if (PluginService.CurrentPluginCount.Count > 0)
            {
                foreach (PluginParamsItem p in PluginService.CurrentPluginCount.Values)
                {
                    if (isAvailable)
                    {
                        item.PluginParams.Add(p);
                    }
                    else
                    {
                        if (p.Id == plugin.Id)
                            p.Status = 0;
                    }
                }
                item.PluginCount = item.PluginParams.Count;
                WritePluginConfigTempFileByData(item);
            }
        }

        public void WritePluginConfigTempFileByData(PluginRoot plugin)
        {
            try
            {
                if (!Directory.Exists(_pluginFileTempPath))
                    Directory.CreateDirectory(_pluginFileTempPath);
                // Always writes to the fixed temp config path. RefreshControllerPluginData later
                // pushes this file to the controller.
                using (StreamWriter sw = new StreamWriter(_pluginConfigTempPath, false, Encoding.UTF8))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Formatting = Formatting.Indented;
                    serializer.Serialize(sw, plugin);
                }
            }
            catch (Exception)
            {
                throw new Exception(Language.GTR("更新配置文件失败"));
            }
        }

        public void CopyPluginPackageTo(string srcPath, string destPath)
        {
            try
            {
                // Overwrites the destination. Only IOException is wrapped; other exceptions
                // propagate unchanged.
                File.Copy(srcPath, destPath, true);
            }
            catch (IOException e)
            {
                throw new Exception(Language.GTR("文件拷贝失败： ") + e.Message);
            }
        }
        
        //获取存放的路径
        public string GetPluginFilePath()
        {
            return _pluginFilePath;
        }
        public string GetPluginMfrsConfigPath()
        {
            return _pluginMfrsConfigPath;
        }
        public string GetPlatformPluginConfigPath()
        {
            return _pluginPlatformConfigPath;
        }
        //获取Plugin目录下的Temp路径
        public string GetPluginTempPath()
        {
            return _pluginFileTempPath;
        }
        
        

        /// <summary>
        /// 卸载时删除基类dll
        /// </summary>
        /// <param name="plugin"></param>
        public void DeleteModelModule(PluginBase plugin)
        {
            try
            {
                PluginParamsItem item = plugin as PluginParamsItem;
                // The module is looked up in the application folder, and any error while deleting
                // it is ignored.
                var fileName = Path.Combine(_rootPath, item.ModelModule);
                if (File.Exists(fileName))
                    File.Delete(fileName);
            }
            catch (Exception)
            { }
        }
        public void DeleteManagerModule(PluginBase plugin)
        {
            try
            {
                PluginParamsItem item = plugin as PluginParamsItem;

                var fileName = Path.Combine(_rootPath, item.ManagerModule);
                if (File.Exists(fileName))
                    File.Delete(fileName);
            }
            catch (Exception)
            { }
        }

        public void AddModelModule(PluginBase plugin)
        {
            try
            {
                PluginParamsItem item = plugin as PluginParamsItem;
                // The source is StorePath\LoadLibPath plus the module name, so LoadLibPath must
                // already carry its bitness folder. The old copy is deleted first, a missing
                // source file just leaves no copy, and errors are ignored so that install goes on.
                var tempFile = item.StorePath + "\\" + item.LoadLibPath + item.ModelModule;
                DeleteModelModule(item); //先删除原有的

                if (File.Exists(tempFile))
                    File.Copy(tempFile, Path.Combine(_rootPath, item.ModelModule), true);
            }
            catch (Exception)
            {; }
        }

        public void AddManagerModule(PluginBase plugin)
        {
            try
            {
                PluginParamsItem item = plugin as PluginParamsItem;
                var tempFile = item.StorePath + "\\" + item.LoadLibPath + item.ManagerModule;
                DeleteManagerModule(item); //先删除原有的
                if (File.Exists(tempFile))
                    File.Copy(tempFile, Path.Combine(_rootPath, item.ManagerModule), true);
            }
            catch (Exception)
            {; }
        }
        #endregion

        #region 界面侧边栏视图
        //添加或移除菜单
        //视图显隐需要触发到加载到视图、移除已加载视图两个主要功能

        //通知侧边栏视图
        public void NotifyView(PluginParamsItem plugin, bool isAdd)
        {
            // Sends one add or remove notification to the subject for each container the plugin
            // declares. A null or empty Activitybar sends nothing.
            if (plugin.Activitybar?.Count > 0)
            {
                foreach (ActivitybarItem abi in plugin.Activitybar)
                {
                    NotifyView(abi.ViewContainers, plugin, isAdd);
                }
            }
        }

        /// <summary>
        /// 注册可供打开的视图
        /// </summary>
        /// <param name="plugin"></param>
        /// <param name="isAdd"></param>
        public void RegisterPluginView(PluginParamsItem plugin, bool isAdd)
        {
            // For each view of each container, a view object is obtained from the loaded assembly
            // and registered with the subject under the container id.
            if (plugin == null) return;
            if (plugin.Activitybar?.Count > 0)
            {
                foreach (var ab in plugin.Activitybar)
                {
                    foreach (var view in ab.Views)
                    {
                        var iPluginViewObserver = GetPluginViewBy(plugin, view);
                        RegisterPluginView(ab.ViewContainers, iPluginViewObserver);
                    }
                }
            }
        }

        public void RegisterPluginParamsItem(PluginParamsItem plugin)
        {
            if (plugin.Activitybar?.Count > 0)
            {
                foreach (var ab in plugin.Activitybar)
                {
                    // An upsert, so the last plugin registered for a container wins;
                    // UnRegisterPluginParamsItem later removes that key whatever plugin it points
                    // to.
                    if (!pluginViewParamsDic.ContainsKey(ab.ViewContainers))
                    {
                        pluginViewParamsDic.Add(ab.ViewContainers, plugin);
                    }
                    else
                    {
                        pluginViewParamsDic[ab.ViewContainers] = plugin;
                    }
                }
            }
        }

        /// <summary>
        /// 卸载视图反配置项
        /// </summary>
        /// <param name="plugin"></param>
        public void UnRegisterPluginParamsItem(PluginParamsItem plugin)
        {
            if (plugin.Activitybar?.Count > 0)
            {
                foreach (var ab in plugin.Activitybar)
                {
                    // Removing a key that is not present does nothing.
                    pluginViewParamsDic.Remove(ab.ViewContainers);
                }
            }
        }

        public IPluginViewObserver GetPluginViewBy(PluginParamsItem plugin, ViewsItem v)
        {
            // The loader calls the entry assembly's "GetView" method with the view id. A result of
            // any other type makes the cast throw, while null passes through.
            return (IPluginViewObserver)assemblyLoader.GetView(plugin.Id, plugin.EntranceLibName, "GetView", v.Id);
        }

        public IPluginViewObserver GetPluginViewBy(PluginParamsItem plugin, string pluginLib, string method)
        {
            return (IPluginViewObserver)assemblyLoader.GetMainView(plugin, pluginLib, method);
        }

        public PluginParamsItem GetPluginParamsItemBy(string key)
        {
            // Returns null both when nothing is registered and when the key is unknown.
            if (pluginViewParamsDic.Count == 0)
                return null;
            return pluginViewParamsDic.ContainsKey(key) ? pluginViewParamsDic[key] : null;
        }

        /// <summary>
        /// 通知视图
        /// </summary>
        public void NotifyView(string pluginView, PluginParamsItem plugin, bool isAdd)
        {
            pluginViewSubject.NotifyView(pluginView, plugin, isAdd);
        }

        //注册插件菜单
        public void RegisterView(string viewId, IPluginViewObserver observer)
        {
            pluginViewSubject.RegisterView(viewId, observer);
        }
        public void RegisterPluginView(string pluginId, IPluginViewObserver pluginView)
        {
            pluginViewSubject.RegisterPluginView(pluginId, pluginView);
        }
        //取消注册插件菜单
        public void UnRegisterView(string viewId, IPluginViewObserver observer)
        {
            pluginViewSubject.UnRegisterView(viewId, observer);
        }

        public void RegisterViewAndRefresh(string viewId, IPluginViewObserver view, bool isAdd)
        {
            //接收某菜单视图的注册信息
            RegisterView(viewId, view);
            //接收视图
            RegisterPluginView(GetPluginParamsItemBy(viewId), isAdd);
            //通知视图
            NotifyView(viewId, GetPluginParamsItemBy(viewId), isAdd);
        }

        #endregion

        #region 控制器服务
        /// <summary>
        /// 获取到本地插件包
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        public FtpClientHelper.Result GetPluginPackageToLocalBy(FtpClientHelper.FtpInfo ftp)
        {
            try
            {
                return GetFtpClient().GetPluginPackageToLocalBy(ftp);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 向日志控制器的插件目录推送插件包
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="storePath"></param>
        public void PushPluginPackageToControllerTargetFile(string fileName, string storePath, string pluginFilePath,PluginParamsItem item)
        {
            try
            {
                FtpClientHelper.FtpInfo ftpInfo = new FtpClientHelper.FtpInfo();
                ftpInfo.Ip = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().Ip();
                ftpInfo.Port = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().FtpPort;
                // FtpInfo's own Controller value names the local subfolder to push. A result that
                // is not successful becomes an exception carrying the FTP message.
                ftpInfo.LocalStorePath = storePath + "\\" + ftpInfo.Controller;
                ftpInfo.PluginFileName = item.Id;
                var result = GetFtpClient().PushControllerToPluginsBy(ftpInfo);
                if (!result.IsSuccess) throw new Exception(Language.GTR("控制器插件安装失败，原因:") + result.Message);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 向控制器/TP/Plugin发送插件包
        /// </summary>
        /// <param name="storePath"></param>
        /// <param name="item"></param>
        public void PushPluginPackageToTTPluginBy(string storePath,PluginParamsItem item)
        {
            // There is no try/catch here, so FTP errors propagate with their original type. Both
            // the local file name and the remote file name are the plugin Id plus the package
            // extension.
            FtpClientHelper.FtpInfo ftpInfo = new FtpClientHelper.FtpInfo();
            ftpInfo.Ip = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().Ip();
            ftpInfo.Port = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().FtpPort;
            ftpInfo.LocalStorePath = storePath + "\\" + item.Id + ftpInfo.PluginPackExtension;
            ftpInfo.PluginFileName = item.Id + ftpInfo.PluginPackExtension;
            var result = GetFtpClient().PushPluginPackageToTTPluginBy(ftpInfo);
            if (!result.IsSuccess) throw new Exception(Language.GTR("控制器插件安装失败，原因:") + result.Message);
        }
        public void PushPluginConfigToTTPluginBy(string pluginConfig)
        {
            try
            {
                FtpClientHelper.FtpInfo ftpInfo = new FtpClientHelper.FtpInfo();
                ftpInfo.Ip = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().Ip();
                ftpInfo.Port = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().FtpPort;
                ftpInfo.LocalStorePath = pluginConfig + "\\" + ftpInfo.PluginConfig;
                ftpInfo.PluginFileName = ftpInfo.PluginConfig;
                var result = GetFtpClient().PushPluginConfigToTTPluginBy(ftpInfo);
                if (!result.IsSuccess) throw new Exception(Language.GTR("控制器插件安装失败，原因:") + result.Message);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public void NotifyControllerPluginInstall(string storePath, string id)
        {
            try
            {
                var ftpInfo = new FtpClientHelper.FtpInfo();
                ftpInfo.Ip = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().Ip();
                ftpInfo.Port = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().FtpPort;
                // Collects the list of local files from the controller subfolder and hands it to
                // the polling overload below. That overload's result is not returned from this
                // method.
                var datas = GetFtpClient().GetToControllerFileFromLocal(storePath + "\\" + ftpInfo.Controller);
                NotifyControllerPluginInstall(id, ref datas);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        public async Task<bool> NotifyControllerPluginUpgrade(string storePath, string pluginId)
        {
            try
            {
                // The progress steps are 30% for the upload and 50% for the upgrade request. A
                // failure to create the controller directory or to start the upgrade logs an error
                // and returns false.
                int delayTime = 1000;
                GetWaitService().UpdateWaittingViewDescription($"{30}%-" + Language.GTR("上传文件到控制器"));
                await Task.Delay(delayTime);

                FtpClientHelper.FtpInfo ftpInfo = new FtpClientHelper.FtpInfo();
                ftpInfo.Ip = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().Ip();
                ftpInfo.Port = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().FtpPort;
                var r = GetFtpClient().CreateDirectoryToControllerBy(ftpInfo);
                if (!r.IsSuccess)
                {
                    LogHelper.GetInstance.PrintError(Language.GTR("访问控制器目录失败，插件安装失败"));
                    return false;
                }
                GetWaitService().UpdateWaittingViewDescription($"{50}%-" + Language.GTR("等待控制器升级"));
                await Task.Delay(delayTime);
                //开始升级
                var datas = GetFtpClient().GetToControllerFileFromLocal(storePath + "\\" + ftpInfo.Controller);
                bool result = ControllerService.ControllerFactory.GetInstance().GetPluginService().PluginUpgrade(pluginId, ref datas);
                if (!result)
                {
                    LogHelper.GetInstance.PrintError(Language.GTR("请求控制器升级插件失败"));
                    return false;
                }
                var pluginResult = new M_PluginOperationResult();
                bool bRet = false;
                // Polls the upgrade state with no delay between calls, so the bound is 60 pending
                // answers, not a length of time. The progress shown is 90 + n/6 in integer
                // division: answers 1 to 5 show 90, answer 6 shows 91, and answer 60 shows 100.
                int nRangeCnt = 0;
                do
                {
                    result = ControllerService.ControllerFactory.GetInstance().GetPluginService().PluginUpgradeState(pluginId, ref pluginResult);
                    if (!result)
                    {
                        LogHelper.GetInstance.PrintError(Language.GTR("获取控制器安装插件状态失败"));
                        return false;
                    }
                    if (pluginResult.data.state == 0)
                    {
                        nRangeCnt++;
                        int nProgress = 90 + (nRangeCnt / 6);
                        //未结束，则循环等待请求是否正确安装完成
                        //更新视图数据
                        GetWaitService().UpdateWaittingViewDescription(Language.GTR("{0}%-等待控制器升级").Replace("{0}", nProgress.ToString()));
                    }
                    else
                    {
                        if (pluginResult.data.state == 2)
                        {
                            LogHelper.GetInstance.PrintError(Language.GTR("控制器升级插件失败"));
                            return false;
                        }
                        if (pluginResult.data.state == 1)
                        {
                            bRet = true;
                            break;
                        }
                    }

                } while (nRangeCnt < 60);
                // Reached with bRet false only after 60 pending answers, and that is also reported
                // as a failed upgrade.
                if (!bRet)
                {
                    LogHelper.GetInstance.PrintError(Language.GTR("控制器升级插件失败"));
                    return false;
                }
                GetWaitService().UpdateWaittingViewDescription($"{100}%-" + Language.GTR("控制器升级完成"));
                await Task.Delay(delayTime);
                return true;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void UpdateWaittingViewDescription(string msg)
        {
            GetWaitService().UpdateWaittingViewDescription(msg);
        }

        public async void SyncPluginPackageFromController()
        {
            try
            {
                // Declared async void, so callers cannot await it. Every exception is caught below
                // and logged. The manufacturer plugins are unloaded and dropped from the count
                // before the version check, so they are gone even when the sync stops early.
                if (IsOpenPluginDebug)
                    return;
                LogHelper.GetInstance.LogMessage(Language.GTR("执行插件同步操作..."));
                if (GetAllMfrsPlugin() != null)
                {
                    foreach (var item in GetAllMfrsPlugin())
                    {
                        await PCPluginUninstall(item);
                        RemoveMfrsPlugin(item);
                    }
                }
                if (!ControllerVersionIsMatchPCVision()) return; //控制器版本不得低于PC端版本
                FtpClientHelper.FtpInfo ftpInfo = new FtpClientHelper.FtpInfo();
                ftpInfo.Ip = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().Ip();
                ftpInfo.Port = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().FtpPort;
                ftpInfo.LocalStorePath = _pluginFilePath + @"\";
                
                if (!Directory.Exists(_pluginFilePath)) Directory.CreateDirectory(_pluginFilePath);
                FtpClientHelper.Result result = new FtpClientHelper.Result();
                //远程读取本地授权的插件目录下的插件包，如果有则返回插件名集合
                int sum = 0;
                // Up to three fetch attempts, one second apart. A success breaks out with sum
                // below 3; for example, success on the second attempt leaves sum at 1, so sum
                // equals 3 only after three failures.
                for (; sum < 3; sum++)
                {
                    result = await GetFtpClient().GetPluginPackageToLocalByAsync(ftpInfo);
                    if (result.IsSuccess)
                    {
                        break;
                    }
                    await Task.Delay(1000);
                }
                if(sum == 3)
                {

                    LogHelper.GetInstance.PrintMessage(Language.GTR("获取插件失败，请检查网络连接或尝试重新连接"));
                    return;
                }
                if (result.RecordNeedSyncPluginPackage.Count > 0)
                {
                    await IsInstallBySyncPluginInfo(ftpInfo, result);                    
                }
             }
            catch (Exception ex)
            {
                GetInstance().GetLogHelper().LogException(ex);
            }
        }


        public FtpClientHelper.Result CheckControllerIsSyncLocalPlugin(out FtpClientHelper.FtpInfo ftpInfo)
        {
            // A single synchronous fetch with the same FTP settings as the sync. The settings are
            // returned through the out parameter for later calls.
            ftpInfo = new FtpClientHelper.FtpInfo();
            ftpInfo.Ip = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().Ip();
            ftpInfo.Port = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().FtpPort;
            ftpInfo.LocalStorePath = _pluginFilePath + @"\";
            if (!Directory.Exists(_pluginFilePath)) Directory.CreateDirectory(_pluginFilePath);
            return GetPluginPackageToLocalBy(ftpInfo);

        }

        public FtpClientHelper.Result CheckControllerIsContainerPluginBy(string pluginFileName, out FtpClientHelper.FtpInfo ftpInfo)
        {
            ftpInfo = new FtpClientHelper.FtpInfo();
            ftpInfo.Ip = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().Ip();
            ftpInfo.Port = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().FtpPort;
            ftpInfo.LocalStorePath = _pluginFilePath + @"\";
            ftpInfo.PluginFileName = pluginFileName;
            if (!Directory.Exists(_pluginFilePath)) Directory.CreateDirectory(_pluginFilePath);
            return GetFtpClient().CheckControllerIsContainerPluginBy(ftpInfo);
        }

        private async Task UpdateMrfsPluginViewByController(FtpClientHelper.FtpInfo ftpInfo)
        {
            //更新安装状态
            FtpClientHelper.Result result = GetFtpClient().CheckWhetherLocalPluginPackgeContainsBy(ftpInfo);
            // For each package id the FTP check reports as present both locally and on the
            // controller, the views are shown for any that is already a registered manufacturer
            // plugin.
            if (result.IsSuccess)
            {
                if (result.RecordLocalContainsControllerPluginPackage.Count > 0)
                {
                    for (int i = 0; i < result.RecordLocalContainsControllerPluginPackage.Count; i++)
                    {
                        PluginParamsItem plugin = GetMfrsPlugin(result.RecordLocalContainsControllerPluginPackage[i]);
                        if (plugin != null)
                        {
                            NotifyMrfsPluginViewShowBy(plugin);
                        }
                    }
                    LogHelper.GetInstance.PrintMessage(Language.GTR("同步控制器的插件环境完成"));
                }
            }
            await Task.Delay(100);
        }

        /// <summary>
        /// 同步控制器上的插件包
        /// </summary>
        /// <returns></returns>
        private async Task IsInstallBySyncPluginInfo(FtpClientHelper.FtpInfo ftpInfo, FtpClientHelper.Result result)
        {
            int delayTime = 1000;
            bool bInstallFlag = false;
            try
            {
                // The whole sync is skipped when the manufacturer count is already over the cap.
                if(GetMfrsPluginCount()>MfrsMaxPluginNum)
                {
                    GetLogHelper().PrintMessage(Language.GTR("安装的厂家插件数量已达到最大容量:,请卸载一些插件再进行安装...").Replace("{0}", $"({GetMfrsPluginCount() / MfrsMaxPluginNum})"));
                    return;
                }
                foreach (var it in result.RecordNeedSyncPluginPackage)
                {
                    // With LocalStorePath "...\Plugins\" and the entry "Foo.zip", the package is
                    // "...\Plugins\Foo.zip", the extract folder is "...\Plugins\Foo" and
                    // pluginName is "Foo".
                    var pluginPackagePath = ftpInfo.LocalStorePath + it;
                    var pluginStorePath = pluginPackagePath.Substring(0, pluginPackagePath.LastIndexOf('.'));
                    var pluginName = it.Substring(0, it.LastIndexOf('.'));
                    var pluginTempPath = pluginStorePath + @"\" + pluginName;

                    if (!Directory.Exists(pluginStorePath))
                    {
                        Directory.CreateDirectory(pluginStorePath);
                    }
                    //解压所有文件到本地
                    ZipHelper.UnPluginZip(pluginPackagePath, pluginStorePath, "", true);
                    bInstallFlag = true;
                    //删除压缩包
                    File.Delete(pluginPackagePath);

                    var pluginConfig = pluginStorePath + @"\DralaRaLab\" + _InstallConfigFile;
                    var item = ReadPluginFromConfigFile(pluginConfig);
                    if (item == null)
                    {
                        DeleteUnPackPluginPackageDirectoryBy(pluginStorePath);
                        GetLogHelper().LogException(new Exception(Language.GTR("同步{0}插件失败，可能原因，插件化参数有误，请检查！").Replace("{0}", pluginName)));
                        continue;
                    }                    
                    LogHelper.GetInstance.PrintMessage(Language.GTR("正在同步插件-->") + Language.GTR(item.Name));
                    // StorePath becomes the DralaRaLab folder inside the extract folder. CheckMode
                    // looks for Platform\..bit\PluginCheck.txt under it, and uninstall deletes its
                    // parent, the extract folder.
                    item.StorePath = pluginConfig.Substring(0, pluginConfig.LastIndexOf(@"\"));
                    // The first install that returns false removes its view and ends the whole
                    // sync, so later packages are skipped and the sync delegate is not raised.
                    // Exceptions thrown by PluginInstall reach SyncPluginPackageFromController,
                    // which logs them.
                    bool ret = await PluginInstall(item);
                    if (!ret)
                    {
                        await PluginService.UnLoadPCPluginFromViewBy(item);
                        LogHelper.GetInstance.PrintError(Language.GTR("同步{0}插件失败，可能原因插件内部版本与平台不匹配或者该模块与当前软件系统位数不匹配，请检查！").Replace("{0}",item.Name));
                        return;
                    }
                    LogHelper.GetInstance.PrintMessage(Language.GTR("插件同步完成-->") + Language.GTR(item.Name));
                }
                if(!bInstallFlag)
                {
                    LogHelper.GetInstance.PrintMessage(Language.GTR("未识别到需同步的插件包"));
                }
                else
                {
                    NotityViewSyncPluginInfoDelegate?.Invoke();
                    LogHelper.GetInstance.PrintMessage(Language.GTR("从控制器同步插件完成"));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public bool NotifyControllerPluginInstall(string pluginID, ref string[] datas)
        {
            // The file list is passed by ref through to the controller service. Polling follows
            // the same 60-answer rule as the upgrade. The method returns true only when the last
            // call succeeded and reported state 1; after 60 pending answers the state is still 0,
            // so it returns false.
            bool result = ControllerService.ControllerFactory.GetInstance().GetPluginService().NotifyControllerPluginInstall(pluginID,ref datas);
            if (!result)
            {
                LogHelper.GetInstance.PrintWarning(Language.GTR("请求控制器安装插件失败"));
                return false;
            }
            var pluginResult = new M_PluginOperationResult();
            int nRangeCnt = 0;
            do
            {
                result =  ControllerService.ControllerFactory.GetInstance().GetPluginService().PluginInstallState(pluginID, ref pluginResult);
                if (!result)
                {
                    LogHelper.GetInstance.PrintWarning(Language.GTR("获取控制器安装插件状态失败"));
                    break;
                }
                if (pluginResult.data.state == 0)
                {
                    nRangeCnt++;
                    int nProgress = 90 +(nRangeCnt / 6);
                    //未结束，则循环等待请求是否正确安装完成
                    //更新视图数据
                    GetWaitService().UpdateWaittingViewDescription(nProgress.ToString()+ "%-" +Language.GTR("等待控制器安装"));
                }
                else
                {
                    if (pluginResult.data.state == 2)
                    {
                        LogHelper.GetInstance.PrintWarning(Language.GTR("控制器插件安装失败"));
                        result = false;
                        break;
                    }
                    if (pluginResult.data.state == 1)
                    {
                        break;
                    }
                }

            } while (nRangeCnt < 60);
            return result && pluginResult.data.state == 1;
        }

        public bool NotifyControllerPluginUninstall(string pluginID)
        {
            // The same polling as install, but success is tracked in bRet. A failed status call,
            // state 2 or 60 pending answers all return false.
            bool result = ControllerService.ControllerFactory.GetInstance().GetPluginService().NotifyControllerPluginUninstall(pluginID);
            if (!result)
            {
                LogHelper.GetInstance.PrintWarning(Language.GTR("请求控制器卸载插件失败"));
                return false;
            }
            var pluginResult = new M_PluginOperationResult();
            bool bRet = false;
            int nRangeCnt = 0;
            do
            {
                result = ControllerService.ControllerFactory.GetInstance().GetPluginService().PluginUninstallState(pluginID, ref pluginResult);
                if (!result)
                {
                    LogHelper.GetInstance.PrintWarning(Language.GTR("获取控制器卸载插件状态失败"));
                    break;
                }
                if (pluginResult.data.state == 0)
                {
                    nRangeCnt++;
                    int nProgress = 90 + (nRangeCnt / 6);
                    //未结束，则循环等待请求是否正确卸载完成
                    //更新视图数据
                    GetWaitService().UpdateWaittingViewDescription(Language.GTR("{0}%-等待控制器卸载").Replace("{0}", nProgress.ToString()));
                }
                else
                {
                    if (pluginResult.data.state == 2)
                    {
                        LogHelper.GetInstance.PrintWarning(Language.GTR("控制器卸载插件失败"));
                        break;
                    }
                    if (pluginResult.data.state == 1)
                    {
                        bRet = true;
                        break;
                    }
                }

            } while (nRangeCnt < 60);
            return bRet;
        }

        /// <summary>
        /// Passes the upgrade request on to the controller as it is; the awaitable form above
        /// uploads the files first and waits for the controller to finish.
        /// </summary>
        public bool NotifyControllerPluginUpgrade(string pluginID, ref string[] files)
        {
            return ControllerService.ControllerFactory.GetInstance().GetPluginService().NotifyControllerPluginUpgrade(pluginID, ref files);
        }

        public string GetPluginInstallConfig() { return _InstallConfigFile; }

        public void RefreshControllerPluginData(PluginParamsItem item)
        {
            try
            {
                // Deletes the package from the TP folder first and stops silently if that fails.
                // It then removes the plugin folder and pushes the temp config, which therefore
                // has to be written beforehand by CopyPluginConfigFileToController.
                FtpClientHelper.FtpInfo ftpInfo = new FtpClientHelper.FtpInfo();
                FtpClientHelper.Result result = new FtpClientHelper.Result();

                ftpInfo.Ip = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().GetController().Ip();
                ftpInfo.Port = ControllerService.ControllerFactory.GetInstance().GetControllerInfo().FtpPort;
                ftpInfo.PluginFileName = item.Id + ftpInfo.PluginPackExtension;
                result = GetFtpClient().DeleteTPPluginFromController(ftpInfo);
                if (!result.IsSuccess)
                {
                    return;
                }                
                ftpInfo.PluginFileName = item.Id;
                result = GetFtpClient().DeletePluginFromController(ftpInfo);
                ftpInfo.LocalStorePath = _pluginConfigTempPath;
                ftpInfo.PluginFileName = ftpInfo.PluginConfig;
                result = GetFtpClient().PushPluginConfigToTTPluginBy(ftpInfo);
                if (!result.IsSuccess)
                {
                    LogHelper.GetInstance.PrintMessage(Language.GTR("同步插件环境失败，原因:") + Language.GTR(result.Message));
                    return;
                }
            }            
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void DeletePluginFromController(PluginParamsItem item)
        {

        }
        #endregion

        #region 弹框


        /// <summary>
        /// 供插件方使用的弹框方法
        /// </summary>
        /// <param name="tipMsg"></param>
        public void PopupTipMessage(string tipMsg)
        {
            XtraMessageBox.Show(tipMsg,Language.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Both dialogs are modal and block until the user answers. The Yes/No form returns the
        /// button pressed.
        /// </summary>
        public DialogResult PopupYesNoDialog(string tipMsg)
        {
            return XtraMessageBox.Show(tipMsg, Language.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        #endregion



        #region 插件提供的基类访问权限

        public void AddBindingViewContainersRefresh(string viewId, Action func)
        {
            // Registering for a view id that already has a callback replaces it rather than adding
            // to it.
            if (!BindingNotifyViewRefreshDic.ContainsKey(viewId))
            {
                BindingNotifyViewRefreshDic.Add(viewId, func);
            }
            else
            {
                BindingNotifyViewRefreshDic[viewId] = func;
            }
        }

        public void RemoveBindingViewContainersRefresh(string viewId, Action func)
        {
            if (BindingNotifyViewRefreshDic.ContainsKey(viewId))
            {
                // Removing the only callback leaves a null value under the key.
                // NotifyViewContainerRefresh invokes with ?. so a null entry is skipped.
                BindingNotifyViewRefreshDic[viewId] -= func;
            }
        }

        public void NotifyViewContainerRefresh(PluginParamsItem plugin)
        {
            // Only containers named by the plugin's Activitybar are refreshed, each through the
            // callback stored for that exact container id.
            if (plugin.Activitybar?.Count > 0)
            {
                foreach (var ab in plugin.Activitybar)
                {                    
                    if(BindingNotifyViewRefreshDic.Count > 0)
                    {
                        if (BindingNotifyViewRefreshDic.ContainsKey(ab.ViewContainers))
                            BindingNotifyViewRefreshDic[ab.ViewContainers]?.Invoke();
                    }
                }
            }
        }

        public void AddBindingViewShow(string viewId, Action<PluginParamsItem,bool> func)
        {
            // Same replace-on-register rule as the refresh callbacks. CheckActivitybarView and the
            // manufacturer show and hide methods read these callbacks.
            if (!BindingNotifyViewIsShowDic.ContainsKey(viewId))
            {
                BindingNotifyViewIsShowDic.Add(viewId, func);
            }
            else
            {
                BindingNotifyViewIsShowDic[viewId] = func;
            }
        }

        public void RemoveBindingAddBindingViewShow(string viewId, Action<PluginParamsItem, bool> func)
        {
            if (BindingNotifyViewIsShowDic.ContainsKey(viewId))
            {
                BindingNotifyViewIsShowDic[viewId] -= func;
            }
        }
        /// <summary>
        /// 通知厂家插件界面隐藏
        /// </summary>
        public async Task NotifyAllMrfsPluginViewHide()
        {
            //断开时，当前由该插件界面显示
            //插件只能由权限用户管理
            if (GetMfrsPluginCount()>0)
            {
                // For each manufacturer plugin, the "MainView" callback hides it, its containers
                // are flagged hidden, its document is closed and a GC is run. The plugins stay in
                // the dictionary, so the count is unchanged.
                foreach (var plugin in mfrsMaxPluginNumDic.Values)
                {
                    //视图菜单栏隐藏
                    //视图内容隐藏                    
                    if (BindingNotifyViewIsShowDic.ContainsKey("MainView"))
                        BindingNotifyViewIsShowDic["MainView"]?.Invoke(plugin, false);
                    plugin.IsAvailable = "已禁用";
                    CheckActivitybarView(plugin, false);
                    PluginDocumentView.GetInstance().ClosePluginDocument(plugin.Id);
                    Dispose();
                }
            }
                        
            await Task.Delay(100);
            
        }

        /// <summary>
        ///  厂家插件的界面显示
        /// </summary>
        /// <param name="plugin"></param>
        public void NotifyMrfsPluginViewShowBy(PluginParamsItem plugin)
        {
            //插件只能由权限用户管理，比如工程师或高级权限
            //插件管理
            if (GetMfrsPluginCount() > 0)
            {
                            // Runs only while at least one manufacturer plugin is registered. The
                            // plugin passed in does not itself have to be in that dictionary.
                            if (BindingNotifyViewIsShowDic.ContainsKey("MainView"))
                                BindingNotifyViewIsShowDic["MainView"]?.Invoke(plugin, true);
                            plugin.IsAvailable = "已启用";
                            CheckActivitybarView(plugin, true);
            }
        }

        //对插件配置文件中的视图进行刷新
        public void CheckActivitybarView(PluginParamsItem plugin, bool val)
        {
            // The flag is recorded for every container, whether or not a callback exists. A view
            // created later can therefore read it through InitializePluginView.
            if (plugin.Activitybar?.Count > 0)
            {
                foreach (var ab in plugin.Activitybar)
                {
                    if (BindingNotifyViewIsShowDic.ContainsKey(ab.ViewContainers))
                    {
                        //检查是否存在该ab.ViewContainers
                        if (BindingNotifyViewIsShowDic[ab.ViewContainers] != null)
                        {
                            BindingNotifyViewIsShowDic[ab.ViewContainers]?.Invoke(plugin, val);
                        }
                        WaitHandleRefresh(ab, val);
                    }
                    else
                    {
                        WaitHandleRefresh(ab, val);
                    }
                }
            }
        }
        private void WaitHandleRefresh(ActivitybarItem item, bool val)
        {
            // An upsert, so only the last flag recorded for a container is kept.
            if (ViewContainerRefershDic.ContainsKey(item.ViewContainers))
            {
                ViewContainerRefershDic[item.ViewContainers] = val;
            }
            else
            {
                ViewContainerRefershDic.Add(item.ViewContainers, val);
            }
        }

        public bool InitializePluginView(string viewId)
        {
            // Returns false for a container that was never flagged, and the stored flag otherwise.
            bool bRefershFlag = false;
            if(ViewContainerRefershDic.Count >0)
            {
                if (ViewContainerRefershDic.ContainsKey(viewId))
                    bRefershFlag = ViewContainerRefershDic[viewId];
            }
            return bRefershFlag;
            
        }
        #endregion
        /// <summary>
        /// 视图控件 Load
        /// </summary>
        public void OnViewLoad(Object sender, System.EventArgs e)
        {
            // Registers this instance with the main presenter as a refresh receiver.
            // OnViewDestroyed removes it again, so the two calls are meant to be paired.
            var mainViewPresenter = BLL.Framework.ServiceLocator.Instance().GetService<BLL.Framework.IMainViewPresenterService>();
            mainViewPresenter.AddViewShowRefresh(this);
        }

        /// <summary>
        /// 视图控件 Destroyed
        /// </summary>
        public void OnViewDestroyed(Object sender, System.EventArgs e)
        {
            var mainViewPresenter = BLL.Framework.ServiceLocator.Instance().GetService<BLL.Framework.IMainViewPresenterService>();
            mainViewPresenter.RemoveViewShowRefresh(this);
        }

        /// <summary>
        /// 通知插件注册的主界面接收的刷新消息
        /// </summary>
        /// <param name="controller">刷新的控制器</param>
        public void OnViewShowRefresh(Object controller, uint refreshType)
        {
            //遍历所有插件主界面
            foreach (var v in ViewRefresh.GetInstance().GetAllView())
            {
                // Each plugin view is refreshed inside its own try, so an exception in one view is
                // logged and the rest are still refreshed.
                try
                {
                    v.OnViewShowRefresh(controller);
                }
                catch (Exception ex)
                {
                    LogHelper.GetInstance.PrintError(ex.Message);
                }
            }
        }
        /// <summary>
        /// 释放某个项目
        /// </summary>
        /// <param name="item"></param>
        public void Dispose(PluginParamsItem item)
        {
            //执行释放操作
            assemblyLoader.Proxy.RemoveAssembly(item.Id);
            //强制调用垃圾回收 GC
            NotifyGCCollect();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void NotifyGCCollect()
        {
            GC.Collect();
        }

        /// <summary>
        /// Only runs a garbage collection. The dictionaries, the loader and the controller event
        /// subscription are left as they are.
        /// </summary>
        public void Dispose()
        {
            //强制调用垃圾回收 GC
            NotifyGCCollect();
        }
    }
}
