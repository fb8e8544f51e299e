using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.Util;
using Braneza.DralaRaLab.BLL.Helper;
using System.Windows.Forms;
using System.Collections;

namespace Braneza.DralaRaLab.BLL.Core
{
    //typedef function member creators for MDralaRaDataItemBase
    public struct ChildNodeItemCreator
    {
        /// <summary>
        /// Local code given to the child by CallAutoCreator. CallManualCreator ignores it and takes
        /// the code from the caller.
        /// </summary>
        public string StrChildLocalCode;
        public PtrFuncItemCreator PCreatFunc;

        public ChildNodeItemCreator(string strChildLocalCode, PtrFuncItemCreator pFunc)
        {
            StrChildLocalCode = strChildLocalCode;
            PCreatFunc = pFunc;
        }

        public DralaRaDataItemBase CallAutoCreator(string strPathCode)
        {
            // A creator with no function yields null. AutoCreateChildNodes treats that as failure.
            if (PCreatFunc == null) return null;
            // The child's path code is the parent path plus the local code, e.g. "A#B" and "0001"
            // give "A#B#0001".
            string strChildNodePathCode = DralaRaDataItemBase.GenPathCode(strPathCode, StrChildLocalCode);
            return PCreatFunc(strChildNodePathCode, StrChildLocalCode, null);
        }

        public DralaRaDataItemBase CallManualCreator(string strPathCode, string _strChildLocalCode, object objExParameter)
        {
            if (PCreatFunc == null) return null;
            string strChildNodePathCode = DralaRaDataItemBase.GenPathCode(strPathCode, _strChildLocalCode);
            return PCreatFunc(strChildNodePathCode, _strChildLocalCode, objExParameter);
        }

    }

    // Async command info for MDralaRaDataItem
    public struct CommandInfo
    {
        public uint CommandId;
        public object Parameter;
        public CommandInfo(uint cmd, object objPara)
        {
            CommandId = cmd;
            Parameter = objPara;
        }
    }

    // Callback info to registered
    public struct CallbackInfo
    {
        public uint CallbackId;
        /// <summary>
        /// default(CallbackInfo) leaves this list null. Only the constructor creates it.
        /// </summary>
        public IList<PtrFuncCallback> PFuncCallbackList;
        public CallbackInfo(uint callbackId, PtrFuncCallback pFuncCallback)
        {
            CallbackId = callbackId;
            PFuncCallbackList = new List<PtrFuncCallback>();
            PFuncCallbackList.Add(pFuncCallback);
        }

        public void AddCallback(PtrFuncCallback pFuncCallback)
        {
            PFuncCallbackList.Add(pFuncCallback);
        }

        public void RemoveCallback(PtrFuncCallback pFuncCallback)
        {
            PFuncCallbackList.Remove(pFuncCallback);
        }

        public bool Contains(PtrFuncCallback pFuncCallback)
        {
            return PFuncCallbackList.Contains(pFuncCallback);
        }
    }

    // Parameters group
    public struct ParametersGroup
    {
        public uint ParameterId;
        public object ObjExtParameters;

        public ParametersGroup(uint u32Para, object objExtPara)
        {
            ParameterId = u32Para;
            ObjExtParameters = objExtPara;
        }
    }

    // DralaRaDataItemBase, AutomaticThread on datapersist
    public abstract class DralaRaDataItemBase
    {
        private string _strPathCode = "";    //PathCode, unique on path in server
        private string _strLocalCode = ""; // Name on server (All right to use Name as data cache callback ID. but it is ugly)
        private uint _u32ErrorCode = 0;	// error code
        private IList<DralaRaDataItemBase> _listChildNodeItems = null;   // node created data
        private IList<ChildNodeItemCreator> _listChildNodeItemAutoCreators = null; // auto creators
        private IList<ChildNodeItemCreator> _listChildNodeItemManualCreators = null; // manual creators
        private IList<CallbackInfo> _listCallbackInfo = null; // Callback register table
        private Queue<CommandInfo> _queueAsyncCommands;    // acync command  que   
        private DralaRaDataItemBase _ParentNodeItem = null;   //parent node item
        public static string g_strCopiedChildNodePathCode;
        private bool _bActive = false;  //true : active ,false : deactive
        private const int MAX_PATHLEVELS = 32;
        private const string SEPARATOR = "#";   // Separator used in Pathcode
        public static string g_strDataSvrLogFilePath;

