/*
 * Holds shared constants and static state for controller system diagnosis, and loads diagnosis
 * data from disk. Diagnosis file names appear twice, once as a list and once as single constants.
 * SystemDiagnoseFilesDic maps such a name to a path, and GetModelFromFile reads that path and
 * deserializes its JSON into a type the caller chooses; the dictionary must be assigned first or
 * every lookup falls back to default. AnalyseCfgFile parses a folder configuration into
 * SystemDiagnoseFileFolder, whose entries pair a node, version and folder with a file list. The
 * remaining classes are status models filled from JSON, and GetDescription reads their Description
 * attributes back as text.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;



namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ControllerStatusVars
    {
        public static string SysVersion = "";
        public static int MaxPointNum = 1000;//上位机最大显示为1000个点
        /// <summary>
        /// Holds the same fourteen names as the constants in the file-name region below, in the
        /// same order, so a renamed or added file has to be changed in both places to keep them
        /// matching.
        /// </summary>
        public static List<string> SystemDiagnoseFileNameList = new List<string>()
        {
            "index.dat","dumoInfo.dat","BasicInfo.jsn","IOcfg.jsn","IOMonitor.jsn","IOState.jsn",
            "REmoteIOcfg.jsn", "BRDVar.jsn","UsedVarInCurFunction.jsn","UserDefineGlobalVar.jsn", "Robot1.jsn",
            "ErrorRecord.jsn", "OperationLog.jsn", "TaskInfo.jsn" };
        private const string ExtDat = ".dat";
        private const string ExtJsn = ".jsn";

        public const string SystemDiagnoseCfgDir = "Config/SystemDiagnoseConfig";
        public const string EncryptCfgFile = "EncryptVisualConfiguration.ini";
        public const string FolderCfgFile = "SystemDiagnoseCfg.jsn";

        public const string ConfigFilePath = @"C:\EncryptVisualConfiguration.ini";
        public const string KEY = "Braneza";
        public const string VALUE = "300124";

        #region 设置日志参数


        public const int OperationLogCount = 30;
        public const int UpdateLogCount = 5;

        public const int SingleLogSizeLimit = 10485760;// 10MB

        #endregion

        #region 

        public const string SysVersionStr = "SysVer";
        public const int MaxTrackCount = 8;
        public const int MinRequiredMem = 100;
        #endregion

        #region 系统诊断 文件名

        public const int LimitPointNum = 3000;
        public const string Index = "index.dat";
        public const string DumoInfo = "dumoInfo.dat";
        public const string BasicInfo = "BasicInfo.jsn";
        public const string IOcfg = "IOcfg.jsn";
        public const string IOMonitor = "IOMonitor.jsn";
        public const string IOState = "IOState.jsn";
        public const string REmoteIOcfg = "REmoteIOcfg.jsn";
        public const string BRDVar = "BRDVar.jsn";
        public const string UsedVarInCurFunction = "UsedVarInCurFunction.jsn";
        public const string UserDefineGlobalVar = "UserDefineGlobalVar.jsn";
        public const string Robot1 = "Robot1.jsn";
        public const string ErrorRecord = "ErrorRecord.jsn";
        public const string OperationLog = "OperationLog.jsn";
        public const string TaskInfo = "TaskInfo.jsn";

        #endregion
        /// <summary>
        /// Maps a diagnosis file name such as BasicInfo.jsn to the path GetModelFromFile reads; it
        /// is null until some caller assigns it.
        /// </summary>
        public static Dictionary<string, string> SystemDiagnoseFilesDic { get; set; }

        /// <summary>
        /// Reads the file for a key of SystemDiagnoseFilesDic and deserializes it with default
        /// Json.NET settings. Any failure inside the try (null dictionary, unknown key, read error,
        /// malformed JSON) is swallowed.
        /// </summary>
        public static T GetModelFromFile<T>(string fileName)
        {
            try
            {
                var contentStr = FileHelper.GetFileContent(SystemDiagnoseFilesDic[fileName]);

                return JsonConvert.DeserializeObject<T>(contentStr);
            }
            catch (Exception)
            {
                // For reference types this is null, so callers cannot tell a missing file from
                // unparsable content.
                return default(T);
            }

        }

        /// <summary>
        /// 获取诊断refrence描述
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string GetDescription(Type type, string fieldName)
        {
            try
            {
                // A missing public property gives null here, and the next line then throws; a
                // property without a Description attribute gives an empty array and arr[0] throws.
                // Both are caught and turned into string.Empty.
                var propertyInfo = type.GetProperty(fieldName);
                var arr = (DescriptionAttribute[])propertyInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
                // Example: GetDescription(typeof(CommNetStatus), "NetStatue") returns the text of
                // that property's attribute, 连接状态.
                return arr[0].Description;

            }
            catch (Exception)
            {

                return string.Empty;
            }
        }
        /// <summary>
        /// 读取系统诊断配置文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="SystemDiagnoseCfg"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool AnalyseCfgFile(string filePath, ref SystemDiagnoseFileFolder SystemDiagnoseCfg, ref string error)
        {
            // Only the parse below is inside the try, so the file read itself is not covered by
            // the catch.
            var contentStr = FileHelper.ReadFileData(filePath);
            // The message is filled before parsing and stays set even when the method returns
            // true, so callers must test the return value rather than whether error is empty.
            error = DTOTools.GTR("系统诊断配置文件格式错误，解析失败");
            error = error + "\r\n" + filePath;
            try
            {
                // With MissingMemberHandling.Error, a JSON property that SystemDiagnoseFileFolder
                // or its entries do not declare throws instead of being ignored, sending control
                // to the catch.
                var readData = JsonConvert.DeserializeObject<SystemDiagnoseFileFolder>(contentStr, new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Error
                });

                // DeserializeObject can yield null without throwing, for example when the content
                // is the JSON literal null.
                if (readData == null)
                {
                    return false;
                }

                // The ref argument is replaced only on success; on any false return the caller's
                // object is left as it was.
                SystemDiagnoseCfg = readData;

                return true;
            }
            catch (Exception ex)
            {
                // The exception text is put in front of the translated message and file path built
                // above.
                error = ex.Message + Environment.NewLine + error;
                return false;
            }
        }
    }

    /// <summary>
    /// NodeFolderMap has no setter, so Json.NET fills it by adding entries to the list created in
    /// the constructor rather than by assigning a new list.
    /// </summary>
    public class SystemDiagnoseFileFolder
    {
        private List<SystemDiagnoseFileFolderObj> _nodeFolderMap;
        public SystemDiagnoseFileFolder()
        {
            _nodeFolderMap = new List<SystemDiagnoseFileFolderObj>();
        }

        public List<SystemDiagnoseFileFolderObj> NodeFolderMap
        {
            get { return _nodeFolderMap; }
        }
    }

    /// <summary>
    /// Has only one constructor, which takes parameters, so Json.NET builds each entry through it
    /// by matching the JSON property names to the constructor parameter names.
    /// </summary>
    public class SystemDiagnoseFileFolderObj
    {
        private string _nodeName;
        private string _version;
        private string _folderPath;
        private List<string> _fileList;
        public string NodeName { get => _nodeName; set => _nodeName = value; }
        public string Version { get => _version; set => _version = value; }
        public string FolderPath { get => _folderPath; set => _folderPath = value; }
        public List<string> FileList { get => _fileList; set => _fileList = value; }
        public SystemDiagnoseFileFolderObj(string nodeName, string version, string folderPath, List<string> fileList)
        {
            _nodeName = nodeName;
            _version = version;
            _folderPath = folderPath;
            _fileList = fileList;
        }
    }

    /// <summary>
    /// Property names must match the JSON keys, which Json.NET matches case-insensitively by
    /// default; a section absent from the file leaves its property null.
    /// </summary>
    public class BasicInfo
    {
        public ControllerBasicInfo ControllerBasicInfo { get; set; }
        public DeviceCommStatus DeviceCommStatus { get; set; }
        public List<CommNetStatus> CommNetStatus { get; set; }
        public BusConnectionStatus BusConnectionStatus { get; set; }
    }

    /// <summary>
    /// The Description texts on these properties are what GetDescription returns for each field
    /// name.
    /// </summary>
    public class BusConnectionStatus
    {
        [Description("Modbus TCP连接状态")]
        public ConnectionInfo ModbusTcpConnectionInfo { get; set; }
        [Description("EtherNet/IP连接状态")]
        public ConnectionInfo EthernetIpConnectionInfo { get; set; }
        [Description("EtherCAT连接状态")]
        public ConnectionInfo EtherCATConnectionInfo { get; set; }
    }

    public class CommNetStatus
    {
        [Description("本地控制器")]
        public string LocalAddrInfo { get; set; }
        [Description("远端设备信息")]
        public string RemoteAddrInfo { get; set; }
        [Description("连接状态")]
        public string NetStatue { get; set; }
    }

    public class ConnectionInfo
    {
        public string IP { get; set; }
        public int Port { get; set; }
        public string ConnStatus { get; set; }
    }

    public class ControllerBasicInfo
    {
        [Description("控制器版本")]
        public string ControlVersion { get; set; }
        [Description("控制器开机总时间")]
        public string ControlTotalTime { get; set; }
        [Description("控制器自动运行最长时间")]
        public string ControlMaxRunningTime { get; set; }
        [Description("控制权限")]
        public string ControlPermissions { get; set; }
        [Description("当前报警码")]
        public string CurrentAlarmCode { get; set; }
        [Description("当前伺服报警码")]
        public string CurrentServoAlarmCode { get; set; }
    }

    public class DeviceCommStatus
    {
        [Description("EtherNet1")]
        public string RCEth1Status { get; set; }
        [Description("EtherNet2")]
        public string RCEth2Status { get; set; }
        [Description("控制器USB")]
        public string RCUSBStatus { get; set; }
        [Description("存储卡")]
        public string RCSDCardStatus { get; set; }
        [Description("EtherCAT1")]
        public string RCECat1Status { get; set; }
        [Description("IR-Link1")]
        public string RCIRLink1Status { get; set; }
    }
}
