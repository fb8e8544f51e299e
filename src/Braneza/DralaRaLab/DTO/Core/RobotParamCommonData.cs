/*
 * Central store of folder names, file names, controller-side paths and runtime switches for robot
 * parameter handling, all static and shared by the whole process. The absolute local paths join
 * Environment.CurrentDirectory with the RobotLibrary folder once, at type initialization, while
 * the four Get methods recompute the temp folder on every call and create it if it is missing.
 * Several fields are built from fields declared above them, such as the Standard-relative Body,
 * Controller, ParameterRange and version paths and CheckFileList, so declaration order matters.
 * The lists and the non-readonly strings and flags are mutable global state.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人参数通用数据
    /// </summary>
    public class RobotParamCommonData
    {
        #region 本地机器人全路径

        /// <summary>
        /// Robot库目录
        /// </summary>
        public static readonly string RobotLibrary = "RobotLibrary";

        /// <summary>
        /// 机器人参数阈值范围存放路径
        /// </summary>
        public static readonly string RobotParameterRangePath = Path.Combine(Environment.CurrentDirectory, "RobotLibrary", "ParameterRange");

        /// <summary>
        /// PC 端存放机器人参数文件全路径
        /// </summary>
        public static readonly string RobotLibraryAbsolutePath = Path.Combine(Environment.CurrentDirectory, "RobotLibrary", "Robots");

        /// <summary>
        /// 控制器端存放机器人参数文件全路径
        /// </summary>
        public static readonly string RobotParamFileRemotePathName = "RobotParams";
        #endregion

        #region 机器人包名
        #region 原厂的包名(机器人库)
        /// <summary>
        /// 机器人参数原厂包名前缀
        /// </summary>
        public static readonly string RobotParamPackageNamePrefix = "Params-";


        /// <summary>
        /// 机器人参数标准目录名
        /// </summary>
        public static readonly string RobotParamStandardDirName = "Standard";

        /// <summary>
        /// 机器人本体文件目录名
        /// </summary>
        public static readonly string RobotParamBodyDirName = "Body";

        /// <summary>
        /// 机器人本体文件路径
        /// </summary>
        public static readonly string RobotParamBodyPath = Path.Combine(RobotParamStandardDirName, RobotParamBodyDirName);

        /// <summary>
        /// 机器人控制器文件目录名
        /// </summary>
        public static readonly string RobotParamControllerDirName = "Controller";

        /// <summary>
        /// 机器人控制器文件路径
        /// </summary>
        public static readonly string RobotParamControllerPath = Path.Combine(RobotParamStandardDirName, RobotParamControllerDirName);

        // <summary>
        /// 机器人参数阈值范围目录名
        /// </summary>
        public static readonly string RobotParamRangeDirName = "ParameterRange";

        // <summary>
        /// 机器人参数阈值范围路径
        /// </summary>
        public static readonly string RobotParamRangePath = Path.Combine(RobotParamStandardDirName, RobotParamRangeDirName);

        /// <summary>
        /// The bare name "version" is reused three ways: as RobotParamVerFilePath under Standard,
        /// as RobotParamVersionFileFromController directly under RobotLibrary, and as the first
        /// entry of CheckFileList. Static initializers run in textual order, so these dependents
        /// must stay below this line; placed above it they would see null, and Path.Combine throws
        /// on a null argument.
        /// </summary>
        public static readonly string RobotParamVerName = "version";

        /// <summary>
        /// 机器人参数版本文件路径
        /// </summary>
        public static readonly string RobotParamVerFilePath = Path.Combine(RobotParamStandardDirName, RobotParamVerName);


        /// <summary>
        /// 机器人参数非标准目录名
        /// </summary>
        public static readonly string RobotParamNonStandardName = "NonStandard";

        #endregion
        #endregion

        #region 本地导入导出全路径

        /// <summary>
        /// 导入目录全路径
        /// </summary>
        public static readonly string RobotImportAbsPathName = Path.Combine(Environment.CurrentDirectory, "RobotLibrary", "Import");

        /// <summary>
        /// 导出目录全路径
        /// </summary>
        public static readonly string RobotExportAbsPathName = Path.Combine(Environment.CurrentDirectory, "RobotLibrary", "Export");

        #endregion

        #region 临时目录

        /// <summary>
        /// 本地临时目录
        /// </summary>
        public static readonly string RobotParamTempPath = Path.Combine(RobotLibrary, "Temp");

        /// <summary>
        /// 本地临时备份目录
        /// </summary>
        public static readonly string RobotParamTempBpPath = Path.Combine(RobotLibrary, "TempBackUp");

        /// <summary>
        /// 本地临时软件包目录
        /// </summary>
        public static readonly string RobotParamTempSoftPackagePath = Path.Combine(Environment.CurrentDirectory, RobotParamTempPath, "SoftPackage");

        /// <summary>
        /// 本地临时名称校验目录
        /// </summary>
        public static readonly string RobotParamTempParamPackVeriPath = Path.Combine(Environment.CurrentDirectory, RobotParamTempPath, "VerificationPath");


        #endregion

        #region 文件名

        /// <summary>
        /// 机器人参数文件名
        /// </summary>
        public static readonly string RobotParamFileName = "MachineParams.json";

        /// <summary>
        /// UI界面机器人参数文件名
        /// </summary>
        public static readonly string RobotParamUIFileName = "MachineParamsUI.json";

        /// <summary>
        /// 元数据文件名
        /// </summary>
        public static readonly string MetaDataFileName = "MetaData.json";

        /// <summary>
        /// 控制器另存的机器人参数文件名
        /// </summary>
        public static readonly string ControllerParamsFileName = "ControllerParams.json";

        /// <summary>
        /// 控制器另存的机器人版本文件名
        /// </summary>
        public static readonly string RobotParamVersionFileFromController = Path.Combine(Environment.CurrentDirectory, RobotLibrary, RobotParamVerName);
        #endregion

        /// <summary>
        /// These three keys are plain static fields, not readonly, so any code can reassign them
        /// and every later reader sees the new value.
        /// </summary>
        public static string ParamPackageVersionKey = "parampackage_version";
        public static string ParamPackageBaseVersionKey = "parampackage_base_version";
        public static string ParamPackageCompatibleVersionKey = "parampackage_compatible_version";

        /// <summary>
        /// IRCB列表文件path
        /// </summary>
        public static readonly string IRCBListFilePath = Path.Combine(Environment.CurrentDirectory, RobotLibrary, "IRCB", "ircb.list");

        /// <summary>
        ///  MAC 配置
        /// </summary>
        public static List<string> MacConfigList = new List<string>();
        /// <summary>
        /// MAC 本地
        /// </summary>
        public static List<string> MacLocalList = new List<string>();

        /// <summary>
        /// 检测固件的dsp_fw.list 文件名
        /// </summary>
        public static string DspFwList = "dsp_fw.list";

        /// <summary>
        /// 检测固件的dsp_pf.list 文件名
        /// </summary>
        public static string DspPfList = "dsp_pf.list";

        /// <summary>
        /// 检测固件的dspfw_mapping.list 文件名
        /// </summary>
        public static string DspfwMappingList = "dspfw_mapping.list";

        /// <summary>
        /// 机器人名称映射表 文件名
        /// </summary>
        public static string RobotNameMappingList = "robotname_mapping.list";

        /// <summary>
        /// 机器人名称映射表 路径
        /// </summary>
        public static string RobotNameMappingListPath = Path.Combine(Environment.CurrentDirectory, RobotLibrary, RobotNameMappingList);

        /// <summary>
        /// 检测固件的文件名列表
        /// </summary>
        public static List<string> CheckFileList = new List<string>()
        {
            RobotParamVerName,
            DspFwList,
            DspPfList,
            DspfwMappingList,
            RobotNameMappingList
        };
        /// <summary>
        /// The entries are literals equal to RobotParamBodyDirName and RobotParamControllerDirName,
        /// not references to those fields, so a change to either name must also be made here.
        /// </summary>
        public static List<string> CheckFolderList = new List<string>()
        {
            "Body",
            "Controller"
        };

        #region 远程机器人参数路径


        /// <summary>
        /// 远程存放机器人参数的临时文件夹
        /// </summary>
        public static readonly string RemoteRobotParamsFileTempPath = "/media/sdcard1/RobotParams/";

        /// <summary>
        /// 远程存放机器人参数文件所属文件夹
        /// </summary>
        public static readonly string RemoteRobotParamsFileParentPath = "/mnt/robotcfg/InoControlConf/robotConf/";

        /// <summary>
        /// 远程存放机器人参数文件全路径
        /// </summary>
        public static readonly string RemoteRobotParamsFilePath = "/mnt/robotcfg/InoControlConf/robotConf/RobotParams/";
        #endregion

        #region 业务操作

        /// <summary>
        /// These switches start enabled and, as non-readonly statics, hold one value for the whole
        /// process; an assignment anywhere affects every reader.
        /// </summary>
        public static bool IsRobotLibAccessOn = true;
        public static bool IsRobotParamDebugAccessOn = true;
        public static bool IsSoftUpdateAccessOn = true;
        public static string OffineFactoryPassword = "<factory-password>";
        /// <summary>
        /// Starts disabled, unlike the three access switches above.
        /// </summary>
        public static bool IsOffineFactoryOn = false;


        /// <summary>
        /// 机器人参数json文件是否需要加密（true:需要加密；false:不需要）
        /// </summary>
        public static bool IsRoobtJsonEncrypt = true;

        /// <summary>
        /// 机型树参数树，根节点新建时，该节点的外键为0000
        /// </summary>
        public static string RootNodeParentID = new string('0', 16);
        #endregion



        #region 获取全路径方法

        /// <summary>
        /// 获取调试好的机器人参数文件的全路径
        /// 机器人参数文件
        /// 路径格式：<BaseRobotParameters=RobotParamFileName>
        /// </summary>
        public static string GetRobotParamFileAbsolutePath()
        {
            // Unlike the readonly paths fixed at type initialization, this is rebuilt from the
            // current directory on every call. RobotParamTempPath is relative (RobotLibrary\Temp),
            // so on Windows with current directory C:\App the folder is C:\App\RobotLibrary\Temp.
            string path = Path.Combine(Environment.CurrentDirectory, RobotParamTempPath);
            if (!Directory.Exists(path))
            {
                // Creating the folder here lets callers write to the returned path at once;
                // CreateDirectory also creates missing parents such as RobotLibrary, and does
                // nothing if the folder exists.
                Directory.CreateDirectory(path);
            }
            // Only the path is returned; the file itself is neither created nor checked.
            return Path.Combine(path, RobotParamFileName);
        }


        /// <summary>
        /// 获取UI界面显示的曾经调试好的机器人参数文件的全路径
        /// 机器人参数UI文件
        /// 路径格式：<BaseRobotParametersUI=RobotParamUIFileName>
        /// </summary>
        public static string GetRobotParamUIFileAbsolutePath()
        {
            // Same temp folder as GetRobotParamFileAbsolutePath, so the parameter file and its UI
            // file always sit side by side.
            string path = Path.Combine(Environment.CurrentDirectory, RobotParamTempPath);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return Path.Combine(path, RobotParamUIFileName);
        }



        /// <summary>
        /// 获取机器人元数据文件全路径
        /// 路径格式：<BaseRobotParametersMetaData=MetaDataFileName>
        /// </summary>
        public static string GetMetaDataFileAbsolutePath()
        {
            // The metadata file shares that temp folder too, e.g.
            // C:\App\RobotLibrary\Temp\MetaData.json.
            string path = Path.Combine(Environment.CurrentDirectory, RobotParamTempPath);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return Path.Combine(path, MetaDataFileName);
        }

        /// <summary>
        /// 获取机器人版本文件全路径
        /// 路径格式：RobotParamTempPath\\version
        /// </summary>
        public static string GetRobotParamVersionFileAbsolutePath()
        {
            string path = Path.Combine(Environment.CurrentDirectory, RobotParamTempPath);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // The name has no extension, giving e.g. ...\Temp\version. This differs from
            // RobotParamVersionFileFromController, which puts the same name directly under
            // RobotLibrary.
            return Path.Combine(path, RobotParamVerName);
        }

        #endregion

    }
}