        // abstract functions
        public abstract int Refresh(object objParameter);

        public abstract uint NodeItemType();

        public abstract int SetData(object objData, uint u32ParameterId, object objExtParameters);

        public abstract int GetData(ref object objData, uint u32ParameterId, object objExtParameters);

        public abstract int SaveData(string strPathCode);

        // normal functions
        public DralaRaDataItemBase()
        {
        }

        /// <summary>
        /// AutoCreateChildNodes runs inside this base constructor. Overrides of PrepareCreators
        /// therefore run before the derived constructor body, and only derived field initializers
        /// have run by then. The parameterless constructor leaves all lists null, so only this
        /// constructor builds a usable node.
        /// </summary>
        public DralaRaDataItemBase(string strPathCode, string strLocalCode)
        {
            _strPathCode = strPathCode;
            _strLocalCode = strLocalCode;
            _listChildNodeItems = new List<DralaRaDataItemBase>();
            _listChildNodeItemAutoCreators = new List<ChildNodeItemCreator>();
            _listChildNodeItemManualCreators = new List<ChildNodeItemCreator>();
            _queueAsyncCommands = new Queue<CommandInfo>();
            _listCallbackInfo = new List<CallbackInfo>();
            AutoCreateChildNodes();
        }
        ~DralaRaDataItemBase()
        {
            if (_listChildNodeItems != null) _listChildNodeItems.Clear();
            if (_listChildNodeItemAutoCreators != null) _listChildNodeItemAutoCreators.Clear();
            if (_listChildNodeItemManualCreators != null) _listChildNodeItemManualCreators.Clear();
            if (_queueAsyncCommands != null) _queueAsyncCommands.Clear();
        }
        ///<summary>
        /// Call function if developer need
        /// call it on child when buld the child.
        ///</summary>
        public DralaRaDataItemBase GetParentItem()
        {
            return _ParentNodeItem;
        }

        public void SetParentItem(DralaRaDataItemBase parent)
        {
            _ParentNodeItem = parent;
        }

        public void AddChildNodeItem(DralaRaDataItemBase item)
        {
            item.SetParentItem(this);
            _listChildNodeItems.Add(item);
        }

        public void AddChildNodeItemCreator(ChildNodeItemCreator creator)
        {
            _listChildNodeItemAutoCreators.Add(creator);
        }

        // return creator auto count
        public int GetAutoCretorsCount()
        {
            return _listChildNodeItemAutoCreators.Count;
        }

        public void AddChildNodeItemManualCreator(ChildNodeItemCreator creator)
        {
            _listChildNodeItemManualCreators.Add(creator);
        }

        // return creator manual count
        public int GetManualCretorsCount()
        {
            return _listChildNodeItemManualCreators.Count;
        }

        public IList<DralaRaDataItemBase> GetChildNodeItems()
        {
            return _listChildNodeItems;
        }

        // Find target in branch
        public DralaRaDataItemBase GetChildNodeItemByType(uint u32Type)
        {
            DralaRaDataItemBase itemRet = null;
            // Depth-first pre-order search over descendants. Each child is checked before its own
            // subtree, then the next child. This node itself is never matched.
            foreach (DralaRaDataItemBase item in _listChildNodeItems)
            {
                // Found on child
                if (item.NodeItemType() == u32Type)
                {
                    itemRet = item;
                    break;
                }

                // Found on successors
                itemRet = item.GetChildNodeItemByType(u32Type);
                if (itemRet != null)
                {
                    break;
                }
            }
            return itemRet;
        }

        // Find target PathCode in branch
        public DralaRaDataItemBase GetChildNodeItemByPathCode(string strPathCode)
        {
            DralaRaDataItemBase itemRet = null;
            // Same pre-order walk as GetChildNodeItemByType, matched on exact path code.
            foreach (DralaRaDataItemBase item in _listChildNodeItems)
            {
                // Found on child
                if (item.GetPathCode() == strPathCode)
                {
                    itemRet = item;
                    break;
                }

                // Found on successors
                itemRet = item.GetChildNodeItemByPathCode(strPathCode);
                if (itemRet != null)
                {
                    break;
                }
            }
            return itemRet;
        }

