/*
 * Reads controller and software version strings from a VerInfo.ini file beside the running
 * executable and exposes them as read-only properties. Refresh must be called first; until it has
 * read the file, every string is null and IsValid is false. The controller serves only as a gate:
 * Refresh does nothing unless a controller is present and connected, and it never reads version
 * data from it.
 */
using Braneza.DralaRaLab.BLL.Helper;
using System;
using System.IO;
using System.Windows.Forms;
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 机器人(机器人本体和固高控制器)的信息
    /// </summary>
    public class RcVersionInfo
    {
        /// <summary>
        /// Set once by the constructor. A null controller is accepted here, but every later Refresh
        /// then returns false.
        /// </summary>
        private readonly Controller _controller;
        public RcVersionInfo(Controller controller)
        {
            _controller = controller;
        }

        /// <summary>
        /// 控制器类型信息
        /// </summary>
        public string ControllerTypeStr { get; private set; }

        /// <summary>
        /// 系统软件信息
        /// </summary>
        public string SystemSoftVerStr { get; private set; }

        /// <summary>
        /// 内核版本信息
        /// </summary>
        public string KernelVerStr { get; private set; }

        /// <summary>
        /// 引导软件信息
        /// </summary>
        public string GuideSoftVerStr { get; private set; }

        /// <summary>
        /// 控制器版本信息
        /// </summary>
        public string ControllerVerStr
        {
            get;
            private set;
        }

        /// <summary>
        /// 控制系统固件版本信息
        /// </summary>
        public string ControlSysFirmwareVerStr { get; private set; }

        /// <summary>
        /// DralaRaShop版本信息
        /// </summary>
        public string DralaRaShopVerStr { get; private set; }
        /// <summary>
        /// IEC版本信息
        /// </summary>
        public string IecVerStr { get; private set; }
        /// <summary>
        /// 版本数据是否有效
        /// </summary>
        public bool IsValid { get; private set; }

        /// <summary>
        /// 刷新版本信息
        /// </summary>
        public bool Refresh()
        {
            if(_controller == null) return false;
            if(!_controller.IsConnected()) return false;

            // The file is looked up in the directory of the running executable, not in the current
            // working directory.
            string exePath = Application.ExecutablePath;
            string directoryPath = Path.GetDirectoryName(exePath);

            string verInfoFilePath = Path.Combine(directoryPath, "VerInfo.ini");
            // A missing file returns false and leaves all properties and IsValid as they were.
            if (!File.Exists(verInfoFilePath)) return false;

            // The encoding is detected from the file before reading, and the text is decoded with
            // whatever EncodingType.GetType reports.
            var encoding = EncodingType.GetType(verInfoFilePath);
            string fileContent = File.ReadAllText(verInfoFilePath, encoding);
            // Splitting on the characters of Environment.NewLine treats '\r' and '\n' separately.
            // A CRLF file therefore yields empty entries between lines; these match no key and are
            // skipped.
            string[] items = fileContent.Split(Environment.NewLine.ToCharArray());

            // Properties are not cleared before this loop. A key missing from the file keeps the
            // value from an earlier Refresh, and if a key appears twice, the later line wins.
            foreach (string item in items)
            {
                if (item.StartsWith("type:"))
                    ControllerTypeStr = StringHelper.GetSubBetween(item, ':', ';').Trim();
                if (item.StartsWith("sys_ver:"))
                    SystemSoftVerStr = StringHelper.GetSubBetween(item, ':', ';').Trim();
                if (item.StartsWith("kernel:"))
                    KernelVerStr = StringHelper.GetSubBetween(item, ':', ';').Trim();
                if (item.StartsWith("bootloader:"))
                    GuideSoftVerStr = StringHelper.GetSubBetween(item, ':', ';').Trim();
                
                if (item.StartsWith("robot_ctr:"))
                    ControllerVerStr = StringHelper.GetSubBetween(item, ':', ';').Trim();
                if (item.StartsWith("robot_fw:"))
                    ControlSysFirmwareVerStr = StringHelper.GetSubBetween(item, ':', ';').Trim();    
                // The key checked here is InoRobShop_ver, and its value goes into
                // DralaRaShopVerStr.
                if (item.StartsWith("InoRobShop_ver:"))
                    DralaRaShopVerStr = StringHelper.GetSubBetween(item, ':', ';').Trim();
                if (item.StartsWith("IEC_ver:"))
                    IecVerStr = StringHelper.GetSubBetween(item, ':', ';').Trim();
            }
            // IsValid is true only when ControllerVerStr holds a value.
            if (string.IsNullOrWhiteSpace(ControllerVerStr))
            {
                IsValid = false;
            }
            else
            {
                // Reached when ControllerVerStr holds a value, even if other properties are still
                // null.
                IsValid = true;
            }
            // True means only that the file was found and parsed; callers must check IsValid
            // separately.
            return true;
        }
    }
}
