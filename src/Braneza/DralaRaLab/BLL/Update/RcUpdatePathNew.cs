/*
 * Collects fixed names and relative paths for the update package layout: a Standard folder with
 * parameter subfolders, version and mapping list files, plus folder names for parameter packages
 * and firmware.
 */
namespace Braneza.DralaRaLab.BLL.Update
{
    public class RcUpdatePathNew
    {
        #region 关于新包格式（20200330支持的）
        /// <summary>
        /// 本地升级策略文件名称
        /// </summary>
        public static readonly string LocalUpdateStrategyFileName = "UpdateStrategy";

        /// <summary>
        /// 参数
        /// </summary>
        public static readonly string Standard = "Standard";

        /// <summary>
        /// Static initializers run top to bottom, so Standard must stay declared above every field
        /// that combines with it; otherwise Path.Combine would receive null and type initialization
        /// would fail. On Windows this field yields Standard\Body.
        /// </summary>
        public static readonly string ParamReleasePathBody = System.IO.Path.Combine(RcUpdatePathNew.Standard, "Body");

        public static readonly string ParamReleasePathSafeParam = System.IO.Path.Combine(RcUpdatePathNew.Standard, "SafeParam");

        public static readonly string ParamReleasePathController = System.IO.Path.Combine(RcUpdatePathNew.Standard, "Controller");

        public static readonly string ParamReleasePathRange = System.IO.Path.Combine(RcUpdatePathNew.Standard, "ParameterRange");

        public static readonly string ParamVersionFilePath = System.IO.Path.Combine(RcUpdatePathNew.Standard, "version");
        public static readonly string RobotNameMappingFileName = "robotname_mapping.list";
        /// <summary>
        /// This is built from the file-name field just above it, so the same declaration order
        /// matters; DspFwMappingFilePath follows the same pattern.
        /// </summary>
        public static readonly string RobotNameMappingFilePath = System.IO.Path.Combine(RcUpdatePathNew.Standard, RobotNameMappingFileName);
        public const string RobotParamFileExt = ".json";
        public static readonly string DspFwMappingFileName = "dspfw_mapping.list";
        public static readonly string DspFwMappingFilePath = System.IO.Path.Combine(RcUpdatePathNew.Standard, DspFwMappingFileName);

        public static readonly string DspfwListFilePath = System.IO.Path.Combine(RcUpdatePathNew.Standard, "dsp_fw.list");
        public static readonly string DsppfListFilePath = System.IO.Path.Combine(RcUpdatePathNew.Standard, "dsp_pf.list");
        #endregion

        // 新版升级参数文件夹名称 新版正式包安装包文件夹参数为params package 兼容 params package2 V5.3.3软件包
        public static readonly string RobotParamFolderName = "params_package";
        public static readonly string RobotParamFolderName2 = "params_package2";

        #region 放大器固件相关目录

        public static readonly string DSPFwPath = "dspfw";

        #endregion

        #region 兼容file.list sysupdate.list
        /// <summary>
        /// Written with literal backslashes rather than Path.Combine, so this is always a
        /// Windows-style relative path.
        /// </summary>
        public const string SysUpdateList = "Config\\UpdateConfig\\sysupdate.list";
        #endregion

    }
}
