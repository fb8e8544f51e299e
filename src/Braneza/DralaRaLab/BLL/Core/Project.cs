/*
 * Manages one local project folder that holds a .prj settings file and .pro program files, and
 * keeps an in-memory list of those program file names. Local actions change the folder and the
 * list: create, delete, copy and paste, rename and load. Remote actions use the DataSerManage
 * found by this item's path code. They read the project folder from the controller, upload
 * programs and start a compile, or send data and program files over FTP and then issue a sync
 * command. SetData, GetData and Command look up a parameter or command id and call the matching
 * method. Most remote paths first check that the device is online and that authority is granted;
 * if not, they set a last error code and return -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Braneza.DralaRaLab.BLL.Helper;
using System.Windows.Forms;
using System.IO;
using MelraLia;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using System.Threading;
using System.Xml.Serialization;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Overrides the data, refresh, write, command, clear and delete hooks of DralaRaDataItemBase.
    /// The path code passed to the base is the key for every RobotController lookup in this class,
    /// so two Project objects with the same path code talk to the same controller.
    /// </summary>
    public class Project : DralaRaDataItemBase
    {
        /// <summary>
        /// Static, so every Project shares it. CopyProgramFile stores a full local path here and
        /// PastProgramFile reads it, which lets a file copied in one project be pasted into
        /// another. Null or empty means there is nothing to paste.
        /// </summary>
        public static string g_strCopiedFilePath = null;
        /// <summary>
        /// Holds bare file names, not paths, of the project's program files. A FILE_LIST read
        /// rebuilds it from disk, and create, paste, load and Refresh append to it. Write walks it
        /// to decide what to upload. It stays null if the constructor returns early.
        /// </summary>
        private IList<string> _listProgramFileList;
        /// <summary>
        /// Names of files in the project's Data folder that are uploaded when sync flag index 2 is
        /// set. SetData with ROBOT_POINT_FILES_TEMP replaces the whole list.
        /// </summary>
        private IList<string> _robPointFileListTemp;

        private string _strProjectName = null;
        /// <summary>
        /// Holds the folder that contains the .prj file, not the path of the .prj file itself;
        /// every local path in this class is combined from it.
        /// </summary>
        private string _strProjectFullPath = null;
        private UInt32 _u32ProjectType = 0;

        /// <summary>
        /// Sets the byte width of one fixed-size entry in the directory listing that Refresh parses
        /// when the version value it reads is not SynFlagsCount.
        /// </summary>
        private const int DIR_STRING_LEN = 256;
        private const string PROJECT_CONFIG_FILE_SUFFIX = ".prj";

        public const string ERTypeNo = "4";
        /// <summary>
        /// Builds a header block with placeholders {0} for version, {1} for time and {2} for robot
        /// name; each line ends in CRLF.
        /// </summary>
        public const string ProgramFileFormatString = "ProgramInfo\r\n    Version = \"{0}\"\r\n    Time = \"{1}\"\r\n    RobotName = \"{2}\"\r\nEndProgramInfo\r\n";
        /// <summary>
        /// Marker pairs that CreateProgramFile writes after the header: Start/End for a task entry
        /// file, Func/EndFunc for an ordinary file, Trap/EndTrap for an interrupt file. Each marker
        /// ends in CRLF, so a pair is written back to back with an empty body between.
        /// </summary>
        private const string PROGRAMFILE_START_MARK = "Start;\r\n";
        private const string PROGRAMFILE_END_MARK = "End;\r\n";
        private const string PROGRAMFILE_FUNC_MARK = "Func func1()\r\n";
        private const string PROGRAMFILE_END_FUNC_MARK = "EndFunc;\r\n";
        private const string PROGRAMFILE_TRAP_MARK = "Trap TrapFunc()\r\n";
        private const string PROGRAMFILE_END_TRAP_MARK = "EndTrap;\r\n";
        /// <summary>
        /// Write compares this with each name in lower case, so "Main.PRO" also matches. That file
        /// is uploaded after all the others and its remote path is registered with the device.
        /// </summary>
        public const string DEFAULT_MAIN_PROGRAM_FILE_NAME = "main.pro";
        public const string RemoteTmpDefaultFolderName = "RobDefaultProjectFolder";
        public const string DataFolderName = "Data";
        /// <summary>
        /// Sets the required length of the sbyte flag array passed to the sync methods. Refresh
        /// also compares it with the version value it reads, to choose the 64-byte listing layout.
        /// </summary>
        public const int SynFlagsCount = 16;

        /// <summary>
        /// The parameter must be the .prj path. With null, or with a path that does not contain
        /// ".prj", the object keeps no name, no path and no lists. Otherwise the folder and an
        /// empty .prj file are created if missing. Example: "C:\p\Demo\Demo.prj" gives the folder
        /// "C:\p\Demo" and the name "Demo".
        /// </summary>
        public Project(string strPathCode, string strLocalCode, object objParameter)
            : base(strPathCode, strLocalCode)
        {
            if (null == objParameter)
                return;
            // This is a direct cast, so a parameter that is not a string throws
            // InvalidCastException instead of returning.
            string strConfigFilePath = (string)objParameter;
            // This is a substring test, not an extension test. "a.prj.bak" passes, and
            // GetFileNameWithoutExtension then gives the name "a.prj".
            if (false == strConfigFilePath.Contains(PROJECT_CONFIG_FILE_SUFFIX))
                return;
            _strProjectFullPath = Path.GetDirectoryName(strConfigFilePath);
            _strProjectName = Path.GetFileNameWithoutExtension(strConfigFilePath);
            if (false == Directory.Exists(_strProjectFullPath))
                Directory.CreateDirectory(_strProjectFullPath);
            if(false == File.Exists(strConfigFilePath))
                File.Create(strConfigFilePath).Close();
            _listProgramFileList = new List<string>();
            _robPointFileListTemp = new List<string>();
            _robPointFileListTemp.Clear();
        }
        ~Project()
        {
        }

        /// <summary>
        /// 获取工程名称
        /// </summary>
        /// <returns></returns>
        public string GetProjectName()
        {
            return _strProjectName;
        }

        /// <summary>
        /// 获取工程类型
        /// </summary>
        /// <returns></returns>
        public UInt32 GetProjectType()
        {
            return _u32ProjectType;
        }

        /// <summary>
        /// 设置工程类型
        /// </summary>
        /// <param name="u32Type"></param>
        /// <returns></returns>
        public void SetProjectType(UInt32 u32Type)
        {
            _u32ProjectType = u32Type;
        }

        /// <summary>
        /// 设置工程名称
        /// </summary>
        /// <param name="strProjectName"></param>
        /// <returns></returns>
        public void SetProjectName(string strProjectName)
        {
            // Renames only the .prj file inside the current folder; the folder keeps its own name.
            // A null argument throws at Equals. If a .prj with the new name already exists,
            // File.Move throws before the field changes. If the old .prj is missing, only the name
            // field changes.
            if (!strProjectName.Equals(_strProjectName))
            {
                string strNewProjectConfigFile = Path.Combine(GetCurProjectPath(), strProjectName + PROJECT_CONFIG_FILE_SUFFIX);
                string strOldProjectConfigFile = Path.Combine(GetCurProjectPath(), _strProjectName + PROJECT_CONFIG_FILE_SUFFIX);
                if(File.Exists(strOldProjectConfigFile))
                    File.Move(strOldProjectConfigFile, strNewProjectConfigFile);
                _strProjectName = strProjectName;
            }
        }

        /// <summary>
        /// 工程创建器
        /// </summary>
        /// <param name="strPathCode"></param>
        /// <param name="strLocalCode"></param>
        /// <param name="objExParameter"></param>
        /// <returns></returns>
        public static DralaRaDataItemBase ProjectCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new Project(strPathCode, strLocalCode, objExParameter);
        }

        /// <summary>
        /// 设置实体数据
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="u32ParameterId"></param>
        /// <param name="objExtParameters"></param>
        /// <returns></returns>
        public override int SetData(object objData, UInt32 u32ParameterId, object objExtParameters)
        {
            int nRet = 0;
            // objData is cast directly. FILE_LIST and ROBOT_POINT_FILES_TEMP need a List<string>,
            // which is stored by reference, so the caller's later edits show here. PROJECT_TYPE
            // needs a boxed uint; a boxed int throws. Unknown ids return -1.
            switch ((ProjectParaType)u32ParameterId)
            {
                case ProjectParaType.FILE_LIST:
                    _listProgramFileList = (List<string>)objData;
                    break;
                case ProjectParaType.ROBOT_POINT_FILES_TEMP:
                    _robPointFileListTemp = (List<string>)objData;
                    break;
                case ProjectParaType.PROJECT_NAME:
                    string strProjectName = objData.ToString();
                    SetProjectName(strProjectName);
                    break;
                case ProjectParaType.PROJECT_TYPE:
                    uint u32ProejctType = (uint)objData;
                    SetProjectType(u32ProejctType);
                    break;
                case ProjectParaType.DownloadProjectInfoFile:
                    // This id ignores objData and sends the local .prj file to the controller over
                    // FTP. It returns 0 or one of the negative codes from UploadProjectInfoFile.
                    nRet = UploadProjectInfoFile();
                    break;
                default:
                    nRet = -1;
                    break;
            }
            return nRet;
        }

        /// <summary>
        /// 获取当前工程在本地的路径
        /// </summary>
        public string GetCurProjectPath()
        {

            return _strProjectFullPath;
        }

        /// <summary>
        /// Rebuilds the list from files directly in the project folder; subfolders are not
        /// searched. The test is a substring match on the trimmed, lower-cased name, so "A.PRO",
        /// "x.prog" and "b.pro.bak" all count, and the stored name keeps its original case. A
        /// missing folder throws DirectoryNotFoundException.
        /// </summary>
        public void RefreshLocalFileList()
        {
            string strProjectPath = GetCurProjectPath();
            DirectoryInfo theFolder = new DirectoryInfo(strProjectPath);
            if (false == theFolder.Exists)
            {
                throw new DirectoryNotFoundException("project directory does not exist or could not be found: " + strProjectPath);
            }
            // The list is cleared only after the folder check passes, so when that check throws,
            // the previous contents remain.
            _listProgramFileList.Clear();
            FileInfo[] filelist = theFolder.GetFiles();
            foreach (FileInfo File in filelist)
            {
                string strFileName = File.Name;
                strFileName = strFileName.Trim();
                strFileName = strFileName.ToLower();
                if (strFileName.Contains(".pro"))
                    _listProgramFileList.Add(File.Name);
            }
        }

        /// <summary>
        /// 读取工程信息
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="u32ParameterId"></param>
        /// <param name="objExtParameters"></param>
        /// <returns></returns>
        public override int GetData(ref object objData, UInt32 u32ParameterId, object objExtParameters)
        {
            int nRet = 0;
            switch ((ProjectParaType)u32ParameterId)
            {
                case ProjectParaType.FILE_LIST:
                    // Rescans disk first, then returns the internal list object itself, not a
                    // copy, so changes the caller makes also change this project's list.
                    RefreshLocalFileList();
                    objData = _listProgramFileList;
                    break;
                case ProjectParaType.PROJECT_NAME:
                    objData = _strProjectName;
                    break;
                case ProjectParaType.DIRECTORY:
                    objData = GetCurProjectPath();
                    break;
                case ProjectParaType.PROJECT_TYPE:
                    objData = _u32ProjectType;
                    break;
                default:
                    nRet = -1;
                    break;
            }
            return nRet;
        }

        /// <summary>
        /// 下载工程
        /// </summary>
        /// <param name="objParameter"></param>
        /// <returns></returns>
        public override int Refresh(object objParameter)
        {
            // Pulls the project from the controller. The data service writes a listing of the
            // remote project folder into a local file, projectleveldir.data. This method parses
            // its fixed-width entries and downloads each entry that contains a dot into the
            // project folder, appending it to the list. It returns -1 if the device is offline,
            // authority is refused, the listing fails, any download fails, or an exception is
            // thrown.
            DataSerManage theDataSerMange = RobotController.GetDataSvrManage(GetPathCode());
            if (false == theDataSerMange.MIsDevOnline())
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            if (false == RobotController.GetAuthority(GetPathCode()))
            {
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }
            // Remote projects live under /robot/TeachProgram/<project name>. Write, SetMainProgram
            // and the sync command build the same prefix.
            string strRemoteProjectPath = "/robot/TeachProgram/" + _strProjectName;
            string strFileShareTempFile = "projectleveldir.data";
            // The listing file is written into the project folder itself. Its name has no ".pro",
            // so RefreshLocalFileList does not list it.
            if (theDataSerMange.MReadSingleLevelDir(strRemoteProjectPath, Path.Combine(GetCurProjectPath(),strFileShareTempFile)) != 0)
                return -1;
            try
            {
                FileStream theReadStream = File.OpenRead(Path.Combine(GetCurProjectPath(), strFileShareTempFile));
                Int64 bufLen = theReadStream.Length;
                byte[] pu8Buffer = new byte[bufLen];
                try
                {
                    theReadStream.Read(pu8Buffer, 0, (int)bufLen);
                }
                catch (Exception) { theReadStream.Close(); return -1; }
                theReadStream.Close();
                Int32 flag = 0;
                // The return value is not checked. flag starts at 0, so unless this call sets it
                // to 16, the 256-byte layout below is used.
                theDataSerMange.MReadVersionInfo(ref flag);
                IList<string> listProNames = new List<string>();
                if (SynFlagsCount == flag)
                {
                    // Integer division gives the entry count. For example, 640 bytes gives 10
                    // entries of 64 bytes; a trailing partial entry is ignored.
                    uint loopCount = (uint)bufLen / 64;
                    for (uint i = 0; i < loopCount; i++)
                    {
                        byte[] DirString = new byte[64];
                        System.Array.Copy(pu8Buffer, i * 64, DirString, 0, 32);
                        string strDir = System.Text.Encoding.UTF8.GetString(DirString, 0, 64);
                        // Trim() removes whitespace but not NUL. An all-NUL entry therefore still
                        // has length 64 here. The NUL trim below empties it, and it then fails the
                        // dot test.
                        strDir = strDir.Trim();
                        if (strDir.Length <= 0)
                            continue;
                        strDir = strDir.Trim(new char[1] { (Char)0 });
                        // Strips the remote folder prefix, so "/robot/TeachProgram/Demo/main.pro"
                        // becomes "main.pro". Entries without a dot are dropped; the parse appears
                        // to treat them as subfolders.
                        strDir = strDir.Replace(strRemoteProjectPath + "/", "");
                        if (strDir.Contains("."))
                            listProNames.Add(strDir);
                    }
                }
                else
                {
                    // Uses the same parse with 256-byte entries, so a 1024-byte listing gives 4
                    // entries.
                    uint loopCount = (uint)bufLen / DIR_STRING_LEN;
                    for (uint i = 0; i < loopCount; i++)
                    {
                        byte[] DirString = new byte[DIR_STRING_LEN];
                        System.Array.Copy(pu8Buffer, i * DIR_STRING_LEN, DirString, 0, DIR_STRING_LEN);
                        string strDir = System.Text.Encoding.UTF8.GetString(DirString, 0, DIR_STRING_LEN);
                        strDir = strDir.Trim();
                        if (strDir.Length <= 0)
                            continue;
                        strDir = strDir.Trim(new char[1] { (Char)0 });
                        strDir = strDir.Replace(strRemoteProjectPath + "/", "");
                        if (strDir.Contains("."))
                            listProNames.Add(strDir);
                    }
                }

                // An empty remote folder counts as success, and the local list is left as it was.
                if (listProNames.Count <= 0)
                    return 0;
                foreach (var subStr in listProNames)
                {
                    //利用C#字符串的特性对结尾的\为转义字符进行区分，如果下载的文件在根目录则处理为R”/robot/main.pro“(斜杠)，如果下载的文件在项目目录下则为R"/robot/jjj\main.pro"（反斜杠）
                    string fileShareProgRemotePath = Path.Combine(strRemoteProjectPath + "/", subStr);
                    string localProgPath = Path.Combine(GetCurProjectPath(), subStr);
                    // A name that resolves outside the project folder, such as "..\x.pro", is
                    // skipped without error, so it is neither written nor listed.
                    if (!IsInsideProjectFolder(localProgPath))
                        continue;
                    if (theDataSerMange.MReadFilePro(fileShareProgRemotePath, localProgPath) != 0)
                        return -1;
                    // Appends without checking for duplicates. A name already listed before the
                    // download appears twice until the next FILE_LIST read rebuilds the list.
                    _listProgramFileList.Add(subStr);
                }
            }
            catch (Exception )
            {
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// Normalises both paths with GetFullPath and compares them case-insensitively, with the
        /// base path ending in one separator. So "C:\p\Demo2\x" is not treated as inside
        /// "C:\p\Demo", and the project folder itself is not treated as inside. A null or empty
        /// project path is resolved against the current directory.
        /// </summary>
        private bool IsInsideProjectFolder(string strPath)
        {
            string strBase = GetCurProjectPath();
            if (string.IsNullOrEmpty(strBase))
                strBase = ".";
            strBase = Path.GetFullPath(strBase).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(strPath).StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Lists the controller's directory contents and, ignoring entries with a dot, compares
        /// each trimmed name (whitespace and NUL removed) with the project name, not with the
        /// argument. On a match it sets REMOTE_DIRECTORY_EXIST but returns 0, so callers carry on.
        /// Otherwise it returns the result of the data service's create call. A null service or
        /// null listing gives -1.
        /// </summary>
        private int CreateRemoteDirectory(string strRemoteDirectory)
        {
            DataSerManage theDataSerManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == theDataSerManage)
                return -1;
            IList<string> theDirectoryList = Braneza.DralaRaLab.BLL.Core.Command.BrowseControllerDirContents(GetPathCode(),null);
            if (null == theDirectoryList)
            {
                return -1;
            }
            bool bExist = false;
            if (theDirectoryList.Count > 0)
            {
                foreach (var filenameTemp in theDirectoryList)
                {
                    if (filenameTemp.Contains("."))
                        continue;
                    string filename = filenameTemp.Trim();
                    filename = filename.Trim(new char[] { (char)(0) });
                    string curProjecName = GetProjectName().Trim();
                    if (filename.Equals(curProjecName))
                    {
                        bExist = true;
                        break;
                    }
                }
            }
            if (bExist)
            {
                SetLastErrorCode(ErrorCode.REMOTE_DIRECTORY_EXIST);
                return 0;
            }
            return theDataSerManage.MCreateDir(strRemoteDirectory);
        }

        /// <summary>
        /// 上传工程
        /// </summary>
        public override int Write(object objParameter)
        {
            // Uploads the listed program files to the remote project folder, with main.pro last,
            // then starts a compile. The order is: online check, authority check, mode must be 1,
            // stop motion (a failure is recorded but does not stop the upload), refuse if the
            // transfer flag reads 1, set the quit flag, ensure the remote folder exists, upload,
            // write sub-program mark 0, set the transfer flag to 1, then poll.
            DataSerManage theDataSerMange = RobotController.GetDataSvrManage(GetPathCode());
            if (false == theDataSerMange.MIsDevOnline())
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            if (false == RobotController.GetAuthority(GetPathCode()))
            {
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }

            int theMode = RobotController.GetCurMode(GetPathCode());
            // Only mode 1 is accepted here. The sync methods instead reject only mode 2, so those
            // modes may allow a sync but not an upload.
            if (1 != theMode)
            {
                SetLastErrorCode(ErrorCode.DOWNLOAD_FILEMODE);
                return -1;
            }

            int revalue = theDataSerMange.MStopMove(0);
            if (revalue != 0)
            {
                SetLastErrorCode(ErrorCode.FAIL_TO_STOPMOVE);
            }
            // Starts at 1, so the check below refuses the upload unless the read reports a value
            // other than 1.
            short compileFlag = 1;
            theDataSerMange.MReadTransforFileFlag(ref compileFlag);
            if (1 == compileFlag)
            {
                SetLastErrorCode(ErrorCode.COMPILE_IN_PROCESS);
                return -1;
            }

            theDataSerMange.MWriteQuitFileFlag(1);
            if (CreateRemoteDirectory("/robot/TeachProgram/" + _strProjectName) != 0)
                return -1;
            Boolean isExistMainFile = false;
            string DefaultMainProgramRemotePath = null;
            // Uses the in-memory list as it stands, without a rescan. Files added to the folder
            // since the last FILE_LIST read or list change are not uploaded.
            foreach (var fileName in _listProgramFileList)
            {
                if (fileName.ToLower().Equals(DEFAULT_MAIN_PROGRAM_FILE_NAME))
                {
                    isExistMainFile = true;
                    DefaultMainProgramRemotePath = fileName;
                }
                else
                {
                    string fileShareProgLocalPath = Path.Combine(GetCurProjectPath(), fileName);
                    //利用C#字符串的特性对结尾的\为转义字符进行区分，如果下载的文件在根目录则处理为R”/robot/main.pro“(斜杠)，如果下载的文件在项目目录下则为R"/robot/jjj\main.pro"（反斜杠）
                    string fileShareProgRemotePath = Path.Combine("/robot/TeachProgram/" + _strProjectName + @"/", fileName);
                    // The result of each upload is ignored, so a failed upload of an ordinary file
                    // does not stop the rest or change the return value.
                    theDataSerMange.MWriteFilePro(fileShareProgLocalPath, fileShareProgRemotePath);
                }
            }
            if (isExistMainFile)
            {
                //写主程序，编译工程
                string fileShareProgLocalPath = Path.Combine(GetCurProjectPath(), DefaultMainProgramRemotePath);
                string fileShareProgRemotePath = Path.Combine("/robot/TeachProgram/" + _strProjectName + @"/", DefaultMainProgramRemotePath);
                theDataSerMange.MWriteFilePro(fileShareProgLocalPath, fileShareProgRemotePath);
                // Only the main program's remote path is registered with the device. With no
                // main.pro in the list, this step and its upload are skipped.
                theDataSerMange.MWriteFileNameForDev(fileShareProgRemotePath);
            }
            // These two writes start the compile; Build uses the same pair without the upload.
            int nRet = theDataSerMange.MWriteSubProgMark(0);
            if (nRet != 0) return -1;
            nRet = theDataSerMange.MWriteTransforFileFlag(1);
            if (nRet != 0) return -1;
            compileFlag = 1;
            // Polls every 100 ms at most 10 times, about one second. The method returns 0 whether
            // or not the flag has cleared, and no compile result is read.
            int compileTimeout = 10;
            while (1 == compileFlag)
            {
                Thread.Sleep(100);
                theDataSerMange.MReadTransforFileFlag(ref compileFlag);
                if (--compileTimeout <= 0)
                {
                    break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the same constant type code for every Project instance.
        /// </summary>
        public override UInt32 NodeItemType()
        {
            return 0x11010000u;
        }

        /// <summary>
        /// 编译工程
        /// </summary>
        /// <returns></returns>
        public int Build()
        {
            // Starts a compile of whatever is already on the controller, with the same online and
            // authority checks as Write. Unlike Write, it does not check the mode or the busy flag
            // and does not wait. It returns the result of the transfer-flag write.
            DataSerManage theDataSerMange = RobotController.GetDataSvrManage(GetPathCode());
            if (false == theDataSerMange.MIsDevOnline())
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            if (false == RobotController.GetAuthority(GetPathCode()))
            {
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }
            int nRet = theDataSerMange.MWriteSubProgMark(0);
            if (nRet != 0) return -1;
            return theDataSerMange.MWriteTransforFileFlag(1);
        }

        /// <summary>
        /// 添加进缓存
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public int CopyProgramFile(string strFileName)
        {
            // Only records the full path. It does not check that the file exists, and the file is
            // read at paste time, so edits made before pasting are included.
            g_strCopiedFilePath = Path.Combine(GetCurProjectPath(), strFileName);
            return 0;
        }
        /// <summary>
        /// 检查文件名是否重复
        /// </summary>
        public bool CheckFileExist(string strFileName)
        {
            // Compares exactly and case-sensitively against the in-memory list, not the disk. A
            // file on disk that is missing from the list is not detected.
            foreach (var File in _listProgramFileList)
            {
                if (File.Equals(strFileName))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Prepends "new" until the name is free in the list. Example: with "a.pro" and "newa.pro"
        /// both listed, "a.pro" becomes "newnewa.pro". A free name is left unchanged.
        /// </summary>
        public void CorrectFileName(ref string strFileName)
        {
            if (!CheckFileExist(strFileName))
                return;
            string strTemp = strFileName;
            while (true)
            {
                strTemp = "new" + strTemp;
                if (!CheckFileExist(strTemp))
                {
                    break;
                }
            }
            strFileName = strTemp;
        }

        /// <summary>
        /// 创建程序文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public int CreateProgramFile(string strFileName,bool isTaskEnterFile,bool isInterruptPro)
        {
            // Creates the file with a header from ProgramInfoData followed by one marker pair.
            // isInterruptPro takes precedence over isTaskEnterFile. The header uses
            // Encoding.Default, the system ANSI code page on .NET Framework, while the markers are
            // UTF-8. An existing file of the same name sets FILE_NAME_EXIST and returns -1.
            string _strFullFilePath = Path.Combine(GetCurProjectPath(),strFileName);
            if (File.Exists(_strFullFilePath))
            {
                SetLastErrorCode(ErrorCode.FILE_NAME_EXIST);
                return -1;
            }
            // This call is outside the try block, so an IO error here, such as a missing folder,
            // is thrown to the caller instead of returning -1.
            FileStream theFileStream = File.Create(_strFullFilePath);
            byte[] buffer = new byte[DIR_STRING_LEN];
            try
            {
                RobotController theRobotController = RobotController.GetControllerItemOnPath(GetPathCode());
                // The timestamp uses the current culture's short date and long time format, so its
                // text depends on the machine's regional settings.
                string strTemp = DateTime.Now.ToLocalTime().ToString();
                ProgramInfoData programInfoData = new ProgramInfoData()
                {
                    Version = RobotController.Version,
                    VRC = RobotController.Version,
                    Time = strTemp,
                    RobotName = theRobotController.GetRobotName()
                };
                string strContent = programInfoData.ToString();

                buffer = System.Text.Encoding.Default.GetBytes(strContent);
                theFileStream.Write(buffer, 0, buffer.Length);
                if (isInterruptPro)
                {
                    buffer = System.Text.Encoding.UTF8.GetBytes(PROGRAMFILE_TRAP_MARK);
                    theFileStream.Write(buffer, 0, buffer.Length);
                    buffer = System.Text.Encoding.UTF8.GetBytes(PROGRAMFILE_END_TRAP_MARK);
                    theFileStream.Write(buffer, 0, buffer.Length);
                }
                else
                {
                    if (isTaskEnterFile)
                    {
                        buffer = System.Text.Encoding.UTF8.GetBytes(PROGRAMFILE_START_MARK);
                        theFileStream.Write(buffer, 0, buffer.Length);
                        buffer = System.Text.Encoding.UTF8.GetBytes(PROGRAMFILE_END_MARK);
                        theFileStream.Write(buffer, 0, buffer.Length);
                    }
                    else
                    {
                        buffer = System.Text.Encoding.UTF8.GetBytes(PROGRAMFILE_FUNC_MARK);
                        theFileStream.Write(buffer, 0, buffer.Length);
                        buffer = System.Text.Encoding.UTF8.GetBytes(PROGRAMFILE_END_FUNC_MARK);
                        theFileStream.Write(buffer, 0, buffer.Length);
                    }
                }
            }
            catch
            {
                // On an exception, the partly written file stays on disk but is not added to the
                // list. Retrying with the same name then fails with FILE_NAME_EXIST.
                theFileStream.Close();
                return -1;
            }
            theFileStream.Close();
            // The name is listed only after the whole header and markers have been written.
            _listProgramFileList.Add(strFileName);
            return 0;
        }

        /// <summary>
        /// 删除程序文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public int DeleteProgramFile(string strFileName)
        {
            // Moves the file to the recycle bin through FileHelper instead of erasing it. The list
            // entry is removed even when the file is missing, and the result is always 0.
            string proFileHandle = Path.Combine(GetCurProjectPath(), strFileName);
            if (File.Exists(proFileHandle))
            {
                FileHelper.DeleteFileToRecyclebin(proFileHandle);
            }
            _listProgramFileList.Remove(strFileName);
            return 0;
        }

        /// <summary>
        /// 粘贴程序文件
        /// </summary>
        /// <returns></returns>
        public int PastProgramFile()
        {
            // Names the copy "new" plus the copied file name, and keeps prepending "new" while
            // that name is in the list. Example: copying "a.pro" when "newa.pro" is listed gives
            // "newnewa.pro". File.Copy throws if the source is gone, or if the target exists on
            // disk but not in the list.
            if (null == g_strCopiedFilePath || "" == g_strCopiedFilePath)
                return 0;
           
            string strPastFileName = "new" + Path.GetFileName(g_strCopiedFilePath);
            bool isExist = false;
            while (true)
            {
                isExist = false;
                // The scan restarts after each prefix, because the longer name can match an entry
                // that was already passed.
                foreach (var strFileName in _listProgramFileList)
                {
                    if (strFileName.Equals(strPastFileName))
                    {
                        strPastFileName = "new" + strPastFileName;
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    break;
                }
            }
            string strPastedFilePath = Path.Combine(GetCurProjectPath(), strPastFileName);
            File.Copy(g_strCopiedFilePath, strPastedFilePath);
            _listProgramFileList.Add(strPastFileName);
            return 0;
        }

        /// <summary>
        /// 命令执行
        /// </summary>
        /// <param name="u32Command"></param>
        /// <param name="objParameters"></param>
        /// <returns></returns>
        public override int Command(UInt32 u32Command, object objParameters,UInt32 u32XqtMode)
        {
            // Resets the last error, then lets the base class try the command first; 0 from the
            // base means it was handled. For commands handled here, nRet starts from the base's
            // non-zero result, so cases that never assign nRet return that value.
            int nRet = -1;
            SetLastErrorCode(ErrorCode.NO_ERROR);
            nRet = base.Command(u32Command, objParameters, u32XqtMode);
            if (nRet == 0)
                return nRet;
            switch ((CommandType)u32Command)
            {
                case CommandType.BUILD_PROJECT:
                    nRet = Build();
                    break;
                case CommandType.COPY_PROGRAM_FILE:
                    nRet = CopyProgramFile(objParameters.ToString());
                    break;
                case CommandType.CREATE_PROGRAM_FILE:
                    {
                        object[] parameters = objParameters as object[];
                        // Expects an object[] of {file name, isTaskEnterFile, isInterruptPro}. A
                        // parameter that is not an array gives a null reference, and items that
                        // are not bools fail to unbox.
                        nRet = CreateProgramFile(parameters[0] as string, (bool)parameters[1], (bool)parameters[2]);
                        break;
                    }
                case CommandType.DELETE_PROGRAM_FILE:
                    nRet = DeleteProgramFile(objParameters.ToString());
                    break;
                case CommandType.PASTP_ROGRAM_FILE:
                    nRet = PastProgramFile();
                    break;
                case CommandType.LOAD_PROGRAM_FILE:
                    // Loads each non-empty source into the project folder under its own file name
                    // and lists each one that succeeds. nRet ends as the result of the last load
                    // tried. An empty list, or one with only empty entries, leaves the base
                    // result.
                    IList<string> srcProgPathList = (IList<string>)objParameters;
                    foreach (var srcProgPath in srcProgPathList)
                    {
                        if(null == srcProgPath || srcProgPath.Length <= 0)
                        {
                            continue;
                        }
                        string strFileName = Path.GetFileName(srcProgPath);
                        nRet = LoadProgramFile(srcProgPath, Path.Combine(GetCurProjectPath(), strFileName));
                        if (nRet == 0)
                            _listProgramFileList.Add(strFileName);
                    }
                    break;
                case CommandType.RENAME_PROGRAM_FILE:
                    // Source and destination are relative to the project folder. A missing source,
                    // an existing destination or a failed move leaves nRet as the base result. The
                    // in-memory list is not renamed here; the next FILE_LIST read picks up the new
                    // name from disk.
                    RenameFileParameter strRenameFileParameters = (RenameFileParameter)objParameters;
                    if (false == File.Exists(Path.Combine(GetCurProjectPath(), strRenameFileParameters.strSrcFilePath)))
                        break;
                    if (File.Exists(Path.Combine(GetCurProjectPath(), strRenameFileParameters.strDestFilePath)))
                        break;
                    try
                    {
                        File.Move(Path.Combine(GetCurProjectPath(), strRenameFileParameters.strSrcFilePath), Path.Combine(GetCurProjectPath(), strRenameFileParameters.strDestFilePath));
                    }
                    catch (System.Exception)
                    {
                        break;
                    }
                    nRet = 0;
                    break;
                case CommandType.SET_MAIN_PROGRAM_FILE:
                    if (null == objParameters)
                    {
                        break;
                    }
                    // The result of SetMainProgram is dropped, so this command returns the base
                    // result even when the path was recorded.
                    SetMainProgram((string)objParameters);
                    break;
                case CommandType.SynToController:
                    // Allows up to four attempts: the first call plus at most three retries. Each
                    // attempt repeats the whole stop, check and upload sequence.
                    nRet = SynToController(objParameters);
                    if (nRet != 0)
                    {
                        for (int Tries = 0; Tries < 3; Tries++)
                        {
                            nRet = SynToController(objParameters);
                            if(nRet == 0)
                            {
                                break;
                            }
                        }
                    }
                    break;
                case CommandType.UpdateUserDefineWarning:
                    // Nothing is reported back; nRet stays as the base result.
                    UpdateUserDefineWarning();
                    break;
                default:
                    break;
            }
            return nRet ;
        }

        private void UpdateUserDefineWarning()
        {
            // Asks the data service to reload the user alarm configuration and ignores its result.
            DataSerManage theDataSerMange = RobotController.GetDataSvrManage(GetPathCode());
            theDataSerMange.MUpdateUserAlarmConfig();
        }


        /// <summary>
        /// 同步工程到控制器
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        private int SynToController(object paramObj)
        {
            // Chooses a path by the static IsVritualController. Both paths upload the same files
            // in the same order. The virtual path translates its messages through DTOTools.GTR and
            // logs fewer failures.
            if (!RobotController.IsVritualController)
            {
                return SynToRealController(paramObj);
            }
            else
            {
                return SynToVirtualController(paramObj);
            }
        }


        /// <summary>
        /// Each key is an index into the 16-entry sync flag array. When that flag is non-zero, the
        /// listed files in the local Data folder are uploaded. Indexes 0, 1 and 2 are handled
        /// separately below: the .prj file, the program files and the point files.
        /// </summary>
        readonly static Dictionary<uint, List<string>> SynFileNames = new Dictionary<uint, List<string>>()
        {
            { 4, new List<string>() { "Labels.jsn" } },//变量，DI/DO，常量名称
            { 5, new List<string>() { "UserDefineWarning.jsn" } },//错误警告信息
            { 3, new List<string>() { "JP.pts" } } //定义点
        };


        /// <summary>
        /// These files are uploaded on every sync whatever the flags say, and their upload results
        /// are not checked.
        /// </summary>
        readonly static string[] DebugInfoFiles = new string[] { @"MonitorGlobalVars.jsn", @"BreakPoints.jsn", @"MonitorVars.jsn" };
        /// <summary>
        /// 同步到真实的控制器
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        private int SynToRealController(object paramObj)
        {
            // Checks the flags, the connection, authority and mode. It then stops motion, refuses
            // if a transfer is in progress, and clears the controller's temporary project folder.
            // Over FTP it creates or enters RobDefaultProjectFolder/Data and uploads data files,
            // then returns to RobDefaultProjectFolder to upload program files and the .prj. After
            // logging off, it sends the sync command with the same flags. An FTP failure returns
            // -2; a failed sync command returns that command's own code.
            RobotController controllerItem = RobotController.GetControllerItemOnPath(GetPathCode());
            sbyte[] flags = paramObj as sbyte[];
            if (null == flags || flags.Length != SynFlagsCount)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, "同步工程到控制器，传入参数出错");
                return -1;
            }
            DataSerManage theDataSerManage = RobotController.GetDataSvrManage(GetPathCode());
            if (false == theDataSerManage.MIsDevOnline())
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                MLog.PrintMsg(M_PRINT_TYPE.ERR, "控制器未连接，同步工程到控制器失败");
                return -1;
            }
            if (false == RobotController.GetAuthority(GetPathCode()))
            {
                SetLastErrorCode(ErrorCode.AUTHORITY);
                MLog.PrintMsg(M_PRINT_TYPE.ERR, "权限验证失败，同步工程到控制器失败");
                return -1;
            }

            int theMode = RobotController.GetCurMode(GetPathCode());
            // Only mode 2 is rejected here, unlike Write, which accepts only mode 1.
            if (2 == theMode)
            {
                SetLastErrorCode(ErrorCode.DOWNLOAD_FILEMODE);
                MLog.PrintMsg(M_PRINT_TYPE.ERR, "模式验证失败，同步工程到控制器失败");
                return -1;
            }

            int revalue = theDataSerManage.MStopMove(0);
            if (revalue != 0)
            {
                SetLastErrorCode(ErrorCode.FAIL_TO_STOPMOVE);
            }
            // Runs between the stop request and the transfer-flag check; its return value is not
            // used, so the sync continues even if the wait ends without a stop.
            RobotController.WaitControllerStop(5000, 200);
            short compileFlag = 1;
            theDataSerManage.MReadTransforFileFlag(ref compileFlag);
            if (1 == compileFlag)
            {
                SetLastErrorCode(ErrorCode.COMPILE_IN_PROCESS);
                MLog.PrintMsg(M_PRINT_TYPE.ERR, "编译失败，同步工程到控制器失败");
                return -1;
            }

            theDataSerManage.MWriteQuitFileFlag(1);

            //建立FTP连接
            int ftpPort = RobotController.GetFtpPort(GetPathCode());
            string ftpServer = controllerItem.GetCurIpAddr();
            string ftpUser = "robot";
            string ftpPassword = "<FTP_PASSWORD>";
            string localSynPath = Path.Combine(_strProjectFullPath, DataFolderName);

            //初始化相关路径
            MFtpClient synWithController4FTP = new MFtpClient();
            // The controller's temporary project folder is cleared through the data service before
            // any FTP work, so files from an earlier sync do not remain.
            bool isOk = theDataSerManage.MClearProjectTempDir() == 0;
            if(!isOk)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, "同步工程到控制器，清空临时文件夹失败");
                // Jumping here before LogOn still calls LogOff on a client that never logged on.
                goto OnExit;
            }

            isOk = synWithController4FTP.LogOn(ftpServer, ftpPort, ftpUser, ftpPassword);
            if (!isOk) goto OnExit;


            string[] fileNamesInRootFolder = new string[0];//保存目录下所有文件和文件夹
            isOk = synWithController4FTP.List(ref fileNamesInRootFolder);
            if (!isOk) goto OnExit;
            // Builds the remote layout: data files go under RobDefaultProjectFolder/Data, and
            // programs and the .prj go in RobDefaultProjectFolder. Each folder is created only if
            // the listing does not contain it.
            if (!fileNamesInRootFolder.Contains(RemoteTmpDefaultFolderName))
            {
                isOk = synWithController4FTP.MakeDir(RemoteTmpDefaultFolderName);
                if (!isOk) goto OnExit;
            }
            //进入临时文件夹
            isOk = synWithController4FTP.Cd(RemoteTmpDefaultFolderName);
            if (!isOk) goto OnExit;

            // The array is emptied before the second listing, so the check below sees only the
            // entries inside RobDefaultProjectFolder.
            Array.Resize(ref fileNamesInRootFolder, 0);
            isOk = synWithController4FTP.List(ref fileNamesInRootFolder);
            if (!isOk) goto OnExit;
            if (!fileNamesInRootFolder.Contains(DataFolderName))
            {
                isOk = synWithController4FTP.MakeDir(DataFolderName);
                if (!isOk) goto OnExit;
            }
            isOk = synWithController4FTP.Cd(DataFolderName);
            if (!isOk) goto OnExit;

            //各种交互文件
            foreach (var entity in SynFileNames)
            {
                // The keys are 3, 4 and 5, all below SynFlagsCount, and the length check above
                // makes the index valid.
                if (flags[entity.Key] == 0)
                {
                    continue;
                }
                foreach (var fileName in SynFileNames[entity.Key])
                {
                    var localPath = Path.Combine(localSynPath, fileName);
                    if (!File.Exists(localPath)) continue;
                    isOk = synWithController4FTP.PutFile(fileName, localPath);
                    if (!isOk)
                    {
                        goto OnExit;
                    }
                }
            }

            //同步定义点
            if (flags[2] != 0)
            {
                // Each point file name is relative to the Data folder. A missing local file is
                // skipped, but a failed upload ends the sync with -2.
                foreach (string fileName in _robPointFileListTemp)
                {
                    var localFile = Path.Combine(localSynPath, fileName);
                    if (!File.Exists(localFile)) continue;
                    isOk = synWithController4FTP.PutFile(fileName, localFile);
                    if (!isOk)
                    {
                        goto OnExit;
                    }
                }
            }
            {
                //点名称
                var filename = "RobPointMappingFile.dat";
                // This mapping file is uploaded whenever it exists locally, regardless of the
                // flags.
                var localRobPointMappingFile = Path.Combine(localSynPath, filename);
                if (File.Exists(localRobPointMappingFile))
                {
                    isOk = synWithController4FTP.PutFile(filename, localRobPointMappingFile);
                    if (!isOk)
                    {
                        goto OnExit;
                    }
                }
            }

            foreach (var filename in DebugInfoFiles)
            {
                var localFile = Path.Combine(localSynPath, filename);
                // The upload result is ignored and the file's existence is not checked, so missing
                // debug files never fail the sync.
                synWithController4FTP.PutFile(filename, localFile);
            }
            

            // Returns to RobDefaultProjectFolder so the program files and the .prj land beside the
            // Data folder.
            isOk = synWithController4FTP.CdUp();
            if (!isOk) goto OnExit;

            if (flags[1] != 0)
            {
                // Scans the folder on disk rather than the in-memory list, using a case-sensitive
                // ".pro" suffix, so "A.PRO" is not sent. Names rejected by IsValidNormalFileName
                // are skipped without error.
                IList<string> theProList = GetFilesWithExt(_strProjectFullPath, ".pro");
                string strFileNameErrorReason = "";
                foreach (var programFile in theProList)
                {
                    string localProgFileName = Path.GetFileName(programFile);
                    if (!StringHelper.IsValidNormalFileName(localProgFileName, ref strFileNameErrorReason))
                        continue;
                    if (!File.Exists(programFile))
                    {
                        continue;
                    }

                    isOk = synWithController4FTP.PutFile(localProgFileName, programFile);
                    if (!isOk)
                    {
                        goto OnExit;
                    }
                }
            }
            if (flags[0] != 0)
            {
                string ProjectFilePath = _strProjectName + ".prj";
                string localPath = Path.Combine(_strProjectFullPath, ProjectFilePath);
                if (!File.Exists(localPath))
                {
                    // Unlike a missing data file, a missing .prj fails the whole sync with -2 when
                    // flag 0 is set.
                    MLog.PrintMsg(M_PRINT_TYPE.WARNING, $"文件{ProjectFilePath}不存在，无法传输到控制器");
                    goto OnExit;
                }
                isOk = synWithController4FTP.PutFile(ProjectFilePath, localPath);
                if (!isOk)
                {
                    goto OnExit;
                }
            }
            goto Continue;
        // Every failure after the flag check jumps here, so the caller sees -2 whichever FTP step
        // failed.
        OnExit:
            synWithController4FTP.LogOff();
            MLog.PrintMsg(M_PRINT_TYPE.ERR, "FTP操作失败，同步工程到控制器失败");
            return -2;

        Continue:
            synWithController4FTP.LogOff();
            // After the files are in place, the data service tells the controller to apply them to
            // the project path, using the same flag array. A non-zero result is returned
            // unchanged.
            revalue = theDataSerManage.MSyncProjectInfo("/robot/TeachProgram/" + _strProjectName, flags);
            if (revalue != 0)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, "同步指令交互失败，同步工程到控制器失败");
                return revalue;
            }

            // The need-sync mark is cleared only when both the FTP upload and the sync command
            // succeed.
            controllerItem.SetNeedSync(0);
            return revalue;
        }


        /// <summary>
        /// 同步到虚拟控制器
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        private int SynToVirtualController(object paramObj)
        {
            // Runs the same sequence and returns the same codes as SynToRealController. Only the
            // logging differs: messages go through DTOTools.GTR, and the online, authority, mode,
            // compile and final FTP failures are not logged.
            RobotController controllerItem = RobotController.GetControllerItemOnPath(GetPathCode());
            sbyte[] flags = paramObj as sbyte[];
            if (null == flags || flags.Length != SynFlagsCount)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("同步工程到控制器，传入参数出错"));
                return -1;
            }

            DataSerManage theDataSerManage = RobotController.GetDataSvrManage(GetPathCode());
            if (false == theDataSerManage.MIsDevOnline())
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            if (false == RobotController.GetAuthority(GetPathCode()))
            {
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }

            int theMode = RobotController.GetCurMode(GetPathCode());
            if (2 == theMode)
            {
                SetLastErrorCode(ErrorCode.DOWNLOAD_FILEMODE);
                return -1;
            }

            int revalue = theDataSerManage.MStopMove(0);
            if (revalue != 0)
            {
                SetLastErrorCode(ErrorCode.FAIL_TO_STOPMOVE);
            }
            RobotController.WaitControllerStop(5000, 200);
            short compileFlag = 1;
            theDataSerManage.MReadTransforFileFlag(ref compileFlag);
            if (1 == compileFlag)
            {
                SetLastErrorCode(ErrorCode.COMPILE_IN_PROCESS);
                return -1;
            }

            theDataSerManage.MWriteQuitFileFlag(1);

            //建立FTP连接
            int ftpPort = RobotController.GetFtpPort(GetPathCode());
            string ftpServer = controllerItem.GetCurIpAddr();
            string ftpUser = "robot";
            string ftpPassword = "<FTP_PASSWORD>";
            string localSynPath = Path.Combine(_strProjectFullPath, DataFolderName);
            MFtpClient synWithController4FTP = new MFtpClient();
            // Clearing the temporary folder comes before LogOn here too, so a failed clear goes to
            // OnExit with a client that never logged on.
            bool isOk = theDataSerManage.MClearProjectTempDir() == 0;
            if (!isOk)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("同步工程到控制器，清空临时文件夹失败"));
                goto OnExit;
            }

            isOk = synWithController4FTP.LogOn(ftpServer, ftpPort, ftpUser, ftpPassword);
            if (!isOk) goto OnExit;

            //初始化相关路径
            string[] fileNamesInRootFolder = new string[0];
            isOk = synWithController4FTP.List(ref fileNamesInRootFolder);
            if (!isOk) goto OnExit;
            if (!fileNamesInRootFolder.Contains(RemoteTmpDefaultFolderName))
            {
                isOk = synWithController4FTP.MakeDir(RemoteTmpDefaultFolderName);
                if (!isOk) goto OnExit;
            }
            isOk = synWithController4FTP.Cd(RemoteTmpDefaultFolderName);
            if (!isOk) goto OnExit;

            Array.Resize(ref fileNamesInRootFolder, 0);
            isOk = synWithController4FTP.List(ref fileNamesInRootFolder);
            if (!isOk) goto OnExit;
            if (!fileNamesInRootFolder.Contains(DataFolderName))
            {
                isOk = synWithController4FTP.MakeDir(DataFolderName);
                if (!isOk) goto OnExit;
            }
            isOk = synWithController4FTP.Cd(DataFolderName);
            if (!isOk) goto OnExit;

            //各种交互文件
            foreach (var entity in SynFileNames)
            {
                // Indexes the flag array by the SynFileNames keys, the same as the real path.
                if (flags[entity.Key] == 0)
                {
                    continue;
                }
                foreach (var fileName in SynFileNames[entity.Key])
                {
                    var localPath = Path.Combine(localSynPath, fileName);
                    if (!File.Exists(localPath)) continue;
                    isOk = synWithController4FTP.PutFile(fileName, localPath);
                    if (!isOk)
                    {
                        goto OnExit;
                    }
                }
            }

            //同步定义点
            if (flags[2] != 0)
            {
                foreach (string fileName in _robPointFileListTemp)
                {
                    var localFile = Path.Combine(localSynPath, fileName);
                    if (!File.Exists(localFile)) continue;
                    isOk = synWithController4FTP.PutFile(fileName, localFile);
                    if (!isOk)
                    {
                        goto OnExit;
                    }
                }
            }
            {
                //点名称
                var filename = "RobPointMappingFile.dat";
                var localRobPointMappingFile = Path.Combine(localSynPath, filename);
                if (File.Exists(localRobPointMappingFile))
                {
                    isOk = synWithController4FTP.PutFile(filename, localRobPointMappingFile);
                    if (!isOk)
                    {
                        goto OnExit;
                    }
                }
            }

            foreach (var filename in DebugInfoFiles)
            {
                var localFile = Path.Combine(localSynPath, filename);
                synWithController4FTP.PutFile(filename, localFile);
            }

            isOk = synWithController4FTP.CdUp();
            if (!isOk) goto OnExit;

            //工程同步
            if (flags[1] != 0)
            {
                // Uses the same disk scan and case-sensitive ".pro" filter as the real path.
                IList<string> theProList = GetFilesWithExt(_strProjectFullPath, ".pro");
                string strFileNameErrorReason = "";
                foreach (var programFile in theProList)
                {
                    string localProgFileName = Path.GetFileName(programFile);
                    if (!StringHelper.IsValidNormalFileName(localProgFileName, ref strFileNameErrorReason))
                        continue;
                    if (!File.Exists(programFile))
                    {
                        continue;
                    }
                    isOk = synWithController4FTP.PutFile(localProgFileName, programFile);
                    if (!isOk)
                    {
                        goto OnExit;
                    }
                }
            }
            if (flags[0] != 0)
            {
                var ProjectFilePath = _strProjectName + ".prj";
                var localPath = Path.Combine(_strProjectFullPath, ProjectFilePath);
                if (!File.Exists(localPath))
                {
                    // The translated message has its {0} placeholder replaced by the .prj file
                    // name with string Replace.
                    MLog.PrintMsg(M_PRINT_TYPE.WARNING, DTOTools.GTR(@"文件{0}不存在，无法传输到控制器").Replace("{0}", ProjectFilePath ?? ""));
                    goto OnExit;
                }
                isOk = synWithController4FTP.PutFile(ProjectFilePath, localPath);
                if (!isOk)
                {
                    goto OnExit;
                }
            }
            goto Continue;
        OnExit:
            synWithController4FTP.LogOff();
            // Returns -2 without a log message, unlike the real path.
            return -2;

        Continue:
            synWithController4FTP.LogOff();
            revalue = theDataSerManage.MSyncProjectInfo("/robot/TeachProgram/" + _strProjectName, flags);
            if (revalue != 0)
                return revalue;

            controllerItem.SetNeedSync(0);
            return revalue;
        }

        /// <summary>
        /// Logs on to the controller's FTP service, enters TeachProgram relative to the login
        /// folder, enters or creates the project folder, and uploads the local .prj. It returns -1
        /// if logon fails, -2 if TeachProgram cannot be entered, and -3 for a failed create, enter
        /// or upload. Unlike the other remote paths, it does not check that the device is online or
        /// that authority is granted.
        /// </summary>
        private int UploadProjectInfoFile()
        {
            RobotController controllerItem = RobotController.GetControllerItemOnPath(GetPathCode());
            string ftpServer = controllerItem.GetCurIpAddr();
            int ftpPort = RobotController.GetFtpPort(GetPathCode());

            string ProjectFileName = _strProjectName + PROJECT_CONFIG_FILE_SUFFIX;
            string localPath = Path.Combine(_strProjectFullPath, ProjectFileName);

            MFtpClient theFtpClient = new MFtpClient();
            bool isConn = theFtpClient.LogOn(ftpServer, ftpPort, "robot", "<FTP_PASSWORD>");
            if (!isConn)
            {
                theFtpClient.LogOff();
                return -1;
            }
            bool isCd = theFtpClient.Cd("TeachProgram");
            if (!isCd)
            {
                theFtpClient.LogOff();
                return -2;
            }
            // When the project folder is missing it is created and then entered, so the upload
            // goes into the project folder.
            isCd = theFtpClient.Cd(_strProjectName);
            if (!isCd)
            {
                bool isMake = theFtpClient.MakeDir(_strProjectName);
                if (!isMake)
                {
                    theFtpClient.LogOff();
                    return -3;
                }
                isCd = theFtpClient.Cd(_strProjectName);
                if (!isCd)
                {
                    theFtpClient.LogOff();
                    return -3;
                }

            }

            // The remote file has the same name as the local one, <project name>.prj, placed in
            // the project folder just entered.
            bool isPut = theFtpClient.PutFile(ProjectFileName, localPath);
            if (!isPut)
            {
                theFtpClient.LogOff();
                return -3;
            }

            theFtpClient.LogOff();
            return 0;
        }


        /// <summary>
        /// Returns full paths of the files directly in the folder whose names end with the given
        /// text; the match is case-sensitive and culture-aware. Any exception, such as a missing
        /// folder or a null path, gives an empty list instead of an error.
        /// </summary>
        public static IList<string> GetFilesWithExt(string path, string ext)
        {
            List<string> list = new List<string>();
            string[] file;
            try
            {
                file = System.IO.Directory.GetFiles(path);
                list.AddRange(file.Where(@file => @file.EndsWith(ext)));
            }
            catch (System.Exception)
            {

            }
            return list;
        }

        /// <summary>
        /// Static, so only one remote main program path exists for all projects; SetMainProgram
        /// overwrites it each time.
        /// </summary>
        public static string g_strCurProjectProgramRemotePath = null;

        /// <summary>
        /// 设置机器人即将运行/停止的程序文件
        /// </summary>
        /// <returns></returns>
        private int SetMainProgram(string strMainProFileName)
        {
            // After the online and authority checks, it only records the remote path in the static
            // field; nothing is sent to the device. Example: project "Demo" with "main.pro" gives
            // "/robot/TeachProgram/Demo/main.pro".
            DataSerManage theDataSerManage = RobotController.GetDataSvrManage(GetPathCode());
            if (false == theDataSerManage.MIsDevOnline())
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }

            if (false == RobotController.GetAuthority(GetPathCode()))
            {
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }
            string strRemoteProjectPath = "/robot/TeachProgram/" + _strProjectName + "/";
            string strRemoteMainProgPath = Path.Combine(strRemoteProjectPath, strMainProFileName);
            g_strCurProjectProgramRemotePath = strRemoteMainProgPath;
            return 0;
        }


        /// <summary>
        /// 从框架加载程序文件
        /// </summary>
        /// <param name="strSrcPath"></param>
        /// <param name="strDestPath"></param>
        /// <returns></returns>
        public int LoadProgramFile(string strSrcPath, string strDestPath)
        {
            // A source with no backslash is treated as a controller path under /robot, so
            // "TeachProgram/Demo/a.pro" is read from "/robot/TeachProgram/Demo/a.pro". Any other
            // source is treated as a local file.
            if (!strSrcPath.Contains("\\"))
            {
                DataSerManage theDataSerMange = RobotController.GetDataSvrManage(GetPathCode());
                if (false == theDataSerMange.MIsDevOnline())
                {
                    SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                    return -1;
                }

                string FileName = strSrcPath.Replace("TeachProgram/", "");
                if (theDataSerMange.MReadFilePro("/robot/" + strSrcPath, strDestPath) != 0)
                    return -1;
            }
            else
            {
                // A missing source, or a source equal to the destination as a string, is skipped
                // and still returns 0. File.Copy throws if the destination already exists.
                if (File.Exists(strSrcPath) && strSrcPath != strDestPath)
                    File.Copy(strSrcPath, strDestPath);
            }
            return 0;
        }

        /// <summary>
        /// 删除工程文件夹
        /// </summary>
        public override void ClearData()
        {
            // Deletes the whole project folder and everything in it, including the .prj file,
            // permanently rather than to the recycle bin. The in-memory fields are left unchanged.
            if (Directory.Exists(GetCurProjectPath()))
                Directory.Delete(GetCurProjectPath(), true);
        }


        /// <summary>
        /// 判断是否为可删除的工程
        /// </summary>
        public override bool Deletable()
        {
            // A project whose type value is 96 reports itself as not deletable; every other type
            // value can be deleted.
            if (96 == GetProjectType())
                return false;
            return true;
        }

        /// <summary>
        /// save data of single item
        /// </summary>
        /// <param name="strPathCode"></param>
        /// <returns></returns>
        public override int SaveData(string strPathCode)
        {
            // Returns 1 without writing anything and ignores the path code; project state lives in
            // the folder's files instead.
            return 1;
        }
    }
}
