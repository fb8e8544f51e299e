/*
 * Keeps a text description for each tool frame, work object and load id of the controller's active
 * project. On its first call, GetDescription asks the robot parameter manager to copy
 * OtherDescription.jsn from the controller into a local project folder, deserializes it and caches
 * it. Later reads use only that cache. SetDescription edits the cached entry, writes the whole
 * cache to the local file and asks for it to be copied back to the controller. So GetDescription
 * must run once before any edit can succeed. OtherDescriptionParamData holds the three id-keyed
 * lists, and Init fills them with 16 blank entries.
 */
using System;
using DralaRa.Util;
using MelraLia;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class OtherDescriptionParam
    {
       
        /// <summary>
        /// The same file name is used for the controller copy and the local copy.
        /// </summary>
        public const string OtherDescriptionNameJsn = "OtherDescription.jsn";
        private RcProject _rcProject;
        /// <summary>
        /// Null means nothing is loaded yet, or the last load found no active project. Once
        /// non-null, it is shared by GetDescription and SetDescription and is never reloaded.
        /// </summary>
        private OtherDescriptionParamData _currentOtherDescriptionData;

        /// <summary>
        /// No I/O happens here. The data is loaded lazily by the first GetDescription call.
        /// </summary>
        public OtherDescriptionParam(RcProject rcProject)
        {
            _rcProject = rcProject;          
        }       

        public string GetJsnData()
        {
            var data = string.Empty;
            try
            {
                // Command.GetData replaces this placeholder through the ref parameter. The "as
                // string" cast below yields null for any non-string result, and the blank-name
                // check catches that null.
                object content = new object();
                // The remote path is built from the controller's active project name, but it is
                // not used.
                int iRet = Command.GetData(_rcProject.Controller.PathCode, CoreRobotCommandType.SERVICE_GET_ACTIVE_PROJECT, ref content);
                // Every failure path logs and returns the empty string held in data.
                if (iRet != (int)M_RETURN_CODE.SUCC)
                {
                    Logger.PrintTranslatedError("读取当前控制器工程失败");
                    return data;
                }
                string projName = content as string;
                if (string.IsNullOrWhiteSpace(projName))
                {
                    Logger.PrintTranslatedError("控制器当前活动的工程名为空");
                    return data;
                }
                string fileFullName = Path.Combine("/media/sdcard1/TeachProgram/", projName, OtherDescriptionNameJsn);
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so callers get the same empty string as on the other
                // failure paths.
                Logger.LogError(ex.ToString());
            }
            return data;
        }


        /// <summary>
        /// The result can be null when the list has no entry for the id or the entry's Description
        /// was never set. It is empty when loading fails or the list is missing.
        /// </summary>
        public string GetDescription(int id, InstallParamType installParamType)
        {
            string resultStr;
            try
            {
                // The description data is loaded once and cached. Later calls never refresh it,
                // even if the active project changes.
                if (_currentOtherDescriptionData != null)
                {
                    resultStr = GetDescription(id, installParamType, _currentOtherDescriptionData);
                }
                else
                {
                    // The cache is set to 16 empty entries before the sync is tried, so every path
                    // below it but the one with no active project leaves a non-null cache.
                    _currentOtherDescriptionData = new OtherDescriptionParamData();
                    _currentOtherDescriptionData.Init();
                    // The active project name is queried only on this first load, not on later
                    // cached reads.
                    string activeProjectInRc = _rcProject.Controller.GetActiveProjectInRc();

                    if (string.IsNullOrWhiteSpace(activeProjectInRc))
                    {
                        // Clearing the cache here lets the next call try the whole load again.
                        _currentOtherDescriptionData = null;
                        return string.Empty;
                    }
                    // A separator is inserted between the project name and "Data".
                    string remoteProjectPath = $"/media/sdcard1/TeachProgram/{activeProjectInRc}/Data";
                    // Example: with active project "Demo", the local file is <working
                    // directory>/RcProject/Demo/Data/OtherDescription.jsn.
                    string localProjectPath = Path.Combine(Environment.CurrentDirectory, "RcProject", activeProjectInRc,"Data");
                    if (!Directory.Exists(localProjectPath))
                    {
                        Directory.CreateDirectory(localProjectPath);
                    }

                    string localProjectPathFileName = Path.Combine(localProjectPath, OtherDescriptionNameJsn);
                    // The model is sent as compact JSON with SynFileToLocal, asking the controller
                    // to copy its file to LocalFileFullPath.
                    FileSyncModel fileSync = new FileSyncModel
                    {
                        FileName = OtherDescriptionNameJsn,
                        RemoteProjName = activeProjectInRc,
                        RemoteFilePath = remoteProjectPath,
                        LocalFileFullPath = localProjectPathFileName
                    };
                    string RpcString = JsonConvert.SerializeObject(fileSync, Formatting.None);
                    RobotParamCommandType SyncType = RobotParamCommandType.SynFileToLocal;
                    var result = _rcProject.Controller.RobotCollect.CurrentRobot.GetRobotParamManager().SendData(RpcString, SyncType);
                    // The local file is read only when SendData returns true. On failure the
                    // result stays empty for this call and later calls use the cached blank
                    // defaults.
                    if (result)
                    {
                        if (File.Exists(localProjectPathFileName))
                        {
                            string localJsonPath = JsonHelper.ReadDataFromFileNoEncrypt(localProjectPathFileName);
                            // When the file deserializes to null, as an empty file does, the blank
                            // defaults stay in the cache.
                            OtherDescriptionParamData otherDescriptionParamData = JsonConvert.DeserializeObject<OtherDescriptionParamData>(localJsonPath);
                            if (otherDescriptionParamData != null)
                            {
                                _currentOtherDescriptionData = otherDescriptionParamData;
                                // A successful load replaces the blank defaults, so every later
                                // call reads this data.
                                return GetDescription(id, installParamType, otherDescriptionParamData);
                            }
                        }
                    }
                    resultStr = string.Empty;
                }

            }
            catch (Exception ex)
            {
                // An exception thrown after the cache was set, for example by the sync, leaves the
                // blank defaults cached, so later calls do not retry the sync.
                Logger.LogError(ex.ToString());
                return string.Empty;
            }
            return resultStr;
        }

        /// <summary>
        /// 获取描述信息
        /// </summary>
        /// <param name="id">坐标系ID</param>
        /// <param name="installParamType">安装参数类型</param>
        /// <param name="data">安装参数</param>
        /// <returns></returns>
        private string GetDescription(int id, InstallParamType installParamType, OtherDescriptionParamData data)
        {
            // Each case takes the first entry whose id matches, so with duplicate ids the earlier
            // entry wins.
            switch (installParamType)
            {
                case InstallParamType.TOOL:
                    if (data.ToolDescriptionDatas != null)
                    {
                        var ToolData = data.ToolDescriptionDatas.FirstOrDefault(p => p.ToolId == id);
                        return ToolData?.Description;
                    }
                    break;
                case InstallParamType.WOBJ:
                    if (data.WobjDescriptionDatas != null)
                    {
                        var WobjData = data.WobjDescriptionDatas.FirstOrDefault(p => p.WobjId == id);
                        return WobjData?.Description;
                    }
                    break;
                case InstallParamType.LOAD:
                    if (data.LoadDescriptionDatas != null)
                    {
                        var LoadData = data.LoadDescriptionDatas.FirstOrDefault(p => p.LoadId == id);
                        return LoadData?.Description;
                    }
                    break;
            }
            // Reached when a list is null or the type is none of the three cases.
            return string.Empty;
        }

        /// <summary>
        /// Returns true only when the edit, the local write and the sync to the controller all
        /// succeed.
        /// </summary>
        public bool SetDescription(int id, string description, InstallParamType installParamType)
        {
            try
            {
                // Editing needs the cache that GetDescription builds. Until GetDescription has run
                // once, this call returns false.
                if (_currentOtherDescriptionData == null || _rcProject == null) return false;
                // The folder and remote project name come from the project active now, not from
                // the one the cache was loaded from.
                var activeProjectInRc = _rcProject.Controller.GetActiveProjectInRc();
                // For a type matching no case, no entry changes, but the file is still written and
                // synced below.
                switch (installParamType)
                {
                    case InstallParamType.TOOL:
                        if (_currentOtherDescriptionData.ToolDescriptionDatas != null)
                        {
                            var ToolData = _currentOtherDescriptionData.ToolDescriptionDatas.FirstOrDefault(p => p.ToolId == id);
                            // FirstOrDefault returns null for an id that is not in the list.
                            // Setting Description on that null throws, and the catch turns it into
                            // false.
                            ToolData.Description = description;
                        }
                        break;
                    case InstallParamType.WOBJ:
                        if (_currentOtherDescriptionData.WobjDescriptionDatas != null)
                        {
                            var WobjData = _currentOtherDescriptionData.WobjDescriptionDatas.FirstOrDefault(p => p.WobjId == id);
                            // As with tools, an id missing from the list throws here, and the
                            // catch returns false.
                            WobjData.Description = description;
                        }
                        break;
                    case InstallParamType.LOAD:
                        if (_currentOtherDescriptionData.LoadDescriptionDatas != null)
                        {
                            var LoadData = _currentOtherDescriptionData.LoadDescriptionDatas.FirstOrDefault(p => p.LoadId == id);
                            LoadData.Description = description;
                        }
                        break;
                }
                //调用目前存在的工程地址
                string localProjectPath = Path.Combine(Environment.CurrentDirectory, "RcProject", activeProjectInRc, "Data");

                if (!Directory.Exists(localProjectPath))
                {
                    Directory.CreateDirectory(localProjectPath);
                }

                // The whole cached object is written, not only the entry that was edited.
                string localProjectPathFileName = Path.Combine(localProjectPath, OtherDescriptionNameJsn);

                //将描述信息保存为Json文件
                JsonHelper.WriteDataToFileNoEncrypt(_currentOtherDescriptionData, localProjectPathFileName, Newtonsoft.Json.Formatting.Indented);

                //下载Josn
                FileSyncModel fileSync = new FileSyncModel
                {
                    FileName = OtherDescriptionNameJsn,
                    RemoteProjName = activeProjectInRc,
                    LocalFileFullPath = localProjectPathFileName
                };
                // Unlike the download request, this upload request sets no RemoteFilePath.
                string RpcString = JsonConvert.SerializeObject(fileSync, Formatting.None);
                RobotParamCommandType SyncType = RobotParamCommandType.SynFileToController;
                var result = _rcProject.Controller.RobotCollect.CurrentRobot.GetRobotParamManager().SendData(RpcString, SyncType);
                // By this point the cache and the local file already hold the new description,
                // even though the controller copy failed.
                if (!result)
                {
                    var ErrorMsg = string.Format(DTOTools.GTR("同步文件{0}到控制器失败"), localProjectPathFileName);
                    Logger.LogError(ErrorMsg);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// After deserialization, any list missing from the file is null. The lookups check for that
    /// before searching.
    /// </summary>
    public class OtherDescriptionParamData
    {
        /// <summary>
        /// 工具坐标系信息，数组长度不超过 16；
        /// </summary>
        public List<ToolDescriptionData> ToolDescriptionDatas { get; set; }
        /// <summary>
        /// 负载信息，数组长度不超过 16；
        /// </summary>
        public List<LoadDescriptionData> LoadDescriptionDatas { get; set; }
        /// <summary>
        /// 工件坐标系信息，数组长度不超过 16；
        /// </summary>
        public List<WobjDescriptionData> WobjDescriptionDatas { get; set; }

        /// <summary>
        /// Replaces all three lists, dropping any entries they held before.
        /// </summary>
        public void Init()
        {
            // Each list holds one entry per id from 0 to 15, matching the 16 load groups in
            // LoadParam.MaxCount.
            int Count = 16;
            // Example: after Init, ToolDescriptionDatas holds ToolId 0 to 15, each with a null
            // Description.
            ToolDescriptionDatas = new List<ToolDescriptionData>();
            LoadDescriptionDatas = new List<LoadDescriptionData>();
            WobjDescriptionDatas = new List<WobjDescriptionData>();
            for (int i = 0; i < Count; i++)
            {
                ToolDescriptionDatas.Add(new ToolDescriptionData() { ToolId = i });
                LoadDescriptionDatas.Add(new LoadDescriptionData() { LoadId = i });
                WobjDescriptionDatas.Add(new WobjDescriptionData() { WobjId = i });


            }
        }
            
        
    }

    public class ToolDescriptionData
    {
        /// <summary>
        /// Lookups and edits match this value against the id argument.
        /// </summary>
        public int ToolId { get; set; }
        public string Description { get; set; }
    }

    public class LoadDescriptionData
    {
        public int LoadId { get; set; }
        public string Description { get; set; }
    }

    public class WobjDescriptionData
    {
        public int WobjId { get; set; }
        public string Description { get; set; }
    }
}