        // Unique on data tree
        public virtual string GetPathCode()
        {
            return _strPathCode;
        }

        public virtual void SetPathCode(string strPathCode)
        {
            _strPathCode = strPathCode;
        }

        // Unique on same parent
        public virtual string GetLocalCode()
        {
            return _strLocalCode;
        }

        public virtual void SetLocalCode(string strLocalCode)
        {
            _strLocalCode = strLocalCode;
        }

        // Write data to NRT controller
        public virtual int Write(object objParameter)
        {
            int iRet = 0;
            // With a dialog, the save is requested and then awaited for up to 10 s. Without one,
            // only the save flag is raised and nothing waits. Either way the result is that of the
            // save request.
            if (_popupDlg != null)
            {
                _popupDlg.ShowFrameWaiting(DTOTools.GTR("保存中，请稍候"));
                iRet = SaveFileCommand(GetPathCode());
                WaitSaveDone(GetPathCode());
                _popupDlg.CloseFrameWaiting();
            }
            else
            {
                iRet = SaveFileCommand(GetPathCode());
            }



            return iRet;
        }

        // request permission for write
        public virtual uint RequestPermission()
        {
            return ((uint)PermissionLevel.NOT_CARE);
        }

        /**
         * Function name: CheckPermission
         * Check user operation permission in the path
         * Input param  : None
         * Return value : Return 0 if current level is less than require
         *                Otherwise return non-zero
         */
        public virtual int CheckPermission()
        {
            return RobotController.CheckOperationPermission(GetPathCode(), RequestPermission());
        }

        // get last error code
        public virtual uint GetLastErrorCode()
        {
            return _u32ErrorCode;
        }

        // query error code description
        public virtual string QueryErrorCodeDesc(uint u32ErrorCode)
        {
            return null;
        }

        // set last error code
        public virtual void SetLastErrorCode(ErrorCode eErrorCode)
        {
            _u32ErrorCode = ((uint)eErrorCode);
        }

        // clear data
        public virtual void ClearData()
        {

        }

        // prepare creators to update top
        public virtual void PrepareCreators()
        {
        }

        // Create child nodes here
        public virtual int AutoCreateChildNodes()
        {
            // Creators are prepared first so overrides can fill the auto-creator list before it is
            // walked.
            PrepareCreators();

            DralaRaDataItemBase autoCreateItem = null;
            foreach (ChildNodeItemCreator creator in _listChildNodeItemAutoCreators)
            {
                autoCreateItem = creator.CallAutoCreator(GetPathCode());
                // Stops at the first creator that returns null. Children created before it stay
                // attached.
                if (autoCreateItem == null) return -1;
                AddChildNodeItem(autoCreateItem);
            }
            return 0;
        }

        /** 
          * CreateChildNodeManually: create child node manually
          * u32CreateMode is for this version.
          * u32CreateMode == 0 for Manual Operation.
          */
        public virtual string CreateChildNodeManually(object objParameter, uint u32CreateMode = 0)
        {
            PrepareCreators();
            // Returns null when there is no manual creator or the creator returns null. Returns
            // string.Empty when all 10000 codes are taken.
            if (_listChildNodeItemManualCreators.Count <= 0) return null;

            //auto gen local code for data
            IList<DralaRaDataItemBase> lstChild = this.GetChildNodeItems();
            var strLocalCode = "";
            List<string> innerNames = lstChild.Select(item => item.GetLocalCode()).ToList();
            // Picks the lowest unused four-digit code: with children "0000" and "0002" the new one
            // is "0001". Matching is exact text, so an existing "1" does not block "0001".
            for (var ilocalcode = 0; ilocalcode < 10000; ilocalcode++)
            {
                var iquery = string.Format("{0:D4}", ilocalcode);
                if (innerNames.Contains(iquery)) continue;
                strLocalCode = iquery;
                break;
            }

            if (string.IsNullOrWhiteSpace(strLocalCode))
            {
                return string.Empty;
            }

            // create the one designed according the type.
            DralaRaDataItemBase manualCreateItem = _listChildNodeItemManualCreators[0].CallManualCreator(this.GetPathCode(), strLocalCode, objParameter);
            if (manualCreateItem == null) return null;
            AddChildNodeItem(manualCreateItem);
            return manualCreateItem.GetPathCode();
        }

