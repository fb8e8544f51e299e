/*
 * Keeps MaxCount groups of load parameters (mass, cog, orient and inertia values) for a project.
 * These come in two forms: a JSON file with the jsn extension, and a .dat file that is read and
 * written through MFieldBusFunIoCfgFile. ReadLoadData prefers the dat file. If only the jsn file
 * exists, it reads that file and copies its entries into DataDat through ConvertData.
 * SetLoadParamToController runs ReadLoadData and sends each DataDat entry to the controller by
 * index. SaveLoadParamFromController works the other way: it reads every entry from the controller
 * and writes them all with SaveDat. DataJsn and DataDat are the shared state, and they are reset
 * to defaults at construction and on several failure paths.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.Util;
using MelraLia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 负载参数管理
    /// </summary>
    public class LoadParam
    {
        /// <summary>
        /// Supplies Dir, which is the root for both relative file names. It also supplies the
        /// Controller, which gives the connection state and the robot name.
        /// </summary>
        private readonly RcProject _rcProject;

        /// <summary>
        /// jsn格式负载参数配置文件的相对路径名
        /// </summary>
        public const string RelativeNameJsn = "Data\\GripLoadParam.jsn";

        /// <summary>
        /// dat格式负载参数配置文件的相对路径名
        /// </summary>
        public const string RelativeNameDat = "Data\\LoadParam.dat";

        /// <summary>
        /// 负载组数
        /// </summary>
        public const int MaxCount = 16;

        /// <summary>
        /// 组合负载的负载组数上限
        /// </summary>
        public const int MaxLoadParamCount = 3;

        /// <summary>
        /// dat格式的负载参数与控制器是否一致
        /// </summary>
        public bool Synchronized { get; set; }

        /// <summary>
        /// jsn格式的负载参数
        /// </summary>
        public GripLoadParamData DataJsn { get; private set; }

        /// <summary>
        /// dat格式的负载参数
        /// </summary>
        public List<M_LoadData> DataDat { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rcProject">工程实例</param>
        public LoadParam(RcProject rcProject)
        {
            // DataDat starts with MaxCount default entries, so index-based code and the count
            // checks work before any file is read.
            _rcProject = rcProject;
            DataJsn = new GripLoadParamData();
            DataDat = new List<M_LoadData>();
            InitJsnZero();
            InitDatZero();
        }        

        /// <summary>
        /// 获取负载组数的最大值
        /// </summary>
        /// <returns>负载组数的最大值</returns>
        public int GetMaxCount()
        {
            return MaxCount;
        }

        /// <summary>
        /// 初始化jsn格式的负载参数数据为0
        /// </summary>
        public void InitJsnZero()
        {
            DataJsn.InitZero();
        }

        /// <summary>
        /// 初始化dat格式的负载参数数据为0
        /// </summary>
        public void InitDatZero()
        {
            // Rebuilds the list as exactly MaxCount new default-constructed M_LoadData objects.
            // ConvertData and the failure paths rely on this length.
            DataDat.Clear();
            for (int i = 0; i < MaxCount; i++)
            {
                M_LoadData data = new M_LoadData();
                DataDat.Add(data);
            }
        }

        /// <summary>
        /// 获取jsn格式的负载参数文件的全名
        /// </summary>
        /// <returns>jsn格式的负载参数文件的全名</returns>
        public string GetJsnFullFileName()
        {
            // Both relative names use a backslash separator and are joined under the project
            // directory.
            string fileFullName = Path.Combine(_rcProject.Dir, RelativeNameJsn);
            return fileFullName;
        }

        /// <summary>
        /// 获取dat格式的负载参数文件的全名
        /// </summary>
        /// <returns>dat格式的负载参数文件的全名</returns>
        public string GetDatFullFileName()
        {
            string fileFullName = Path.Combine(_rcProject.Dir, RelativeNameDat);
            return fileFullName;
        }

        /// <summary>
        /// 检查jsn格式的负载参数配置文件存不存在
        /// </summary>
        /// <returns>配置文件存在or配置文件不存在</returns>
        public bool IsJsnExists()
        {
            string fileFullName = GetJsnFullFileName();
            bool fileExist = File.Exists(fileFullName);
            return fileExist;
        }

        /// <summary>
        /// 检查dat格式的负载参数配置文件存不存在
        /// </summary>
        /// <returns>配置文件存在or配置文件不存在</returns>
        public bool IsDatExists()
        {
            string fileFullName = GetDatFullFileName();
            bool fileExist = File.Exists(fileFullName);
            return fileExist;
        }

        /// <summary>
        /// 读取jsn格式的负载参数配置文件，并将读取结果数据赋值给jsn格式的负载参数
        /// </summary>
        /// <returns>成功or失败</returns>
        public bool ReadJsn()
        {
            try
            {
                // With no project loaded, DataJsn is left as it was.
                if (_rcProject.IsProjectEmpty())
                {
                    return false;
                }

                string fileFullName = Path.Combine(_rcProject.Dir, RelativeNameJsn);
                // There is no existence check here. A missing file throws, and the catch then
                // zeroes DataJsn and reports failure.
                var currentEncoding = EncodingType.GetType(fileFullName);//获取文件编码
                string paramStr = File.ReadAllText(fileFullName, currentEncoding);
                // Every quoted "com" is renamed to "cog", so a file that uses the key com still
                // fills the cog member.
                string paramStrTmp = paramStr.Replace("\"com\"", "\"cog\"");

                // 将json字符串反序列化为对象
                GripLoadParamData grpPara = JsonConvert.DeserializeObject<GripLoadParamData>(paramStrTmp);
                // Text such as null deserializes to null. DataJsn is then zeroed, but the method
                // still reports success.
                if (grpPara != null)
                {
                    DataJsn = grpPara;
                }
                else
                {
                    DataJsn.InitZero();
                }
            }
            catch (Exception ex)
            {
                // Any read or parse error leaves DataJsn zeroed rather than partly filled.
                DataJsn.InitZero();
                Logger.LogException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取dat格式的负载参数配置文件，并将读取结果数据赋值给dat格式的负载参数
        /// </summary>
        /// <returns>成功or失败</returns>
        public bool ReadDat()
        {
            try
            {
                // Returning false before the catch leaves DataDat unchanged; only an exception
                // resets it.
                if (_rcProject.IsProjectEmpty())  
                {
                    return false;
                }

                string fileFullNameDat = Path.Combine(_rcProject.Dir, RelativeNameDat);
                if (!File.Exists(fileFullNameDat))
                {
                    return false;
                }

                string dataStr = string.Empty;
                MFileInfo finfo = new MFileInfo();
                // FromFile fills both the JSON payload and the file header info. The checks below
                // run in this order: return code, file type, version, and then the checksum
                // result.
                int ret = MFieldBusFunIoCfgFile.FromFile(fileFullNameDat, ref dataStr, ref finfo);
                if (ret != (int)M_RETURN_CODE.SUCC)
                {
                    Logger.PrintTranslatedError("负载参数文件读取失败");
                    Logger.LogError($"负载参数文件读取失败({ret})");
                    return false;
                }

                if (finfo.FileType != MFieldBusFunIoCfgFile.FileType())
                {
                    Logger.PrintTranslatedMessage("负载参数文件类型不匹配");
                    return false;
                }

                // Only version 1.0 is accepted; for example, 1.1 or 2.0 is rejected.
                if ((finfo.MajVersion != 1) || (finfo.MinVersion != 0))
                {
                    Logger.PrintTranslatedMessage("负载参数文件版本不匹配");
                    return false;
                }

                if (!finfo.CheckResult)
                {
                    Logger.PrintTranslatedMessage("负载参数文件数据校验不通过");
                    return false;
                }                

                // MissingMemberHandling.Error makes any JSON member that M_LoadData lacks throw,
                // and the catch turns that into a zeroed DataDat. The list length is not checked
                // here; SetLoadParamToController checks it before sending.
                List<M_LoadData> chStateInfo = JsonConvert.DeserializeObject<List<M_LoadData>>(dataStr, new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Error
                });
                if (chStateInfo == null)
                {
                    Logger.PrintTranslatedMessage("负载参数文件类型或文件内容不匹配");
                    return false;
                }

                DataDat = chStateInfo;
            }
            catch (Exception ex)
            {
                InitDatZero();
                Logger.LogException(ex);                                          
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将负载参数数据保存到dat格式的负载参数配置文件
        /// </summary>
        /// <param name="data">负载参数数据</param>
        /// <param name="filePathName">保存的dat文件全名（路径+文件全名）</param>
        /// <returns>成功or失败</returns>
        public bool SaveDat(List<M_LoadData> data, string filePathName = "")
        {
            try
            {
                // Exactly MaxCount entries are required. A null list throws, and the catch reports
                // it as a failure.
                int count = data.Count;
                if (count != MaxCount)
                {
                    Logger.PrintError(DTOTools.GTR("负载参数保存失败，负载数量不为{0}").Replace("{0}", MaxCount.ToString()));
                    return false;
                }             

                //获取读取文件的路径
                string fileFullName = string.Empty;
                // An empty path means the project's own dat file, which requires a loaded project.
                // A path that is given must contain .dat.
                if (filePathName == "")
                {
                    if (_rcProject.IsProjectEmpty())  
                    {
                        Logger.PrintTranslatedError("负载参数保存失败，未加载工程，本地工程为空");
                        return false;
                    }
                    fileFullName = GetDatFullFileName();
                }
                else
                {
                    int index = filePathName.IndexOf(".dat");
                    if (index < 0)
                    {
                        Logger.PrintTranslatedError("负载参数保存失败，输入路径格式不正确，后缀应为.dat");
                        return false;
                    }
                    fileFullName = filePathName;
                }

                //获取文件目录，创建文件夹
                string path = fileFullName.TrimEnd(Path.GetFileName(fileFullName).ToCharArray());
                // An existing file is deleted before writing. Otherwise, its folder is created
                // when it does not exist yet.
                if (File.Exists(fileFullName))
                {
                    File.Delete(fileFullName);
                }                    
                else
                {
                    if (Directory.Exists(path) == false)
                    {                        
                        Directory.CreateDirectory(path);
                    }
                }                

                //序列化json数据
                string dataStr = JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented);
                // The list is serialized as indented JSON text, which becomes the payload passed
                // to ToFile.
                if (string.IsNullOrWhiteSpace(dataStr))
                {
                    Logger.PrintTranslatedError("负载参数保存失败，数据序列化失败");
                    return false;
                }

                // The robot name and the controller version are handed to ToFile along with the
                // JSON text.
                string robotName = _rcProject.Controller.RobotName;
                string versionMC = RobotController.Version;

                int ret = MFieldBusFunIoCfgFile.ToFile(fileFullName, dataStr, robotName, versionMC);  //文件名字有要求
                if (ret != (int)M_RETURN_CODE.SUCC)
                {
                    Logger.PrintTranslatedError("负载参数保存失败");
                    Logger.LogError(DTOTools.GTR("负载参数保存失败({0})").Replace("{0}", ret.ToString()));
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }           
            return true;
        }

        /// <summary>
        /// 将从配置文件中读取的jsn格式的负载参数数据按协议格式要求转化为
        /// dat格式的参数数据，对应赋值给dat格式的负载参数
        /// </summary>
        /// <returns>成功or失败</returns>
        public bool ConvertData()
        {
            try
            {
                int iCount = 0;
                // Exactly MaxCount jsn entries are required. A null LoadParams throws, and the
                // catch reports it as a failure.
                iCount = DataJsn.LoadParams.Count;
                if (iCount != MaxCount)
                {
                    return false;
                }
                // DataDat is reset first, so it holds MaxCount entries that can be replaced by
                // index.
                InitDatZero();
                for (int i = 0; i < iCount; i++)
                {
                    M_LoadData loadData = DataJsn.LoadParams[i];
                    // cog, orient and inertia must each hold three values. One bad entry, such as
                    // index 5 with a two-value cog, zeroes all of DataDat and fails, so no partial
                    // copy survives.
                    if (loadData.cog.Count() != 3 || loadData.orient.Count() != 3
                        || loadData.inertia.Count() != 3)
                    {
                        InitDatZero();
                        return false;
                    }
                    // Removing and then inserting at i replaces entry i and keeps the list at
                    // MaxCount entries.
                    DataDat.RemoveAt(i);
                    DataDat.Insert(i, loadData);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
	            return false;
            }
            return true;
        }

        /// <summary>
        /// 读取负载参数数据，读取顺序：先dat格式负载参数配置文件，
        /// 若不存在则读取jsn格式负载参数配置文件
        /// </summary>
        /// <returns>成功or失败</returns>
        public bool ReadLoadData()
        {
            // When both files exist, the dat file wins and the jsn file is ignored. When neither
            // exists, the method fails without printing a message.
            if (IsDatExists())
            {
                if (!ReadDat())
                {
                    Logger.PrintTranslatedError("读取dat格式负载数据文件失败");
                    return false;
                }                
            }
            else if (IsJsnExists())
            {
                if(!ReadJsn())
                {
                    Logger.PrintTranslatedError("读取jsn格式负载数据文件失败");
                    return false;
                }
                // A jsn file is only usable after conversion, because the controller is fed from
                // DataDat.
                if (!ConvertData())
                {
                    Logger.PrintTranslatedError("jsn格式负载数据转换为dat格式负载数据失败");
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从控制器获取当前负载参数
        /// </summary>
        /// <param name="data">存放当前负载参数数据的容器</param>
        /// <returns>成功or失败</returns>
        public bool GetLoadParamFromController(ref List<M_LoadData> data, ref string err)
        {
            // The caller's list is cleared first, so on failure it holds only the entries read
            // before the failing index. The list passed in must not be null.
            data.Clear();
            err = string.Empty;

            // Both the connection and the controller's load handle are checked before any index is
            // read.
            if (_rcProject.Controller.IsConnected() == false)
            {
                err = DTOTools.GTR("从控制器获取负载参数失败，控制器未连接");
                return false;
            }

            if (MController.GetInstance().GetLoad() == null)
            {
                err = DTOTools.GTR("从控制器获取负载参数失败，负载参数句柄为空");
                return false;
            }

            // Indexes 0 to MaxCount-1 are read in order, and the controller's Com value goes into
            // cog.
            for (ushort i = 0; i < MaxCount; i++)
            {
                M_LoadData loadParam = new M_LoadData();
                MLoadData data0 = new MLoadData();
                if (!MController.GetInstance().GetLoad().GetLoadParam(i, out data0))
                {
                    err = DTOTools.GTR("从控制器获取负载参数失败，负载{0}参数获取失败").Replace("{0}", i.ToString());                    
                    return false;
                }
                loadParam.mass = data0.Mass;
                loadParam.cog = data0.Com;
                loadParam.orient = data0.Orient;
                loadParam.inertia = data0.Inertia;
                data.Add(loadParam);
            }
            return true;
        }

        /// <summary>
        /// 从控制器获取当前负载参数，并保存到dat格式的参数配置文件中
        /// </summary>
        /// <returns>成功or失败</returns>
        public bool SaveLoadParamFromController(string filePathName = "")
        {
            List<M_LoadData> data = new List<M_LoadData>();
            string err = string.Empty;
            // Nothing is written unless every entry was read. The error text from the read is
            // built into the message.
            if (!GetLoadParamFromController(ref data, ref err))
            {
                Logger.PrintError(DTOTools.GTR("保存负载参数失败，{0}").Replace("{0}", err ?? ""));
                return false;
            }

            // filePathName is passed through unchanged, so an empty value saves to the project's
            // own dat file.
            if (!SaveDat(data,filePathName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 将负载参数数据下发到控制器
        /// </summary>
        /// <returns>成功or失败</returns>
        public bool SetLoadParamToController()
        {
            // Parameters are reloaded from the files every time, so any unsaved changes to DataDat
            // are replaced before sending.
            if (!ReadLoadData())
            {
                return false;
            }
            int iCount = DataDat.Count;
            // A dat file can hold any number of entries, so the count is checked before anything
            // is sent.
            if (iCount != MaxCount)
            {
                Logger.PrintError(DTOTools.GTR("下发负载参数到控制器失败，负载参数组数为{0}，不为{1}").Replace("{0}", iCount.ToString()).Replace("{1}", MaxCount.ToString()));
                return false;
            }

            // Entries are sent by index. A failure stops the loop, and the entries already sent
            // stay on the controller.
            for (ushort iIndex = 0; iIndex < iCount; iIndex++)
            {
                MLoadData data = new MLoadData();
                data.Mass = DataDat[iIndex].mass;
                data.Com = DataDat[iIndex].cog;
                data.Orient = DataDat[iIndex].orient;
                data.Inertia = DataDat[iIndex].inertia;

                if (!MController.GetInstance().GetLoad().SetLoadParam(iIndex, data))
                {
                    Logger.PrintError(DTOTools.GTR("下发负载参数到控制器失败，负载Load{0}参数下发失败").Replace("{0}", iIndex.ToString()));
                    return false;
                }
            }

            return true;
        }
    }
}
