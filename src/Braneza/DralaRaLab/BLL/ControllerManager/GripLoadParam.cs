/*
 * Keeps the grip-load parameters of the open project in memory and stores them as indented JSON
 * under the project directory. RefreshData replaces Data from the file, and SaveData and New write
 * it back. SyncToRc saves first; with a connected controller, the user's consent and a matching
 * active project, it then pushes the whole project to the controller. Each file operation first
 * checks that a project is open, and otherwise returns false without touching Data.
 */
using System;
using System.IO;
using System.Text;

using Newtonsoft.Json;

using MelraLia;

using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 夹持负载参数
    /// </summary>
    public class GripLoadParam
    {
        private const int ParseStateCallFailure = -99;

        /// <summary>
        /// Supplies the project directory, project name and controller that every file and sync
        /// step uses.
        /// </summary>
        private readonly RcProject _rcProject;
        public GripLoadParamData Data { get; private set; }

        /// <summary>
        /// 相对文件名
        /// </summary>
        public const string RelativeName = @"Data\GripLoadParam.jsn";

        /// <summary>
        /// 文档对象
        /// </summary>
        public IDocument Document { get; set; }

        /// <summary>
        /// Data starts zeroed so callers can read it before any file is loaded.
        /// </summary>
        public GripLoadParam(RcProject rcProject)
        {
            _rcProject = rcProject;
            Data = new GripLoadParamData();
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
                if (_rcProject.IsProjectEmpty())
                {
                    return false;
                }

                string fullName = GetFullFileName();

                // The encoding is detected from the file before reading, while SaveData always
                // writes with Encoding.Default.
                Encoding encoding = EncodingType.GetType(fullName);

                string content = File.ReadAllText(fullName, encoding);
                GripLoadParamData data = JsonConvert.DeserializeObject<GripLoadParamData>(content);

                // Empty content or a bare JSON null deserializes to null; Data is then zeroed, but
                // the method still returns true.
                if (data != null)
                {
                    // The deserialized object replaces the Data reference, so code holding the
                    // previous instance keeps the old values.
                    Data = data;
                }
                else
                {
                    Data.InitZero();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or malformed JSON, leaves Data zeroed and
                // returns false.
                Data.InitZero();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存到文件
        /// </summary>
        /// <param name="needSync"></param>
        /// <returns></returns>
        public bool SaveData(bool needSync = true)
        {
            try
            {
                if (_rcProject.IsProjectEmpty())
                {
                    return false;
                }

                string fullName = GetFullFileName();
                // The file is rewritten from the current Data in indented form, replacing any
                // previous content.
                string content = JsonConvert.SerializeObject(Data, Formatting.Indented);
                FileHelper.Create(fullName);
                File.WriteAllText(fullName, content, Encoding.Default);

                // A successful save marks the parameters as not yet synchronized with the
                // controller.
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
            // Zeroing before the save makes New overwrite any existing file with the values
            // InitZero leaves.
            return SaveData(true);
        }

        /// <summary>
        /// 同步到RC
        /// </summary>
        public void SyncToRc()
        {
            if (!SaveData(true))
            {
                return;
            }
            // The saved message is logged only after a successful save.
            Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage("夹持负载参数已保存到本地工程路径");

            Synchronized = false;

            // Without a connection the local save stands and nothing is sent.
            if (!_rcProject.Controller.IsConnected())
            {
                return;
            }

            if (!Braneza.DralaRaLab.BLL.Log.Logger.ShowYesNoModal(DTOTools.GTR("已保存到了本地，是否同步夹持负载参数到控制器？"), DTOTools.GTR("提示")))
            {
                return;
            }

            //先检查当前工程是否一致
            string rcName = Path.GetFileNameWithoutExtension(_rcProject.FullName);
            string activeName = _rcProject.Controller.GetActiveProjectInRc();

            // The project file name without its extension must equal the controller's active
            // project name. The comparison is case-sensitive, so a file name ending in Cell1.prj
            // against an active name cell1 stops here with a warning.
            if (rcName != activeName)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedWarning("本地工程与控制器当前使用工程不一致，同步夹持负载参数无效，请先同步整个工程");
                return;
            }

            sbyte[] trajBuff = new sbyte[16];
            // state is preset to ParseStateCallFailure and passed by reference, together with a
            // 16-element buffer, to the whole-project sync.
            M_RcProjectParseState state = (M_RcProjectParseState)ParseStateCallFailure;
            _rcProject.SynProjectToController(trajBuff, ref state);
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
            // RelativeName uses a backslash separator and places the file in the Data folder under
            // the project directory.
            string fullName = Path.Combine(rcDir, RelativeName);
            return fullName;
        }


    }

}