        // Delete child node
        public virtual int DeleteChildNode(string strPathCode, bool bDeleteData)
        {
            // Only direct children are searched. The base Deletable returns false, so a child is
            // removed only when its type overrides it. Returns -1 when not found or not deletable.
            foreach (DralaRaDataItemBase item in _listChildNodeItems)
            {
                // delete child
                if (!strPathCode.Equals(item.GetPathCode())) continue;
                // if its not deletable ,jump over
                if (!(item.Deletable())) continue;
                if (bDeleteData) item.ClearData(); /* delete */
                _listChildNodeItems.Remove(item);

                // Returning right after Remove keeps the enumerator from advancing over the
                // changed list.
                return 0;
            }
            return -1;
        }

        // Interface reserved for copy and paste child node
        public virtual int CopyChildNode(string strPathCode)
        {
            // Static, so one copied path is shared by every node in the process.
            g_strCopiedChildNodePathCode = strPathCode;
            return 0;
        }

        // Interface reserved for copy and paste child node
        public virtual string PastChildNode()
        {
            return null;
        }

        // Execute Async Commands sent to command queue
        public virtual int XqtAsyncCommand(CommandInfo cmd)
        {
            return 0;
        }

        // process the commands in the leaf item.
        public virtual int ProcessAsyncCommands()
        {
            // Execute the command in the sequence in command queue
            while (_queueAsyncCommands.Count > 0)
            {
                // pop the next command from the queue
                CommandInfo cmd = _queueAsyncCommands.Dequeue();
                // execute the next command         
                XqtAsyncCommand(cmd);
            }
            return 0;
        }

        // Enqueue a asynchronous command to the item's command queue. This interface
        // can be called by parent node to execute asynchronous commands on leaf.
        private int EnQueueCommand(CommandInfo cmdInfo)
        {
            // check if the command is valid
            if (cmdInfo.CommandId >= (uint)CommandType.END || cmdInfo.CommandId == (uint)CommandType.UNDEF)
            {
                SetLastErrorCode(ErrorCode.INVALID_COMMAND);
                return -1;
            }
            // enqueue the command
            _queueAsyncCommands.Enqueue(cmdInfo);
            return 0;
        }

        // Execute synchronous command
        public virtual int Command(uint u32Command, object objParameters, uint u32XqtMode)
        {
            int iRet = -1;
            // If the command should be executed asynchronously just put the command into the
            // leaf item queue, which will execute the command in the sequence in queue.
            if (u32XqtMode == (uint)CommandXqtMode.ASYNC)
            {
                CommandInfo asyncCommand;
                asyncCommand.CommandId = u32Command;
                asyncCommand.Parameter = objParameters;
                return EnQueueCommand(asyncCommand);
            }

            // If the command should be executed synchronously just execute the 
            // command in current thread. Those commands will not be put to queue.
            switch ((CommandType)u32Command)
            {
                case CommandType.REMOVE_NODE:
                    // objParameters holds the child's path code. REMOVE only detaches the child,
                    // while DELETE also calls ClearData on it.
                    iRet = DeleteChildNode(objParameters.ToString(), false);
                    break;
                case CommandType.DELETE_NODE:
                    iRet = DeleteChildNode(objParameters.ToString(), true);
                    break;
                case CommandType.WRITE:
                    iRet = Write(objParameters);
                    break;
                case CommandType.REFRESH:
                    iRet = Refresh(objParameters);
                    break;
            }
            // Command IDs not handled in the switch return -1.
            return iRet;
        }

        // Commonly used for search child not deep
        public virtual string GetChildPathCodeByType(uint u32Type)
        {
            string strRet = null;
            // Direct children only, first match. Returns null when none match.
            foreach (DralaRaDataItemBase prg in _listChildNodeItems)
            {
                if (prg.NodeItemType() == u32Type)
                {
                    strRet = prg.GetPathCode();
                    break;
                }
            }
            return strRet;
        }

