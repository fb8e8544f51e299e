/*
 * Fills the version information dialog each time it loads or becomes visible. The pendant version
 * is read from Config/TeachPadVersion.ini next to the executable. When the controller is
 * connected, VerInfo.ini is read as well, with up to three data reloads while the file is empty,
 * and its "prefix:value;" lines are copied into view fields together with values the controller
 * reports. Factory authority enlarges the dialog and adds the other versions and a parameter match
 * string read from the controller. A click counter turns on developer mode, and SelectDebugInfo
 * cycles a debug log level.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class VersionInfoPresenter : Presenter<IVersionInfoView>
    {
        /// <summary>
        /// Both sizes are 760 wide, so switching between them changes only the height; the big size
        /// is used only under factory authority.
        /// </summary>
        private const int BigWidth   = 760;
        private const int BigHeight  = 500;
        private const int SmallWidth = 760;
        private const int SmallHeight = 220;
        /// <summary>
        /// SelectDebugInfo cycles LocalDebugLogIndex through 1..6 and then back to 0.
        /// </summary>
        private const int MaxDebugLogInfoIndex = 6;
        private const uint RobotSpecPathCode = 0x40010000;

        private int _developerClickCount = 0;
        private DateTime _clickStartTime = DateTime.Now;

        public VersionInfoPresenter(IVersionInfoView view)
            : base(view)
        {
            View.SetDialogSize(SmallWidth, SmallHeight);
        }
        private void UpdateTeachPandentVersionInfo()
        {
            try
            {
                // The dialog is reset to small with no extras on every refresh, so an earlier
                // factory view does not stay after the authority changes.
                View.NeedShowOtherVers = false;
                View.NeedShowMsg = false;
                View.SetDialogSize(SmallWidth, SmallHeight);

                var path = Application.ExecutablePath;
                var dir = Path.GetDirectoryName(path);
                var iniFile = Path.Combine(dir, "Config", "TeachPadVersion.ini");
                Encoding encType = EncodingType.GetType(iniFile);

                //"TeachPadVersion.ini"文件 -每次启动示教器更新
                string verString = File.ReadAllText(iniFile, encType);
                // Splitting on '\r' and '\n' separately leaves empty entries between CRLF lines;
                // these match no prefix and are skipped.
                string[] vers = verString.Split(Environment.NewLine.ToCharArray());

                var TeachpadVer = "";
                foreach (var ver in vers)
                {
                    // The last "Version=" line wins; for example "Version=1.2.3" gives "1.2.3".
                    if (ver.StartsWith("Version="))
                        TeachpadVer = ver.Replace("Version=", "");
                }

                // When the version is missing, an error is logged and the controller section is
                // skipped.
                if (string.IsNullOrWhiteSpace(TeachpadVer))
                {
                    Logger.PrintTranslatedError("软件版本信息缺失");
                    return;
                }
                View.DralaRaLabVer = $"{TeachpadVer}";
    
                //"VerInfo.ini"文件 - 上传控制器后更新

                Boolean isConnect = ControllerManager.GetActiveController().IsConnected();
                // Without a connection, only the pendant version is refreshed; controller fields
                // keep their earlier values.
                if (!isConnect) return;

                var iniFile1 = Path.Combine(dir, "VerInfo.ini");
                encType = EncodingType.GetType(iniFile1);
                verString = File.ReadAllText(iniFile1, encType);
                var i = 0;
                // While the file is empty, the controller data is reloaded and the file re-read,
                // at most 3 times; if it is still empty, the loop below finds no prefixes.
                while (verString == "" && i < 3)
                {
                    var ds = new DataSerManage();
                    ds.MReConectReadSysData();
                    verString = File.ReadAllText(iniFile1, encType);
                    i = i + 1;
                }
                vers = verString.Split(Environment.NewLine.ToCharArray());
                string inoRobShopString = "";
                string IECString = "";
                foreach (var ver in vers)
                {
                    // Each recognised prefix sets one field from GetSubBetween(':', ';') on that
                    // line; lines without a known prefix are ignored.
                    if (ver.StartsWith("type:"))
                        View.ControllerType = ver.GetSubBetween(':', ';');

                    if (ver.StartsWith("sys_ver:"))
                            View.SystemSoftVer = ver.GetSubBetween(':', ';');

                    if (ver.StartsWith("kernel:"))
                        View.KernelVer = ver.GetSubBetween(':', ';');

                    if (ver.StartsWith("bootloader:"))
                            View.GuideSoftVer = ver.GetSubBetween(':', ';');

                    if (ver.StartsWith("robot_ctr:"))
                            View.ControllerVer = ver.GetSubBetween(':', ';');

                    if (ver.StartsWith("robot_fw:"))
                            View.ControlSysFirmwareVer = ver.GetSubBetween(':', ';');

                    if (ver.StartsWith("InoRobShop_ver:"))
                        inoRobShopString = ver.GetSubBetween(':', ';');

                    if (ver.StartsWith("IEC_ver:"))
                        IECString = ver.GetSubBetween(':', ';');
                }
                string robotModel = ControllerManager.GetActiveController().RobotStructName;
                string hardWareVer = ControllerManager.GetActiveController().HardWareVer;
                // For a PF parameter file RobotParamVer is not updated, so it keeps its earlier
                // value.
                if (!ControllerManager.GetActiveController().IsRobotParamPFfile)
                {
                    View.RobotParamVer = GetRobotParamVersion();
                }
                // The IEC version is appended in parentheses; for example "X" with IEC "Y" becomes
                // "X(IEC: Y)".
                if (!String.IsNullOrWhiteSpace(IECString))
                    inoRobShopString += $"(IEC: {IECString})";
                View.InoRobShopVer = inoRobShopString;
                View.PowerOffSave = GetPowerDownSaveType() ? "ON" : "OFF";
                View.RobotType = robotModel;
                View.HardWareVer = hardWareVer;

                GetRobotParamMatchInfo();
                // Only factory authority shows the other versions and switches to the big size.
                bool IsManufacture = ControllerManager.GetActiveController().UserAuthority.Authority == M_EUSER_MODE.USER_FACTORY;
                View.NeedShowOtherVers = IsManufacture;
                if (IsManufacture)   View.SetDialogSize(BigWidth, BigHeight);

                // “开发者模式下”才显示虚拟控制器相关
                View.VirtualControllerShowStrategy(false);
            }
            catch (Exception e)
            {
                // Any failure, such as a missing ini file, is logged and the user is asked to
                // reconnect; fields set before the failure remain.
                Logger.LogException(e);
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage("版本信息读取失败，请尝试重新连接控制器");
            }
        }
        /// <summary>
        /// 获取掉电保持标志位
        /// </summary>
        /// <returns></returns>
        private bool GetPowerDownSaveType()
        {
            return MelraLia.MController.GetInstance().GetIsPowerDownSave();
        }
        /// <summary>
        /// 获取FPGA版本信息
        /// </summary>
        private uint GetFpgaVersion()
        {
            var data = new object();
            data = MelraLia.MController.GetInstance().GetFpgaVersion();
            return (uint)data;
        }

        /// <summary>
        /// 获取机器人参数与构型匹配信息
        /// </summary>
        private void GetRobotParamMatchInfo()
        {
            // Under other authorities RobotParamMatchInfo is left unchanged.
            if(ControllerManager.GetActiveController().UserAuthority.Authority == M_EUSER_MODE.USER_FACTORY)
            {
                var matchInfo = new object();
                // The item path combines the active controller's path code with RobotSpecPathCode.
                var dataPath = Command.GetItemPathCode(
                    ControllerManager.GetActiveController().PathCode,
                    RobotSpecPathCode);
                var retVal = Command.GetData(dataPath, 2 /*访问完整字符串*/, ref matchInfo, null);
                // The view is set only when the read returns 0 and yields a non-null value.
                if (retVal == 0 && matchInfo != null)
                {
                    string str = matchInfo.ToString();
                    View.RobotParamMatchInfo = str;
                }
            }
        }

        #region 事件响应
        public void OnViewLoad(object sender, EventArgs e)
        {
            UpdateTeachPandentVersionInfo();
        }

        //进入界面响应事件
        public void OnVisibleChanged(object sender, EventArgs e)
        {
            UpdateTeachPandentVersionInfo();
        }

        //开发者模式
        public void SetDeveloperMode()
        {
            if (DralaRaLabBllCore.DeveloperMode)
            {
                Logger.PrintTranslatedMessage("当前已处于开发者模式");
            }
            else
            {
                // The first click, or the first one after a reset, opens a 10 second window.
                if (_developerClickCount == 0)
                {
                    _clickStartTime = DateTime.Now;
                }
                // A click more than 10 s after the window start resets it: after 5 clicks, a click
                // at 12 s restarts the count at 1 with the window starting at 12 s.
                if (DateTime.Now.Ticks > _clickStartTime.AddSeconds(10).Ticks)
                {
                    _developerClickCount = 0;
                    _clickStartTime = DateTime.Now;
                }
                _developerClickCount++;
                // Nine clicks inside one 10 s window are needed; for example clicks at 0, 1, …, 8
                // s turn the mode on at the ninth click.
                if (_developerClickCount >= 9)//切换开发者模式需要9次点击
                {
                    DralaRaLabBllCore.DeveloperMode = true;
                    Logger.PrintTranslatedMessage("当前已处于开发者模式");
                }
            }
        }
        //开启或者关闭调试日志输出
        public void SelectDebugInfo()
        {
            if (DralaRaLabBllCore.DeveloperMode)
            {
                // Has an effect only in developer mode. At index 6 the next call sets it to 0 and
                // reports logging off; otherwise it rises by one, 0→1 … 5→6.
                if (DralaRaLabBllCore.LocalDebugLogIndex >= MaxDebugLogInfoIndex)
                {
                    DralaRaLabBllCore.LocalDebugLogIndex = 0;
                    Logger.PrintTranslatedMessage("已关闭调试日志记录");
                }
                else
                {
                    DralaRaLabBllCore.LocalDebugLogIndex++;
                    // The "{0}" placeholder in the translated text is filled by string replacement
                    // with the new index.
                    Logger.PrintMessage(DTOTools.GTR("已开启调试日志记录{0}").Replace("{0}", DralaRaLabBllCore.LocalDebugLogIndex.ToString()));
                }
            }
        }
        #endregion
        /// <summary>
        /// 通过参数文件获取构成版本
        /// </summary>
        private string GetRobotParamVersion()
        {
            string fileName = RobotParamCommonData.RobotParamVersionFileFromController;
            RobotParamVersionModel model = RobotParamHelper.GetVerModelByVersionFile(fileName);
            // Returns an empty string when no version model can be built from the controller's
            // version file.
            if (model != null)
            {
                return model.Version;
            }
            return string.Empty;
        }
    }
}
