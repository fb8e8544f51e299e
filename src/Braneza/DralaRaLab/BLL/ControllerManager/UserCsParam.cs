/*
 * Keeps the user coordinate-system parameters of the open project as indented JSON under the
 * project directory, using the same load, save, new and confirmed sync sequence as the grip-load
 * parameter class. It also talks to the controller directly: CalculateCalibResult sends a command,
 * and ReadCalibResult and GetDeviation fetch results. All three address the same item by chaining
 * three path codes onto the controller's PathCode through Command.GetItemPathCode.
 */
using System;
using System.IO;
using System.Text;

using Newtonsoft.Json;

using MelraLia;

using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 基坐标参数
    /// </summary>
    public class UserCsParam
    {
        /// <summary>
        /// Fixed path segments and method selectors handed to Command; the three path codes are
        /// always chained in the order declared here.
        /// </summary>
        private const uint RequestPathCode = 301989888u;
        private const uint TeachAxisCommandPathCode = 302055424u;
        private const uint NonVisionDbPlacePathCode = 302056960u;
        private const uint WorldToEulerMethod = 8192u;
        private const uint GetDeviationMethod = 34u;
        private const int ParseStateCallFailure = -99;

        /// <summary>
        /// Source of the project directory, project name and controller, and of the base PathCode
        /// for the controller commands.
        /// </summary>
        private readonly RcProject _rcProject;
        public UserCsParamData Data { get; private set; }

        /// <summary>
        /// 相对文件名
        /// </summary>
        public const string RelativeName = @"Data\UserCoordSysParam.jsn";

        /// <summary>
        /// 文档对象
        /// </summary>
        public IDocument Document { get; set; }

        /// <summary>
        /// Data starts zeroed so it can be read before RefreshData runs.
        /// </summary>
        public UserCsParam(RcProject rcProject)
        {
            _rcProject = rcProject;
            Data = new UserCsParamData();
            Data.InitZero();
        }

        /// <summary>
        /// 同步标签
        /// </summary>
        public bool Synchronized { get; set; }

        /// <summary>
        /// 载入文件数据
        /// </summary>
        /// <returns></returns>
        public bool RefreshData()
        {
            try
            {
                // With no open project, the method returns false and Data keeps its current
                // values.
                if (_rcProject.IsProjectEmpty())
                {
                    return false;
                }

                string fullName = GetFullFileName();

                // The encoding is detected per file, whereas SaveData writes with
                // Encoding.Default.
                Encoding encoding = EncodingType.GetType(fullName);

                string content = File.ReadAllText(fullName,encoding);
                UserCsParamData data = JsonConvert.DeserializeObject<UserCsParamData>(content);

                // If deserialization returns null, for empty content or a bare null, Data is
                // zeroed and the method still returns true; a parsed object replaces the Data
                // reference.
                if (data != null)
                {
                    Data = data;
                }
                else
                {
                    Data.InitZero();
                }
            }
            catch (Exception ex)
            {
                // A missing file, unreadable content or malformed JSON all end with Data zeroed
                // and a false result.
                Data.InitZero();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存到文件
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            try
            {
                if (_rcProject.IsProjectEmpty())
                {
                    return false;
                }

                string fullName = GetFullFileName();
                string content = JsonConvert.SerializeObject(Data, Formatting.Indented);
                // FileHelper.Create runs before the write, and WriteAllText then replaces any
                // existing content.
                FileHelper.Create(fullName);
                File.WriteAllText(fullName, content, Encoding.Default);

                Synchronized = false;
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// 新建文件
        /// </summary>
        /// <returns></returns>
        public bool New()
        {
            Data.InitZero();
            // Overwrites the file with the zeroed data and returns the result of SaveData.
            return SaveData();
        }

        /// <summary>
        /// 文件是否存在
        /// </summary>
        /// <returns></returns>
        public bool FileExistCheck()
        {
            if (_rcProject.IsProjectEmpty())
            {
                return false;
            }

            string fullName = GetFullFileName();

            return File.Exists(fullName);
        }

        /// <summary>
        /// 获取到完整的文件名
        /// </summary>
        /// <returns></returns>
        private string GetFullFileName()
        {
            string rcDir = _rcProject.Dir;
            return Path.Combine(rcDir, RelativeName);
        }

        /// <summary>
        /// 同步到RC
        /// </summary>
        public void SyncToRc()
        {
            if (!SaveData())
            {
                return;
            }
            // The message is logged only when SaveData returned true.
            Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage("用户参数已保存到本地工程路径");

            Synchronized = false;

            // Sync stops here when no controller is connected; the local file is already saved.
            if (!_rcProject.Controller.IsConnected())
            {
                return;
            }

            // The user must confirm before anything is sent to the controller.
            if (!Braneza.DralaRaLab.BLL.Log.Logger.ShowYesNoModal(DTOTools.GTR("已保存到了本地，是否同步用户参数到控制器？"), DTOTools.GTR("提示")))
            {
                return;
            }

            //先检查当前工程是否一致
            string rcName = Path.GetFileNameWithoutExtension(_rcProject.FullName);
            string activeName = _rcProject.Controller.GetActiveProjectInRc();

            // Compares the project file name without its extension with the controller's active
            // project. Any mismatch, including one that differs only in case, ends with a warning.
            if (rcName != activeName)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedWarning("本地工程与控制器当前使用工程不一致，同步用户参数无效，请先同步整个工程");
                return;
            }

            sbyte[] trajBuff = new sbyte[16];
            M_RcProjectParseState state = (M_RcProjectParseState)ParseStateCallFailure;
            // The whole project is sent, not just this file, with state preset to
            // ParseStateCallFailure and passed by reference.
            _rcProject.SynProjectToController(trajBuff, ref state);
        }

        /// <summary>
        /// 发起标定
        /// </summary>
        public int CalculateCalibResult(object param)
        {
            // Builds the item path in three steps, each result serving as the base for the next;
            // all three controller methods repeat this chain.
            string codeB23 = Command.GetItemPathCode(_rcProject.Controller.PathCode, RequestPathCode);
            string codeC14 = Command.GetItemPathCode(codeB23, TeachAxisCommandPathCode);
            string codeC15 = Command.GetItemPathCode(codeC14, NonVisionDbPlacePathCode);

            // param is sent with WorldToEulerMethod and a final 0u argument, and the int result of
            // SendCommand is returned as is.
            return Command.SendCommand(codeC15, WorldToEulerMethod, param, 0u);

        }

        /// <summary>
        /// 读取到结果值
        /// </summary>
        public M_AXIS_DBPARAM ReadCalibResult(uint coordType,int index)
        {
            string codeB23 = Command.GetItemPathCode(_rcProject.Controller.PathCode, RequestPathCode);
            string codeC14 = Command.GetItemPathCode(codeB23, TeachAxisCommandPathCode);
            string codeC15 = Command.GetItemPathCode(codeC14, NonVisionDbPlacePathCode);

            // obj starts as a plain object. If GetData doesn't replace it with an M_AXIS_DBPARAM,
            // the as cast yields null, so callers must handle a null result.
            object obj = new object();

            // coordType takes the place where GetDeviation passes a method selector, and index
            // selects the entry.
            Command.GetData(codeC15, coordType, ref obj, index);

            return obj as M_AXIS_DBPARAM;
        }

        /// <summary>
        /// 读取偏差
        /// </summary>
        /// <returns></returns>
        public double[] GetDeviation()
        {
            string codeB23 = Command.GetItemPathCode(_rcProject.Controller.PathCode, RequestPathCode);
            string codeC14 = Command.GetItemPathCode(codeB23, TeachAxisCommandPathCode);
            string codeC15 = Command.GetItemPathCode(codeC14, NonVisionDbPlacePathCode);

            // If GetData leaves anything other than a double[] in obj, the method returns null.
            object obj = new object();

            Command.GetData(codeC15, GetDeviationMethod, ref obj);

            return obj as double[] ;
        }

    }

}
