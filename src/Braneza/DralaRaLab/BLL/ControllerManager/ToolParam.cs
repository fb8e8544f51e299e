/*
 * Keeps a project's tool table in two forms, the legacy jsn model in DataJsn and a list of 16 dat
 * entries in DataDat, and moves it between the project files and the controller. ReadToolData
 * prefers the dat file, whose return code, file type, version 1.0 and checksum are checked before
 * its JSON payload is parsed. When only the jsn file exists, it is read and converted into the 16
 * dat slots. SetToolParamToController rereads from disk and sends each slot by index, while
 * SaveToolParamFromController reads the slots back from the controller and writes them through
 * SaveDat.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Newtonsoft.Json;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
	// 工具参数类
    public class ToolParam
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
        public const string RelativeNameJsn = "Data\\ToolCoordSysParam.jsn";

        /// <summary>
        /// Dat格式文件相对路径全名
        /// </summary>
        public const string RelativeNameDat = "Data\\ToolParam.dat";

        /// <summary>
        /// 最大支持的工具数量
        /// </summary>
        public const int MaxCount = 16;

        /// <summary>
        /// 工具位姿的数量
        /// </summary>
        public const int MaxPosLen = 6;

        /// <summary>
        /// 负载参数中，当前使用的负载信息的数量
        /// </summary>
        public const int MaxLoadParamCount = 3;

        /// <summary>
        /// 判断是否和控制器参数同步，控制器参数是否是本地参数文件的参数
        /// </summary>
        public bool Synchronized { get; set; }

        /// <summary>
        /// 工具参数数据(jsn格式)
        /// </summary>
        public ToolCsParamData DataJsn { get; private set; }

        /// <summary>
        /// 工具参数数据(dat格式)
        /// </summary>
        public List<M_ToolData> DataDat { get; private set; }
        #endregion

        #region 方法
        /// <summary>
        /// Both models start at their zero state, so DataDat holds exactly 16 default entries
        /// before any file is read; the later reads replace these objects instead of filling them.
        /// </summary>
        public ToolParam(RcProject rcProject)
        {
            _rcProject = rcProject;
            DataJsn = new ToolCsParamData();
            DataDat = new List<M_ToolData>();

            InitJsnZero();
            InitDatZero();
        }

        /// <summary>
        /// 获取最大工具数量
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
        /// dat数据必须是16个工具参数
        /// </summary>
        public void InitDatZero()
        {
            // Clearing before refilling leaves exactly MaxCount entries whatever the previous
            // length, e.g. a 10-entry list loaded by ReadDat becomes 16 defaults.
            DataDat.Clear();
            for (int i = 0; i < MaxCount; i++)
            {
                M_ToolData data = new M_ToolData();
                DataDat.Add(data);
            }
        }

        /// <summary>
        /// 获取jsn格式文件全路径
        /// </summary>
        public string GetJsnFullFileName()
        {
            // Combines the project folder with the backslash relative name, e.g. Dir D:\Proj gives
            // D:\Proj\Data\ToolCoordSysParam.jsn.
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
        /// 判断工具jsn文件是否存在
        /// </summary>
        public bool IsJsnExists()
        {
            string fileFullName = GetJsnFullFileName();
            return File.Exists(fileFullName);
        }

        /// <summary>
        /// 判断工具dat文件是否存在
        /// </summary>
        public bool IsDatExists()
        {
            string fileFullName = GetDatFullFileName();
            return File.Exists(fileFullName);
        }

        /// <summary>
        /// 读取工具jsn参数
        /// </summary>
        public bool ReadJsn()
        {
            try
            {
                // An empty project gives false with no log, and DataJsn is not reset, unlike the
                // catch path below.
                if (_rcProject.IsProjectEmpty())
                {
                    return false;
                }

                // There is no existence check here; a missing file makes ReadAllText throw, the
                // catch zeroes DataJsn and false is returned. ReadToolData checks existence before
                // calling.
                string fileFullName = Path.Combine(_rcProject.Dir, RelativeNameJsn);
                //根据文件编码格式读取jsn（兼容视觉json和json文件格式）
                Encoding jsnEncoding = EncodingType.GetType(fileFullName);
                string fileString = File.ReadAllText(fileFullName, jsnEncoding);

                //临时支持增加cogj关键字
                string fileStringTmp = fileString.Replace("\"com\"", "\"cog\"");
                // The text is deserialized after every quoted "com" token, key or value, has been
                // rewritten to "cog", so files using either spelling fill the same member.
                ToolCsParamData toolParams = JsonConvert.DeserializeObject<ToolCsParamData>(fileStringTmp);
                // A null result, as for the JSON literal null, keeps the current object but zeroes
                // it and still counts as success.
                if (toolParams != null)
                {
                    DataJsn = toolParams;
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

                // The exception goes only to the log; the caller sees just false.
                Logger.LogException(error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 读取工具dat参数
        /// </summary>
        public bool ReadDat()
        {
            try
            {
                // An empty project or an absent dat file returns false with no log and leaves
                // DataDat as it was.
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

                // FromFile fills fileString with the payload and info with header data; any
                // nonzero return code is logged with its value and treated as failure.
                int iRt = MFieldBusFunIoCfgFile.FromFile(fileFullName, ref fileString, ref info);
                if (iRt != 0)
                {
                    Logger.PrintTranslatedError("工具参数文件读取失败");
                    Logger.LogError(DTOTools.GTR("工具参数文件读取失败({0})").Replace("{0}", iRt + ""));
                    return false;
                }

                if (info.FileType != MFieldBusFunIoCfgFile.FileType())
                {
                    Logger.PrintTranslatedMessage("工具参数文件类型不匹配");
                    return false;
                }

                // Only format version 1.0 is accepted; any other major or minor number is rejected
                // before the payload is parsed.
                if (info.MajVersion != 1 || info.MinVersion != 0)
                {
                    Logger.PrintTranslatedMessage("工具参数文件版本不匹配");
                    return false;
                }

                // CheckResult is reported by FromFile; a failed data check stops here, so the
                // payload never reaches the deserializer.
                if (!info.CheckResult)
                {
                    Logger.PrintTranslatedMessage("工具参数文件数据校验不通过");
                    return false;
                }

                //解析.dat文件内容，忽略尾部可能的非List<M_ToolData>数据
                var serializer = new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore };
                // MissingMemberHandling.Ignore lets JSON properties that have no matching
                // M_ToolData member pass without an error.
                var toolDataList = JsonConvert.DeserializeObject<List<M_ToolData>>(fileString, serializer);
                //调用方，必须要进行空值判断
                if (toolDataList == null)
                {
                    Logger.PrintTranslatedMessage("工具参数文件类型或文件内容不匹配");
                    return false;
                }
                // The parsed list replaces DataDat with no length check, so a file holding e.g. 10
                // entries gives a 10-entry DataDat, which SetToolParamToController then rejects.
                DataDat = toolDataList;
            }
            catch (System.Exception error)
            {
                // An exception while reading or parsing resets DataDat to 16 defaults, whereas the
                // earlier false returns keep the previous data.
                InitDatZero();
                Logger.LogException(error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存工具数据
        /// </summary>
        public bool SaveDat(List<M_ToolData> data, string filePathName = "")
        {
            try
            {
                // The list must hold exactly 16 entries; with e.g. 15, the count is logged and
                // nothing is written. A null list throws here and ends as false in the catch.
                int iTmp = data.Count;
                if (iTmp != MaxCount)
                {
                    Logger.PrintError(DTOTools.GTR("工具参数保存失败，工具数量不为{0}").Replace("{0}", iTmp + ""));
                    return false;
                }

                string fileName = string.Empty;
                // An empty path means the project's own Data\ToolParam.dat, which needs a loaded
                // project; any other path is used as given.
                if (filePathName == "")
                {
                    if (_rcProject.IsProjectEmpty())
                    {
                        Logger.PrintTranslatedError("工具参数保存失败，未加载工程，本地工程为空");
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
                        Logger.PrintTranslatedError("工具参数保存失败，输入路径格式不正确，后缀应为.dat");
                        return false;
                    }
                    fileName = filePathName;
                }

                // The file name's characters are trimmed from the end to get the folder, e.g.
                // D:\Proj\Data\ToolParam.dat gives D:\Proj\Data\, which is used only to create a
                // missing folder.
                string directorName = fileName.TrimEnd(Path.GetFileName(fileName).ToCharArray());
                // An existing file is deleted before writing; the folder is created only when the
                // file is absent, because an existing file already has its folder.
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

                // Indented JSON of the 16 entries is the payload passed to ToFile together with
                // the robot name and RobotController.Version.
                string serialData = JsonConvert.SerializeObject(data, Formatting.Indented);
                if (string.IsNullOrWhiteSpace(serialData))
                {
                    Logger.PrintTranslatedError("工具参数保存失败，数据序列化失败");
                    return false;
                }

                string robotName = _rcProject.Controller.RobotName;
                string robotVersion = RobotController.Version;
                int iRt = MFieldBusFunIoCfgFile.ToFile(fileName, serialData, robotName, robotVersion);
                // A nonzero code means failure; by then any previous file at this path has already
                // been deleted.
                if (iRt != 0)
                {
                    Logger.PrintTranslatedError("工具参数保存失败");
                    Logger.LogError(DTOTools.GTR("工具参数保存失败({0})").Replace("{0}", iRt + ""));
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
        /// 转换工具参数数据:从jsn格式转到dat格式
        /// </summary>
        public bool ConvertData()
        {
            try
            {
                int iJsnPosCount = 0;
                // Items, LoadParams and MethodDatas may each hold at most 16 entries; an oversize
                // list returns false before DataDat is touched. MethodDatas is only counted and
                // not copied.
                iJsnPosCount = DataJsn.Items.Count;
                // ReSharper disable once InvertIf
                if (iJsnPosCount > MaxCount || DataJsn.LoadParams.Count > MaxCount || DataJsn.MethodDatas.Count > MaxCount)
                {
                    return false;
                }

                // DataDat is reset to 16 defaults, then slot i is replaced for each jsn item i, so
                // e.g. 3 items fill slots 0 to 2 and slots 3 to 15 stay default.
                InitDatZero();
                for (int i = 0; i < iJsnPosCount; i++)
                {
                    M_Position toolPosition = DataJsn.Items[i];
                    // LoadParams is read at the same index, pairing each pose with the load at
                    // that position.
                    M_LoadData loadData = DataJsn.LoadParams[i];
                    M_ToolData toolData = new M_ToolData();
                    // A pose needs at least 6 values, and extra values are ignored; cog, orient
                    // and inertia need exactly 3 each. One bad entry resets DataDat to defaults
                    // and fails the whole conversion.
                    if (toolPosition.PosData.Count() < MaxPosLen || loadData.cog.Count() != MaxLoadParamCount || loadData.orient.Count() != MaxLoadParamCount || loadData.inertia.Count() != MaxLoadParamCount)
                    {
                        InitDatZero();
                        return false;
                    }
                    // Every converted tool is marked with RobHold true.
                    toolData.RobHold = true;
                    for (int j = 0; j < MaxPosLen; j++)
                    {
                        // Only the first 6 PosData values are copied into TFrame.Data.
                        toolData.TFrame.Data[j] = toolPosition.PosData[j];
                    }

                    toolData.TLoad.mass = loadData.mass;
                    for (int k = 0; k < MaxLoadParamCount; k++)
                    {
                        toolData.TLoad.cog[k] = loadData.cog[k];
                        toolData.TLoad.orient[k] = loadData.orient[k];
                        toolData.TLoad.inertia[k] = loadData.inertia[k];
                    }

                    // RemoveAt followed by Insert swaps the new object into slot i while keeping
                    // the list at 16 entries.
                    DataDat.RemoveAt(i);
                    DataDat.Insert(i, toolData);
                }
            }
            catch (System.Exception error)
            {
                // Exceptions are logged and reported as false; DataDat is not reset on this path.
                Logger.LogException(error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 读取工具参数信息
        /// (如果是旧版本则读取并转换为新版本格式，新版本下载使用新格式，只支持从jsn读取旧版本参数文件)
        /// </summary>
        public bool ReadToolData()
        {
            // The dat file wins whenever it exists, even if a jsn file is also present, and a
            // failed dat read does not fall back to jsn.
            if (IsDatExists())
            {
                if (!ReadDat())
                {
                    Logger.PrintTranslatedError("读取dat格式工具参数文件失败");
                    return false;
                }
            }
            else if (IsJsnExists())
            {
                if (!ReadJsn())
                {
                    Logger.PrintTranslatedError("读取jsn格式工具参数文件失败");
                    return false;
                }

                // The converted data lives only in DataDat; no dat file is written here.
                if (!ConvertData())
                {
                    Logger.PrintTranslatedError("jsn格式工具参数转换为dat格式工具参数失败");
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
        /// 从控制器获取工具参数
        /// </summary>
        public bool GetToolParamFromController(ref List<M_ToolData> data, ref string err)
        {
            // The caller's list is cleared first, so after a failure it holds only the entries
            // read before the failing index, e.g. 5 entries when tool 5 fails.
            data.Clear();
            err = string.Empty;

            if (!_rcProject.Controller.IsConnected())
            {
                err = DTOTools.GTR("从控制器获取工具参数失败，控制器未连接");
                return false;
            }

            // Tool access goes through the MController singleton; _rcProject.Controller is used
            // only for the connection check.
            MTool tool = MController.GetInstance().GetTool();
            if (tool == null)
            {
                err = DTOTools.GTR("从控制器获取工具参数失败，工具参数句柄为空");
                return false;
            }

            // Tools 0 to 15 are read by ushort index, and reading stops at the first one the
            // controller refuses.
            for (ushort i = 0; i < MaxCount; i++)
            {
                M_ToolData tmpData = new M_ToolData();
                bool bRt = tool.GetToolParam(i, ref tmpData);
                if (!bRt)
                {
                    err = DTOTools.GTR("从控制器获取工具参数失败，工具{0}参数获取失败").Replace("{0}", i + "");
                    return false;
                }
                data.Add(tmpData);
            }
            return true;
        }

        /// <summary>
        /// 从控制器获取工具参数并保存到文件中，并且到本地Rps中
        /// </summary>
        /// <param name="filePathName">文件保存路径，为空默认保存到当前打开工程内；不为空，保存到filePath中</param>
        /// <returns></returns>
        public bool SaveToolParamFromController(string filePathName = "")
        {
            List<M_ToolData> data = new List<M_ToolData>();
            string err = string.Empty;
            // Controller errors come back in err and are logged here; SaveDat logs its own
            // failures, so its false is passed on without another message.
            if (!GetToolParamFromController(ref data, ref err))
            {
                Logger.PrintError(DTOTools.GTR("保存工具参数失败，{0}").Replace("{0}", err));
                return false;
            }

            if (!SaveDat(data, filePathName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将工具参数下发到控制器
        /// </summary>
        public bool SetToolParamToController()
        {
            // Rereads from disk first, so edits made to DataDat in memory but not saved are
            // replaced by the file's content before sending.
            if (!ReadToolData())
            {
                return false;
            }

            int iTmp = DataDat.Count;
            // ReadDat accepts a list of any length, so the count is checked again before indexing
            // 0 to 15.
            if (iTmp != MaxCount)
            {
                Logger.PrintError(DTOTools.GTR("下发工具参数到控制器失败，工具参数组数为{0}，不为{1}").Replace("{0}", iTmp + "").Replace("{1}", MaxCount + ""));
                return false;
            }

            for (ushort i = 0; i < iTmp; i++)
            {
                // Slot i goes to tool i; at the first refusal sending stops, and earlier tools
                // stay updated on the controller.
                if (!MController.GetInstance().GetTool().SetToolParam(i, DataDat[i]))
                {
                    Logger.PrintError(DTOTools.GTR("下发工具参数到控制器失败，工具Tool{0}参数下发失败").Replace("{0}", i + ""));
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
