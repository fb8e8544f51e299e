using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The robot types of the chosen update package and the cabinets they run in, the selection made
    /// on the page, and the package for one robot type. The package's robot types are the lines of its
    /// DSP firmware list (dsp_fw.list), its cabinets those of its cabinet list (dsp_pf.list), one
    /// "DeviceName:Name" a line; every cabinet of the package is offered for every robot type.
    /// </summary>
    public class MakeSpecifiedRobotTypeModel
    {
        private readonly RobotTypes _robotTypes = new RobotTypes();
        private string _selectRobotType = string.Empty;

        public event EventHandler DataChanged;

        public object[] RobotTypes => _robotTypes.Items.Select(t => (object)t.Name).ToArray();

        /// <summary>The cabinets of the selected robot type (none while no type is selected).</summary>
        public object[] SupportedCabs
        {
            get
            {
                RobotType type = _robotTypes.Items.FirstOrDefault(t => t.Name == _selectRobotType);
                return type == null ? new object[0] : type.SupportedCabs.Cast<object>().ToArray();
            }
        }

        public string SelectRobotType
        {
            get { return _selectRobotType; }
            set
            {
                _selectRobotType = value ?? string.Empty;
                // A cabinet the new type does not support is dropped.
                if (!SupportedCabs.Contains(SelectSupportCab))
                    SelectSupportCab = string.Empty;
            }
        }

        public string SelectSupportCab { get; set; } = string.Empty;

        /// <summary>Robot type and cabinet, e.g. "R1_C1".</summary>
        public string DefaultExportName => $"{SelectRobotType}_{SelectSupportCab}";

        /// <summary>An old package: its lists lie in the version folder.</summary>
        public Tuple<bool, string> LoadRobotTypeFromPack()
        {
            string folder = WizardManager.Instance.VerFilesFolder ?? string.Empty;
            return Load(Path.Combine(folder, Path.GetFileName(RcUpdatePathNew.DspfwListFilePath)),
                Path.Combine(folder, Path.GetFileName(RcUpdatePathNew.DsppfListFilePath)));
        }

        /// <summary>A new package: the version-select page found its lists.</summary>
        public Tuple<bool, string> LoadRobotTypeFromNewPack()
        {
            return Load(WizardManager.Instance.DspFwListFilePath, WizardManager.Instance.DspPfListFilePath);
        }

        private Tuple<bool, string> Load(string robotListFile, string cabListFile)
        {
            _robotTypes.Clear();
            _selectRobotType = string.Empty;
            SelectSupportCab = string.Empty;
            if (string.IsNullOrEmpty(robotListFile) || !File.Exists(robotListFile))
            {
                DataChanged?.Invoke(this, EventArgs.Empty);
                return new Tuple<bool, string>(false, DTOTools.GTR("版本包中未找到机型清单"));
            }
            List<string> cabs = new RobotDevice { SystemPath = cabListFile ?? string.Empty }.GetRobotDevices().Select(d => d.DeviceName).ToList();
            foreach (RobotDevice device in new RobotDevice { SystemPath = robotListFile }.GetRobotDevices())
            {
                var type = new RobotType { Name = device.DeviceName };
                type.SupportedCabs.AddRange(cabs);
                _robotTypes.Items.Add(type);
            }
            DataChanged?.Invoke(this, EventArgs.Empty);
            if (_robotTypes.Items.Count == 0)
                return new Tuple<bool, string>(false, DTOTools.GTR("版本包中未找到机型清单"));
            return new Tuple<bool, string>(true, string.Empty);
        }

        /// <summary>Both a robot type and a cabinet must be chosen.</summary>
        public Tuple<bool, string> CheckExportPermission()
        {
            if (string.IsNullOrWhiteSpace(SelectRobotType))
                return new Tuple<bool, string>(false, DTOTools.GTR("请先选择机型"));
            if (string.IsNullOrWhiteSpace(SelectSupportCab))
                return new Tuple<bool, string>(false, DTOTools.GTR("请先选择柜型"));
            return new Tuple<bool, string>(true, string.Empty);
        }

        /// <summary>
        /// An old package for one robot type: the version folder is copied under a folder named
        /// after the output file, marked for the robot type and zipped to outputPath.
        /// </summary>
        public Tuple<bool, string> Export(string outputPath)
        {
            try
            {
                string name = Path.GetFileNameWithoutExtension(outputPath);
                string tempFolder = Path.Combine(Application.StartupPath, RcInstallPathRule.VerReleasePathSmall);
                if (Directory.Exists(tempFolder))
                    Directory.Delete(tempFolder, true);
                string target = Path.Combine(tempFolder, name);
                Directory.CreateDirectory(target);
                var folder = new FolderObj();
                folder.LoadFolder(WizardManager.Instance.VerFilesFolder);
                folder.CopyToTargetPath(target);
                var made = Make(target, SelectRobotType);
                if (!made.Item1)
                    return made;
                if (File.Exists(outputPath))
                    File.Delete(outputPath);
                if (!ZipHelper.Compress(tempFolder, outputPath))
                    return new Tuple<bool, string>(false, DTOTools.GTR("未能压缩到指定路径"));
                return new Tuple<bool, string>(true, string.Empty);
            }
            catch (Exception ex)
            {
                LogFile.Err(ex.ToString());
                return new Tuple<bool, string>(false, DTOTools.GTR("未能压缩到指定路径"));
            }
        }

        /// <summary>
        /// Marks a version folder as the package of one robot type: the files "small" and
        /// "&lt;robot type&gt;.small", as the new-package export writes them.
        /// </summary>
        public static Tuple<bool, string> Make(string verFolder, string robotName)
        {
            if (string.IsNullOrWhiteSpace(robotName))
                return new Tuple<bool, string>(false, DTOTools.GTR("机型为空，无法生成机型参数包"));
            if (!Directory.Exists(verFolder))
                return new Tuple<bool, string>(false, DTOTools.GTR("版本目录不存在"));
            try
            {
                using (File.Create(Path.Combine(verFolder, "small"))) { }
                using (File.Create(Path.Combine(verFolder, robotName + ".small"))) { }
                return new Tuple<bool, string>(true, string.Empty);
            }
            catch (Exception ex)
            {
                LogFile.Err(ex.ToString());
                return new Tuple<bool, string>(false, ex.Message);
            }
        }

        /// <summary>
        /// Reads the controller's config file over FTP: "robotType,cabType" from its CH1FW (without
        /// ".FW") and IRCB lines.
        /// </summary>
        public static Tuple<bool, string> GetRobotTypeInRc(string rcIpAddr)
        {
            MFtpClient cli = new MFtpClient();
            try
            {
                if (!cli.LogOn(rcIpAddr, RcInstallRules.FtpPort, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword)
                    && !cli.LogOn(rcIpAddr, RcInstallRules.FtpPort2, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
                    return new Tuple<bool, string>(false, DTOTools.GTR("FTP登录失败"));
                string local = Path.Combine(Path.GetTempPath(), "rc_config_" + Guid.NewGuid().ToString("N"));
                if (!cli.GetFile(RcInstallPathRule.LocalConfigFileName, local) || !File.Exists(local))
                    return new Tuple<bool, string>(false, DTOTools.GTR("获取控制器配置文件失败"));
                string content = File.ReadAllText(local);
                File.Delete(local);
                string robotType = content.GetIniFileValue("CH1FW").Replace(".FW", "");
                string cabType = content.GetIniFileValue("IRCB");
                if (string.IsNullOrEmpty(robotType) || string.IsNullOrEmpty(cabType))
                    return new Tuple<bool, string>(false, DTOTools.GTR("控制器配置文件中无机型或柜型"));
                return new Tuple<bool, string>(true, robotType + "," + cabType);
            }
            finally
            {
                cli.LogOff();
            }
        }
    }
}
