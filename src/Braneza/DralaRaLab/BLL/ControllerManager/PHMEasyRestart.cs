/*
 * Saves a snapshot of a running predictive-maintenance setup to a JSON file and later restores it.
 * The snapshot covers the controller IP, the active project, the file monitor settings, the sample
 * configuration and the real-time monitor settings. WriteRestartConfig checks the live state,
 * gathers the values and writes a dictionary keyed by the sKey constants. Restart runs
 * ReadRestartConfig (which calls DeserializeConfig), then Connect2Controller, then
 * RestartBusiness, all behind a waiting view. These steps share state only through the Val_ fields
 * of the one singleton instance: ClearValues resets them, and RTMConfigCheck and RTMConfigSetting
 * read them. A separate class holds a static lock object.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    using Braneza.DralaRaLab.BLL.Common;
    using Braneza.DralaRaLab.BLL.Config;
    using Braneza.DralaRaLab.BLL.Core;
    using Braneza.DralaRaLab.BLL.Framework;
    using Braneza.DralaRaLab.BLL.Log;
    using Braneza.DralaRaLab.DTO.Core;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// 注意此类的实例应该当在全局可能的进入点都存在变动时的重启业务
    /// </summary>
    public class PHMEasyRestart
    {
        /// <summary>
        /// Created eagerly and never replaced, so every caller of Inst() works on the same Val_
        /// fields; a save and a later restart can see each other's leftovers unless ClearValues
        /// runs first.
        /// </summary>
        private static readonly PHMEasyRestart _inst = new PHMEasyRestart();

        /// <summary>
        /// The private constructor leaves Inst() as the only way to get an instance.
        /// </summary>
        private PHMEasyRestart() { }

        public static PHMEasyRestart Inst()
        {
            return _inst;
        }

        #region Key定义
        /// <summary>
        /// Ip地址
        /// </summary>
        public const string sKey_IP = "IP";

        /// <summary>
        /// 专用工程名称
        /// </summary>
        public const string sKey_ProjName = "ProjName";

        /// <summary>
        /// 文件监控开关
        /// </summary>
        public const string sKey_FileMoniOn = "FileMoniOn";

        /// <summary>
        /// 数据采集模式开关
        /// </summary>
        public const string sKey_SampleDutyOn = "SampleDutyOn";

        /// <summary>
        /// 本地缓存路径
        /// </summary>
        public const string sKey_LocalDest = "LocalDest";

        /// <summary>
        /// 缓存容量
        /// </summary>
        public const string sKey_CacheCapa = "CacheCapa";

        /// <summary>
        /// trig文件附件
        /// </summary>
        public const string sKey_AttachFlag = "AttachFlag";

        /// <summary>
        /// 文件监控配置
        /// </summary>
        public const string sKey_FileMoniConfig = "FileMoniConfig";

        /// <summary>
        /// 实时监控开关
        /// </summary>
        public const string sKey_RTMOn = "RTMOn";

        /// <summary>
        /// 阈值配置
        /// </summary>
        public const string sKey_Threshs = "Threshs";

        /// <summary>
        /// 多轴查询通道配置
        /// </summary>
        public const string sKey_AxisTunnels = "AxisTunnels";

        /// <summary>
        /// 预留后缀
        /// </summary>
        public const string sKey_ResTail = "resTail";

        /// <summary>
        /// 实时监控配置
        /// </summary>
        public const string sKey_RTMConfig = "RTMConfig";

        /// <summary>
        /// 预置Cov配置
        /// </summary>
        public const string sKey_CovPath = "CovPath";
        #endregion

        /// <summary>
        /// Filled only by DeserializeConfig and set to null by ClearValues. RestartBusiness
        /// compares its machine name, sample frequency and dormancy against the controller's live
        /// sample configuration.
        /// </summary>
        public MelraLia.MSampleConfig Val_FileMoniConfig;

        /// <summary>
        /// This is a struct, so ClearValues resets it with default(...). RTMConfigSetting may set
        /// ExistedCov on this copy before pushing the whole value back into the monitor.
        /// </summary>
        public RealTimeMonitor.RTMConfig_Struct Val_RTMConfig;

        // IP地址
        public string Val_IP = null;

        // 专用工程名称
        public string Val_ProjName = null;

        // 文件监控开关
        public bool Val_FileMoniOn = false;

        // 本地缓存路径
        public string Val_LocalDest = null;

        // 缓存容量
        public ushort Val_CacheCapa = 0;

        // trig文件附件
        public bool Val_AttachFlag = false;

        // 实时监控开关
        public bool Val_RTMOn = false;

        // 阈值配置
        public ushort[] Val_Threshs = null;

        // 多轴查询数组
        public bool[] Val_AxisTunnels = null;

        // 预留后缀
        public string Val_ResTail = null;

        // 预置Cov路径
        public string Val_CovPath = null;

        /// <summary>
        /// 配置保存
        /// </summary>
        /// <param name="route"></param>
        /// <returns></returns>
        public int WriteRestartConfig(string route)
        {
            // After this reset, only Val_CacheCapa, Val_RTMOn, Val_ResTail, Val_RTMConfig and
            // Val_CovPath are filled by this method; the other values go into the file from
            // locals. Those five are stored in fields because RTMConfigCheck reads them.
            ClearValues();

            // Each failed precondition returns its own negative code (-1 to -7, with -6 used for
            // two different failures) before anything is written. Only 0 means the file was
            // written.
            int op_ret = -1;

            var controller = ControllerManager.GetActiveController();

            if (null == controller)
            {
                Logger.PrintError(DTOTools.GTR("内部错误"));

                return -1;
            }

            if (!controller.IsConnected())
            {
                Logger.PrintError(DTOTools.GTR("未连接到控制器, 无效的预测性维护场景"));

                return -2;
            }

            // IP地址
            // 获取控制柜IP地址
            object objRetT = new object();
            // Reads the controller's IP address parameter through the active controller's PathCode
            // into a boxed object, which is cast to string for the IP key.
            int iRetT = Command.GetData(ControllerManager.GetActiveController().PathCode, (uint)BLL.Core.RobotControllerParaType.IP_ADDR, ref objRetT);
            string ipStr = (string)objRetT;

            // 专用工程名称
            var projName = controller.GetActiveProjectInRc();

            // A saved scenario is tied to the project that is active on the controller;
            // RestartBusiness later refuses to restart unless the same project name is active.
            if (string.IsNullOrWhiteSpace(projName))
            {
                Logger.PrintError(DTOTools.GTR("控制柜当前没有激活的工程, 无效的预测性维护场景"));

                return -3;
            }

            // 文件监控
            var fileMoniter = FileMonitor.Inst();

            // A snapshot can only be taken while file monitoring is already running; otherwise the
            // method returns -4.
            var isFileMoniOn = fileMoniter.FileMonitorFlag;

            if (!isFileMoniOn)
            {
                Logger.PrintError(DTOTools.GTR("未开启数据监听, 无效的预测性维护场景"));

                return -4;
            }

            // 数据采集模式
            uint dutyOn = 255;

            // dutyOn starts at 255, so if the call leaves it untouched the check below fails; only
            // the value 1 counts as sampling mode being on, otherwise -5 is returned.
            op_ret = MelraLia.DataSerManage.Inst().MGet_SampleDuty(ref dutyOn);

            if (1 != dutyOn)
            {
                Logger.PrintError(DTOTools.GTR("下位机未开启数据采集模式, 无效的预测性维护场景"));

                return -5;
            }

            // 本地目录
            string localDes = fileMoniter.LocalDest;

            // The cache directory must exist at save time; DeserializeConfig checks it again when
            // the file is read.
            if (!Directory.Exists(localDes))
            {
                Logger.PrintError(DTOTools.GTR("数据的本地缓存路径不存在, 无效的预测性维护配置"));

                return -6;
            }

            // 缓存容量
            Val_CacheCapa = fileMoniter.CacheCapa;

            // 附件存储
            bool attachFlag = fileMoniter.AttachFile;

            // 数据采样配置
            MelraLia.MSampleConfig sampleConfig = new MelraLia.MSampleConfig();

            // A non-zero result means the sample configuration could not be read; the
            // configuration is saved whole under FileMoniConfig.
            op_ret = MelraLia.DataSerManage.Inst().MGet_SampleConfig(ref sampleConfig);

            if (0 != op_ret)
            {
                Logger.PrintError(DTOTools.GTR("获取数据采集配置失败"));

                return -6;
            }

            // A FollowProject value other than 1 only logs a warning; saving goes on.
            if (1 != sampleConfig.FollowProject)
                Logger.PrintWarning(DTOTools.GTR("未开启[采集跟随工程启动], 不推荐的预测性维护配置"));

            // 实时监控开关
            Val_RTMOn = RealTimeMonitor.Inst().RealTimeMonitorOn;

            // Real-time monitoring being off is allowed and only logs a warning; RTMConfigCheck
            // then skips validation and returns 0.
            if (!Val_RTMOn)
                Logger.PrintWarning(DTOTools.GTR("未开启[实时监控], 不推荐的预测性维护配置"));

            // 阈值配置
            ushort[] thresholds = (ushort[])RealTimeMonitor.Inst().Thresholds.Clone();

            // 多轴查询
            bool[] axisTunnels = (bool[])RealTimeMonitor.Inst().AxisTunnels.Clone();

            // 预留尾
            Val_ResTail = RealTimeMonitor.Inst().ReserveCovTail;

            // 实时监控配置
            Val_RTMConfig = RealTimeMonitor.Inst().RTM_Config;

            // 预配置的Cov地址
            Val_CovPath = RealTimeMonitor.Inst().TheCovbeChosen;

            // Judge重启的先决条件——合法的RTMConfig配置
            if (0 != RTMConfigCheck())
                return -7;

            // Json化
            Dictionary<string, object> json2Str = new Dictionary<string, object>();

            json2Str.Add(sKey_IP, ipStr);

            json2Str.Add(sKey_ProjName, projName);

            json2Str.Add(sKey_FileMoniOn, isFileMoniOn);

            json2Str.Add(sKey_SampleDutyOn, dutyOn);

            json2Str.Add(sKey_LocalDest, localDes);

            json2Str.Add(sKey_CacheCapa, Val_CacheCapa);

            json2Str.Add(sKey_AttachFlag, attachFlag);

            json2Str.Add(sKey_FileMoniConfig, sampleConfig);

            json2Str.Add(sKey_RTMOn, Val_RTMOn);

            json2Str.Add(sKey_Threshs, thresholds);

            json2Str.Add(sKey_AxisTunnels, axisTunnels);

            json2Str.Add(sKey_ResTail, Val_ResTail);

            json2Str.Add(sKey_RTMConfig, Val_RTMConfig);

            json2Str.Add(sKey_CovPath, Val_CovPath);

            // Json.NET serializes the nested config objects with its default rules, so
            // DeserializeConfig rebuilds them with ToObject on the same types.
            string jsonStr = JsonConvert.SerializeObject(json2Str, Formatting.Indented);

            var dir = Path.GetDirectoryName(route);

            // GetDirectoryName gives an empty string for a bare file name, so no directory is
            // created and the path is resolved against the current working directory.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // Creates an empty file when it is missing; WriteAllText below then replaces the whole
            // content either way.
            if (!File.Exists(route))
            {
                using (FileStream fileStream = File.Create(route))
                {
                    fileStream.Close();
                }
            }

            File.WriteAllText(route, jsonStr, Encoding.UTF8);

            Logger.PrintMessage(DTOTools.GTR("预测性维护配置保存成功"));

            return 0;
        }

        /// <summary>
        /// 快速重启——由于工程运行做的自动化预测性维护场景重启
        /// </summary>
        /// <param name="route">配置文件路径</param>
        /// <returns></returns>
        public async Task<int> Restart(string route)
        {
            // The presenter is fetched before the try block, so a missing presenter returns -1
            // without any waiting view being shown.
            var presenter = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();

            if (null == presenter)
            {
                Logger.PrintError(DTOTools.GTR("内部错误"));
                return -1;
            }

            try
            {
                // The finally block closes this view on every exit: early returns, success, or an
                // exception mapped to 255.
                presenter.ShowWaittingView(new ShowWaittingModel(DTOTools.GTR("重启预测性维护业务中"), DTOTools.GTR("正在重启数据采集与实时监控"), false));

                //等待视图稳定后再操作，否则可能会出现视图无法加载完成
                await Task.Delay(1000);

                int iRet = -1;

                // The steps run strictly in order, because Connect2Controller needs Val_IP and
                // RestartBusiness needs the other Val_ fields loaded here; the first non-zero code
                // is returned unchanged.
                iRet = ReadRestartConfig(route);

                if (0 != iRet)
                    return iRet;

                // DeserializeConfig already rejects an explicit false, but a file without the
                // FileMoniOn key leaves the cleared value false, which is caught here.
                if (!Val_FileMoniOn)
                {
                    Logger.PrintError(DTOTools.GTR("无效的预测性维护配置"));

                    return -1;
                }

                // 连接到指定控制器
                iRet = await Connect2Controller();

                if (0 != iRet)
                {
                    return iRet;
                }

                // 重启业务
                iRet = await RestartBusiness();

                return iRet;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);

                return 255;
            }
            finally
            {
                presenter?.CloseWaittingView();
            }
        }

        #region Step

        /// <summary>
        /// 读取重启配置
        /// </summary>
        /// <param name="route"></param>
        /// <returns></returns>
        public int ReadRestartConfig(string route)
        {
            // Return codes: -1 or -2 when a monitor is already running, -3 when the file is
            // missing, -4 when it is blank, -5 when its content is rejected, 255 on any exception,
            // and 0 otherwise.
            int op_ret = 255;

            try
            {
                // Judge重启场景 1. 是否存在正在启动的FileMonitor Inst(), 或者RealTimeMonitor Inst()
                if (FileMonitor.Inst().FileMonitorFlag)
                {
                    Logger.PrintError(DTOTools.GTR("当前存在正在运行的预测性维护业务"));

                    return -1;
                }
                if (RealTimeMonitor.Inst().RealTimeMonitorOn)
                {
                    Logger.PrintError(DTOTools.GTR("当前存在正在运行的预测性维护业务"));

                    return -2;
                }
                // Judge重启场景 2. 是否存在配置文件
                if (!File.Exists(route))
                {
                    Logger.PrintError(DTOTools.GTR("未找到预测性维护配置"));

                    return -3;
                }
                string jsonStr = File.ReadAllText(route, Encoding.UTF8);

                if (string.IsNullOrWhiteSpace(jsonStr))
                {
                    Logger.PrintError(DTOTools.GTR("内部错误"));

                    return -4;
                }

                // JObject.Parse throws on malformed JSON, and so does ToObject on a value of the
                // wrong type; both end in the catch and give 255.
                JObject jobj = JObject.Parse(jsonStr);

                op_ret = DeserializeConfig(jobj);

                if (0 != op_ret)
                {
                    Logger.PrintError(DTOTools.GTR("无效的预测性维护配置"));

                    return -5;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);

                return 255;
            }
        }

        /// <summary>
        /// 连接到指定控制器
        /// </summary>
        public async Task<int> Connect2Controller()
        {
            // 读取的配置中包含控制器的IP地址, 所以本质上应该是本业务的第一步
            var controller = ControllerManager.GetActiveController();

            // Judge以当前环境, 是否已经连接到指定的控制柜, 再尝试连接以及重启业务
            if (controller.IsConnected())
            {
                // 获取控制柜IP地址
                object objRetT = new object();
                // Both paths read the same controller IP parameter as WriteRestartConfig, so a
                // match means the cast string equals the saved IP exactly (ordinal string
                // equality).
                int iRetT = Command.GetData(ControllerManager.GetActiveController().PathCode, (uint)BLL.Core.RobotControllerParaType.IP_ADDR, ref objRetT);

                // Being connected to a different controller is an error (-2); this code never
                // disconnects it to reach the saved one.
                if (this.Val_IP != (string)objRetT)
                {
                    Logger.PrintError(DTOTools.GTR("当前已连接到非目标的控制柜"));

                    return -2;
                }

                objRetT = null;
            }
            else
            {
                // 开始连接对应的控制柜
                bool isConedSucceed = await controller.Connect(new ConnectParameters { Port = 3333, Ip = this.Val_IP }, true);

                if (!isConedSucceed)
                {
                    return -1;
                }
            }

            // Both successful paths wait 7 seconds before returning 0, so this call always takes
            // at least that long when it succeeds.
            await Task.Delay(7 * 1000);

            return 0;
        }

        /// <summary>
        /// 重启业务
        /// </summary>
        /// <returns></returns>
        public async Task<int> RestartBusiness()
        {
            // Returns -3 or -4 on a project problem, -5 or -6 on a sample configuration mismatch,
            // -7 if sampling mode cannot be turned on, -3 on a missing cache directory, and -8 on
            // an invalid RTM configuration. Otherwise it returns the last op_ret.
            int op_ret = 255;

            // 连接到指定的控制柜并做出相应处理的步骤, 并返回获得的控制器对象
            Controller controller = ControllerManager.GetActiveController();

            // 现步骤中, 控制柜的激活工程应该是与配置中保持一致, 否则返回
            string curProjName = controller.GetActiveProjectInRc();

            if (string.IsNullOrWhiteSpace(curProjName))
            {
                Logger.PrintError(DTOTools.GTR("控制柜当前没有激活的工程, 无效的预测性维护场景"));

                return -3;
            }

            if (this.Val_ProjName != curProjName)
            {
                Logger.PrintError(string.Format(DTOTools.GTR("控制柜当前激活的工程为[{0}], 预测性维护专用工程为[{1}], 无效的预测性维护场景"), curProjName, this.Val_ProjName));

                return -4;
            }

            // A project that is not running (RunStatus other than 1) only logs a warning; the
            // restart goes on.
            if (1 != controller.RunStatus)
                Logger.PrintWarning(DTOTools.GTR("工程未运行, 请检查机台状况, 随后启动工程"));

            // 采集配置
            MelraLia.MSampleConfig sampleConfig = new MelraLia.MSampleConfig();

            op_ret = MelraLia.DataSerManage.Inst().MGet_SampleConfig(ref sampleConfig);

            if (0 != op_ret)
            {
                Logger.PrintError(DTOTools.GTR("获取数据采集配置失败"));
                return -5;
            }

            // Eg机台名，采样间隔以及采样模式必须维持一致
            if (!this.Val_FileMoniConfig.MachineName.SequenceEqual(sampleConfig.MachineName))
            {
                Logger.PrintError(DTOTools.GTR("机台名称与历史配置不匹配, 请检查机台变更"));
                return -5;
            }

            if (this.Val_FileMoniConfig.SampleFreq != sampleConfig.SampleFreq)
            {
                Logger.PrintError(DTOTools.GTR("采样间与历史配置隔不匹配, 请检查工况变更"));
                return -6;
            }

            // A differing dormancy only warns; only the machine name and the sample frequency must
            // match.
            if (this.Val_FileMoniConfig.Dormacy != sampleConfig.Dormacy)
            {
                Logger.PrintWarning(DTOTools.GTR("休眠周期与历史配置不匹配, 请知悉"));
            }

            if (1 != sampleConfig.FollowProject)
            {
                Logger.PrintWarning(DTOTools.GTR("未开启[采集跟随工程启动], 不推荐的预测性维护配置"));
            }

            // 开启"采样模式"
            uint dutyVal = 255;

            // If the controller already reports duty 1, no set attempt is made and op_ret keeps
            // the result of this get call.
            op_ret = MelraLia.DataSerManage.Inst().MGet_SampleDuty(ref dutyVal);

            if (1 != dutyVal)
            {
                Logger.PrintWarning(DTOTools.GTR("将尝试开启数据采集模式..."));

                op_ret = 255;
                // Up to five set attempts, with a one-second pause after each failure. For
                // example, two failures and then a success make three calls and two seconds of
                // waiting.
                for (int attempt = 0; attempt < 5; attempt++)
                {
                    op_ret = MelraLia.DataSerManage.Inst().MSet_SampleDuty(1);

                    if (0 == op_ret)
                        break;

                    await Task.Delay(1000);
                }

                if (0 != op_ret)
                {
                    Logger.PrintError(DTOTools.GTR("开启数据采集模式失败"));

                    return -7;
                }
            }

            // This success message is also logged when sampling mode was already on.
            Logger.PrintMessage(DTOTools.GTR("开启数据采集模式成功"));

            // 设置本地目录
            if (!Directory.Exists(this.Val_LocalDest))
            {
                Logger.PrintError(DTOTools.GTR("无效的本地缓存路径"));

                return -3;
            }

            // The file monitor is pointed at the saved controller IP and cache settings before
            // FileMonitorFlag is set, so it starts with the restored values.
            FileMonitor.Inst().SetFtpIP(this.Val_IP);

            FileMonitor.Inst().LocalDest = this.Val_LocalDest;

            // 设置本地缓存的最大容量
            FileMonitor.Inst().CacheCapa = this.Val_CacheCapa;

            // 设置是否存储附件
            FileMonitor.Inst().AttachFile = this.Val_AttachFlag;

            // 实时监控校验以及赋值
            // 1. RTM配置
            int iRet = RTMConfigCheck();
            // RTMConfigCheck runs again on the values loaded from the file rather than on those
            // checked at save time.
            if (0 != iRet)
                return -8;

            // 2. 实时监控
            if (this.Val_RTMOn)
                RTMConfigSetting();

            // 开启"数据监控"
            await Task.Delay(3000);//等待数据采集模块设置生效
            // Setting this flag is what starts file monitoring; the delays before and after give
            // the sampling change time to take effect before RTM is started.
            FileMonitor.Inst().FileMonitorFlag = true;

            Logger.PrintMessage(DTOTools.GTR("数据采集开启"));

            await Task.Delay(3000);

            // 开启"实时监控"
            if (this.Val_RTMOn)
            {
                op_ret = RealTimeMonitor.Inst().RealTimeMonitorStart();

                if (0 != op_ret)
                    Logger.PrintError(DTOTools.GTR("实时监控开启失败"));
                else
                    Logger.PrintMessage(DTOTools.GTR("实时监控开启"));

            }

            // With RTM off, this is the last op_ret from the sample-duty get or set path; with RTM
            // on, it is RealTimeMonitorStart's result.
            return op_ret;
        }

        /// <summary>
        /// 实时监控配置相关设置
        /// </summary>
        /// <returns></returns>
        private int RTMConfigSetting()
        {
            // 阈值设置
            RealTimeMonitor.Inst().Thresholds = (ushort[])this.Val_Threshs.Clone();

            // 多轴查询
            RealTimeMonitor.Inst().AxisTunnels = (bool[])this.Val_AxisTunnels.Clone();

            // 先Judge是否存在预先制定的Cov文件, 读取
            if (this.Val_RTMConfig.ExistedCov)
            {
                RealTimeMonitor.Inst().SetA_RTMCov(this.Val_CovPath);
            }
            else
            {
                // Scans only the top level of the cache directory; the first file, in GetFiles
                // order, whose name without extension ends with Val_ResTail is used.
                string[] files = Directory.GetFiles(this.Val_LocalDest, "*.cov");

                if (null != files && files.Length >= 1)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        if (File.Exists(files[i]))
                        {
                            // For example, with Val_ResTail "_x", the file "a_x.cov" matches
                            // because "a_x" ends with "_x".
                            if (Path.GetFileNameWithoutExtension(files[i]).EndsWith(this.Val_ResTail))
                            {
                                int riRet = RealTimeMonitor.Inst().SetA_RTMCov(files[i]);

                                if (0 != riRet)
                                {
                                    // If loading the first matching file fails, the loop stops
                                    // without trying later files, and ExistedCov stays false.
                                    break;
                                }

                                // Marks the local copy as having a Cov file, and this is pushed to
                                // the monitor just below.
                                this.Val_RTMConfig.ExistedCov = true;

                                break;
                            }
                        }
                    }
                }
            }

            // 相关配置同步
            RealTimeMonitor.Inst().RTM_Config = this.Val_RTMConfig;

            // 此处赋值的原因是此对象由静态托管, 存在指示ExistedCov与存在的目录不符的可能性

            return 0;
        }

        /// <summary>
        /// 反序列化字符串
        /// </summary>
        /// <param name="whole"></param>
        /// <returns></returns>
        public int DeserializeConfig(JObject whole)
        {
            // Starts from cleared values, so any key missing from the file keeps its cleared
            // default (null, false, 0 or default struct).
            ClearValues();

            // Walks the top-level JSON properties in file order. Key matching is case-sensitive,
            // and keys with no case are ignored.
            foreach (var keyValue in whole)
            {
                switch (keyValue.Key.ToString())
                {
                    case sKey_IP:
                        this.Val_IP = keyValue.Value.ToString();

                        break;
                    case sKey_ProjName:
                        this.Val_ProjName = keyValue.Value.ToString();

                        // On this or any other rejected key the method returns at once, leaving
                        // fields from earlier keys set and later keys unread.
                        if (string.IsNullOrWhiteSpace(this.Val_ProjName))
                            return -1;

                        break;
                    case sKey_FileMoniOn:
                        this.Val_FileMoniOn = keyValue.Value.ToObject<bool>();

                        if (!this.Val_FileMoniOn)
                            return -2;

                        break;
                    case sKey_LocalDest:
                        string localDes = keyValue.Value.ToString();

                        // The cache directory must exist when the file is read; the path is stored
                        // only if it does.
                        if (!Directory.Exists(localDes))
                            return -3;

                        this.Val_LocalDest = localDes;

                        break;
                    case sKey_CacheCapa:
                        // ToObject<ushort> throws for values outside 0 to 65535; the exception
                        // reaches ReadRestartConfig's catch.
                        this.Val_CacheCapa = keyValue.Value.ToObject<ushort>();

                        break;
                    case sKey_AttachFlag:
                        this.Val_AttachFlag = keyValue.Value.ToObject<bool>();

                        break;
                    case sKey_FileMoniConfig:
                        this.Val_FileMoniConfig = keyValue.Value.ToObject<MelraLia.MSampleConfig>();

                        break;
                    case sKey_RTMOn:
                        this.Val_RTMOn = keyValue.Value.ToObject<bool>();

                        break;
                    case sKey_Threshs:
                        // Cloning the freshly deserialized array gives a second copy; the field
                        // holds no reference to the JToken data.
                        this.Val_Threshs = (ushort[])keyValue.Value.ToObject<ushort[]>().Clone();

                        break;
                    case sKey_AxisTunnels:
                        this.Val_AxisTunnels = (bool[])keyValue.Value.ToObject<bool[]>().Clone();

                        break;
                    case sKey_ResTail:
                        this.Val_ResTail = keyValue.Value.ToString();

                        break;
                    case sKey_RTMConfig:
                        this.Val_RTMConfig = keyValue.Value.ToObject<RealTimeMonitor.RTMConfig_Struct>();

                        break;
                    case sKey_CovPath:
                        this.Val_CovPath = keyValue.Value.ToString();

                        break;
                }
            }
            // 0 means only that no checked key was rejected; required keys may still be missing.
            return 0;
        }

        #endregion

        #region Sup

        /// <summary>
        /// 清除历史数据
        /// </summary>
        private int ClearValues()
        {
            // IP地址
            Val_IP = null;

            // 专用工程名称
            Val_ProjName = null;

            // 文件监控开关
            Val_FileMoniOn = false;

            // 本地缓存路径
            Val_LocalDest = null;

            // 缓存容量
            Val_CacheCapa = 0;

            // trig文件附件
            Val_AttachFlag = false;

            // 文件监控配置
            Val_FileMoniConfig = null;

            // 实时监控开关
            Val_RTMOn = false;

            // 阈值配置
            Val_Threshs = null;

            // 多轴查询数组
            Val_AxisTunnels = null;

            // 预留后缀
            Val_ResTail = null;

            // 实时监控配置
            Val_RTMConfig = default(RealTimeMonitor.RTMConfig_Struct);

            // 预置Cov路径
            Val_CovPath = null;

            // Always returns 0; callers ignore the value.
            return 0;
        }

        /// <summary>
        /// 实时监控配置合法性判断
        /// </summary>
        /// <returns></returns>
        private int RTMConfigCheck()
        {
            // Starts at 0, so with RTM off no validation runs and the check passes.
            int op_ret = 0;

            string err = string.Empty;

            if (this.Val_RTMOn)
                op_ret = RealTimeMonitor.LegalRTMConfig(ref err, this.Val_RTMConfig, this.Val_CovPath, this.Val_ResTail, this.Val_CacheCapa);

            if (0 != op_ret)
                Logger.PrintError(err);

            return op_ret;
        }

        #endregion
    }

    /// <summary>
    /// Holds one process-wide lock object; instances carry no state.
    /// </summary>
    public class RealTimeMonitorLock
    {
        public RealTimeMonitorLock() { }

        /// <summary>
        /// Static and readonly, so every lock statement on it in the process uses the same monitor.
        /// </summary>
        public static readonly object BusinessLock = new object();
    }
}