        // Get children path code list by type
        //遍历某父子树的下层所有子节点,通过u32Type筛选
        public virtual IList<string> GetChildrenPathCodeListByType(uint u32Type)
        {
            IList<string> lstRet = new List<string>();
            lstRet.Clear();
            foreach (DralaRaDataItemBase prg in _listChildNodeItems)
            {
                if (prg.NodeItemType() == u32Type)
                {
                    lstRet.Add(prg.GetPathCode());
                }
            }
            return lstRet;
        }

        // to ensure the data tree in memory to gc clean.
        public virtual void UnInitialize()
        {
            // Only recurses. The base does nothing at the nodes themselves.
            foreach (DralaRaDataItemBase item in _listChildNodeItems)
            {
                if (item != null)
                    item.UnInitialize();
            }
        }

        public virtual IList<string> BrowseControllerDirContents(string strSubDir)
        {
            return null;
        }

        // register callback function 
        public int RegisterCallback(uint u32CallbackId, PtrFuncCallback pFuncCallback)
        {
            // Get callback id
            uint u32Cb = u32CallbackId & (uint)eCallbackFlag.ID_MASK;

            // remove callback or not
            bool bRegistNotRemove = ((u32CallbackId & (uint)eCallbackFlag.REMOVE) > 0) ? true : false;

            // const list, not the pointer, not the item
            bool bFound = false;

            // item is a copy of the struct, but PFuncCallbackList is a reference shared with the
            // stored entry. Add and Remove therefore change the registered list. A handler already
            // in the list is not added twice.
            foreach (CallbackInfo item in _listCallbackInfo)
            {
                if (item.CallbackId == u32Cb)
                {
                    // Find the Callback id
                    if (!item.Contains(pFuncCallback) && !bRegistNotRemove)
                    {
                        // if callback haven't been registerd, register it
                        item.AddCallback(pFuncCallback);
                    }
                    else if (bRegistNotRemove)
                    {
                        // if callback has been registerd and remove it is needed, remove it
                        item.RemoveCallback(pFuncCallback);
                    }
                    bFound = true;
                    break;
                }
            }
            if (bFound)
            {
                return 0;
            }

            // can not find the callback item and registed, return because remove needed
            if (bRegistNotRemove)
            {
                return 0;
            }

            // register this callback as not registered before
            CallbackInfo info = new CallbackInfo(u32Cb, pFuncCallback);
            _listCallbackInfo.Add(info);


            return 0;
        }

        // search the callback function list reserved with u32CallbackID
        public IList<PtrFuncCallback> FindCallBack(uint u32CallbackID)
        {
            IList<PtrFuncCallback> listCallback = null;

            // search for a callback with u32CallbackID
            foreach (CallbackInfo item in _listCallbackInfo)
            {
                if (item.CallbackId == u32CallbackID)
                {
                    listCallback = item.PFuncCallbackList;
                    break;
                }
            }
            return listCallback;
        }

        // delete( remove and delete) itself .
        public virtual bool Deletable()
        {
            return false;
        }

        // CallbackRegisteredFunctions
        public int CallbackRegisteredFunction(CallbackID eCallback, object objParameter)
        {
            // Inactive nodes skip all handlers and report 0. An unknown ID gives -1. An ID whose
            // handlers were all removed still has an entry and gives 0.
            if (!IsActive())
                return 0;
            // list all callback handlers register to callback
            IList<PtrFuncCallback> listHandler = null;

            // find in configure tree
            if ((listHandler = FindCallBack((uint)eCallback)) == null) return -1;

            // call all handlers
            foreach (PtrFuncCallback item in listHandler)
            {
                if (item == null) continue;
                // Every handler receives this node's path code, not the caller's.
                item(GetPathCode(), new ObjectEventArgs { ObjArg = objParameter });
            }
            return 0;
        }

        // Generate path code style by strParentPathCode and strLocalCode.
        public static string GenPathCode(string strParentPathCode, string strLocalCode)
        {
            return strParentPathCode + SEPARATOR + strLocalCode;
        }

