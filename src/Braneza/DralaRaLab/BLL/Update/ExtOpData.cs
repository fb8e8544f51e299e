using Braneza.DralaRaLab.DTO.Core;
using System.Net.NetworkInformation;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// Holds the options for one update run: target controller version, package path, reboot mode
    /// and the servo, controller and package-making sub-options.
    /// </summary>
    public class ExtOpData
    {
        /// <summary>
        /// 是否激活。
        /// </summary>
        public bool Active = false;

        /// <summary>
        /// 机控器版本类型。
        /// </summary>
        public RobotControllerVersionType ControllerVersion = RobotControllerVersionType.Version2;

        /// <summary>
        /// 升级包完全路径。
        /// </summary>
        public string PackageFilePath = "";

        /// <summary>
        /// true：软重启。
        /// fasle：硬重启。
        /// </summary>
        public bool RebootBySoft = false;

        /// <summary>
        /// 驱动器。
        /// </summary>
        public ExtOpServo ExtOpServo;
        /// <summary>
        /// 控制器。
        /// </summary>
        public ExtOpController ExtOpController;
        /// <summary>
        /// 制作升级包。
        /// </summary>
        public ExtOpMakePackage ExtOpMakePackage;

        public ExtOpData()
        {
            // Every field is reset through Init, so a new instance and a reused one after Init
            // hold the same defaults.
            Init();
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        public void Init()
        {
            this.Active = false;


            // Default package path; callers are expected to replace it before an update.
            this.PackageFilePath = @"D:\IMC100R-PLCS03.21T05.zip";


            // Sub-options are rebuilt here rather than reset in place, so references taken before
            // Init keep their old values.
            this.ExtOpServo = new ExtOpServo();

            this.ExtOpController = new ExtOpController();

            // Default is a hard reboot; true selects the soft reboot.
            this.RebootBySoft = false;

            this.ExtOpMakePackage = new ExtOpMakePackage();
        }
    }

    /// <summary>
    /// Servo drive options; Init restores two stations and the default local address.
    /// </summary>
    public class ExtOpServo
    {
        /// <summary>
        /// 是否激活。
        /// </summary>
        public bool Active = false;

        /// <summary>
        /// 站号数量。
        /// 默认2个。
        /// </summary>
        public int ServoCount = 2;

        /// <summary>
        /// （开环模式下的）网口号,本机IP地址。
        /// 用于升级4、Linux驱动器。
        /// </summary>
        public string LocalIp = "192.168.23.100";

        public ExtOpServo()
        {
            Init();
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        public void Init()
        {
            Active = false;
            ServoCount = 2;
            LocalIp = "192.168.23.100";
        }
    }

    /// <summary>
    /// Controller options; Active and IsUpate both start false, so the controller is not updated
    /// until a caller switches them on.
    /// </summary>
    public class ExtOpController
    {
        /// <summary>
        /// 是否激活。
        /// true：默认激活。
        /// false：默认不激活。
        /// 说明：
        /// （1）改成默认不激活，如果要控制器正常升级，切换IsUpate=true再升级。
        /// （2）此类，只要存在升级包，则要升级控制器和示教器。如果要更精细的升级包固件，可在后期自由扩展。
        /// （3）硬重启/软重启，用户仍应通过“重启”按钮进行执行。
        /// （4）boot升级时，厂家专用，默认不激活；开启boot升级时，必须确保与umgfw.pkg对应。
        /// </summary>
        public bool Active = false;

        /// <summary>
        /// true：默认自动升级了。
        /// false：默认控制器不升级。
        /// </summary>
        public bool IsUpate = false;

        /// <summary>
        /// 机型名称。
        /// 来自：“versionc.json”中。
        /// </summary>
        public string RobotType = "";

        /// <summary>
        /// 机柜型号。
        /// 来自：“versionc.json”中。
        /// </summary>
        public string Cabinet = "";

        /// <summary>
        /// 控制器IP地址。
        /// 来自：“versionc.json”中。
        /// </summary>
        public string ControllerIp = "";

        /// <summary>
        /// true：升级BSP部分文件。
        /// false：不升级BSP部分文件。
        /// </summary>
        public bool IsUpdateBsp = false;

        public ExtOpController()
        {
            Init();
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        public void Init()
        {
            this.Active = false;
            this.IsUpate = false;
            // These defaults stand until values read from versionc.json replace them.
            this.RobotType = "ArticulatedArm_A_3-600";
            Cabinet = "IRCB500-B-FF";
            ControllerIp = "192.168.23.25";
            IsUpdateBsp = false;
        }
    }

    /// <summary>
    /// Options for exporting a package; Init resets the export folder to the users directory.
    /// </summary>
    public class ExtOpMakePackage
    {
        /// <summary>
        /// 是否激活。
        /// </summary>
        public bool Active = false;

        /// <summary>
        /// 导出升级包
        /// </summary>
        public string ExportPackagePath = "";

        public ExtOpMakePackage()
        {
            Init();
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        public void Init()
        {
            this.Active = false;

            this.ExportPackagePath = @"C:\Users";
        }
    }
}
