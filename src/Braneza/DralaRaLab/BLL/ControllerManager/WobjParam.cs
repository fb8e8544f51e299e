/*
 * Keeps a project's workpiece table in two forms, the legacy jsn model in DataJsn and a list of 16
 * dat entries in DataDat, and moves it between the project files and the controller. ReadWobjData
 * prefers the dat file, whose return code, file type, version 1.0 and checksum are checked before
 * its JSON payload is parsed. Otherwise the jsn file is read and its poses are converted into the
 * 16 dat slots. SetWobjParamToController rereads from disk and sends each slot by index, and
 * SaveWobjParamFromController writes the controller's 16 slots through SaveDat.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
	// 工件参数类
    public class WobjParam
    {
        #region 变量
        /// <summary>
        /// Project whose Dir roots both relative file names; its IsProjectEmpty check gates reading
        /// and saving to the default path.
        /// </summary>
        private readonly RcProject _rcProject;

        /// <summary>
        /// Jsn格式文件相对路径全名
        /// </summary>
        public const string RelativeNameJsn = "Data\\UserCoordSysParam.jsn";

        /// <summary>
        /// Dat格式文件相对路径全名
        /// </summary>
        public const string RelativeNameDat = "Data\\WobjParam.dat";

        /// <summary>
        /// 最大支持的工件数量
        /// </summary>
        public const int MaxCount = 16;

        /// <summary>
        /// 工件位姿的数据长度
        /// </summary>
        public const int MaxPosLen = 6;

        /// <summary>
        /// 判断是否和控制器参数同步，控制器参数是否是本地参数文件的参数
        /// </summary>
        public bool Synchronized { get; set; }

        /// <summary>
        /// 工件参数数据(jsn格式)
        /// </summary>
        public UserCsParamData DataJsn { get; private set; }

        /// <summary>
        /// 工件参数数据(dat格式)
        /// </summary>
        public List<M_WobjData> DataDat { get; private set; }
        #endregion

        #region 方法
        /// <summary>
        /// Both models start at their zero state, so DataDat holds exactly 16 default entries until
        /// a read replaces the list.
        /// </summary>
        public WobjParam(RcProject rcProject)
        {
            _rcProject = rcProject;
            DataJsn = new UserCsParamData();
            DataDat = new List<M_WobjData>();

            InitJsnZero();
            InitDatZero();
        }

        /// <summary>
        /// 获取最大工件数量
        /// </summary>
        /// <returns></returns>
        public int GetMaxCount()
        {
            return MaxCount;
        }

        /// <summary>
        /// Jsn数据可变长度范围0~16
        /// </summary>
        public void InitJsnZero()
        {
            DataJsn.InitZero();
        }

        /// <summary>
        /// dat数据必须是16个工件参数
        /// </summary>
        public void InitDatZero()
        {
            // Clearing first leaves exactly MaxCount entries whatever the list held before, e.g.
            // 20 parsed entries become 16 defaults.
            DataDat.Clear();
            for (int i = 0; i < MaxCount; i++)
            {
                M_WobjData data = new M_WobjData();
                DataDat.Add(data);
            }
        }

        /// <summary>
        /// 获取jsn格式文件全路径
        /// </summary>
        public string GetJsnFullFileName()
        {
            // Combines the project folder with the backslash relative name, e.g. Dir D:\Proj gives
            // D:\Proj\Data\UserCoordSysParam.jsn.
            return Path.Combine(_rcProject.Dir, RelativeNameJsn);
        }

        /// <summary>
        /// 获取dat格式文件全路径
        /// </summary>
        public string GetDatFullFileName()
        {
            return Path.Combine(_rcProject.Dir, RelativeNameDat);
        }

        /// <summary>
        /// 判断工件jsn文件是否存在
        /// </summary>
        public bool IsJsnExists()
        {
            string fileFullName = GetJsnFullFileName();
            return File.Exists(fileFullName);
        }

        /// <summary>
        /// 判断工件dat文件是否存在
        /// </summary>
        public bool IsDatExists()
        {
            string fileFullName = GetDatFullFileName();
            return File.Exists(fileFullName);
        }

        /// <summary>
        /// 读取工件jsn参数
        /// </summary>
        public bool ReadJsn()
        {
            try
            {
                // An empty project gives false with no log, and DataJsn is kept as it was.
                if (_rcProject.IsProjectEmpty())
                {
                    return false;
                }

                // There is no existence check here; a missing file makes ReadAllText throw, and
                // the catch zeroes DataJsn and returns false.
                string fileFullName = Path.Combine(_rcProject.Dir, RelativeNameJsn);
                //根据文件编码格式读取jsn（兼容视觉json和json文件格式）
                Encoding jsnEncoding = EncodingType.GetType(fileFullName);
                string fileString = File.ReadAllText(fileFullName, jsnEncoding);

                // Unlike the tool reader, the text is deserialized unchanged, with no key
                // rewriting.
                UserCsParamData wobjParams = JsonConvert.DeserializeObject<UserCsParamData>(fileString);
                // A null result, as for the JSON literal null, zeroes the current object and still
                // counts as success.
                if (wobjParams != null)
                {
                    DataJsn = wobjParams;
                }
                else
                {
                    DataJsn.InitZero();
                }
            }
            catch (System.Exception error)
            {
                //反序列化有问题，则内存数据初始化为0
                DataJsn.InitZero();

                Logger.LogException(error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 读取工件dat参数
        /// </summary>
        public bool ReadDat()
        {
            try
            {
                // An empty project or an absent dat file returns false with no log and leaves
                // DataDat untouched.
                if (_rcProject.IsProjectEmpty())
                {
                    return false;
                }

                string fileFullName = Path.Combine(_rcProject.Dir, RelativeNameDat);
                if (!File.Exists(fileFullName))
                {
                    return false;
                }

                string fileString = string.Empty;
                MFileInfo info = new MFileInfo();

                // FromFile fills fileString with the payload and info with header data; a nonzero
                // return code is logged with its value and treated as failure.
                int iRt = MFieldBusFunIoCfgFile.FromFile(fileFullName, ref fileString, ref info);
                if (iRt != 0)
                {
                    Logger.PrintTranslatedError("工件参数文件读取失败");
                    Logger.LogError(DTOTools.GTR("工件参数文件读取失败({0})").Replace("{0}", iRt + ""));
                    return false;
                }

                if (info.FileType != MFieldBusFunIoCfgFile.FileType())
                {
                    Logger.PrintTranslatedMessage("工件参数文件类型不匹配");
                    return false;
                }

                // Only format version 1.0 is accepted; any other major or minor number is rejected
                // before parsing.
                if (info.MajVersion != 1 || info.MinVersion != 0)
                {
                    Logger.PrintTranslatedMessage("工件参数文件版本不匹配");
                    return false;
                }

                // CheckResult is reported by FromFile; a failed data check stops here, before
                // deserializing.
                if (!info.CheckResult)
                {
                    Logger.PrintTranslatedMessage("工件参数文件数据校验不通过");
                    return false;
                }

                //解析.dat文件内容，忽略尾部可能的非List<M_WobjData>数据
                var serializer = new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore };
                // MissingMemberHandling.Ignore lets JSON properties with no matching M_WobjData
                // member pass without an error.
                var objDataList = JsonConvert.DeserializeObject<List<M_WobjData>>(fileString, serializer);
                //调用方，必须要进行空值判断
                if (objDataList == null)
                {
                    Logger.PrintTranslatedMessage("工件参数文件类型或文件内容不匹配");
                    return false;
                }
                // The parsed list replaces DataDat with no length check, so the count can differ
                // from 16; SetWobjParamToController checks it before sending.
                DataDat = objDataList;
            }
            catch (System.Exception error)
            {
                // Only an exception resets DataDat to 16 defaults; the earlier false returns keep
                // the previous data.
                InitDatZero();
                Logger.LogException(error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存工件数据
        /// </summary>
        public bool SaveDat(List<M_WobjData> data, string filePathName = "")
        {
            try
            {
                // Exactly 16 entries are required; any other count is logged with its value and
                // nothing is written. A null list throws and ends as false in the catch.
                int iTmp = data.Count;
                if (iTmp != MaxCount)
                {
                    Logger.PrintError(DTOTools.GTR("工件参数保存失败，工件数量不为{0}").Replace("{0}", iTmp + ""));
                    return false;
                }

                string fileName = string.Empty;
                // An empty path means the project's own Data\WobjParam.dat and needs a loaded
                // project; any other path is used as given.
                if (filePathName == "")
                {
                    if (_rcProject.IsProjectEmpty())
                    {
                        Logger.PrintTranslatedError("工件参数保存失败，未加载工程，本地工程为空");
                        return false;
                    }
                    fileName = GetDatFullFileName();
                }
                else
                {
                    // The path is accepted when ".dat" occurs anywhere in it.
                    int idex = filePathName.IndexOf(".dat");
                    if (idex < 0)
                    {
                        Logger.PrintTranslatedError("工件参数保存失败，输入路径格式不正确，后缀应为.dat");
                        return false;
                    }
                    fileName = filePathName;
                }

                // The file name's characters are trimmed from the end to get the folder, e.g.
                // D:\Proj\Data\WobjParam.dat gives D:\Proj\Data\.
                string directorName = fileName.TrimEnd(Path.GetFileName(fileName).ToCharArray());
                // An existing file is deleted first; the folder is created only when the file is
                // absent.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                else
                {
                    if (!string.IsNullOrEmpty(directorName) && !Directory.Exists(directorName))
                    {
                        Directory.CreateDirectory(directorName);
                    }
                }

                // Indented JSON of the 16 entries is passed to ToFile with the robot name and
                // RobotController.Version.
                string serialData = JsonConvert.SerializeObject(data, Formatting.Indented);
                if (string.IsNullOrWhiteSpace(serialData))
                {
                    Logger.PrintTranslatedError("工件参数保存失败，数据序列化失败");
                    return false;
                }

                string robotName = _rcProject.Controller.RobotName;
                string robotVersion = RobotController.Version;
                int iRt = MFieldBusFunIoCfgFile.ToFile(fileName, serialData, robotName, robotVersion);
                // A nonzero code means failure, after any previous file at this path has already
                // been deleted.
                if (iRt != 0)
                {
                    Logger.PrintTranslatedError("工件参数保存失败");
                    Logger.LogError(DTOTools.GTR("工件参数保存失败({0})").Replace("{0}", iRt + ""));
                    return false;
                }
            }
            catch (System.Exception error)
            {
                Logger.LogException(error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 转换工件参数数据:从jsn格式转到dat格式
        /// </summary>
        public bool ConvertData()
        {
            try
            {
                int iJsnPosCount = 0;
                iJsnPosCount = DataJsn.Items.Count;
                // Workpieces have no load data, so only Items and MethodDatas must each hold
                // at most 16 entries.
                if (iJsnPosCount > MaxCount || DataJsn.MethodDatas.Count > MaxCount)
                {
                    return false;
                }

                // DataDat is reset to 16 defaults, then slot i is replaced for each jsn item, so
                // e.g. 4 items fill slots 0 to 3 and the rest stay default.
                InitDatZero();
                for (int i = 0; i < iJsnPosCount; i++)
                {
                    M_Position wobjPosition = DataJsn.Items[i];
                    M_WobjData wobjData = new M_WobjData();
                    // Each pose needs at least 6 values; one short pose resets DataDat and fails
                    // the whole conversion.
                    if (wobjPosition.PosData.Count() < MaxPosLen)
                    {
                        InitDatZero();
                        return false;
                    }
                    // Every converted workpiece gets RobHold false and UFFix true, and only the
                    // first 6 PosData values go into UFrame.Data.
                    wobjData.RobHold = false;
                    wobjData.UFFix = true;
                    for (int j = 0; j < MaxPosLen; j++)
                    {
                        wobjData.UFrame.Data[j] = wobjPosition.PosData[j];
                    }

                    // RemoveAt followed by Insert swaps the new object into slot i while keeping
                    // the list at 16 entries.
                    DataDat.RemoveAt(i);
                    DataDat.Insert(i, wobjData);
                }
            }
            catch (System.Exception error)
            {
                // Exceptions are logged and reported as false; DataDat is not reset here.
                Logger.LogException(error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 读取工件参数信息
        /// (如果是旧版本则读取并转换为新版本格式，新版本下载使用新格式，只支持从jsn读取旧版本参数文件)
        /// </summary>
        public bool ReadWobjData()
        {
            // The dat file wins whenever it exists, and a failed dat read does not fall back to
            // jsn.
            if (IsDatExists())
            {
                if (!ReadDat())
                {
                    Logger.PrintTranslatedError("读取dat格式工件参数文件失败");
                    return false;
                }
            }
            else if (IsJsnExists())
            {
                if (!ReadJsn())
                {
                    Logger.PrintTranslatedError("读取jsn格式工件参数文件失败");
                    return false;
                }

                // The converted data lives only in DataDat; no dat file is written here.
                if (!ConvertData())
                {
                    Logger.PrintTranslatedError("jsn格式工件参数转换为dat格式工件参数失败");
                    return false;
                }
            }
            else
            {
                // With neither file present, false is returned without a log.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 从控制器获取工件参数
        /// </summary>
        public bool GetWobjParamFromController(ref List<M_WobjData> data, ref string err)
        {
            // The caller's list is cleared first, so after a failure it holds only the entries
            // read before the failing index.
            data.Clear();
            err = string.Empty;

            if (!_rcProject.Controller.IsConnected())
            {
                err = DTOTools.GTR("从控制器获取工件参数失败，控制器未连接");
                return false;
            }

            // Workpiece access goes through the MController singleton; _rcProject.Controller
            // serves only for the connection check.
            MWobj wobj = MController.GetInstance().GetWobj();
            if (wobj == null)
            {
                err = DTOTools.GTR("从控制器获取工件参数失败，工件参数句柄为空");
                return false;
            }

            // Workpieces 0 to 15 are read by ushort index, and reading stops at the first refusal.
            for (ushort i = 0; i < MaxCount; i++)
            {
                M_WobjData tmpData = new M_WobjData();
                bool bRt = wobj.GetWobjParam(i, ref tmpData);
                if (!bRt)
                {
                    err = DTOTools.GTR("从控制器获取工件参数失败，工件{0}参数获取失败").Replace("{0}", i + "");
                    return false;
                }
                data.Add(tmpData);
            }

            return true;
        }

        /// <summary>
        /// 从控制器获取工件参数并保存到文件中，并且到本地Rps中
        /// </summary>
        /// <param name="filePathName">文件保存路径，为空默认保存到当前打开工程内；不为空，保存到filePath中</param>
        /// <returns></returns>
        public bool SaveWobjParamFromController(string filePathName = "")
        {
            List<M_WobjData> data = new List<M_WobjData>();
            string err = string.Empty;
            // Controller errors come back in err and are logged here; SaveDat logs its own
            // failures.
            if (!GetWobjParamFromController(ref data, ref err))
            {
                Logger.PrintError(DTOTools.GTR("保存工件参数失败，{0}").Replace("{0}", err));
                return false;
            }

            if (!SaveDat(data, filePathName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将工件参数下发到控制器
        /// </summary>
        public bool SetWobjParamToController()
        {
            // Rereads from disk first, so edits made to DataDat in memory but not saved are
            // replaced before sending.
            if (!ReadWobjData())
            {
                return false;
            }

            int iTmp = DataDat.Count;

            // ReadDat accepts a list of any length, so the count is checked again before indexing
            // 0 to 15.
            if(iTmp != MaxCount)
            {
                Logger.PrintError(DTOTools.GTR("下发工件参数到控制器失败，工件参数组数为{0}，不为{1}").Replace("{0}", iTmp + "").Replace("{1}", MaxCount + ""));
                return false;
            }

            for (ushort i = 0; i < iTmp; i++)
            {
                // Slot i goes to workpiece i; at the first refusal sending stops, and earlier
                // workpieces stay updated on the controller.
                if (!MController.GetInstance().GetWobj().SetWobjParam(i, DataDat[i]))
                {
                    Logger.PrintError(DTOTools.GTR("下发工件参数到控制器失败，工件Wobj{0}参数下发失败").Replace("{0}", i + ""));
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