        // get RobotController pathcode by current pathcode
        public static string GetRobotControllerPathCodeOnPath(string strPathCode)
        {
            // Split keeps at most 32 parts, and the last part holds the unsplit rest. The
            // controller is the first two segments: "A#B#0001" gives "A#B". With fewer than two
            // segments the result is null.
            string[] strLocalCodes = strPathCode.Split(SEPARATOR.ToCharArray(), MAX_PATHLEVELS);
            if (strLocalCodes.Length < 2) return null;
            return strLocalCodes[0] + SEPARATOR + strLocalCodes[1];
        }

        // Converts Pathcode to LocalCode list
        public static string[] PathCode2LocalCodes(string strPathCode)
        {
            return strPathCode.Split(SEPARATOR.ToCharArray(), MAX_PATHLEVELS);
        }

        // Backup Data
        public static void CopyDirectory(string strDirSrc, string strDirDest, string strFilter = ".pro", bool bCopySubDirs = true, bool bOverwrite = true)
        {
            // Create the destination if it does not already exist
            if (!Directory.Exists(strDirDest))
            {
                Directory.CreateDirectory(strDirDest);
            }

            // If there is a file to deal
            if (File.Exists(strDirSrc))
            {
                // A file source is copied into the destination, overwriting an existing file of
                // the same name when bOverwrite is set.
                File.Copy(strDirSrc, Path.Combine(strDirDest, Path.GetFileName(strDirSrc)), bOverwrite);
                return;
            }

            // Get the file contents of the directory to copy.
            DirectoryInfo dir = new DirectoryInfo(strDirSrc);

            // The source directory does not exist, throw an error.
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + strDirSrc);
            }

            // Get the subdirectories for the specified directory.
            DirectoryInfo[] dirs = dir.GetDirectories();
            // The files directly in the source directory are copied below, then the subdirectories.
            FileInfo[] files = dir.GetFiles();

            // Copies the source directory files to destination directory
            foreach (FileInfo file in files)
            {
                strFilter = strFilter.Trim();
                // Judge if the swith "bFilter" is ON and the file name is suited for the filter, then the copy happened .
                if (strFilter != null && strFilter.Length > 0)
                {
                    // Substring match on the file name, so ".pro" also matches "x.prog". An empty
                    // filter copies every file.
                    if (!file.Name.Contains(strFilter))
                    {
                        continue;
                    }
                }
                string strDestFile = Path.Combine(strDirDest, file.Name);
                file.CopyTo(strDestFile, bOverwrite);
            }

