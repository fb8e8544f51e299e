/*
 * Manages the teach projects under one controller path and creates their child nodes. Offline and
 * mockup creation goes straight to the base class; online creation first copies the project's
 * files from the controller into a local folder. The copy asks the controller to write a directory
 * listing into a local file, parses fixed-size name records from it whose size depends on the
 * controller version, and fetches each listed file. Delete, rename and paste commands are sent to
 * the controller and then confirmed by WaitOpFinish, which polls the operation state until
 * success, failure or timeout. The data-item overrides at the end only return fixed codes.
 */
using DralaRa.Util;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class ProjectCollect : DralaRaDataItemBase
    {
        #region Constants

        /// <summary>
        /// Compared against the lower-cased local path, so ".prj" in any letter case marks a path
        /// that names a project file rather than its folder.
        /// </summary>
        private const string PROJECT_CONFIG_FILE_SUFFIX = ".prj";
        #endregion

        #region Constructor and Destructor

        public ProjectCollect()
        {
        }

        /// <summary>
        /// objExParameter is accepted so the creator can pass it, but it is not used.
        /// </summary>
        public ProjectCollect(string strPathCode, string localCode,
            object objExParameter) :
            base(strPathCode, localCode)
        {
        }

        ~ProjectCollect()
        {
        }
        #endregion
        #region Functions

        /// <summary>
        /// Factory that forwards all three arguments to the constructor.
        /// </summary>
        public static DralaRaDataItemBase ProjectCollectCreator(string strPathCode,
            string strLocalCode, object objExParameter)
        {
            return new ProjectCollect(strPathCode, strLocalCode, objExParameter);
        }

        /// <summary>
        /// 拷贝远端文件到本地文件夹
        /// </summary>
        /// <param name="strRemoteDir"></param>
        /// <param name="strLocalDir"></param>
        /// <returns></returns>
        public int CopyFilesFromRemote(string strRemoteDir, string strLocalDir)
        {
            // Runs in stages that each return -1 on failure: check the device is online and that
            // this client holds authority, have the controller write the remote directory listing
            // into loadproject.data in the local folder, parse file names from it, then copy each
            // file. A failure partway through the copy loop leaves the files already copied in
            // place.
            DataSerManage dSvrMgr = RobotController.GetDataSvrManage(GetPathCode());
            // 检查设备是否在线
            if (!dSvrMgr.MIsDevOnline())
            {
                // SetLastErrorCode records the reason, since the return value is -1 for every
                // failure.
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            // 检查是否有控制权
            if (!RobotController.GetAuthority(GetPathCode()))
            {
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }

            // The listing is written into strLocalDir itself, next to the files it names.
            string structFileName = "loadproject.data";

            // 在RC中查找所有插件对应的数据文件
            int iRes = dSvrMgr.MReadSingleLevelDir(strRemoteDir, Path.Combine(strLocalDir, structFileName));
            if (0 != iRes)
                return -1;

            // 读取本地文件
            FileStream fs = File.OpenRead(Path.Combine(strLocalDir, structFileName));
            if (fs == null)
                return -1;

            long iFileLength = fs.Length;
            // At most 32 KB of the listing is read and longer listings are cut, so at most 128
            // names are seen with 256-byte records and at most 512 with 64-byte records.
            byte[] tempBytes = new byte[32 * 1024];
            if (iFileLength > 32 * 1024)
                iFileLength = 32 * 1024;
            try
            {
                fs.Read(tempBytes, 0, (int)iFileLength);
            }
            catch (Exception)
            {
                fs.Close();
                return -1;
            }
            fs.Close();

            int nVersion = 0;
            // The record size depends on the controller version: 16 means 64-byte name records and
            // any other value 256-byte records; nVersion starts at 0, which also selects 256.
            dSvrMgr.MReadVersionInfo(ref nVersion);
            IList<string> fileNameList = new List<string>();
            if (16 == nVersion)
            {// 旧版本控制器结构体大小为64
                // Integer division drops a partial trailing record; for example a 1000-byte
                // listing gives 15 records of 64 bytes and leaves 40 bytes unread.
                uint structCount = (uint)iFileLength / 64;
                for (uint i = 0; i < structCount; ++i)
                {
                    byte[] tempByte = new byte[64];
                    Array.Copy(tempBytes, i * 64, tempByte, 0, 64);
                    string strName = Encoding.UTF8.GetString(tempByte, 0, 64);
                    strName = strName.Trim();
                    if (strName.Length <= 0)
                        continue;
                    // Trim removes whitespace but not the zero padding, so an all-zero record
                    // keeps length 64, passes the length check, becomes empty here, and is then
                    // skipped by the missing-dot test.
                    strName = strName.Trim('\0');
                    if (!strName.Contains(".")) // 不带后缀文件名认为是文件夹，不拷贝
                        continue;
                    fileNameList.Add(strName);
                }
            }
            else
            {
                // Same parsing as the 64-byte branch; a 1000-byte listing here gives 3 records and
                // ignores 232 bytes.
                uint structCount = (uint)iFileLength / 256;
                for (uint i = 0; i < structCount; ++i)
                {
                    byte[] tempByte = new byte[256];
                    Array.Copy(tempBytes, i * 256, tempByte, 0, 256);
                    string strName = Encoding.UTF8.GetString(tempByte, 0, 256);
                    strName = strName.Trim();
                    if (strName.Length <= 0)
                        continue;
                    strName = strName.Trim('\0');
                    if (!strName.Contains(".")) // 不带后缀文件名认为是文件夹，不拷贝
                        continue;
                    fileNameList.Add(strName);
                }
            }

            foreach (string fileName in fileNameList)
            {
                // The remote path is joined with '/', while the local path uses the platform
                // separator through Path.Combine.
                string strRemoteFilePath = strRemoteDir + "/" + fileName;
                string strLocalFilePath = Path.Combine(strLocalDir, fileName);
                // A name that resolves outside strLocalDir, such as one with '..' segments, is
                // skipped rather than failing the whole copy.
                if (!IsPathInsideDir(strLocalDir, strLocalFilePath))
                    continue;

                // The first file that fails to copy aborts the loop with -1.
                if (dSvrMgr.MReadFilePro(strRemoteFilePath, strLocalFilePath) != 0)
                    return -1;
            }
            return 0;
        }

        /// <summary>
        /// Resolves both paths to absolute form and requires the path to start with the base plus
        /// exactly one separator, so for base C:\p the path C:\p\x is accepted while C:\p2\x and
        /// C:\p itself are not. An empty or null base means the current directory, case is ignored,
        /// and any exception during resolution returns false.
        /// </summary>
        private static bool IsPathInsideDir(string strBaseDir, string strPath)
        {
            try
            {
                string strFullBase = Path.GetFullPath(string.IsNullOrEmpty(strBaseDir) ? "." : strBaseDir)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string strFullPath = Path.GetFullPath(strPath);
                return strFullPath.StartsWith(strFullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Registers the Project creator only once; a later call finds it already present and
        /// returns, so creators are not duplicated.
        /// </summary>
        public override void PrepareCreators()
        {
            if (GetManualCretorsCount() > 0)
                return;
            AddChildNodeItemManualCreator(new ChildNodeItemCreator(null,
                new PtrFuncItemCreator(Project.ProjectCreator)));
        }
        public override string CreateChildNodeManually(
            object objParameter, uint u32CreateMode = (uint)CreateMode.CREATE_MODE_OFFLINE)
        {
            // The child list is read before the mode check and used only in the online branch, to
            // reject duplicate short names.
            IList<DralaRaDataItemBase> childNodeList = GetChildNodeItems();
            if (objParameter == null)
                return null;

            // Offline and mockup modes delegate entirely to the base class with the original
            // parameter; only online mode reads the list and copies files.
            if (u32CreateMode == (uint)CreateMode.CREATE_MODE_OFFLINE ||
                u32CreateMode == (uint)CreateMode.CREATE_MODE_MOCKUP)
            {
                return base.CreateChildNodeManually(objParameter, u32CreateMode);
            }
            else if (u32CreateMode == (uint)CreateMode.CREATE_MODE_ONLINE)
            {
                // Online mode expects an IList<string> of at least two items: the path relative to
                // the solution home, then the project name on the controller.
                IList<string> strList = (IList<string>)objParameter;
                if (strList.Count < 2) return null;
                RobotController controller = RobotController.GetControllerItemOnPath(GetPathCode());
                if (controller == null) return null;

                //当前路径
                string projLocalDir = Path.Combine(controller.GetSolutionHomeDir(), strList[0]);
                //工程名
                string projectName = strList[1];
                string strLower = projLocalDir.ToLower();
                // When the path names a .prj file, everything from the last backslash on is
                // dropped, so home\a\demo.prj becomes home\a; only a backslash is searched for.
                if (strLower.Contains(PROJECT_CONFIG_FILE_SUFFIX))
                {
                    int iIndex = projLocalDir.LastIndexOf("\\");
                    // 获取文本文件后缀名，取得工程的目录名
                    projLocalDir = projLocalDir.Substring(0, iIndex);
                }

                // A name with a backslash is rejected without setting an error code, while one
                // containing ".pro" sets LOAD_PROJECT_DIR_NOT_FOUND.
                if (projectName.Contains("\\"))
                    return null;
                if (projectName.Contains(".pro"))
                {
                    SetLastErrorCode(ErrorCode.LOAD_PROJECT_DIR_NOT_FOUND);
                    return null;
                }
                unsafe
                {
                    // A single trailing separator is removed by taking a shorter copy of the string.
                    if (projectName.Length > 0 && (projectName[projectName.Length - 1] == '/'
                        || projectName[projectName.Length - 1] == '\\'))
                        projectName = projectName.Substring(0, projectName.Length - 1);
                    if (projLocalDir.Length > 0 && (projLocalDir[projLocalDir.Length - 1] == '/'
                        || projLocalDir[projLocalDir.Length - 1] == '\\'))
                        projLocalDir = projLocalDir.Substring(0, projLocalDir.Length - 1);
                }
                string strProjShortName = null;
                // 找最后一个"/"标记从而计算出项目名称
                int index = projectName.LastIndexOf("/");
                if (index < 0)
                {
                    strProjShortName = projectName;
                }
                else
                {
                    // For "a/b" this yields "b". A name ending in "//" still ends in '/' after the
                    // trim above, so its empty last element becomes the short name.
                    string[] shortNames = projectName.Split("/".ToCharArray());
                    if (shortNames.Length > 1)
                    {
                        strProjShortName = shortNames[shortNames.Length - 1];
                    }
                }
                if (strProjShortName == null) return null;
                // The remote folder keeps the full project name, including any '/' segments, under
                // /robot/TeachProgram/.
                string projRemoteDir = Path.Combine("/robot/TeachProgram/", projectName);

                // 检查工程名是否已存在
                foreach (DralaRaDataItemBase item in childNodeList)
                {
                    if (item == null)
                        continue;
                    Project project = (Project)item;
                    if (project != null && project.GetProjectName().Equals(strProjShortName))
                    {
                        SetLastErrorCode(ErrorCode.PROJECT_NAME_EXIST);
                        return null;
                    }
                }

                // The local folder is created before the copy so the listing file and copied files
                // have a place to land.
                if (!Directory.Exists(projLocalDir))
                    Directory.CreateDirectory(projLocalDir);
                // The child node is created only when the copy succeeded.
                if (CopyFilesFromRemote(projRemoteDir, projLocalDir) != 0)
                    return null;

                // The base creates the child from strList[0], the relative path, not from the
                // project name.
                string retPathCode = base.CreateChildNodeManually(strList[0], u32CreateMode);
                if (retPathCode == null)
                    return null;
                return retPathCode;
            }

            // Any other create mode returns null.
            return null;
        }

        public override uint NodeItemType()
        {
            return (uint)ITEM_NODE_TYPE.TYPE_NODE_PROJECT;
        }

        public override string PastChildNode()
        {
            // Returns null whether or not a copied path code is set.
            if (g_strCopiedChildNodePathCode == null)
                return null;

            string retPathCode = null;

            return retPathCode;
        }

        public override int Command(uint u32Command, object objParameters, uint u32XqtMode)
        {
            int iRet = -1;
            // A 0 result from the base returns at once; otherwise COPY_PROJECT, PAST_PROJECT and
            // unknown commands return whatever the base returned.
            iRet = base.Command(u32Command, objParameters, u32XqtMode);
            if (iRet == 0)
                return iRet;

            switch ((CommandType)u32Command)
            {
                case CommandType.COPY_PROJECT:
                case CommandType.PAST_PROJECT:
                    break;
                case CommandType.DELETE_PROJECT_IN_RC:
                    // A non-string parameter becomes null through 'as', which DeleteProject
                    // rejects with -1.
                    iRet = DeleteProject(objParameters as string);
                    break;
                case CommandType.RENAME_PROJECT_IN_RC:
                    iRet = RenameProject(objParameters);
                    break;
                case CommandType.PASTE_PROJECT_IN_RC:
                    iRet = PasteProject(objParameters);
                    break;
            }
            return iRet;
        }

        /// <summary>
        /// 删除工程
        /// </summary>
        /// <param name="projectName">工程名字</param>
        /// <returns>-1：设备离线或下发删除操作失败 0：成功</returns>
        private int DeleteProject(string projectName)
        {
            // Checks run in order: blank name, device online, control authority; each failure
            // after the first logs a message and returns -1 before anything is sent. A sent
            // request is confirmed by WaitOpFinish, and any exception is logged and mapped to -1.
            DataSerManage dSvrMgr = RobotController.GetDataSvrManage(GetPathCode());
            try
            {
                if (string.IsNullOrWhiteSpace(projectName))
                    return -1;
                // 检查设备是否在线
                if (!dSvrMgr.MIsDevOnline())
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("设备离线"));
                    return -1;
                }
                // 检查是否有控制权
                if (!RobotController.GetAuthority(GetPathCode()))
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("控制权不符"));
                    return -1;
                }
                int iRet = dSvrMgr.MWriteDeleteProject(projectName);
                if (iRet != 0)
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("删除工程操作失败，通讯发生异常"));
                    return -1;
                }
                iRet = WaitOpFinish(OpType.Delete);
                if (iRet == 0)
                {
                    // Success is logged only on a 0 result; every failing path of WaitOpFinish has
                    // already logged its own message.
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("删除工程{0}成功").Replace("{0}", projectName));
                }
                return iRet;
            }
            catch (Exception ex)
            {
                MLog.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 重命名工程
        /// </summary>
        /// <param name="paramObj">参数{工程名，待修改的工程名}</param>
        /// <returns>-1：设备离线或下发重命名操作失败 0：成功</returns>
        private int RenameProject(object paramObj)
        {
            // The parameter must be an object[] of exactly two entries, the current name then the
            // new name; a non-string entry becomes null and is caught by the blank check.
            object[] paramArr = paramObj as object[];
            if (paramArr == null || paramArr.Length != 2)
                return -1;
            string projectName = paramArr[0] as string;
            string reNameTo = paramArr[1] as string;
            RobotController robotCon = RobotController.GetControllerItemOnPath(GetPathCode());
            DataSerManage dSvrMgr = RobotController.GetDataSvrManage(GetPathCode());
            try
            {
                // 检查设备是否在线
                if (!dSvrMgr.MIsDevOnline())
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("设备离线"));
                    return -1;
                }
                // 检查是否有控制权
                if (!RobotController.GetAuthority(GetPathCode()))
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("控制权不符"));
                    return -1;
                }
                // The name check follows the online and authority checks, so an offline device
                // reports offline even for blank names.
                if (string.IsNullOrWhiteSpace(projectName) || string.IsNullOrWhiteSpace(reNameTo))
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("重命名工程传输传入参数为空"));
                    return -1;
                }
                int iRet = dSvrMgr.MWriteReNameProject(projectName, reNameTo);
                if (iRet != 0)
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("重命名工程状态读取通讯异常"));
                    return -1;
                }
                iRet = WaitOpFinish(OpType.Rename);
                if (iRet == 0)
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("工程{0}重命名为{1}成功").Replace("{0}", projectName).Replace("{1}", reNameTo));
                }
                return iRet;
            }
            catch (Exception ex)
            {
                MLog.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 粘贴工程
        /// </summary>
        /// <param name="paramObj">粘贴参数{粘贴的源工程名称、粘贴后的工程名称}</param>
        /// <returns>-1：设备离线或下发粘贴操作失败 0：成功</returns>
        private int PasteProject(object paramObj)
        {
            // Same two-entry layout as RenameProject: the source project name, then the name for
            // the pasted copy.
            object[] paramArr = paramObj as object[];
            if (paramArr == null || paramArr.Length != 2)
                return -1;
            string WaitPasteName = paramArr[0] as string;
            string pasteTo = paramArr[1] as string;
            RobotController robotCon = RobotController.GetControllerItemOnPath(GetPathCode());
            DataSerManage dSvrMgr = RobotController.GetDataSvrManage(GetPathCode());
            try
            {
                // 检查设备是否在线
                if (!dSvrMgr.MIsDevOnline())
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("设备离线"));
                    return -1;
                }
                // 检查是否有控制权
                if (!RobotController.GetAuthority(GetPathCode()))
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("控制权不符"));
                    return -1;
                }
                if (string.IsNullOrWhiteSpace(WaitPasteName) || string.IsNullOrWhiteSpace(pasteTo))
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("粘贴工程传输传入参数为空"));
                    return -1;
                }
                // The paste request is sent once, and WaitOpFinish then polls with OpType.Paste
                // for its outcome.
                int iRet = dSvrMgr.MWritePasteProject(WaitPasteName, pasteTo);
                if (iRet != 0)
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("粘贴工程状态读取通讯异常"));
                    return -1;
                }
                iRet = WaitOpFinish(OpType.Paste);
                if (iRet == 0)
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, DTOTools.GTR("工程{0}粘贴为{1}成功").Replace("{0}", WaitPasteName).Replace("{1}", pasteTo));
                }
                return iRet;
            }
            catch (Exception ex)
            {
                MLog.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 操作结果枚举
        /// </summary>
        public enum OpResult
        {
            /// <summary>
            /// Values match the states read back by MReadProjectOpState; WaitOpFinish keeps polling
            /// on Working and also on Default or any other unlisted value.
            /// </summary>
            Working = -1,       //控制器已接受指令，并按照指令要求进行工程处理
            Fail = -10,         //控制器操作工程失败
            Success = 1,        //控制器操作工程成功
            Default = 0,        //初始默认状态，无操作
        }

        /// <summary>
        /// 操作类型枚举
        /// </summary>
        public enum OpType
        {
            /// <summary>
            /// 新建工程
            /// </summary>
            New = 0,
            /// <summary>
            /// 删除工程
            /// </summary>
            Delete = 1,
            /// <summary>
            ///  重命名工程
            /// </summary>
            Rename = 2,
            /// <summary>
            /// 粘贴工程
            /// </summary>
            Paste = 3
        }

        /// <summary>
        /// 获取所有操作的名称。
        /// <example>
        /// 例如：OpNameDict[OpType.Delete] 返回 “删除工程”。
        /// </example>
        /// </summary>
        public static readonly IDictionary<OpType, string> OpNameDict = new Dictionary<OpType, string>()
        {
            { OpType.Delete, DTOTools.GTR("删除工程") },
            { OpType.New, DTOTools.GTR("新建工程") },
            { OpType.Paste, DTOTools.GTR("粘贴工程") },
            { OpType.Rename, DTOTools.GTR("重命名工程") },
        };

        /// <summary>
        /// 阻塞线程查询控制器端工程操作结果
        /// </summary>
        /// <param name="optype">操作类型</param>
        /// <returns>0：成功 -1：失败及通讯发生异常等</returns>
        private int WaitOpFinish(OpType optype)
        {
            // OpNameDict holds all four OpType values, so the lookup succeeds for any defined
            // operation; the name prefixes each log message below.
            string opName = OpNameDict[optype];
            RobotController robotCon = RobotController.GetControllerItemOnPath(GetPathCode());
            DataSerManage dSvrMgr = RobotController.GetDataSvrManage(GetPathCode());
            //先休眠防止未完成
            System.Threading.Thread.Sleep(50);
            //retState操作结果
            short retState = 0;
            //访问控制器次数
            int iCount = 0;
            int iRet = 0;
            // After the first 50 ms wait, each read either ends the loop with Success (0), Fail or
            // a read error (-1), or counts one try. The eleventh unresolved read makes iCount 11
            // and times out, after 11 sleeps of 50 ms, about 550 ms plus read time, blocking the
            // calling thread throughout.
            while (true)
            {
                iRet = dSvrMgr.MReadProjectOpState((int)optype, ref retState);
                //0成功;
                if (iRet != 0)
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, opName + DTOTools.GTR("状态读取通讯异常"));
                    return -1;
                }
                //-1正在处理，
                if (retState == (int)OpResult.Working)
                {
                }
                else
                {
                    //-10失败
                    if (retState == (int)OpResult.Fail)
                    {
                        MLog.PrintMsg(M_PRINT_TYPE.MSG, opName + DTOTools.GTR("控制器执行失败"));
                        return -1;
                    }
                    else if (retState == (int)OpResult.Success)  // 1为成功
                    {
                        return 0;
                    }
                }
                iCount++;
                if (iCount > 10)
                {
                    MLog.PrintMsg(M_PRINT_TYPE.MSG, opName + DTOTools.GTR("超时"));
                    return -1;
                }
                System.Threading.Thread.Sleep(50);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The data-item overrides below do no work: the four data calls return 0 and SaveData
        /// returns 1.
        /// </summary>
        public override int Refresh(object objParameter)
        {
            return 0;
        }

        public override int Write(object objParameter)
        {
            return 0;
        }

        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            return 0;
        }

        public override int GetData(ref object objData, uint u32ParameterId,
            object objExtParameters)
        {
            return 0;
        }
        public override int SaveData(string strPathCode)
        {
            return 1;
        }
        #endregion
    }
}
