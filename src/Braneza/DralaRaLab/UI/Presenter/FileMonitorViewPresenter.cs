using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for the data sampling (file monitor) page: connecting the controller by address,
    /// and reading and writing the controller's sample configuration.
    /// </summary>
    public class FileMonitorViewPresenter : Presenter<IFileMonitorView>
    {
        /// <summary>Port the controller accepts connections on (as everywhere in the IDE).</summary>
        private const ushort ControllerPort = 3333;
        /// <summary>Default wait for the connection, seconds (the page allows 2 to 7).</summary>
        private const int DefaultTimeout = 3;

        public FileMonitorViewPresenter(IFileMonitorView view) : base(view)
        {
        }

        private static Controller Controller => ControllerManager.GetActiveController();

        public void OnViewLoad()
        {
            string ip = Controller.Ip();
            if (!string.IsNullOrEmpty(ip)) View.Ip = ip;
            View.Port = ControllerPort;
            View.Timeout = DefaultTimeout;
            if (Controller.IsConnected())
                GetDataSampleConfig(false, true);
        }

        /// <summary>
        /// Connects to View.Ip:View.Port and waits up to View.Timeout seconds for the link; 0 when
        /// connected.
        /// </summary>
        public int Connect()
        {
            string ip = View.Ip.Trim();
            if (!BLL.Helper.StringHelper.IsValidIpAddress(ip))
            {
                Logger.PrintError(DTOTools.GTR("IP地址非法，请输入有效的IP地址"));
                return -1;
            }
            int port = View.Port;
            if (port <= 0 || port > ushort.MaxValue)
            {
                Logger.PrintError(DTOTools.GTR("端口号非法，请输入有效的端口号"));
                return -1;
            }
            Controller controller = Controller;
            if (!controller.Connect(new ConnectParameters { Ip = ip, Port = (ushort)port }, true).Result)
                return -1;
            Stopwatch watch = Stopwatch.StartNew();
            while (!controller.IsConnected() && watch.ElapsedMilliseconds < View.Timeout * 1000)
                Thread.Sleep(100);
            if (!controller.IsConnected())
            {
                Logger.PrintError(DTOTools.GTR("连接控制器失败"));
                return -1;
            }
            FileMonitor.Inst().SetFtpIP(ip);
            Logger.PrintMessage(DTOTools.GTR("数据采集客户端 连接：") + ip);
            return 0;
        }

        public int Disconnect()
        {
            return Controller.Disconnect(true) ? 0 : -1;
        }

        /// <summary>
        /// Reads the sample configuration and the sample mode from the controller; showTips logs
        /// the result, showView puts them on the page.
        /// </summary>
        public int GetDataSampleConfig(bool showTips, bool showView)
        {
            MSampleConfig config = new MSampleConfig();
            int result = DataSerManage.Inst().MGet_SampleConfig(ref config);
            if (result != 0)
            {
                if (showTips) Logger.PrintError(DTOTools.GTR("读取数据采集配置失败"));
                return result;
            }
            uint mode = 0;
            result = DataSerManage.Inst().MGet_SampleDuty(ref mode);
            if (showView)
            {
                View.ViewSampleConfig = config;
                if (result == 0) View.DataSampleMode = mode;
            }
            if (showTips) Logger.PrintMessage(DTOTools.GTR("读取数据采集配置成功"));
            return 0;
        }

        /// <summary>
        /// Writes the page's sample configuration; showTips logs the result, readBack shows what
        /// the controller then holds.
        /// </summary>
        public int SetDataSampleConfig(bool showTips, bool readBack)
        {
            int result = DataSerManage.Inst().MSet_SampleConfig(View.ViewSampleConfig);
            if (result != 0)
            {
                if (showTips) Logger.PrintError(DTOTools.GTR("设置数据采集配置失败"));
                return result;
            }
            if (showTips) Logger.PrintMessage(DTOTools.GTR("设置数据采集配置成功"));
            if (readBack) GetDataSampleConfig(false, true);
            return 0;
        }

        /// <summary>
        /// 选择本地缓存目录；取消时为null
        /// </summary>
        public string OnSelectCachePath()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = FileMonitor.Inst().LocalDest;
                if (dialog.ShowDialog() != DialogResult.OK) return null;
                FileMonitor.Inst().LocalDest = dialog.SelectedPath;
                return FileMonitor.Inst().LocalDest;
            }
        }
    }
}