            if (bCopySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    CopyDirectory(subdir.FullName, Path.Combine(strDirDest, subdir.Name), strFilter, bCopySubDirs, bOverwrite);
                }
            }
        }

        // Only one level up
        public string ParentPathCode()
        {
            DralaRaDataItemBase itemParent = GetParentItem();
            if (itemParent == null) return null;
            return itemParent.GetPathCode();
        }

        public static void WriteLogFile(params object[] args)
        {
            // One log name per hour.
            string today = DateTime.Now.ToString("yyyyMMddHH");
            var logFileName = "DataSvrLog_" + today + ".log";

            // The Log folder sits beside the current directory, since GetDirectoryName returns its
            // parent.
            string strLogDir = Path.Combine(Path.GetDirectoryName(Environment.CurrentDirectory), "Log");
            if (!Directory.Exists(strLogDir)) Directory.CreateDirectory(strLogDir);
            FileStream logFile = null;
            // The first path used is kept in a static field. Later hours keep appending to that
            // file until it grows past 5 MB.
            if (g_strDataSvrLogFilePath == null)
            {
                logFile = File.OpenWrite(Path.Combine(strLogDir, logFileName));
                g_strDataSvrLogFilePath = Path.Combine(strLogDir, logFileName);

            }
            else
            {
                logFile = File.OpenWrite(g_strDataSvrLogFilePath);

            }

            if (logFile == null) return;
            StreamWriter logWt;
            try
            {
                // 5 * 1024 * 1024 = 5,242,880 bytes. Beyond that, the current hour's file name is
                // opened and remembered.
                if (logFile.Length > 5 * 1024 * 1024)
                {
                    logFile.Close();
                    logFile = File.OpenWrite(Path.Combine(strLogDir, logFileName));
                    g_strDataSvrLogFilePath = Path.Combine(strLogDir, logFileName);

                }
            }
            catch (Exception)
            {
                logFile.Close();
                return;
            }

            logWt = new StreamWriter(logFile);
            try
            {
                // OpenWrite starts at offset 0, so seeking to the end is what makes this an append
                // rather than an overwrite.
                logWt.BaseStream.Seek(0, SeekOrigin.End);
                // Line layout: date, time, then each argument followed by a space, ended with
                // CRLF. Write errors are swallowed.
                logWt.Write("{0} {1} ", DateTime.Now.ToString("yyyyMMdd"), DateTime.Now.ToString("HH:mm:ss"));
                foreach (var arg in args)
                {
                    logWt.Write(arg);
                    logWt.Write(" ");
                }
                logWt.Write("\r\n");
                logWt.Flush();
            }
            catch (Exception)
            {
            }
            logWt.Close();
            logFile.Close();
        }

        public void SetActive(bool bActive)
        {
            _bActive = bActive;
        }

        public bool IsActive()
        {
            return _bActive;
        }

        public void SetActiveSubItems(bool bActive)
        {
            // Sets the flag on all descendants. This node's own flag is left as it is.
            foreach (DralaRaDataItemBase item in _listChildNodeItems)
            {
                if (item == null) continue;
                item.SetActive(bActive);
                item.SetActiveSubItems(bActive);
            }
        }
        public static string CombinePath(string strPath1, string strPath2, uint u32PathStyle)
        {
            string strRet = null;
            string str1 = strPath1;
            string str2 = strPath2;
            str1 = str1.Trim();
            str2 = str2.Trim();

            // Style values other than WINDOWS and UNIX return null.
            switch ((PathStyle)u32PathStyle)
            {
                case PathStyle.WINDOWS:
                    strRet = Path.Combine(str1, str2);
                    break;
                case PathStyle.UNIX:
                    // replace '\' with '/'
                    str1 = str1.Replace('\\', '/');
                    str2 = str2.Replace('\\', '/');
                    int iLast;
                    iLast = str1.LastIndexOf("/");
                    // Appends "/" when str1 lacks a trailing slash: "a\b" and "c" give "a/b/" and
                    // then "a/b/c". An empty str1 gets no slash, since -1 < -1 is false.
                    if (iLast < (str1.Length - 1))
                    {
                        str1 += "/";
                    }
                    strRet = Path.Combine(str1, str2);
                    break;
            }
            return strRet;

        }
        //Save PRO file
        public static int SaveFileCommand(string strPathCode)
        {
            MelraLia.DataSerManage pDataSvrMgr = RobotController.GetDataSvrManage(strPathCode);
            // -1 when no data service manager exists for this path. Otherwise the save flag is set
            // to 1.
            if (pDataSvrMgr == null) return -1;
            return pDataSvrMgr.MWriteFileSaveFlag(1);
        }

        //Wait the Data to be saved. Unreasonable design for using costly Delay
        private void WaitSaveDone(string strPathCode)
        {
            MelraLia.DataSerManage pDataSvrMgr = RobotController.GetDataSvrManage(strPathCode);
            if (pDataSvrMgr == null) return;
            int iFlag = 0;
            DateTime tStart = DateTime.Now;

            // Polls every 200 ms while the read fails or the flag is 1..10. Returns on any other
            // flag value or after 10 s, whether or not the save is done.
            while (TimeDiff.ByMilliseconds(tStart, DateTime.Now) < 10 * 1000)
            {
                int iErrorCode;
                iErrorCode = pDataSvrMgr.MReadFileSaveFlag(ref iFlag);
                if (iErrorCode != 0 || (iFlag >= 1 && iFlag <= 10))
                {
                    Thread.Sleep(200);
                }
                else
                {
                    return;
                }
            }
        }
        //single instance to dlg
        private IPopupMsgDlg _popupDlg = null;
        public void SetPopupMsgDlg(IPopupMsgDlg instance)
        {
            _popupDlg = instance;
        }
    }

    // Event args carrying one object
    public class ObjectEventArgs : System.EventArgs
    {
        public object ObjArg;

        public ObjectEventArgs()
        {
        }
    }
}
