/*
 * Keeps a project's tool coordinate-system parameters in a JSON file under the project directory
 * and passes tool calibration requests to the controller. Data starts zeroed in the constructor;
 * RefreshData replaces it from the file and SaveData writes it back, and both do nothing and
 * report false when the project is empty. SyncToRc saves locally first. Only then, if the
 * controller is connected, the user agrees and the active project names match, does it push the
 * whole project to the controller. The calibration methods build an item path code from the
 * controller path and go through Command.
 */
using System.IO;
using System.Text;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.BLL.ControllerManager.CoordSysParam
{
    /// <summary>
    /// 工具坐标系参数
    /// </summary>
    public class ToolCsParam
    {
        /// <summary>
        /// Relative to the project directory; GetFullFileName joins it with RcProject.Dir.
        /// </summary>
        public const string RelativeName = @"Data\ToolCoordSysParam.jsn";
        /// <summary>
        /// A successful read replaces this with a new object, so a reference taken earlier stops
        /// following Data.
        /// </summary>
        public ToolCsParamData Data { get; private set; }
        public IDocument Document { get; set; }
        private readonly RcProject _rcProject;

        public ToolCsParam(RcProject rcProject)
        {
            _rcProject = rcProject;
            // Zeroing here means Data is never null, even before any file is read.
            Data = new ToolCsParamData();
            Data.InitZero();
        }

        // 工具参数是否已同步（保存到控制器面板）
        public bool Synchronized { get; set; }

        public bool RefreshData()
        {
            try
            {
                // An empty project leaves Data as it is and reports false.
                if (_rcProject.IsProjectEmpty())
                    return false;
                var fileName = GetFullFileName();
                // The encoding is detected from the file rather than fixed; SaveData writes with
                // Encoding.Default.
                var encode = EncodingType.GetType(fileName);
                var newData = JsonConvert.DeserializeObject<ToolCsParamData>(System.IO.File.ReadAllText(fileName, encode));
                // Json.NET gives null for empty text or a literal null; Data is then zeroed, but
                // the method still returns true.
                if (newData != null)
                    Data = newData;
                else
                    Data.InitZero();
            }
            catch (System.Exception ex)
            {
                // Any read or parse failure, a missing file included, zeroes Data, logs the
                // exception and returns false.
                Data.InitZero();
                Logger.LogException(ex);
                return false;
            }
            return true;
        }

        public bool SaveData()
        {
            try
            {
                if (_rcProject.IsProjectEmpty()) return false;
                var fileName = GetFullFileName();
                string jsonData = JsonConvert.SerializeObject(Data, Formatting.Indented);
                FileHelper.Create(fileName);
                File.WriteAllText(fileName, jsonData, Encoding.Default);
                // Marks the saved values as not yet pushed to the controller.
                Synchronized = false;
            }
            catch (System.Exception)
            {
                // Failures are not logged here; the false return is the only sign of them.
                return false;
            }
            return true;
        }

        public bool New()
        {
            // Data stays zeroed even when the save that follows fails.
            Data.InitZero();
            return SaveData();
        }

        public bool FileExistCheck()
        {
            if (_rcProject.IsProjectEmpty()) return false;
            var fileName = GetFullFileName();
            return System.IO.File.Exists(fileName);
        }

        private string GetFullFileName()
        {
            return System.IO.Path.Combine(_rcProject.Dir, RelativeName);
        }

        public void SyncToRc()
        {
            if (!SaveData())
            {
                Logger.PrintTranslatedWarning("工具参数保存到本地失败");
                return;
            }
            Logger.PrintTranslatedMessage("工具参数已保存到本地工程路径");
            Synchronized = false;
            if (!_rcProject.Controller.IsConnected())
                return;

            if (!Logger.ShowYesNoModal(DTOTools.GTR("已保存到了本地，是否同步工具参数到控制器？"), DTOTools.GTR("提示")))
                return;

            // This is an exact, case-sensitive comparison of the local project file name, without
            // extension, against the controller's active project name.
            string localName = System.IO.Path.GetFileNameWithoutExtension(_rcProject.FullName);
            string rcName = _rcProject.Controller.GetActiveProjectInRc();
            if (localName != rcName)
            {
                Logger.PrintTranslatedWarning("本地工程与控制器当前使用工程不一致，同步工具参数无效，请先同步整个工程");
                return;
            }

            sbyte[] buf = new sbyte[16];
            // Starts at Err so the value stays an error if the call leaves it unset; the result is
            // not checked here.
            M_RcProjectParseState eParseError = M_RcProjectParseState.Err;
            // Pushes the whole project, not just the tool parameter file.
            _rcProject.SynProjectToController(buf, ref eParseError);
        }

        public int CalculateCalibResult(object param)
        {
            // The path goes from controller to project, then coordinate system, then tool
            // coordinate; param is passed through unchanged.
            string controllerPath = _rcProject.Controller.PathCode;     //xxx/controller1
            string projectPath = Command.GetItemPathCode(controllerPath, (uint)RcSubItemType.Project); //xxx/controller1/Project
            string coordSysPath = Command.GetItemPathCode(projectPath, (uint)RcSubItemType.CoordSys);
            string toolItemPath = Command.GetItemPathCode(coordSysPath, (uint)RcSubItemType.ToolCoordinate);
            return Command.SendCommand(toolItemPath, (uint)ToolCmdDataType.CalcResult, param, 0u);
        }

        /// <summary>
        /// Returns null when the data read back is not a double array.
        /// </summary>
        public double[] GetDeviation()
        {
            string controllerPath = _rcProject.Controller.PathCode;     //xxx/controller1
            string projectPath = Command.GetItemPathCode(controllerPath, (uint)RcSubItemType.Project); //xxx/controller1/Project
            string toolItemPath = Command.GetItemPathCode(projectPath, (uint)RcSubItemType.ToolCoordinate); //xxx/controller1/Project/ToolItem

            object param = new object();
            Command.GetData(toolItemPath, (uint)ToolCmdDataType.Deviation, ref param);
            return param as double[];
        }

        /// <summary>
        /// coordType is used as the data type id and index selects the entry; returns null when the
        /// result is not an M_AXIS_DBPARAM.
        /// </summary>
        public M_AXIS_DBPARAM ReadCalibResult(uint coordType, int index)
        {
            string controllerPath = _rcProject.Controller.PathCode;     //xxx/controller1
            string projectPath = Command.GetItemPathCode(controllerPath, (uint)RcSubItemType.Project); //xxx/controller1/Project
            string toolItemPath = Command.GetItemPathCode(projectPath, (uint)RcSubItemType.ToolCoordinate); //xxx/controller1/Project/ToolItem

            object result = new object();
            Command.GetData(toolItemPath, coordType, ref result, index);
            return result as M_AXIS_DBPARAM;
        }
    }
}
