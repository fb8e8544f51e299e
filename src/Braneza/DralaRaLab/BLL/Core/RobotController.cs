/*
 * RobotController is one controller node in the data item tree. It caches the robot's connection,
 * enable, emergency-stop, mode, run state and error or warning codes, and tells registered
 * listeners through CallbackRegisteredFunction when any of these change. The constructor hooks
 * events of the MController singleton, so state flows from those events into setters such as
 * SetConnectStatus, SetCurrentMode and SetErrorStopIdEvent, and each setter they reach ignores a
 * value equal to the cached one. Callers work through three dispatchers, SetData, GetData and
 * Command, which map parameter or command IDs onto DataSerManage calls, FTP transfers and local
 * files such as the global points file. A background worker thread started in the constructor
 * loops every 200 ms to run async commands and to withdraw a finished point-to-point motion
 * command; StopWorkThread, reached from UnInitialize, the EXIT_BACKGROUND_THREAD command or the
 * finalizer, ends that thread.
 */
using System;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Helper.VersionHelper;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// WAY机器人控制器
    /// </summary>
    public class RobotController : DralaRaDataItemBase
    {
        public static string ProgramFileVersion = "V4R22";
        /// <summary>
        /// GetTeachPadVersion returns this value when Config/TeachPadVersion.ini beside the
        /// executable is missing, cannot be read or has no Version= line. Because it is a public
        /// static field, any caller can change it at run time, and the change affects every
        /// instance.
        /// </summary>
        public static string Version = "V4R24";//To show in title bar, controller or virtual(VRC) or whatever!
        /// <summary>
        /// SetConnectStatus reads this flag when a connection drops without a user request.
        /// VirtualControllerReConnectDelegate is invoked only when the flag is true. The field is
        /// static, so every RobotController instance shares it.
        /// </summary>
        public static bool IsVritualController = false;//MainForm construction function will set this value!
        public static string VCProjetName;
        public static bool IsDeveloper = false;
        public static Action<bool> IsConnecteRealControllerDelegate;//Notify videoTransmissionManage.cs data
        /// <summary>
        /// When a virtual controller connection drops without a request, this object is passed
        /// unchanged as the first argument of VirtualControllerReConnectDelegate.
        /// </summary>
        public static object CurrentVirtualController;
        public static bool IsConnecteRealController;
        public static bool IsActionFinishFlag = true;//Don't block info refresh!
        /// <summary>
        /// The error and warning event handlers poll this gate for up to 500 ms before they decode
        /// a code. SetConnectStatus sets it only after MReConectReadSysData succeeds and clears it
        /// on every disconnect, so each new connection has to release it again.
        /// </summary>
        public static bool FinReadVerFileFlag = false;//Flag of finished-reading version file!
        //机械手参数反读写是否完成的标识，这个标识在RobotParamManager.cs中赋值
        public static bool FinWriteFlag = false;
        public static bool FinRobotParamFileFlag = false;
        /// <summary>
        /// GetData returns this flag as-is for ROBOT_PARAM_TYPE. Nothing in this class changes it
        /// from its initial true.
        /// </summary>
        public static bool IsRobotParamPFfile = true; //水晶头机型!
        public const int ROBOT_SIX_AXES_COUNT = 6;
        /// <summary>
        /// TeachCommand compares _iAxisNumber with this count to detect a SCARA robot, which then
        /// has jog axis ids 4 and 6 swapped.
        /// </summary>
        public const int ROBOT_SCARA_AXES_COUNT = 4;
        public static string VCRobotParamesPath;
        public static Action<bool> IsVirtualControllerDelegate;
        public static string VCSelfFtpPath;
        public static string FtpServicePath;
        /// <summary>
        /// Called with CurrentVirtualController and false when a virtual controller connection
        /// closes while _disconnectReq is false. A null delegate is skipped.
        /// </summary>
        public static Action<object, bool> VirtualControllerReConnectDelegate;
        public static Action<object> NotifyDeviceUpdateState;
        /// <summary>
        /// The constructor fills this list once from the CompatibleVersion= line of the teach pad
        /// version file. GetCompatibleVersions hands out this same list object, so a change made by
        /// a caller is visible here as well.
        /// </summary>
        private List<string> _compatibleVersionArr;

        /// <summary>
        /// Static language index returned by GetCurrentLanguage. All instances share it, and this
        /// class never sets it.
        /// </summary>
        public static int g_i32CurLanguage = 0;
        /// <summary>
        /// Static connection-progress marker. It is -1 after construction, while connecting and
        /// after a close, and 1 once a connected event has been handled. The handler stores 1 only
        /// after SetConnectStatus has finished its init reads, so 1 also means that sequence is
        /// done.
        /// </summary>
        public static int ConnectAfterReadInitData = 0;
        /// <summary>
        /// Sync request value. SetNeedSync or SetData NEED_SYNC stores it and GetData NEED_SYNC
        /// returns it; this class does not otherwise act on it.
        /// </summary>
        private int m_needSync;

        #region path code name and local code name definition
        //子节点路径代码名称定义
        private const string PROJECTCOLLECT_LOCALCODE = "0000";
        /// <summary>
        /// Together with PROJECTCOLLECT_LOCALCODE above, these local codes key the child node
        /// creators registered in PrepareCreators, one creator per code.
        /// </summary>
        private const string SYSTEMCONFIG_LOCALCODE = "0001";
        private const string MONITOR_LOCALCODE = "0002";
        /// <summary>
        /// The identifier contains a full-width underscore character. Every reference to it, as in
        /// PrepareCreators, must use that exact character or it will not compile.
        /// </summary>
        private const string RESOURCE＿LOCALCODE = "0003";
        private const string VISIONCALIBRATE_LOCALCODE = "0004";
        private const string FIELDBUS_LOCALCODE = "0005";
        private const string FIELDBUSNW_LOCALCODE = "0006";
        private const string ROBOTPARAM_LOCALCODE = "0007";
        private const string GENERALMATCH_LOCALCODE = "0008";
        #endregion
        
        //常量定义
        //机器轴数
        private const int AXIS_COUNT = (8);
        private const int TOOL_COOR_NUMB = (16);//工具坐标参数个数
        private const int USER_COOR_NUMB = (16);//用户坐标参数个数
        /// <summary>
        /// Sets the length of _szLastProgFileName. In the error and warning event handlers it also
        /// serves as the 100 ms sleep between checks of FinReadVerFileFlag, so changing it changes
        /// that wait as well.
        /// </summary>
        private const int MAX_FILENAME_LEN = (100);//文件名最大长度
        /// <summary>
        /// Initial length of _arrCommStatus. GetData COMM_STATE replaces that array with whatever
        /// MController returns, so the length can differ afterwards.
        /// </summary>
        private const int MAX_COMMSTAT_CNT = (8);//模块数
        #region IO通讯!
        /// <summary>
        /// Length of _doStates, the buffer handed by reference to MGetDOStates in GetData
        /// DO_STATES.
        /// </summary>
        private const int MAX_IO_NUM = (128);
        /// <summary>
        /// Length of _aoStates, the buffer handed by reference to MGetAOStates in GetData
        /// AO_STATES.
        /// </summary>
        private const int MAX_DA_NUM = (16); 
        #endregion


        /// <summary>
        /// 缓存实时数据变量
        /// </summary>
        private M_AXIS_DBPARAM _curAxisPos;
        private M_JPos _curJPos;
        private M_AXIS_DBPARAM _curCartesianPos;
        /// <summary>
        /// ReadSysInitData copies the negative and positive axis limits element by element from
        /// MController. GetData AXIS_NEG_LIMIT and AXIS_POS_LIMIT return these same objects.
        /// </summary>
        private M_AXIS_DBPARAM _axisNegtiveLimit;
        private M_AXIS_DBPARAM _axisPostiveLimit;

        private M_Position _currentPosition;//用于记录logicinfo缓存name变量！
        /// <summary>
        /// Display text for the current error code. SetErrorStopId or SetErrorStopIdPlus rebuilds
        /// it, and GetData ERROR_STRING returns it. It is empty when the code is 0.
        /// </summary>
        private string _strErrorInfo;
        /// <summary>
        /// Display text for the current warning code. SetWarningNo or SetWarningNoPlus rebuilds it,
        /// and GetData WARNING_STRING returns it. It is empty for code 0 and for codes in the
        /// user-defined alarm range.
        /// </summary>
        private string _strWarningInfo;
        /// <summary>
        /// MGetRobotParam fills this object on every GetData ROBOT_PARAM call, and the same object
        /// is returned each time.
        /// </summary>
        private M_AXIS_DBPARAM _robotParam;  //机器人基本参数
        /// <summary>
        /// Sixteen doubles allocated in the constructor and filled by MGetRobotRotParam on GetData
        /// ROBOT_ROT_PARAM.
        /// </summary>
        private double[] _robotRotParam;     //机器人旋转参数
        /// <summary>
        /// Sixteen slots that stay null until GetData USER_COORD_PARAM first creates each one and
        /// fills it by index.
        /// </summary>
        private M_AXIS_DBPARAM[] _userCoordParam;   //用户坐标数组
        /// <summary>
        /// Sixteen slots that stay null until GetData TOOL_COORD_PARAM first creates each one and
        /// fills it by index.
        /// </summary>
        private M_AXIS_DBPARAM[] _toolCoordParam;   //工具坐标数组

        /// <summary>
        /// BrowseControllerDirContents puts this prefix in front of the requested subdirectory and
        /// removes it from each returned entry, so callers see names relative to it.
        /// </summary>
        public const string ROBOT_HOME_DIR = "/robot/TeachProgram/";   //机器人的工作根目录
        public const string ROBOT_ROOT_DIR = "/robot/";  //机器人的工作根目录
        public const string LOCAL_HOME_DIR = "Projects";//本地工作目录
        /// <summary>
        /// The file lives in the Data folder under the solution home; GloballPointsFilePath joins
        /// the two.
        /// </summary>
        private const string GLOBAL_POINTS_FILENAME = "GP.txt"; //全局点文件名
        
        /// <summary>
        /// LocalErrorRecordFilePath resolves this against the process working directory, not
        /// against the solution home.
        /// </summary>
        private const string LOCAL_ERRORRECORDFILE = "RobotInfo\\ErrorRecord.txt"; //错误记录文件名

        /// <summary>
        /// Name of the folder created under the working directory when no solution home directory
        /// has been set.
        /// </summary>
        private const string APPNAME = "DralaRaLab";
        private const string DEBUG_DIRECTORY = "Debug";
        private const string VIRTUAL_CONTROLLER_DIRECTORY = "VC";        

        public const int ERR_OK = 0;

        private sbyte[] _szLastProgFileName;  //当前示教编程执行文件名
        private ushort[] _arrCommStatus;      //模块通信状态
        private int[] _doStates;
        private int[] _aoStates;
        /// <summary>
        /// Refresh(SERVO_IP_TABLE) fills this through MReadServoIpTable. GetData calls Refresh
        /// before its switch, so GetData SERVO_IP_TABLE either returns a freshly read table or
        /// fails with the read's code.
        /// </summary>
        private M_ALL_SERVO_INFO _stServosIpTable; //伺服IP地址

        /// <summary>
        /// FtpUser and FtpPwd are the credentials for every FTP logon in this class: the
        /// follow-craft file upload and download, the project download and the remote directory
        /// listing.
        /// </summary>
        public const string FtpUser = "robot";
        public const string FtpPwd = "<FTP_PASSWORD>";

        /// <summary>
        /// Variable subscriber bound to this controller. It is started in the connected branch of
        /// SetConnectStatus, stopped by StopWorkThread, and driven by the SubcsriberOperation,
        /// VarSubscribe and VarUnsubscribe commands.
        /// </summary>
        private DataSubscribe _dataSubscribe;
        private IPopupMsgDlg _popupDlg;

        /// <summary>
        /// SetConnectStatus compares the controller version against this lower bound only when the
        /// first comparison with the teach pad version returns 0.
        /// </summary>
        public const string MIN_CMPT_RCVERSION = "V4R24C4";

        /// <summary>
        /// Gateway for nearly every controller read and write in this class. It is created in the
        /// constructor before the event handlers are attached and is never replaced afterwards.
        /// </summary>
        private DataSerManage _dataServiceManage;//控制器数据管理器
        /// <summary>
        /// Controller address and port. They are loaded from the stored network config in the
        /// constructor, overwritten by Connect and SetData, and saved back through
        /// MWriteNetworkConfig after a connection is set up.
        /// </summary>
        private string _strIP;
        private ushort _iPort;
        private string _strCurRobotPathCode;//当前控制器的路径代码

        /// <summary>
        /// 工作线程相关
        /// </summary>
        private Thread _threadWorkThread;    //工作线程
        /// <summary>
        /// Loop condition of ProcessWorkThread. It is set before the thread starts and cleared by
        /// StopWorkThread; the field is written on one thread and read on the worker.
        /// </summary>
        private bool _bWorkThreadRun;

        #region 当前控制器状态数据
        /// <summary>
        /// 系统已完成数据初始化标志
        /// </summary>
        private bool _bSysInitilized;

        /// <summary>
        /// 当前控制器连接状态
        /// </summary>
        private uint _u32ConnectStatus;

        /// <summary>
        /// Public error codes for a compile error raised while a program runs.
        /// </summary>
        public const int ERRSTOP_CODE_COMPILE_ERR = 9;          //运行程序时编译错误的出错码错误码
        public const int ERRSTOP_CODE_RUNCOMPILE_ERR = 48;    //运行程序时编译错误的出错码

        /// <summary>
        /// 当前控制器故障码
        /// </summary>
        private int _iErrorStopId;

        /// <summary>
        /// 当前控制器告警码
        /// </summary>
        private int _iWarningNo;

        //本机上当前运行程序行号
        private int _iCurProgramLineNum;
        /// <summary>
        /// The current program file. SetStartRunLineInProgram takes its directory to build the
        /// local file name it reports with LINE_NUMBER. It is reset to empty on disconnect.
        /// </summary>
        private string _curProgramFileName;

        /// <summary>
        /// 当前程序从指定的程序行开始执行时的行号
        /// </summary>
        private int _iCurStartRunLineNum;

        /// <summary>
        /// 控制柜类型
        /// </summary>
        private ushort _eControlCabinetType;

        //当前权限状态
        private M_CTL_AUTHORITY _authority;

        //当前运行状态
        private int _iRunState;

        //当前控制器Enable状态，TRUE enable状态/FLASE 不是enable状态
        private bool _enable;

        //当前控制器急停状态 1，急停/0 正常
        private bool _iEmergencyStop;//此项数据来自低层！
        //当前控制模式
        private int _iMode;
        
        /// <summary>
        /// Axis count derived from the robot type by MGetAxisCoutByRobotType, or set directly
        /// through SetData AXIS_NUMBER. A value of 4 triggers the SCARA axis swap in TeachCommand.
        /// </summary>
        private int _iAxisNumber;

        //机器机械机型
        private int _iRobotSerialNumber;

        /// <summary>
        /// Name read from the controller during init or set by SetData ROBOT_NAME. GetRobotName
        /// strips its last dot-suffix.
        /// </summary>
        private string _strRobotName;//记录控制器名称

        //机器人结构类型
        private string _strRobotStructName;

        /// <summary>
        /// 控制器的硬件版本
        /// </summary>
        private uint _ihardWareVer;

        /// <summary>
        /// ReadSysInitData fills this through MReadTestMode_RC. It is reset to 0 on disconnect and
        /// returned by GetData ROBOT_TESTMODE.
        /// </summary>
        private int _iRcTestMode;
        #endregion
        /// <summary>
        /// 周期获取控制器数据
        /// </summary>
        private bool _bEnableCycleReadInfo;
        /// <summary>
        /// These are set to null early in the constructor and created only after the worker thread
        /// has started. EnableCycleReadRealInfo locks _syncObjectEnCycleRead around its flag write.
        /// </summary>
        private readonly SyncObject _syncObjectEnCycleRead;
        private readonly SyncObject _syncObjectSetCurLineNum;
        private readonly SyncObject _syncObjectUpdLastFileName;

        /// <summary>
        /// Motion2Position turns this on after it writes a motion command. CheckRunStatus acts only
        /// while it is true and turns it off once the move has ended or cannot finish. A disconnect
        /// also clears it.
        /// </summary>
        private bool _bRunStatusCheck;  //运行状态检查

        //方案的根目录
        private string _strSolutionHomeDir;
        //全局点的列表
        private IList<M_POSITEM> _listGlbPoints;

        /// <summary>
        /// FTP服务端口
        /// </summary>
        private int _ftpPort;
        /// <summary>
        /// Last init state. It is -1 until read and after a disconnect, the controller's value
        /// after a successful GetData INIT_STATE, and 100 when that read fails.
        /// </summary>
        private int _initState=-1;

        /// <summary>
        /// 主动断开连接标识
        /// </summary>
        private bool _disconnectReq = false;

        private M_ACTIVETOOLPARA previousPara;
        private M_ACTIVETOOLPARA readingPara;

        #region 目录路径
        /// <summary>
        /// 获取方案根目录
        /// </summary>
        /// <returns></returns>
        public string GetSolutionHomeDir()
        {
            // With no solution directory set, a folder under the current working directory is used
            // and created if needed; _strSolutionHomeDir is left unchanged.
            if (string.IsNullOrWhiteSpace(_strSolutionHomeDir))
            {
                string appBase = Environment.CurrentDirectory;
                string appRoot = Path.Combine(appBase, APPNAME);
                if (!Directory.Exists(appRoot)) Directory.CreateDirectory(appRoot);
                return appRoot;
            }
            return _strSolutionHomeDir;
        }
        /// <summary>
        /// 获取调试目录的绝对路径
        /// </summary>
        /// <returns></returns>
        public string SolutionDebugDir()
        {
            // Creates Debug under the solution home when it is absent, so the caller gets an
            // existing directory unless creation throws.
            string dir = Path.Combine(GetSolutionHomeDir(), DEBUG_DIRECTORY);
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            return dir;
        }
        /// <summary>
        /// 获取虚拟控制器根目录的绝对路径
        /// </summary>
        /// <returns></returns>
        public string SolutionVirtualControllerDir()
        {
            // Same pattern for the VC folder used for virtual controller files.
            string dir = Path.Combine(GetSolutionHomeDir(), VIRTUAL_CONTROLLER_DIRECTORY);
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            return dir;
        }
        /// <summary>
        /// 获取全局点文件的完全路径
        /// </summary>
        /// <returns></returns>
        public string GloballPointsFilePath()
        {
            // The Data folder is not created here. ResolveGlobalPoints returns -1 when the file is
            // absent, and SyncGlobalPointsToFile returns -1 if the StreamWriter cannot open the
            // path.
            return Path.Combine(GetSolutionHomeDir(), "Data", GLOBAL_POINTS_FILENAME);
        }
        /// <summary>
        /// 获取本地错误记录文件路径
        /// </summary>
        /// <returns></returns>
        public string LocalErrorRecordFilePath() {
            // Resolved from Environment.CurrentDirectory, so a change of working directory changes
            // where the READ_ERROR_RECORD_FILE command stores the record.
            return Path.Combine(Environment.CurrentDirectory, LOCAL_ERRORRECORDFILE);
        }
        /// <summary>
        /// 获取IO标签信息的程序文件
        /// </summary>
        /// <returns></returns>
        public string LabelsFilePath()
        {
            // Unlike GloballPointsFilePath, this creates the Data folder first, so the returned
            // file path can be written straight away.
            string solutionDir = GetSolutionHomeDir();
            string dataDir = Path.Combine(solutionDir, "Data");
            if (!Directory.Exists(dataDir)) Directory.CreateDirectory(dataDir);
            return Path.Combine(dataDir, "Labels.jsn");
        }
        #endregion

        /// <summary>
        /// 获取FTP服务端口
        /// </summary>
        /// <returns></returns>
        public int GetFtpPort()
        {
            // Defaults to 21 and changes only through SetData FtpPort. Each FTP helper here reads
            // the current value when it logs on.
            return _ftpPort;
        }
       
        /// <summary>
        /// The finalizer runs the same shutdown as UnInitialize: it stops the subscriber, then
        /// waits for the worker thread and aborts it if needed.
        /// </summary>
        ~RobotController()
        {
            StopWorkThread();
        }

        /// <summary>
        /// Static factory with the same shape as the child creators in PrepareCreators. It passes
        /// the codes and the extra parameter straight to the constructor.
        /// </summary>
        public static DralaRaDataItemBase RobotControllerCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new RobotController(strPathCode, strLocalCode, objExParameter);
        }

        /// <summary>
        /// Sets the same field as SetData NEED_SYNC, but without the Write that SetData performs
        /// afterwards.
        /// </summary>
        public void SetNeedSync(int needSync)
        {
            m_needSync = needSync;
        }
        /// <summary>
        /// Returns the stored list itself, not a copy. The list is empty when the version file had
        /// no CompatibleVersion= line or could not be read.
        /// </summary>
        public List<string> GetCompatibleVersions()
        {
            return _compatibleVersionArr;
        }
        /// <summary>
        /// The construction order is: defaults for the fields, creation of DataSerManage, hooking
        /// of MController events, start of the worker thread, then the sync objects, error queryer,
        /// network config, buffers, compatible versions and subscriber.
        /// </summary>
        public RobotController(string strPathCode, string strLocalCode, object objParameter) : base(strPathCode, strLocalCode)
        {
            #region 初始化其他成员变量默认值

            _dataServiceManage = null;

            _strIP = null;
            _iPort = 0;
            _strCurRobotPathCode = null;

            _threadWorkThread = null;
            _bWorkThreadRun = false;

            _bSysInitilized = false;
            _u32ConnectStatus = (uint)Constant.DEV_CONN_STAT.DEV_DISCONNECTED;
            _iErrorStopId = 0;
            _iWarningNo = 0;
            _iCurProgramLineNum = 1;//初始化为1，程序都是从1开始的！
            _curProgramFileName = "";
            _iCurStartRunLineNum = 1;//
            _eControlCabinetType = 0;
            _authority = M_CTL_AUTHORITY.AUTHORITY_CTL_NULL;
            _iRunState = 0;
            _enable = false;
            _iEmergencyStop = false;
            // Starting from -1, the first SetCurrentMode call with any other value stores it.
            // MODE_SWITCH fires on that first call only if the mode is RUN_MODE_REAPPEAR.
            _iMode = -1;
            _iAxisNumber = 0;
            _iRobotSerialNumber = 0;
            _strRobotName = null;
            _strRobotStructName = null;
            _ihardWareVer = 0;
            _iRcTestMode = 0;//默认不测试

            // Cycle reading starts enabled, and ReadRealInfoManually turns it off after a
            // successful manual read.
            _bEnableCycleReadInfo = true;
            _syncObjectEnCycleRead = null;
            _syncObjectSetCurLineNum = null;
            _syncObjectUpdLastFileName = null;
            _bRunStatusCheck = false;

            _strSolutionHomeDir = null;//需要数据方案初始化!??
            _listGlbPoints = null;
            // 21 is the standard FTP control port; SetData FtpPort overrides it.
            _ftpPort = 21;
            previousPara = new M_ACTIVETOOLPARA();
            readingPara = new M_ACTIVETOOLPARA();
            #endregion

            //初始化dataServiceManage
            //用于和控制器数据交互
            _dataServiceManage = new DataSerManage();

            //关节坐标
            _curAxisPos = new M_AXIS_DBPARAM();
            //笛卡尔
            _curJPos = new M_JPos();
            //实际笛卡尔坐标
            _curCartesianPos = new M_AXIS_DBPARAM();
            //当前负极限
            _axisNegtiveLimit = new M_AXIS_DBPARAM();
            //当前正极限
            _axisPostiveLimit = new M_AXIS_DBPARAM();
            //当前74字节对象
            _currentPosition = new M_Position();
            //连接后是否已经读取数据
            ConnectAfterReadInitData = -1;
            //更新控制器的初始化数据如DO、AO等
            MController.GetInstance().InitDataRefreshed += (sender, e) =>
            {
                // Runs when MController reports refreshed init data. Enable, emergency stop, run
                // state and mode are copied into the cache through the usual setters, which raise
                // callbacks only for values that differ from the cache.
                if (MController.GetInstance().GetEnable() != null)
                {
                    SetCurrentEnableStatus(MController.GetInstance().GetEnable().GetStatus(), true);
                }

                if (MController.GetInstance().GetEmergency() != null)
                {
                    SetCurrentEmergencyStopStatus(MController.GetInstance().GetEmergency().GetStatus(), true);
                }
                SetRunState((int)MController.GetInstance().GetRunStatus());

                if (MController.GetInstance().GetRunMode() != null)
                {
                    SetCurrentMode((int)MController.GetInstance().GetRunMode().GetMode(), true);
                }
            };
            //更新连接状态
            MController.GetInstance().GetConnection().ConnectionStatusChanged += (sender, e) =>
            {
                // The sender argument of this event carries the new status value itself, not the
                // source object, and is cast directly to the status enum.
                switch ((MControllerConnectionStatus)sender)
                {
                    case MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED:
                        // SetConnectStatus runs on the thread that raised this event and can hold
                        // it for up to about 30 s while the init data is read.
                        SetConnectStatus((uint)ConnectStatus.Connected);
                        ConnectAfterReadInitData = 1;//已读取数据!此地需要启动状态刷新机制!
                        break;
                    case MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED:
                        SetConnectStatus((uint)ConnectStatus.UnConnected);
                        ConnectAfterReadInitData = -1;
                        break;
                    // Connecting changes only the marker. The cached connection status keeps its
                    // previous value until a connected or closed event arrives.
                    case MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTING:
                        ConnectAfterReadInitData = -1;
                        break;
                }
            };
            //使能信号更新
            MController.GetInstance().GetEnable().StatusChanged += (sender, e) =>
            {
                // sender is the new enable flag as a boxed bool.
                SetCurrentEnableStatus((bool)sender, true);
            };
            //急停信号更新
            MController.GetInstance().GetEmergency().StatusChanged += (sender, e) =>
            {
                // sender is the new emergency-stop flag as a boxed bool.
                SetCurrentEmergencyStopStatus((bool)sender, true);
            };
            //运行状态
            MController.GetInstance().RunStatusChanged += (sender, e) =>
            {
                // sender must be a boxed int holding the run state, which goes to SetRunState.
                SetRunState((int)sender);
            };
            //运行模式
            MController.GetInstance().GetRunMode().ModeChanged += (sender, e) =>
            {
                // The mode arrives as a boxed int, and SetCurrentMode decides whether listeners
                // hear about it.
                SetCurrentMode((int)sender, true);
            };
            //错误码
            MController.GetInstance().ErrorIdChanged += (sender, e) =>
            {
                // Waits up to five times MAX_FILENAME_LEN ms (500 ms) for the version file so the
                // right error format is chosen; after that it proceeds anyway.
                int waitCnt = 0;
                while (!FinReadVerFileFlag && waitCnt < 5)
                {
                    System.Threading.Thread.Sleep(MAX_FILENAME_LEN);
                    waitCnt++;
                }
                // After the wait, SetErrorStopIdEvent chooses the decoding layout from the
                // controller version.
                SetErrorStopIdEvent((int)sender);
            };
            //告警码
            MController.GetInstance().WarningIdChanged += (sender, e) =>
            {
                // Same bounded wait as the error handler before decoding the warning.
                int waitCnt = 0;
                while (!FinReadVerFileFlag && waitCnt < 5)
                {
                    System.Threading.Thread.Sleep(MAX_FILENAME_LEN);
                    waitCnt++;
                }
                // SetWarningNoEvent makes the same version-based choice for warnings.
                SetWarningNoEvent((int)sender);
            };

            //工作线程
            _threadWorkThread = null;
            // The thread runs ProcessWorkThread, which loops until _bWorkThreadRun is cleared.
            _threadWorkThread = new Thread(ProcessWorkThread);
            if (_threadWorkThread != null)
            {
                // The flag is set before Start, so the loop's first check already sees true.
                _bWorkThreadRun = true;
                _threadWorkThread.SetApartmentState(ApartmentState.STA);//解决MessageBox输入法不是英文的BUG!!!
                // A background thread does not keep the process alive when it exits.
                _threadWorkThread.IsBackground = true;
                _threadWorkThread.Priority = ThreadPriority.Highest;
                _threadWorkThread.Start();
            }

            _syncObjectEnCycleRead = new SyncObject();
            _syncObjectSetCurLineNum = new SyncObject();
            _syncObjectUpdLastFileName = new SyncObject();

            //初始化操作误差检索器
            InitializeErrorQueryer();

            // Loads the stored address and port into _strIP and _iPort. The CONNECT command uses
            // these values when it is given no parameters.
            _dataServiceManage.MReadNetworkConfig(ref _strIP, ref _iPort);

            _robotParam = new M_AXIS_DBPARAM();  //机器人基本参数
            // Each of these arrays has 16 entries. The coordinate arrays start with null slots
            // that GetData fills on demand.
            _robotRotParam = new double[16]; //机器人旋转参数
            _userCoordParam = new M_AXIS_DBPARAM [16];//用户坐标数组
            _toolCoordParam = new M_AXIS_DBPARAM [16]; //工具坐标数组

            _szLastProgFileName = new sbyte[MAX_FILENAME_LEN];   //当前示教编程执行文件名
            _arrCommStatus = new ushort[MAX_COMMSTAT_CNT];//模块通信状态

            _doStates = new int[MAX_IO_NUM]; // Read_IO=>MReadDOState=>MGetActualDOData
            _aoStates = new int[MAX_DA_NUM];

            // The empty list is replaced at once by ReadCompatibleVersions, which returns a list
            // in every case, never null.
            _compatibleVersionArr = new List<string>();
            _compatibleVersionArr = ReadCompatibleVersions();

            //全局点的列表
            _listGlbPoints = new List<M_POSITEM>();
            //伺服IP地址
            _stServosIpTable = new M_ALL_SERVO_INFO();

            // The subscriber receives this controller. SetConnectStatus starts it in the connected
            // branch, whether or not the init read there succeeded.
            _dataSubscribe = new DataSubscribe(this);

            MLog.PrintMsg(M_PRINT_TYPE.LOGA, DTOTools.GTR("C# 日志测试"));
        }

        
        /// <summary>
        /// True only from a successful init read in SetConnectStatus until the next disconnect.
        /// </summary>
        public bool IsSysInitilized()
        {
            return _bSysInitilized;
        }
       
        public static int GetCurrentLanguage()
        {
            return RobotController.g_i32CurLanguage;
        }

        /// <summary>
        /// 获取当前IP地址
        /// </summary>
        /// <returns></returns>
        public string GetCurIpAddr()
        {
            // Returns the address last stored by Connect, SetData IP_ADDR or the network config
            // read in the constructor. It can be null.
            return _strIP;
        }

        /// <summary>
        /// 获取当前控制器名称
        /// </summary>
        /// <returns></returns>
        public string GetRobotName()
        {
            // Drops the last dot-suffix of the name; a name with no dot is returned whole. Throws
            // if no name has been read or set yet.
            int id = _strRobotName.LastIndexOf(".",System.StringComparison.Ordinal);
            if (id >= 0) return _strRobotName.Substring(0, id);
            return _strRobotName;
        }

        
        #region 错误查询部分
        /// <summary>
        /// 初始化错误码查询对象
        /// </summary>
        /// <returns></returns>
        private int InitializeErrorQueryer()
        {
            // The error code XML is expected under Config in the working directory. Each failure
            // writes a log line, records a last error code and returns -1.
            string strErrCodeFilePath = Path.Combine(Environment.CurrentDirectory, "Config\\ErroCodeInfo.xml");
            if (!_dataServiceManage.IErroCreateErroQueryer())
            {
                WriteLogFile("[InitializeErrorQueryer] create error queryer failure!");
                SetLastErrorCode(ErrorCode.FAIL_TO_CREATE_ERROR_QUERYER);
                return -1;
            }

            if (!_dataServiceManage.IErroLoadXmlInfo(strErrCodeFilePath))
            {
                WriteLogFile("[InitializeErrorQueryer] load XML for error queryer failure!");
                SetLastErrorCode(ErrorCode.FAIL_TO_LOAD_ERROR_XML);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 通过错误ID查询错误信息
        /// </summary>
        /// <param name="u32ID"></param>
        /// <returns></returns>
        public string QueryErrorInfoById(uint u32ID)
        {
            // Error IDs are looked up as four-digit hex strings.
            string idStr = Braneza.DralaRaLab.BLL.Helper.StringHelper.HexStr((int)u32ID, 4);
            // The text comes from ErrCodeInfoHelper, keyed by that hex string.
            return ErrCodeInfoHelper.GetDescription(idStr);
        }

        #endregion

        /// <summary>
        /// Teardown entry for the data tree. It stops the subscriber and the worker thread.
        /// </summary>
        public override void UnInitialize()
        {
            StopWorkThread();
        }

        private void StopWorkThread()
        {
            // There is nothing to stop if the thread was never created.
            if (_threadWorkThread == null) return;
            _bWorkThreadRun = false;//通知工作线程退出
            // The subscriber is stopped before the wait for the worker begins.
            _dataSubscribe.Stop();//关闭变量订阅发布器
            // Waits up to about one second in 10 ms steps for the worker loop to see the cleared
            // flag before aborting the thread.
            Thread.Sleep(10);
            // Worked example: a worker that exits 35 ms after the flag is cleared is first seen
            // dead on the fourth IsAlive check, at about 40 ms. The worker itself sleeps 200 ms
            // per cycle, so it usually ends well inside this one-second window.
            for (int ind = 0; ind < 100; ind++)
            {
                if (!_threadWorkThread.IsAlive)
                {
                    break;
                }
                Thread.Sleep(10);
            }
            if (_threadWorkThread.IsAlive)
            {
                // Abort runs only when the worker is still alive after the full wait.
                _threadWorkThread.Abort();
            }
        }
        /// <summary>
        /// 读取控制器初始化数据
        /// </summary>
        /// <returns></returns>
        private int ReadSysInitData()
        {
            // Returns -1 when MController is missing or its InitDataRead fails. Otherwise it
            // copies authority, cabinet type, limits, names, test mode, hardware version, robot
            // type and axis count into the cache and returns 0. SetConnectStatus calls it
            // repeatedly until it returns 0 or the retries end.
            MController plant = MController.GetInstance();
            if (plant == null) return -1;
            if (!plant.InitDataRead())
            {
                return -1;
            }
            //初始化当前控制器的参数
            _authority = plant.GetControlAuthority();
            _eControlCabinetType = (ushort)plant.GetElectricControlCabinetType();//读初始化数据的时候读取一次电气柜类型！
            //极限写加
            double[] test = plant.GetAxisNegativeLimit();
            // Copies as many limits as MController returns, so dbValue must be at least that long.
            // Otherwise an IndexOutOfRangeException leaves ReadSysInitData and the connect
            // handler.
            for (int i = 0; i < test.Length; i++)
            {
                _axisNegtiveLimit.dbValue[i] = test[i];
            }
            //极限正加
            double[] test2 = plant.GetAxisPositiveLimit();
            for (int i = 0; i < test2.Length; i++)
            {
                _axisPostiveLimit.dbValue[i] = test2[i];
            }
            //控制器名称
            _strRobotName = plant.GetRobotName();
            //强制折算模式
            _dataServiceManage.MReadTestMode_RC(ref _iRcTestMode);
            //控制其结构名称
            _strRobotStructName = plant.GetRobotBodyModel();
            //硬件版本号
            _ihardWareVer = plant.GetHardWareVersion();
            // The robot type read here decides the axis count on the next line. SetData
            // ROBOT_SERIAL_NUMBER does the same derivation while disconnected.
            _iRobotSerialNumber = (int)(plant.GetRobotType());
            MLog.PrintMsg(M_PRINT_TYPE.LOGMSG, "从控制器获取的RobotType = " + _iRobotSerialNumber);
            _iAxisNumber = MGlobalData.MGetAxisCoutByRobotType(_iRobotSerialNumber);
            return 0;
        }
        /// <summary>
        /// 设置当前连接状态
        /// </summary>
        /// <param name="u32ConnectStatus">当前连接状态</param>
        private void SetConnectStatus(uint u32ConnectStatus)
        {

            // Repeated notifications of the same status are ignored, so the init and version work
            // below runs once per transition.
            if (u32ConnectStatus == _u32ConnectStatus) return;

            MLog.PrintMsg(M_PRINT_TYPE.LOGMSG, DTOTools.GTR("RobotController.SetConnectStatus(): 连接状态变化到{0}").Replace("{0}", u32ConnectStatus.ToString()));


            // Records a version mismatch. Its only effect is an extra log line when the init read
            // fails.
            bool flag = true;

            // This branch covers both a drop and a requested close; _disconnectReq tells the two
            // apart below.
            if (u32ConnectStatus == (uint)ConnectStatus.UnConnected)
            {
                // On disconnect all cached controller state is reset to its startup values so a
                // later connection starts clean.
                _initState = -1;

                _iErrorStopId = 0;
                _iWarningNo = 0;
                _iCurProgramLineNum = 1;//初始化为1，程序都是从1开始的！
                _curProgramFileName = "";
                _iCurStartRunLineNum = 1;
                _iRcTestMode = 0;
                _enable = false;
                _iEmergencyStop = false;
                _iMode = -1;
                _bRunStatusCheck = false;
                _bSysInitilized = false;//=true 控制器连接并初始化成功 =false
                // _disconnectReq is set only by DisConnect, so this branch covers drops the user
                // did not ask for; for a virtual controller the reconnect delegate is invoked.
                if (!_disconnectReq)
                {
                    if (IsVritualController)
                    {
                        if (VirtualControllerReConnectDelegate != null)
                        {
                            VirtualControllerReConnectDelegate(CurrentVirtualController, false);
                        }
                    }
                    MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("网络状态不佳，网络异常断开"));
                }
                // Cleared so error and warning handlers wait for the version file again after
                // reconnecting.
                FinReadVerFileFlag = false;
            }
            else
            {
                // Any non-disconnected status clears the user-disconnect flag.
                _disconnectReq = false;

                //检测版本兼容性
                if (!MController.GetInstance().IsVersionMatch())
                {
                    flag = false;
                }

                // Start time of the 30 s retry window below.
                DateTime t = DateTime.Now;
                bool re = false;
                // Retries the initial data read for up to 30 s, 200 ms apart, but gives up early
                // if three detect frames in a row fail.
                while (TimeDiff.ByMilliseconds(t, DateTime.Now) < 30000)
                {
                    // Worked numbers: when every attempt fails at once, each round still costs the
                    // 200 ms sleep, so the 30 s window allows at most about 150 attempts.
                    if (ReadSysInitData() == 0)
                    {
                        re = true;
                        break;
                    }
                    Thread.Sleep(200);
                    bool detected = false;
                    for (int i = 0; i < 3; i++)
                    {
                        // MSendDetectFrame returning 0 counts as the controller answering. One
                        // answer out of three tries is enough to keep the retry loop going.
                        if (_dataServiceManage.MSendDetectFrame() == 0)
                        {
                            detected = true;
                            break;
                        }
                    }
                    // No reply to any of the three detect frames ends the retries before the 30 s
                    // limit.
                    if (!detected) break;
                }
                if (re)
                {
                    MLog.PrintMsg(M_PRINT_TYPE.LOGMSG, DTOTools.GTR("读初始化数据成功"));
                    _bSysInitilized = true;//=true 控制器连接并初始化成功 =false
                }
                else
                {
                    if (!flag)
                    {
                        //版本信息不匹配
                        MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("版本信息不匹配"));
                    }
                    MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("读初始化数据失败, 请尝试重新连接到控制器解决问题"));
                    _bSysInitilized = false;//=true 控制器连接并初始化成功 =false
                }

                //版本比较!!!
                string rcVer0 = MController.GetInstance().GetControllerVersion();
                // Both strings pass through GetVRCVersion with the same flag, so the equality test
                // and the comparisons below see them in the same form.
                rcVer0 = Braneza.DralaRaLab.BLL.Helper.FileHelper.GetVRCVersion(rcVer0, true);
                // The teach pad version comes from the ini file beside the executable, with
                // Version as the fallback.
                string currVer0 = GetTeachPadVersion();
                currVer0 = Braneza.DralaRaLab.BLL.Helper.FileHelper.GetVRCVersion(currVer0, true);

                MLog.PrintMsg(M_PRINT_TYPE.LOGMSG, "DralaRaLab Version: " + currVer0 + ", Controller Version: " + rcVer0);
                // isNeedErr and errLevel are the two flags sent with MWriteTeachPadVerInfo below;
                // both start at 0.
                byte isNeedErr = 0;
                byte errLevel = 0;
                // Equal versions: isNeedErr is 1 and errLevel is 0.
                if (rcVer0 == currVer0)
                {
                    isNeedErr = 1;
                    errLevel = 0;
                }
                else
                {
                    // A nonzero result from the first comparison gives isNeedErr 0; only a zero
                    // result goes on to the minimum version check.
                    int comp = VersionHelper.CheckVersionAIsNewerThanVersionB(currVer0, rcVer0);
                    if (comp != 0)
                    {
                        isNeedErr = 0;
                        errLevel = 0;
                    }
                    else
                    {
                        // The controller version is compared with MIN_CMPT_RCVERSION; only -1 sets
                        // errLevel to 1, while -2, -3 and -4 clear both flags.
                        comp = VersionHelper.CheckVersionAIsNewerThanVersionB(rcVer0, MIN_CMPT_RCVERSION);
                        if (-1 == comp)
                        {
                            isNeedErr = 0;
                            errLevel = 1;
                        }
                        else if (-2 == comp)
                        {
                            isNeedErr = 0;
                            errLevel = 0;
                        }
                        else if (-3 == comp)
                        {
                            isNeedErr = 0;
                            errLevel = 0;
                        }
                        else if (-4 == comp)
                        {
                            isNeedErr = 0;
                            errLevel = 0;
                        }
                        else
                        {
                            // Any other result from the comparison with the minimum version gives
                            // isNeedErr 1 and errLevel 0, the same pair as equal versions.
                            isNeedErr = 1;
                            errLevel = 0;
                        }
                    }

                }

                MLog.PrintMsg(M_PRINT_TYPE.LOGMSG, "isNeedErr: " + isNeedErr + ", errLevel: " + errLevel);
                // The version check result is sent to the controller along with the teach pad
                // version.
                _dataServiceManage.MWriteTeachPadVerInfo(RobotController.GetTeachPadVersion(), isNeedErr, errLevel);
                //重新连接，读输入输出偏移！
                MController.GetInstance().SetIsRealData(true);
                // The subscriber starts on every connected transition, whether or not the init
                // read above succeeded.
                _dataSubscribe.Start();//开启变量订阅接收
                bool bReadSysDataSuccess = _dataServiceManage.MReConectReadSysData();
                if (bReadSysDataSuccess)
                {
                    // This flag releases the waits in the error and warning handlers; it is only
                    // set when the reconnect system read succeeds.
                    FinReadVerFileFlag = true;
                }
                // The last error code is reset here, whatever the init read returned.
                SetLastErrorCode(ErrorCode.NO_ERROR);
                // Saves the address and port that produced this connection.
                _dataServiceManage.MWriteNetworkConfig(_strIP, _iPort);
            }
            //设置当前登录模式
            _dataServiceManage.MSetCurSysLoginMode((uint)MSys_Login_Mode.M_Login_NorMal);
            // The status is taken before the listeners are told, so that what they read back
            // (IsConnected, the run mode) is the new connection's.
            _u32ConnectStatus = u32ConnectStatus;
            // The new status value is passed as the callback data.
            CallbackRegisteredFunction(CallbackID.CONNECT_STATUS, u32ConnectStatus);
        }

        /// <summary>
        /// 拿当前示教器版本
        /// </summary>
        /// <returns></returns>
        public static string GetTeachPadVersion()
        {
            // Any exception, from a missing file to a read error, falls through to the Version
            // constant.
            try
            {
                // The file is looked up beside the executable, not in the working directory used
                // for the error code XML.
                string exePath = Application.ExecutablePath;
                string exeHomeDir = Path.GetDirectoryName(exePath);
                string verfile = Path.Combine(exeHomeDir, "Config", "TeachPadVersion.ini");

                // EncodingType.GetType picks the encoding used to read the file.
                Encoding fileFormat = EncodingType.GetType(verfile);
                string tes = File.ReadAllText(verfile, fileFormat);
                // Splitting on both CR and LF leaves empty entries between lines; they never start
                // with "Version=" so they are skipped.
                string[] s1 = tes.Split(Environment.NewLine.ToCharArray());
                // The first matching line wins. The match is case sensitive and fails if the line
                // has leading spaces; for example, "Version= abc " returns "abc".
                foreach (string strs in s1)
                {
                    if (strs.StartsWith("Version="))
                        return strs.Replace("Version=", "").Trim();
                }
            }
            catch (Exception)
            {
            }

            // With a missing or unreadable file, or no Version line, the built-in Version constant
            // is returned.
            return Version;
        }

        /// <summary>
        /// Reads the same version file as GetTeachPadVersion and splits the CompatibleVersion=
        /// value on commas. Any exception returns whatever list was built before it.
        /// </summary>
        private List<string> ReadCompatibleVersions()
        {
            List<string> compatibleVersionArr = new List<string>();
            compatibleVersionArr.Clear();
            try
            {
                string exePath = Application.ExecutablePath;
                string exeHomeDir = Path.GetDirectoryName(exePath);
                string verfile = Path.Combine(exeHomeDir, "Config", "TeachPadVersion.ini");

                Encoding fileFormat = EncodingType.GetType(verfile);
                string tes = File.ReadAllText(verfile, fileFormat);
                string[] s1 = tes.Split(Environment.NewLine.ToCharArray());
                string strversions = string.Empty;
                foreach (string strs in s1)
                {
                    if (strs.StartsWith("CompatibleVersion="))
                    {
                        // The whole value is trimmed once, but the entries are not trimmed after
                        // the comma split. For example, "a, b" yields "a" and " b".
                        strversions = strs.Replace("CompatibleVersion=", "").Trim();
                        // If the key appears more than once, the last line wins; with no such line
                        // the list stays empty.
                        compatibleVersionArr = strversions.Split(',').ToList();
                    }
                }
            }
            catch (Exception)
            {
            }

            return compatibleVersionArr;
        }

        /// <summary>
        /// 设置当前的错误码或者故障码，并主动上报至上位机(直接从监听服务的本地系统文件读取！)
        /// </summary>
        /// <param name="iErrorStop">当前的故障码</param>
        private void SetErrorStopId(int iErrorStop)
        {
            // An unchanged code returns at once, with no log, no text rebuild and no callback.
            if (_iErrorStopId == iErrorStop) return;
            
            LogFile.Info(DTOTools.GTR("错误码:") + iErrorStop);
 
            _strErrorInfo = "";
            //b31~b28任务， b14~b8任务；b7~b0:错误
            int errorId = iErrorStop;
            // Worked example: 0x0305 has top nibble 0 and bits 11..8 equal to 3, so taskId is 3 /
            // 2 = 1 and the text for 0x05 is shown with task 1. 0x0105 gives 1 / 2 = 0 and is
            // treated as a plain code.
            int taskId = 0;
            // Only codes whose top nibble is zero are read as task errors; any other top nibble
            // leaves taskId at 0 and the whole code is looked up as is.
            if (((errorId & 0xf000) >> 12) == 0)
            {
                //如果是核心任务的误差，则调整错误码到具体的任务
                taskId = ((errorId & 0x0f00) >> 8) / 2;
            }
            else
            {
                taskId = 0;
            }

            //过滤用户自定义报警
            bool isUserDefAlarm = false;
            if (taskId > 0)
            {
                // Masking with 0xf0ff drops the task bits, so 0x0462 becomes 0x62 and falls in the
                // user alarm range 0x5e..0x6d.
                int subtract = errorId & 0xf0ff;
                // Codes 0x5e..0x6d are user-defined alarms: sixteen slots, indexed 0..15 after
                // subtracting 0x5e.
                if (subtract >= 0x5e && subtract <= 0x6d)
                {
                    isUserDefAlarm = true;
                }
            }
            else
            {
                // Without a task number, the whole code must lie in 0x5e..0x6d. For example,
                // 0x0162 has taskId 0 and is above 0x6d, so it is handled as a normal error.
                if (errorId >= 0x5e && errorId <= 0x6d)
                {
                    isUserDefAlarm = true;
                }
            }

            //是否为用户自定义报警
            if (isUserDefAlarm)
            {
                // The alarm texts are read from the controller each time a user alarm arrives.
                var ucfg = GetUserDefinedAlarmConfig();
                // Slot index comes from the low byte; example 0x0462 gives 0x62 - 0x5e = 4.
                int ind = (errorId & 0x00ff) - 0x5e;
                // Guard against an index outside the sixteen configured alarm texts; the code is
                // then dropped without updating _iErrorStopId.
                if (ind < 0 || ind > 15) return;
                // The configured text may be empty or whitespace; the separator is then left out
                // and only the index, plus the task in the task case, is shown.
                string sMsg = ucfg.strUserDefinedAlarmConfig[ind];
                if (taskId > 0)
                {
                    if (!string.IsNullOrWhiteSpace(sMsg))
                    {
                        sMsg = ", " + sMsg;
                    }
                    // Example: slot 4 on task 2 with the text Door gives the alarm prefix with
                    // [4], then task [2], then ", Door".
                    sMsg = $"自定义报警[{ind}]: 任务[{taskId}]{sMsg}";
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(sMsg))
                    {
                        sMsg = ": " + sMsg;
                    }
                    sMsg = $"自定义报警[{ind}]{sMsg}";
                }
                // User alarms are reported through their own callback and skip the error text
                // lookup below; ERROR_STOP_ID is still raised so listeners see the new code.
                CallbackRegisteredFunction(CallbackID.USER_DEFINE_ALARM, sMsg);
                // The code is stored after the alarm callback but before ERROR_STOP_ID, so
                // listeners of the second callback read the new code.
                _iErrorStopId = iErrorStop;
                // The payload is always {warning, error}, in that order, for both ERROR_STOP_ID
                // and WARNING_NO callbacks.
                CallbackRegisteredFunction(CallbackID.ERROR_STOP_ID, new int[] { _iWarningNo, _iErrorStopId });
                return;
            }

            // From here on the code is either a normal error or 0.
            _iErrorStopId = iErrorStop;
            // Task errors show the task number and look up only the low byte. For example, 0x0305
            // shows task 1 with the text for 0x05.
            if (errorId > 0 && taskId > 0)
            {
                //当存在任务发生错误，报任务错误信息(显示信息增加任务编号)
                _strErrorInfo = $"任务{taskId}，" + QueryErrorInfoById((uint)(_iErrorStopId & 0xff));
            }
            else if (errorId == 0)
            {
                _strErrorInfo = "";
            }
            else
            {
                // Codes with a nonzero top nibble, or with task bits that halve to 0, are looked
                // up whole.
                _strErrorInfo = QueryErrorInfoById((uint)_iErrorStopId);
            }

            //2018-6-11增加数据预处理错误码处理!!!
            if (_iErrorStopId == 0x2001 || 
                _iErrorStopId == 0x2002 || 
                _iErrorStopId == 0x2003 ||
                _iErrorStopId == 0x2007 ||
                _iErrorStopId == 0x2009 ||
                _iErrorStopId == 0x200a ||
                _iErrorStopId == 0x2026 ||
                (_iErrorStopId >= 0x2041 && _iErrorStopId <= 0x2060)//语法错误
                )
            {
                // In API data stream mode the line lookup is skipped, so the message keeps only
                // the error text.
                if (!MGlobalData.MIsAPIDataStream())
                {
                    // Receives the line number of the preprocessing error; -1 means no line is
                    // known.
                    short whichLnError = 0;
                    // The data service is fetched through the static lookup on this node's path
                    // code, not through the _dataServiceManage field.
                    int readRe = GetDataSvrManage(GetPathCode()).MReadDSPWaringNo(ref whichLnError);
                    if (readRe == 0 && whichLnError != (-1))
                    {
                        //readRe除0外，具有： -1 错误，-2 ftp无可用连接，-3 ftp连接中读取文件失败
                        string sShowMessage = string.Format("第{0}行数据预处理错误:", whichLnError);
                        // The line prefix is placed in front of the text already looked up.
                        _strErrorInfo = sShowMessage + _strErrorInfo;
                    }
                }              
            }


            // A zero code always clears the text, even if the preprocessing branch above ran.
            if (errorId == 0) _strErrorInfo = "";

            // Raised for every accepted change, including a return to 0.
            CallbackRegisteredFunction(CallbackID.ERROR_STOP_ID, new int[] { _iWarningNo, _iErrorStopId });
        }
        /// <summary>
        /// 设置当前的错误码或者故障码，并主动上报至上位机(直接从监听服务的本地系统文件读取！)PLUS
        /// </summary>
        /// <param name="iErrorStop">当前的故障码</param>
        private void SetErrorStopIdPlus(int iErrorStop)
        {
            // Same duplicate guard as the older layout.
            if (_iErrorStopId == iErrorStop) return;

            // The log line marks this layout so both decoders can be told apart in the log.
            LogFile.Info($"ErrorCode V2.0:{iErrorStop}");

            _strErrorInfo = "";
            //b15~b8任务号+160 ,0表示非任务错误，b7~b0:错误
            int errorId = iErrorStop;
            // Worked example: 0xA305 has top nibble 10 and high byte 0xA3, so taskId is 3 and the
            // text for 0x05 is shown. Top nibbles 10..13 cover high bytes 0xA0..0xDF, which gives
            // task numbers 0..63.
            int taskId = 0;
            // Top nibble of the code; values 10 to 13 select the task-error layout.
            int errorTp = (errorId & 0xf000) >> 12;
            if (errorTp == 10 || errorTp == 11 || errorTp == 12 || errorTp == 13)
            {
                //如果是任务的误差，则调整错误码到具体的任务
                int highByteValue = (errorId & 0xff00) >> 8;//b15~b8
                // Subtracting 0xa0 turns the high byte into the task number; 0xa0 itself gives
                // task 0 but is still handled as a task error.
                taskId = highByteValue - 0xa0;
            }
            else
            {
                taskId = 0;
            }

            //过滤用户自定义报警
            bool isUserDefAlarm = false;
            if (errorTp == 10 || errorTp == 11 || errorTp == 12 || errorTp == 13)
            {
                // Only the low byte is tested here, while the older layout tested errorId &
                // 0xf0ff.
                int subtract = errorId & 0xff;//b7~b0
                if (subtract >= 0x5e && subtract <= 0x6d)
                {
                    isUserDefAlarm = true;
                }
            }
            else
            {
                // A non-task code, one whose top nibble is outside 10..13, is a user alarm only
                // when the whole value lies in 0x5e..0x6d.
                if (errorId >= 0x5e && errorId <= 0x6d)
                {
                    isUserDefAlarm = true;
                }
            }
            //是否为用户自定义报警
            if (isUserDefAlarm)
            {
                var ucfg = GetUserDefinedAlarmConfig();
                // Same slot rule as the older format: low byte minus 0x5e, valid range 0..15.
                int ind = (errorId & 0x00ff) - 0x5e;
                if (ind < 0 || ind > 15) return;
                // After the guard the index is 0..15, so the config array must hold sixteen texts.
                string sMsg = ucfg.strUserDefinedAlarmConfig[ind];
                if (errorTp == 10 || errorTp == 11 || errorTp == 12 || errorTp == 13)
                {
                    if (!string.IsNullOrWhiteSpace(sMsg))
                    {
                        sMsg = ", " + sMsg;
                    }
                    // Placeholders are replaced after translation, so the translated template must
                    // keep {0}, {1} and {2}. A null config text becomes empty.
                    sMsg = DTOTools.GTR("自定义报警[{0}]:任务[{1}]{2}").Replace("{0}", ind + "").Replace("{1}", taskId + "").Replace("{2}", sMsg ?? "");
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(sMsg))
                    {
                        sMsg = ": " + sMsg;
                    }
                    // Same for the non-task alarm, with {0} the slot and {1} the optional text.
                    sMsg = DTOTools.GTR("自定义报警[{0}]{1}").Replace("{0}", ind + "").Replace("{1}", sMsg ?? "");
                }
                CallbackRegisteredFunction(CallbackID.USER_DEFINE_ALARM, sMsg);
                _iErrorStopId = iErrorStop;
                CallbackRegisteredFunction(CallbackID.ERROR_STOP_ID, new int[] { _iWarningNo, _iErrorStopId });
                return;
            }

            _iErrorStopId = iErrorStop;
            if (errorId > 0 && (errorTp == 10 || errorTp == 11 || errorTp == 12 || errorTp == 13))
            {
                //当存在任务发生错误，报任务错误信息(显示信息增加任务编号)
                _strErrorInfo = string.Format(DTOTools.GTR("任务{0}，"), taskId) + QueryErrorInfoById((uint)(_iErrorStopId & 0xff));
            }
            else if (errorId == 0)
            {
                _strErrorInfo = "";
            }
            else
            {
                _strErrorInfo = QueryErrorInfoById((uint)_iErrorStopId);
            }

            //2018-6-11增加数据预处理错误码处理!!!
            if (_iErrorStopId == 0x2001 ||
                _iErrorStopId == 0x2002 ||
                _iErrorStopId == 0x2003 ||
                _iErrorStopId == 0x2007 ||
                _iErrorStopId == 0x2009 ||
                _iErrorStopId == 0x200a ||
                _iErrorStopId == 0x2026 ||
                (_iErrorStopId >= 0x2041 && _iErrorStopId <= 0x2060)//语法错误
                )
            {
                if (!MGlobalData.MIsAPIDataStream())
                {
                    short whichLnError = 0;
                    int readRe = GetDataSvrManage(GetPathCode()).MReadDSPWaringNo(ref whichLnError);
                    if (readRe == 0 && whichLnError != (-1))
                    {
                        //readRe除0外，具有： -1 错误，-2 ftp无可用连接，-3 ftp连接中读取文件失败
                        string sShowMessage = DTOTools.GTR("第{0}行数据预处理错误:").Replace("{0}", whichLnError + "");
                        _strErrorInfo = sShowMessage + _strErrorInfo;
                    }
                }
            }


            if (errorId == 0) _strErrorInfo = "";
            CallbackRegisteredFunction(CallbackID.ERROR_STOP_ID, new int[] { _iWarningNo, _iErrorStopId });
        }

        /// <summary>
        /// 判断是否是PLUS控制器
        /// </summary>
        private void SetErrorStopIdEvent(int iErrorStop)
        {
            try
            {
                // Error decoding depends on the controller version: versions passing
                // CheckVRCVersion(…, 4024, 2) use the Plus layout, others the older one.
                string vstr = FileHelper.GetControllerVersion("");
                vstr = FileHelper.GetVRCVersion(vstr, true);
                if (FileHelper.CheckVRCVersion(vstr, 4024, 2))
                {

                    SetErrorStopIdPlus(iErrorStop);
                }
                else
                {
                    SetErrorStopId(iErrorStop);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged only, so a failed version read or decode leaves the
                // previous error state in place.
                MLog.PrintMsg(M_PRINT_TYPE.LOGMSG, ex.ToString());

            }

        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="iWarningNo"></param>
        private void SetWarningNoEvent(int iWarningNo)
        {
            // Same version switch as the error path, but without a try block, so an exception here
            // reaches the event source.
            string vstr = FileHelper.GetControllerVersion("");
            vstr = FileHelper.GetVRCVersion(vstr, true);
            if (FileHelper.CheckVRCVersion(vstr, 4024, 2))
            {
                SetWarningNoPlus(iWarningNo);
            }
            else
            {
                SetWarningNo(iWarningNo);
            }

        }


        /// <summary>
        /// 设置当前告警码
        /// </summary>
        /// <param name="iWarningNo">当前告警码</param>
        private void SetWarningNo(int iWarningNo)
        {
            // An unchanged warning returns without a log line or callback.
            if (_iWarningNo == iWarningNo) return;
            LogFile.Info(DTOTools.GTR("告警码:")+iWarningNo);
            
            int warningNo = iWarningNo;
            int taskId = 0;
            // Same task-bit layout as SetErrorStopId: top nibble 0 means bits 11..8 hold twice the
            // task number.
            if (((warningNo & 0xf000) >> 12) == 0)
            {
                //如果是核心任务的告警，则调整告警码到具体的任务
                taskId = ((warningNo & 0x0f00) >> 8) / 2;
            }
            else
            {
                taskId = 0;
            }

            //过滤用户自定义报警
            if (taskId > 0)
            {
                // Example: 0x0462 masks to 0x62, a user alarm, so the warning text is cleared.
                int subtract = warningNo & 0xf0ff;
                if (subtract >= 0x5e && subtract <= 0x6d)
                {
                    // User alarm codes are not shown as warnings; warningNo is zeroed so the text
                    // is cleared, but _iWarningNo still stores the raw code.
                    warningNo = 0;
                }
            }
            else
            {
                if (warningNo >= 0x5e && warningNo <= 0x6d)
                {
                    warningNo = 0;
                }
            }

            if (warningNo == 0) _strWarningInfo = "";
            else
            {
                if (taskId > 0)
                {
                    // Only the low byte is looked up for task warnings.
                    warningNo = iWarningNo & 0xff;
                    //当存在任务发生错误，报任务错误信息(显示信息增加任务编号)
                    _strWarningInfo = string.Format(DTOTools.GTR("任务{0}"), taskId) + "," + QueryErrorInfoById((uint)warningNo);
                }
                else
                {
                    // Non-task warnings are looked up by the full code.
                    _strWarningInfo = QueryErrorInfoById((uint)iWarningNo);
                }
            }

            // Stored only after the text is built, so a listener sees the code and the text
            // together.
            _iWarningNo = iWarningNo;
            CallbackRegisteredFunction(CallbackID.WARNING_NO, new int[] { _iWarningNo, _iErrorStopId });
        }
        /// <summary>
        /// 设置当前告警码PLUS
        /// </summary>
        /// <param name="iWarningNo">当前告警码PLUS</param>
        private void SetWarningNoPlus(int iWarningNo)
        {
            if (_iWarningNo == iWarningNo) return;
            LogFile.Info($"告警码:{iWarningNo}");
            //b15~b8任务号+160 ,0表示非任务错误，b7~b0:错误
            int warningNo = iWarningNo;
            int taskId = 0;
            // Top nibble of the warning, the same selector as in SetErrorStopIdPlus.
            int errorTp = (warningNo & 0xf000) >> 12;
            // Plus layout: top nibble 10..13 marks a task warning with the task number plus 0xa0
            // in the high byte.
            if (errorTp >= 10 && errorTp <= 13)
            {
                //如果是任务的误差，则调整错误码到具体的任务
                int highByteValue = (warningNo & 0xff00) >> 8;
                // Example 0xb165 gives highByte 0xb1, so taskId 0xb1 - 0xa0 = 17.
                taskId = highByteValue - 0xa0;
            }
            else
            {
                taskId = 0;
            }

            //过滤用户自定义报警
            if (errorTp >= 10 && errorTp <= 13)
            {
                // User alarm test on the low byte only, matching SetErrorStopIdPlus.
                int subtract = warningNo & 0xff;//b7~b0
                if (subtract >= 0x5e && subtract <= 0x6d)
                {
                    warningNo = 0;
                }
            }
            else
            {
                if (warningNo >= 0x5e && warningNo <= 0x6d)
                {
                    warningNo = 0;
                }
            }

            if (warningNo == 0) _strWarningInfo = "";
            else
            {
                if (errorTp >= 10 && errorTp <= 13)
                {
                    warningNo = iWarningNo & 0xff;
                    //当存在任务发生错误，报任务错误信息(显示信息增加任务编号)
                    _strWarningInfo = string.Format(DTOTools.GTR("任务{0}，"), taskId) + QueryErrorInfoById((uint)warningNo);
                }
                else
                {
                    _strWarningInfo = QueryErrorInfoById((uint)iWarningNo);
                }
            }

            // Same ordering as SetWarningNo: text first, then the code, then WARNING_NO.
            _iWarningNo = iWarningNo;
            CallbackRegisteredFunction(CallbackID.WARNING_NO, new int[] { _iWarningNo, _iErrorStopId });
        }




        /// <summary>
        /// 更新实际负载
        /// </summary>
        private void UpdateRealToolLoad()
        {
            if (_iRobotSerialNumber == (int)EM_RNU_SEREAL_NUMBER.EM_RNU_600L)
            {
            }
        }
        /// <summary>
        /// 设置当前程序的起始执行行，如果此行是一个运动指令将影响机器人的路径
        /// </summary>
        /// <param name="i32StartRunLineNum">新的起始指令行</param>
        private void SetStrtRunLineNum(int i32StartRunLineNum)
        {
            // Stores the start line only; the caller raises LINE_NUMBER itself.
            if (_iCurStartRunLineNum == i32StartRunLineNum) return;

            _iCurStartRunLineNum = i32StartRunLineNum;
        }

        /// <summary>
        /// 设置程序的启动行
        /// </summary>
        /// <param name="remoteFileName">控制器上的程序文件名</param>
        /// <param name="lineNum">启动行号</param>
        /// <returns>0-成功， 其它-失败</returns>
        private int SetStartRunLineInProgram(string remoteFileName, short lineNum)
        {
            // When offline this returns -1 without setting a last error code.
            if (!(_dataServiceManage.MIsDevOnline())) return -1;

            // The controller sets this to say whether the requested line may start a run.
            char lineValid = '\0';
            int iRet = _dataServiceManage.MWriteStartLineInProgram(remoteFileName, lineNum, ref lineValid);
            if (iRet == 0)
            {
                if (lineValid != 0)
                {
                    // Example: current program C:\p\main.pro and remote
                    // /robot/TeachProgram/x/sub.pro give C:\p\sub.pro for the LINE_NUMBER
                    // callback. With no current program, only the file name is sent.
                    string localDir = string.IsNullOrEmpty(_curProgramFileName) ? "" : Path.GetDirectoryName(_curProgramFileName);
                    string fileName = Path.GetFileName(remoteFileName);
                    ProgramFileLine fileLine = new ProgramFileLine() { FileName = Path.Combine(localDir, fileName), LineNum = lineNum };
                    CallbackRegisteredFunction(CallbackID.LINE_NUMBER, fileLine);
                }
                else
                {
                    // A rejected line throws instead of returning a code. SetData does not catch
                    // it, so the exception reaches SetData's caller.
                    throw new Exception(DTOTools.GTR("此处不能设置启动行"));
                }
            }
            // Nonzero results come straight from MWriteStartLineInProgram; SetData maps -2 to
            // NOT_PERMIT_IN_NO_MAIN.
            return iRet;
        }

        /// <summary>
        /// 设置当前使能状态
        /// </summary>
        /// <param name="enable">使能状态</param>
        /// <param name="bCallback">是否通知</param>
        private void SetCurrentEnableStatus(bool enable, bool bCallback = true)
        {
            // Only a change is stored and reported. The callback carries no data, so listeners
            // read the state back.
            if (_enable == enable) return;
            _enable = enable;
            if (bCallback) CallbackRegisteredFunction(CallbackID.ENABLE, null);
        }

        /// <summary>
        /// 设置当前急停状态
        /// </summary>
        /// <param name="iEmergency">急停状态</param>
        /// <param name="bCallback">是否通知</param>
        private void SetCurrentEmergencyStopStatus(bool iEmergency, bool bCallback = true)
        {
            // Same change-only rule for the emergency-stop flag.
            if (_iEmergencyStop == iEmergency) return;
            _iEmergencyStop = iEmergency;
            if (bCallback) CallbackRegisteredFunction(CallbackID.EMERGENCY_STOP, null);
        }

        /// <summary>
        /// 设置当前运行模式，进入或离开再现模式时通知
        /// </summary>
        /// <param name="iMode">运行模式</param>
        /// <param name="bCallback">是否通知</param>
        private void SetCurrentMode(int iMode, bool bCallback = true)
        {
            // Example: a switch from teach to teach-check updates _iMode silently, while a switch
            // from teach to playback raises MODE_SWITCH.
            if (_iMode == iMode) return;
            int reexecMode = (int)M_RunMode.RUN_MODE_REAPPEAR;
            // MODE_SWITCH is raised only when entering or leaving RC_REEXEC; other mode changes
            // update _iMode silently.
            if ((_iMode == reexecMode && iMode != reexecMode) || (_iMode != reexecMode && iMode == reexecMode))
            {
                _iMode = iMode;
                if (bCallback) CallbackRegisteredFunction(CallbackID.MODE_SWITCH, null);
            }
            _iMode = iMode;
        }

        #region 工作线程效果
        /// <summary>
        /// 执行工作线程具体工作
        /// </summary>
        private void ProcessWorkThread()
        {
            // Runs until StopWorkThread clears the flag. Each pass handles async commands, then
            // the motion check, then sleeps.
            while (_bWorkThreadRun)
            {

                ProcessAsyncCommands();//处理异步命令

                CheckRunStatus();//状态检车(运动指令的运行状态)

                // The worker loop runs every 200 ms; async commands and the motion completion
                // check share this cycle.
                Thread.Sleep(200);
            }
        }
        /// <summary>
        /// 启动线程周期检查
        /// </summary>
        private void SwitchOnRunStatusChecking()
        {
            _bRunStatusCheck = true;
        }
        /// <summary>
        /// 关闭线程周期检查
        /// </summary>
        private void SwitchOffRunStatusChecking()
        {
            _bRunStatusCheck = false;
        }

        /// <summary>
        /// 检查当前运行状态
        /// </summary>
        private void CheckRunStatus()
        {
            // There is nothing to do unless a motion command from Motion2Position is pending and
            // the device is online.
            if (!_bRunStatusCheck) return;
            if (!(_dataServiceManage.MIsDevOnline())) return;
            // Live values from MController are used here, not the cached _enable and
            // _iEmergencyStop.
            bool bEnable = MController.GetInstance().GetEnable().GetStatus();
            bool bMachineStop = MController.GetInstance().GetEmergency().GetStatus();

            // If the machine is disabled, in emergency stop or in error, the motion command is
            // cleared and checking stops, since the move cannot finish.
            if ((!bEnable) || (bMachineStop) || _iErrorStopId > 0)
            {
                // uModeFlag 0 withdraws the command that Motion2Position wrote with uModeFlag 1.
                M_MOTION_PARAM OnMotionParam = new M_MOTION_PARAM();
                OnMotionParam.uModeFlag = 0;
                _dataServiceManage.MWriteMotionParam(OnMotionParam);

                SwitchOffRunStatusChecking();
            }
            else
            {
                int iIsInMotion = 0;
                // A failed read skips this cycle and keeps checking on the next one.
                if (_dataServiceManage.MReadInMotion(ref iIsInMotion) != 0) return;

                short sIsInMotion = 0;
                // Both the in-motion flag and the DSP motion state must be read successfully
                // before anything is decided.
                if (_dataServiceManage.MReadDSPMotionState(ref sIsInMotion) != 0) return;

                //判定是否处于运动状态互锁解除状态
                bool isEnabled = MController.GetInstance().GetEnable().GetStatus();
                bMachineStop = MController.GetInstance().GetEmergency().GetStatus();
                // Only when both motion flags report idle, the enable state is re-read and the
                // machine is not in emergency stop is the finished move's command cleared.
                if (iIsInMotion == 0 && sIsInMotion == 0 && !bMachineStop && isEnabled)
                {
                    //复位控制器的指令位，防止在机器人堆栈中滞留停运动指令位
                    M_MOTION_PARAM OnMotionParam = new M_MOTION_PARAM();
                    OnMotionParam.uModeFlag = 0;
                    _dataServiceManage.MWriteMotionParam(OnMotionParam);
                    SwitchOffRunStatusChecking();
                }
            }
        }
        #endregion

        /// <summary>
        /// 设置当前的运行状态
        /// </summary>
        /// <param name="runState">当前运行状态</param>
        private void SetRunState(int runState)
        {
            // An unchanged state is dropped; a change is reported with the new value as data.
            if (_iRunState == runState) return;
            _iRunState = runState;

            //设置运行状态
            CallbackRegisteredFunction(CallbackID.RUN_STATE, runState);
        }


        /// <summary>
        /// 获取控制器数据服务对象
        /// </summary>
        /// <returns></returns>
        public DataSerManage GetDataSvrManage()
        {
            // Instance accessor; the static overload further down first finds the controller by
            // its path.
            return _dataServiceManage;
        }
        /// <summary>
        /// 清除警告信息
        /// </summary>
        /// <returns></returns>
        public int ClearWarnning(M_PRESS_STATE PressState)
        {
            // When offline this records DEVICE_OFFLINE and returns -1. Otherwise the controller's
            // result is returned unchanged.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            // 清除警告
            return _dataServiceManage.MCleanWarning(PressState);//使用 M_PRESS_STATE.BTN_UP 按键状态

        }

        /// <summary>
        /// 检查IP地址及端口是否合法
        /// </summary>
        /// <returns></returns>
        public bool CheckConnectInfo()
        {
            // A null or empty address fails before the port is checked.
            if (string.IsNullOrEmpty(_strIP)) return false;

            // Ports below 1024 are refused as well as anything above 65535.
            if (_iPort < 1024 || _iPort > 65535) return false;

            return true;
        }

        /// <summary>
        /// 连接控制器
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="port"></param>
        /// <returns>0-成功， 其它-失败</returns>
        public int Connect(string strIp,ushort port)
        {
            // The values are stored before they are validated, so refused values remain in _strIP
            // and _iPort. For example, port 502 is refused and 5000 is accepted.
            _strIP = strIp;
            _iPort = port;
            if (!CheckConnectInfo())
            {
                SetLastErrorCode(ErrorCode.CONNECT_IP_PORT);
                return -1;
            }

            // Cleared so that a later drop counts as unrequested unless DisConnect runs.
            _disconnectReq = false;
            MConnection connection = MController.GetInstance().GetConnection();
            if (connection == null)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("连接子模型不存在"));
                return -1;
            }

            // A connect request while connecting or connected is a no-op that reports success.
            if ((connection.GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTING) || (connection.GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED))
            {
                return 0;
            }

            //写入当前链接数据
            _dataServiceManage.MWriteNetworkConfig(_strIP, _iPort);

            // Real data is turned off before connecting; the connected path in SetConnectStatus
            // turns it back on after init.
            MController.GetInstance().SetIsRealData(false);
            // A result of 0 only means the connect call was accepted. The connected state arrives
            // later through ConnectionStatusChanged.
            return MController.GetInstance().GetConnection().Connect(_strIP, _iPort) ? 0 : -1;
        }
        /// <summary>
        /// 创建控制器
        /// </summary>
        /// <returns></returns>
        public string CreateRobot()
        {
            // The node of type ROBOT is looked up among this node's children and asked to create
            // one child. The result is null when no such node exists.
            DralaRaDataItemBase parentItem = GetChildNodeItemByType((uint)ControllerNodeType.ROBOT);
            if (parentItem == null) return null;

            //创建新的controller，非手动操作!!!!!!!!!
            return parentItem.CreateChildNodeManually(null, 0);
        }
        /// <summary>
        /// 删除控制器
        /// </summary>
        /// <param name="strPathCode"></param>
        /// <returns></returns>
        public int DeleteRobot(string strPathCode)
        {
            //先获取父节点
            DralaRaDataItemBase parentItem = GetChildNodeItemByType((uint)ControllerNodeType.ROBOT);
            // A missing ROBOT node is treated as success.
            if (parentItem == null) return 0;

            //删除控制器
            return parentItem.DeleteChildNode(strPathCode, false);
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        /// <returns></returns>
        public int DisConnect()
        {
            if (MController.GetInstance() == null)
            {
                return -1;
            }

            MConnection connection = MController.GetInstance().GetConnection();
            if (connection == null)
            {
                return -1;
            }
            // An already closed connection counts as success and does not set _disconnectReq.
            if (connection.GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED)
            {
                return 0;
            }
            // The flag must be set before Close so the disconnect handler treats this as a user
            // request and skips the reconnect path.
            _disconnectReq = true;
            LogFile.Info("断开连接，设置主动断开连接标识开始");
            // The controller is told this is an active disconnect before the connection closes.
            _dataServiceManage.MSetDisconErro((int)Constant.DEV_DISCONNECTION_TYPE.DEV_ACTIVE_DISCONNECT);
            LogFile.Info("断开连接，设置主动断开连接标识结束，Close开始");
            connection.Disconnect();
            // The status is read right after Disconnect returns. If it is not yet closed, the call
            // reports -1.
            bool re = connection.GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED;
            LogFile.Info("断开连接，Close结束");
            return re ? 0 : -1;

        }

        /// <summary>
        /// 急停
        /// </summary>
        /// <returns></returns>
        public int EmergencyStop()
        {
            // Toggles emergency stop. The state is read fresh, the stop is turned off or on to
            // match, and then the state is read again.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }

            // A successful read also switches off cycle reading.
            if (ReadRealInfoManually() != 0)
            {
                WriteLogFile("[EmergencyStop] read status failure!");
                return -1;
            }

            int retCode;

            bool bestop = MController.GetInstance().GetEmergency().GetStatus();
            // Leaving emergency stop first disables the servos; cabinet types 2, 3, 4 and 6 use
            // the multi-axis enable call.
            if (bestop)
            {
                //增加是否启用4080多轴的控制器控制使能的判断
                if (2 == _eControlCabinetType || 3 == _eControlCabinetType || 4 == _eControlCabinetType || 6 == _eControlCabinetType)
                {
                    retCode = _dataServiceManage.MElecMachiEnable_mul(false);//设置机器人不使能
                }
                else
                {
                    retCode = _dataServiceManage.MElecMachiEnable(false);//设置机器人不使能
                }

                
                // If disabling fails the emergency stop stays on.
                if (retCode != 0) return retCode;

                // The stop is released only after the servos have been disabled.
                retCode = _dataServiceManage.MEmgeStopOff();
            }
            else
            {
                retCode = _dataServiceManage.MEmgeStopOn();
            }
            // A failed re-read returns -1 even if the command itself succeeded.
            if (ReadRealInfoManually() != 0)
            {
                WriteLogFile("[EmergencyStop] read status failure!");
                return -1;
            }
            return retCode;
        }
        /// <summary>
        /// 机器人使能
        /// </summary>
        /// <returns></returns>
        public int MachineEnable()
        {
            // Enable toggling follows the same read, act and read-again pattern as EmergencyStop.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }

            if (ReadRealInfoManually() != 0)
            {
                WriteLogFile("[MachineEnable] read status failure!");
                return -1;
            }

            bool bestop = MController.GetInstance().GetEmergency().GetStatus();
            // Enabling is refused during emergency stop.
            if (bestop)
            {
                WriteLogFile("[MachineEnable] machine is emergency stop, can not be enabled!");
                return -1;
            }

            int retCode;
            bool bEnable = MController.GetInstance().GetEnable().GetStatus();
            // This toggles: an enabled machine is disabled and a disabled one enabled.
            bool enDest = !bEnable;

            //增加是否启用4080多轴的控制器控制使能的判断
            if (2 == _eControlCabinetType || 3 == _eControlCabinetType || 4 == _eControlCabinetType || 6 == _eControlCabinetType)
            {
                retCode = _dataServiceManage.MElecMachiEnable_mul(enDest);//切换机器人使能状态
            }
            else
            {
                retCode = (_dataServiceManage.MElecMachiEnable(enDest));
            }

            if (ReadRealInfoManually() != 0)
            {
                WriteLogFile("[MachineEnable] read status failure!");
                return -1;
            }
            return retCode;
        }

        /// <summary>
        ///检查Enable 状态
        /// </summary>
        /// <returns></returns>
        private bool CheckMachineEnabled()
        {
            return MController.GetInstance().GetEnable().GetStatus();
        }
        
        /// <summary>
        /// 停止运动
        /// </summary>
        /// <returns></returns>
        public int StopStepRun()
        {
            // Stops with mode 0 and then always requests teach mode. The result returned is the
            // stop's, not the mode switch's.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }

            int iRet = _dataServiceManage.MStopMove(0);

            if (iRet != 0)
            {
                // A failed stop records FAIL_TO_STOPMOVE but still goes on to the mode change.
                SetLastErrorCode(ErrorCode.FAIL_TO_STOPMOVE);
            }
            _dataServiceManage.MSetMode(M_MODE_TYPE.MODE_TEACH);
            return iRet;
        }
        /// <summary>
        /// 读取当前机器人关节坐标
        /// </summary>
        /// <param name="pos">机器人当前坐标</param>
        /// <returns>0-成功，其它失败</returns>
        public int ReadCurrentPosition(ref M_AXIS_DBPARAM pos)
        {
            // When offline this fails with DEVICE_OFFLINE; otherwise MReadCurPosW fills pos.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }

            return _dataServiceManage.MReadCurPosW(ref pos);
        }

        /// <summary>
        /// 设置当前运行速度
        /// </summary>
        /// <param name="nGrade">要设置的速度档位</param>
        /// <returns>0-成功， 其它-失败</returns>
        public int SetSpeedGrade(int nGrade)
        {
            // The checks run in order: online, teach pad authority, then the controller's result.
            // Each failure sets its own last error code.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            //权限待确认--防止drag也生效
            if (!AuthorityVerify())
            {
                // 告知上位机当前权限为监控下
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }

            // 设置速度
            if (_dataServiceManage.MSetSpeedGrade(nGrade) != 0)
            {
                SetLastErrorCode(ErrorCode.SPEED_SET);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 设置点动运行速度
        /// </summary>
        /// <param name="nJogGrade">要设置的速度档位</param>
        /// <returns>0-成功， 其它-失败</returns>
        private int SetSpeedJogGrade(int nJogGrade)
        {
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            //权限待确认--防止drag也生效

            if (!AuthorityVerify())
            {
                // 告知上位机当前权限为监控下
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }
            MController controller = MController.GetInstance();
            // Jog speed changes are refused in playback mode.
            if (controller.GetRunMode().GetMode() == M_RunMode.RUN_MODE_REAPPEAR)
            {
                SetLastErrorCode(ErrorCode.JOG_IN_REAPPEAR_MODE);
                return -1;
            }

            // The controller result is returned without a last error code.
            return _dataServiceManage.MSetSpeedJogGrade(nJogGrade);
        }
        /// <summary>
        /// 设置工具坐标系号
        /// </summary>
        /// <param name="i32ToolNo">工具坐标号</param>
        public void SetToolNo(int i32ToolNo)
        {
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
            }

        }
        /// <summary>
        /// 设置用户坐标系号
        /// </summary>
        /// <param name="i32UserNo">用户坐标号</param>
        public void SetUserNo(int i32UserNo)
        {
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
            }

        }
        /// <summary>
        /// 手动读取实时数据
        /// </summary>
        /// <returns></returns>
        private int ReadRealInfoManually()
        {
            // Returns -1 when the state read fails, leaving cycle reading as it was.
            if (!_dataServiceManage.MReadRobotStateInfo()) return -1;
            // After a manual read, cycle reading is turned off and is not turned back on here.
            EnableCycleReadRealInfo(false);//关闭周期读
            return 0;
        }
        /// <summary>
        /// 允许或关闭周期读机器人实时状态信息
        /// </summary>
        /// <param name="bEnable">true 打开 false 关闭</param>
        private void EnableCycleReadRealInfo(bool bEnable)
        {
            _syncObjectEnCycleRead.Lock();
            _bEnableCycleReadInfo = bEnable;
            _syncObjectEnCycleRead.Unlock();
        }
        /// <summary>
        /// 停止运动(步进运动停止，多模式切换回到示教模式）
        /// </summary>
        /// <param name="objParameters">
        ///  Nullable (flag&0x01) 停止方式 Bit0         0: Step_Stop_Dec, 1: Step_Stop_FastStop
        /// 补充描述：取值为0时步进停止           取值为1时急停停止
        /// 状态位flag：              
        /// Bit0-- Step_Broadcast   阻塞、非阻塞。（0: 阻塞(Default); 1: 非阻塞.）
        /// Bit1-- Axis_Mask            选择交、直流伺服轴。（0: 仅作用于交流伺服（默认Default）；1：仅作用于直流伺服轴）
        /// </param>
        /// <returns></returns>
        public int StopMove(Object objParameters = null)
        {
            // objParameters must be a boxed int; any other type throws InvalidCastException.
            int param = 0;
            if(objParameters != null) param = (int)objParameters;
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            M_RunMode currRunMode = MController.GetInstance().GetRunMode().GetMode();
            // In RC_REEXEC only the stop is sent; in other modes a failed stop is followed by a
            // speed-stop mode command.
            if (currRunMode == M_RunMode.RUN_MODE_REAPPEAR)
            {
                if (_dataServiceManage.MStopMove(param) != 0)
                {
                    SetLastErrorCode(ErrorCode.FAIL_TO_STOPMOVE);
                    return -1;
                }
                return 0;
            }
            else
            {
                if (_dataServiceManage.MStopMove(param) != 0)
                {
                    _dataServiceManage.MSetMode(M_MODE_TYPE.MODE_TEACH);
                    SetLastErrorCode(ErrorCode.FAIL_TO_STOPMOVE);
                    return -1;
                }
                // The mode is read again after the stop, before deciding whether to set teach
                // mode.
                currRunMode = MController.GetInstance().GetRunMode().GetMode();
                if (currRunMode == M_RunMode.RUN_MODE_TEACH ||
                    currRunMode == M_RunMode.RUN_MODE_TEACH_CHECK ||
                    currRunMode == M_RunMode.RUN_MODE_TEACH_RUN
                 )
                {
                    // Only the three teach modes are set back to plain teach.
                    if (_dataServiceManage.MSetMode(M_MODE_TYPE.MODE_TEACH) != 0)
                    {
                        SetLastErrorCode(ErrorCode.FAIL_TO_SETMODE);
                        return -1;
                    }
                }
            }

            SetLastErrorCode(ErrorCode.NO_ERROR);
            return 0;
        }
        /// <summary>
        /// 检查权限
        /// </summary>
        /// <returns></returns>
        private bool AuthorityVerify()
        {
            // Refreshes the cached authority from MController on every call.
            _authority = MController.GetInstance().GetControlAuthority();
            // Only AUTHORITY_TEACHPAD (this software, DralaRaLab, holding control) allows motion and speed commands.
            bool bflag = (_authority) == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD ? true : false;
            return bflag; //判断当前权限是否为监控权，当前问题为1受用户权限限制，2受安全管理授权限制3工控机无授权限制
        }

        /// <summary>
        /// 向机器人发出示教运行指令
        /// </summary>
        /// <param name="AxisId">轴号</param>
        /// <param name="TurnDir">M_COORD_ROTATE：旋转或关节运动，M_COORD_ROTATE：平移</param>
        /// <param name="PressState">按键状态</param>
        /// <returns>0-成功， 其它-失败</returns>
        public int TeachCommand(int AxisId, M_ROTATE_DIR TurnDir, M_PRESS_STATE PressState)
        {
            // The checks run in order: online, authority, teach mode, emergency stop, enable. The
            // mode and emergency checks return -1 without a last error code.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }

            //权限待确认
            if (!AuthorityVerify())
            {
                // 告知上位机当前权限为监控下
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }

            // 是否在示教模式
            int retMode = _dataServiceManage.MGetMode();
            // Jogging is allowed only in RC_NORMAL (teach) mode.
            if (retMode != (int)M_RunMode.RUN_MODE_TEACH) return -1;

            // 是否有急停
            int nEmerge = _dataServiceManage.MGetEmerge();
            if (nEmerge > 0) return -1;

            // 是否Enable
            if (!CheckMachineEnabled())
            {
                SetLastErrorCode(ErrorCode.MACHINE_NOT_ENABLE);

                return -1;
            }

            //SCARA机器人示教模式特殊处理
            // 设置当前轴对应的坐标
            if (_dataServiceManage.MGetCoordType() != 1)
            {
                if (_iAxisNumber == ROBOT_SCARA_AXES_COUNT)
                {
                    //SCARA的特殊的关节-直角1-2转换
                    if (AxisId == 4)
                    {
                        AxisId = 6;
                    }
                    else if (AxisId == 6)
                    {
                        AxisId = 4;
                    }
                }
            }

            return _dataServiceManage.MTeachCmd(AxisId, TurnDir, PressState);
        }

        /// <summary>
        /// 软件强制输入信号IO
        /// </summary>
        /// <param name="forceBitPos">控制器IO位数编号</param>
        /// <param name="u32ForceMode">强制模式（类型）的类型，分为数字IO和模拟IO</param>
        /// <param name="u32ForceLevel">强制类型，选择高电平还是低电平,CTL_IO_WRITE_EVENT</param>
        /// <returns></returns>
        public int SoftwareForceSysIo(int forceBitPos, uint u32ForceMode, uint u32ForceLevel)
        {
            // Read-modify-write of the 16-bit system force masks: the current values are read, the
            // selected bit is changed, and all four values are written back.
            ushort uSysInWriteEn = 0;
            ushort uSysInWriteVal = 0;
            ushort uSysOuWriteEn = 0;
            ushort uSysOuWriteVal = 0;

            // System IO forcing is only for cabinet types 2, 3, 4 and 6; others return -1.
            if (2 != _eControlCabinetType && 3 != _eControlCabinetType && 4 != _eControlCabinetType && 6 != _eControlCabinetType)
            {
                return -1;
            }
            int iRet = _dataServiceManage.MReadSysForceIoData(ref uSysInWriteEn, ref uSysInWriteVal, ref uSysOuWriteEn, ref uSysOuWriteVal);
            if (iRet != 0)
            {
                WriteLogFile("[SoftwareForceIO] Read force I/O data failure!");
                return iRet;
            }

            // Bit position 0..15 selects the flag; a higher position shifts the bit out of the
            // 16-bit mask.
            ushort forceIO = (ushort)((1) << forceBitPos);
            // Example: forceBitPos 3 gives 0x0008. HIGH on an input ORs 0x0008 into uSysInWriteEn
            // and ANDs uSysInWriteVal with 0xFFF7.
            switch ((SoftwareForceIoLevel)u32ForceLevel)
            {
                // HIGH sets the enable bit and clears the value bit, LOW does the reverse, DISABLE
                // clears both; the other direction's masks are zeroed in each case.
                case SoftwareForceIoLevel.HIGH:
                    // A force mode that is neither input nor output leaves the read values as they
                    // were, so they are written back unchanged.
                    if (u32ForceMode == (uint)ForceType.INPUT_IO)
                    {
                        uSysInWriteEn |= forceIO;//相应位置1
                        uSysInWriteVal &= (ushort)(~forceIO);//相应位置0
                        uSysOuWriteEn = 0;
                        uSysOuWriteVal = 0;
                    }
                    else if (u32ForceMode == (uint)ForceType.OUTPUT_IO)
                    {
                        uSysOuWriteEn |= forceIO;
                        uSysOuWriteVal &= (ushort)(~forceIO);
                        uSysInWriteEn = 0;
                        uSysInWriteVal = 0;
                    }
                    
                    break;
                case SoftwareForceIoLevel.LOW:
                    if (u32ForceMode == (uint)ForceType.INPUT_IO)
                    {
                        uSysInWriteVal |= forceIO;//相应位置1
                        uSysInWriteEn &= (ushort)(~forceIO);//相应位置0    
                        uSysOuWriteEn = 0;
                        uSysOuWriteVal = 0;
                    }
                    else if (u32ForceMode == (uint)ForceType.OUTPUT_IO)
                    {
                        uSysOuWriteVal |= forceIO;
                        uSysOuWriteEn &= (ushort)(~forceIO); 
                        uSysInWriteEn = 0;
                        uSysInWriteVal = 0;
                    }
                    
                    break;
                case SoftwareForceIoLevel.DISABLE:
                    if (u32ForceMode == (uint)ForceType.INPUT_IO)
                    {
                        uSysInWriteEn &= (ushort)(~forceIO);//相应位置0
                        uSysInWriteVal &= (ushort)(~forceIO);//相应位置0
                        uSysOuWriteEn = 0;
                        uSysOuWriteVal = 0;
                    }
                    else if (u32ForceMode == (uint)ForceType.OUTPUT_IO)
                    {
                        uSysOuWriteEn &= (ushort)(~forceIO);
                        uSysOuWriteVal &= (ushort)(~forceIO); 
                        uSysInWriteEn = 0;
                        uSysInWriteVal = 0;
                    }    
                    
                    break;
                default:
                    iRet = -1;
                    break;
            }

            if (iRet != 0)
            {
                return -1;
            }
            return _dataServiceManage.MWriteSysForceIoData(uSysInWriteEn, uSysInWriteVal, uSysOuWriteEn, uSysOuWriteVal);
        }

        /// <summary>
        /// 软件强制输入信号IO
        /// </summary>
        /// <param name="ForceBitPos">控制器IO位数编号</param>
        /// <param name="u32ForceMode">强制模式（类型）的类型，分为数字IO和模拟IO</param>
        /// <param name="u32ForceLevel">强制类型，选择高电平还是低电平,CTL_IO_WRITE_EVENT</param>
        /// <returns></returns>
        public int SoftwareForceIo(int ForceBitPos, uint u32ForceMode, uint u32ForceLevel)
        {
            ulong uEnableBits = 0;
            ulong uHighBits = 0;
            ulong uOutEnableBits = 0;
            ulong uOutHighBits = 0;

            // Same read-modify-write as SoftwareForceSysIo, but over the 64-bit force masks.
            // SwitchMode uses this for cabinet types other than 2, 3, 4 and 6.
            int iRet = _dataServiceManage.MReadForceIoData(ref uEnableBits, ref uHighBits, ref uOutEnableBits, ref uOutHighBits);
            if (iRet != 0)
            {
                WriteLogFile("[SoftwareForceIO] Read force I/O data failure!");
                return iRet;
            }
            
            // Same enable and value rules as SoftwareForceSysIo, with 64-bit masks covering bits
            // 0..63.
            ulong forceIO = 1UL << ForceBitPos;
            // Example: ForceBitPos 40 gives 0x0000010000000000. LOW on an input sets that bit in
            // uHighBits and clears it in uEnableBits.
            switch ((SoftwareForceIoLevel)u32ForceLevel)
            {
                case SoftwareForceIoLevel.HIGH:
                    if (u32ForceMode == (uint)ForceType.INPUT_IO)
                    {
                        uEnableBits |= forceIO;//相应位置1
                        uHighBits &= ~forceIO;//相应位置0
                        uOutEnableBits = 0;
                        uOutHighBits = 0;
                    }
                    else if (u32ForceMode == (uint)ForceType.OUTPUT_IO)
                    {
                        uOutEnableBits |= forceIO;
                        uOutHighBits &= ~forceIO;
                        uEnableBits = 0;
                        uHighBits = 0;
                    }
                    
                    break;
                case SoftwareForceIoLevel.LOW:
                    if (u32ForceMode == (uint)ForceType.INPUT_IO)
                    {
                        uHighBits |= forceIO;//相应位置1
                        uEnableBits &= ~forceIO;//相应位置0    
                        uOutEnableBits = 0;
                        uOutHighBits = 0;
                    }
                    else if (u32ForceMode == (uint)ForceType.OUTPUT_IO)
                    {
                        uOutHighBits |= forceIO;
                        uOutEnableBits &= ~forceIO; 
                        uEnableBits = 0;
                        uHighBits = 0;
                    }
                    
                    break;
                case SoftwareForceIoLevel.DISABLE:
                    if (u32ForceMode == (uint)ForceType.INPUT_IO)
                    {
                        uEnableBits &= ~forceIO;//相应位置0
                        uHighBits &= ~forceIO;//相应位置0
                        uOutEnableBits = 0;
                        uOutHighBits = 0;
                    }
                    else if (u32ForceMode == (uint)ForceType.OUTPUT_IO)
                    {
                        uOutEnableBits &= ~forceIO;
                        uOutHighBits &= ~forceIO; 
                        uEnableBits = 0;
                        uHighBits = 0;
                    }    
                    
                    break;
                default:
                    iRet = -1;
                    break;
            }

            if (iRet != 0)
            {
                return -1;
            }
            return _dataServiceManage.MWriteForceIoData(uEnableBits, uHighBits, uOutEnableBits, uOutHighBits);
        }

        /// <summary>
        /// 切换运行模式
        /// </summary>
        /// <param name="i32Mode">运行模式 1-示教, 2-再现</param>
        /// <returns>0-成功， 其它-失败</returns>
        public int SwitchMode(int i32Mode)
        {
            // Playback is requested with 2 and sent to MChangeMode as 3. Any value other than 1 or
            // 2 returns -1 without stopping anything.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }

            int retCode = 0;
            // These cabinet types drive the teach input through the 16-bit system force IO; all
            // other types use SoftwareForceIo.
            if (2 == _eControlCabinetType || 3 == _eControlCabinetType || 4 == _eControlCabinetType || 6 == _eControlCabinetType)
            {
                switch (i32Mode)
                {
                    //示教
                    case 1:
                        //停止正在运行的程序
                        if ((retCode = _dataServiceManage.MStopMove(0)) != 0)
                        {
                            WriteLogFile("[SwitchMode] Stop move failure!");
                            return retCode;
                        }
                        // After stopping, the wait is 600 ms before entering teach and 200 ms
                        // before entering playback.
                        Thread.Sleep(600);
                        // The force result becomes retCode, and the result of MChangeMode is not
                        // kept.
                        retCode = SoftwareForceSysIo((int)ForceIoBitPos.INO_TEACH, (uint)ForceType.INPUT_IO, (uint)SoftwareForceIoLevel.HIGH);
                        _dataServiceManage.MChangeMode(1);
                        break;
                    //自动运行，即再现
                    case 2:
                        //停止正在运行的程序
                        if ((retCode = _dataServiceManage.MStopMove(0)) != 0)
                        {
                            WriteLogFile("[SwitchMode] Stop move failure!");
                            return retCode;
                        }
                        Thread.Sleep(200);

                        retCode = SoftwareForceSysIo((int)ForceIoBitPos.INO_TEACH, (uint)ForceType.INPUT_IO, (uint)SoftwareForceIoLevel.LOW);
                        _dataServiceManage.MChangeMode(3);
                        break;
                    default:
                        retCode = -1;
                        break;
                }

                if (retCode != 0)
                {
                    return -1;
                }

                // After a mode switch the reset input is always released.
                retCode = SoftwareForceSysIo((int)ForceIoBitPos.INO_RESET, (uint)ForceType.INPUT_IO, (uint)SoftwareForceIoLevel.DISABLE);
            }
            else
            {
                switch (i32Mode)
                {
                    //示教
                    case 1:
                        //停止正在运行的程序
                        if ((retCode = _dataServiceManage.MStopMove(0)) != 0)
                        {
                            WriteLogFile("[SwitchMode] Stop move failure!");
                            return retCode;
                        }
                        Thread.Sleep(600);
                        retCode = SoftwareForceIo((int)ForceIoBitPos.INO_TEACH, (uint)ForceType.INPUT_IO, (uint)SoftwareForceIoLevel.HIGH);
                        _dataServiceManage.MChangeMode(1);
                        break;
                    //自动运行，即再现
                    case 2:
                        //停止正在运行的程序
                        if ((retCode = _dataServiceManage.MStopMove(0)) != 0)
                        {
                            WriteLogFile("[SwitchMode] Stop move failure!");
                            return retCode;
                        }
                        Thread.Sleep(200);

                        retCode = SoftwareForceIo((int)ForceIoBitPos.INO_TEACH, (uint)ForceType.INPUT_IO, (uint)SoftwareForceIoLevel.LOW);
                        _dataServiceManage.MChangeMode(3);
                        break;
                    default:
                        retCode = -1;
                        break;
                }

                if (retCode != 0)
                {
                    return -1;
                }
                retCode = SoftwareForceIo((int)ForceIoBitPos.INO_RESET, (uint)ForceType.INPUT_IO, (uint)SoftwareForceIoLevel.DISABLE);
            }

            // The final result is that of releasing the reset input.
            return retCode;
        }

        /// <summary>
        /// 写参数统一入口
        /// </summary>
        /// <param name="objData">具体的要设置的值</param>
        /// <param name="u32ParameterId">参数ID, 参见EnumTaskParaType</param>
        /// <param name="objExtParameters">扩展参数</param>
        /// <returns></returns>
        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            // Each case checks and applies one parameter. On a result of 0, Write runs for the
            // same ID afterwards, except in cases that return early.
            int iRet = 0;
            switch (u32ParameterId)
            {
                // Returns at once, so no Write follows.
                case (uint)RobotControllerParaType.SET_BASE_POPUP_DLG_SERVICE:
                    SetBasePopupMsgDlg((IPopupMsgDlg)objData);
                    return 0;
                case (uint)RobotControllerParaType.IP_ADDR:
                    // A null value clears the address.
                    _strIP = objData?.ToString();
                    //当当前机器人未链接状态下才能删除IP地址
                    if (!IsConnected())
                    {
                        _dataServiceManage.MWriteNetworkConfig(_strIP, _iPort);
                    }
                    break;
                case (uint)RobotControllerParaType.PORT:
                    // Unboxing needs exactly a boxed ushort; a boxed int throws
                    // InvalidCastException.
                    _iPort = (ushort)objData;
                    break;
                case (uint)RobotControllerParaType.CUR_ROBOT_PATHCODE:
                    // A null value throws here.
                    _strCurRobotPathCode = objData.ToString();
                    break;
                case (uint)RobotControllerParaType.StartLineNum:
                    if (objData == null) break;
                    int u32StartLine = (int)objData;//起始行，直接发送的行号的值
                    string remoteFullName = (string)objExtParameters;   //生成了全局变量在FRM400_DEMODlg.cs，完整的相对路径！
                    // The start line can only be changed when the controller is idle or can be
                    // brought to idle; -2 means it did not stop in time.
                    iRet = CheckMotionStopStatus();
                    if (iRet != 0)
                    {
                        // With -1, the last error is DEVICE_OFFLINE when offline and is left
                        // untouched when the robot is still moving.
                        if (iRet == -2) SetLastErrorCode(ErrorCode.NOT_PERMIT_IN_NO_STOP);
                    }
                    else
                    {
                        // The line number is narrowed to short before it is sent.
                        iRet = SetStartRunLineInProgram(remoteFullName, (short)u32StartLine);
                        if (iRet == -2) SetLastErrorCode(ErrorCode.NOT_PERMIT_IN_NO_MAIN);
                    }
                    break;
                case (uint)RobotControllerParaType.COORD_TYPE:
                    if (objData == null) break;
                    iRet = SetCoordinateType((int)objData);
                    break;
                case (uint)RobotControllerParaType.SPEED_GRADE:
                    if (objData == null) break;
                    iRet = SetSpeedGrade((int)objData);
                    break;
                case (uint)RobotControllerParaType.SPEED_JOG_GRADE:
                    if (objData == null) break;
                    iRet = SetSpeedJogGrade((int)objData);
                    break;
                case (uint)RobotControllerParaType.WObj_ID:
                    if (objData == null) break;
                    // SetUserNo returns nothing, so iRet stays 0 and Write follows.
                    SetUserNo((int)objData);
                    break;
                case (uint)RobotControllerParaType.TOOL_ID:
                    if (objData == null) break;
                    SetToolNo((int)objData);
                    break;
                case (uint)RobotControllerParaType.JOG_PARAM:
                    if (objData == null) break;
                    iRet = SetJogParameters((JogParameters)objData);
                    break;
                case (uint)RobotControllerParaType.NEED_SYNC:
                    if (objData == null) break;
                    m_needSync = (int)objData;
                    iRet = 0;
                    break;
                case (uint)RobotControllerParaType.SOLUTION_HOME_DIR:
                    //主目录的设置!
                    _strSolutionHomeDir = (string)objData;
                    break;
                case (uint)RobotControllerParaType.GLOBAL_POINTS:
                    // The list reference is replaced, and the Write that follows saves it to the
                    // global points file.
                    _listGlbPoints = (List<M_POSITEM>)objData;
                    iRet = 0;
                    break;
                case (uint)RobotControllerParaType.BREAKPOINTS_INFO:
                    if (objData == null) break;
                    if (!(objData is string)) break;
                    if (!(objExtParameters is string)) break;
                    // objData is the content and objExtParameters the file name. Both must be
                    // strings, or nothing is sent and iRet stays 0.
                    iRet = WriteBreakPointsInfoFile((string)objExtParameters,(string)objData);//下发断点
                    break;
                case (uint)RobotControllerParaType.DEBUG_MODE:
                    if (objData == null) break;
                    ushort value = (ushort)objData;
                    iRet = _dataServiceManage.MWriteDebugMode(value);
                    break;
                case (uint)RobotControllerParaType.MULTI_TASK_CONFIG:
                    if (objData == null) break;
                    sbyte[] value1 = (sbyte[])objData;
                    iRet = _dataServiceManage.MWriteMultiTaskingConfig(value1);
                    break;
                case (uint)RobotControllerParaType.AXIS_NUMBER:
                    if (objData == null) break;
                    // Overrides the axis count derived from the robot type.
                    _iAxisNumber = (int)objData;
                    break;
                case (uint)RobotControllerParaType.ROBOT_NAME:
                    string newRobotName = (objData as string);
                    // Blank names are ignored and the old name is kept.
                    if (!string.IsNullOrWhiteSpace(newRobotName)) _strRobotName = newRobotName;
                    break;
                case (uint)RobotControllerParaType.CnvorParam:
                    // objExtParameters must be a boxed ushort. An objData of another type becomes
                    // null before the call.
                    iRet = WriteCnvorPara(objData as M_CNVOR_PARA, (ushort)objExtParameters);
                    break;
                case (uint)RobotControllerParaType.TaskActiveFlags:
                    iRet = _dataServiceManage.MWriteTasksActiveState((byte[])objData);
                    break;
                case (uint)RobotControllerParaType.SetAllTasksBackToStartLine:
                    iRet = SetAllTasksBackToStartLine();
                    break;
                case (uint)RobotControllerParaType.SetTaskBackStartLine:
                    // objData must be a boxed byte task id.
                    iRet = SetTaskBackStartLine((byte)objData);
                    break;
                case (uint)RobotControllerParaType.SetTaskStartRunLine:
                    // Expects object[] { byte task id, string remote file name, ushort start line
                    // }.
                    iRet = SetTaskStartRunLine(objData);
                    break;
                case (uint)RobotControllerParaType.FtpPort:
                    _ftpPort = (int)objData;
                    break;
                case (uint)RobotControllerParaType.VisionCommStd:
                    ushort funcIndex = (ushort)objData;
                    double[] mtfData = objExtParameters as double[];
                    break;
                case (uint)RobotControllerParaType.VisionResultErrs:
                    // The 16 by 9 table is flattened row by row into 144 doubles; [i, j] goes to
                    // index i*9 + j.
                    double[] errs = new double[16 * 9];
                    // objData must be a double[16, 9] or larger; anything else fails at the first
                    // element.
                    double[,] errs1 = objData as double[,];
                    int cnt = 0;
                    for (int i = 0; i < 16; i++)
                    {
                        for (int j = 0; j < 9; j++)
                        {
                            errs[cnt] = errs1[i, j];
                            cnt++;
                        }
                    }
                    iRet = _dataServiceManage.MWriteVisionError(errs);
                    break;
                case (uint)RobotControllerParaType.WriteAndSaveParamFlag:
                    // base.Write is called with 0, which bypasses the override below. On success,
                    // the Write at the end still runs for this ID.
                    iRet = base.Write(0);
                    break;
                case (uint)RobotControllerParaType.WorkpieceLoad:
                    break;
                case (uint)RobotControllerParaType.FollowCraftCfgFile:
                    // The upload is tried up to three times, 500 ms apart after a failed result;
                    // an exception counts as a failed attempt.
                    int retryTimes = 0;
                    while (retryTimes < 3)
                    {
                        try
                        {
                            iRet = PutFollowCraftCfgFile();
                            if (iRet == 0)
                            {
                                break;
                            }
                            Thread.Sleep(500);
                        }
                        catch { iRet = -1; }
                        // Worst case is three failed results with 500 ms after each, about 1.5 s
                        // of waiting. Exceptions add no wait.
                        retryTimes++;
                    }
                    break;
                case (uint)RobotControllerParaType.VarValue:
                    M_BRDP_INFO varInfo = (M_BRDP_INFO)objData;
                    iRet = _dataServiceManage.SetVarValue(varInfo);
                    break;
                case (uint)RobotControllerParaType.PATH_RECOVER:
                    iRet = _dataServiceManage.MWritePathRecoverCmd((int)objData);
                    break;
                case (uint)RobotControllerParaType.CONNECT_DEV_TYPE:
                    iRet = _dataServiceManage.MWriteConnectType((byte)objData);
                    break;
                case (uint)RobotControllerParaType.CANCEL_STEP_MOVE://只有,TM源代码里有，当前未用到!
                    iRet = _dataServiceManage.MCancelStep();
                    break;
                case (uint)RobotControllerParaType.MOTION_PARAM:
                    iRet = _dataServiceManage.MWriteMotionParam((M_MOTION_PARAM)objData);
                    break;
                case (uint)RobotControllerParaType.BRACK_RELIEVE_STS:
                    iRet = _dataServiceManage.MWriteBrakeRelieve((byte)objData);
                    // These brake cases return directly, so no Write follows.
                    return iRet;
                case (uint)RobotControllerParaType.BRAKE_STATE_SET:
                    BrakeSetData BrakeState = (BrakeSetData)objData;
                    iRet = _dataServiceManage.MWriteBrakeState(BrakeState.State, BrakeState.Count, BrakeState.AxisIndex);
                    return iRet;
                case (uint)RobotControllerParaType.ROBOT_STRUCT_TYPE:
                    //当当前机器人未链接状态下才能修改
                    if (!IsConnected()) 
                    {
                        _strRobotStructName = objData.ToString();
                        MGlobalData.MSetRobotStructType(_strRobotStructName);
                    }
                    break;
                case (uint)RobotControllerParaType.ROBOT_SERIAL_NUMBER:
                    if (!IsConnected()) //当当前机器人未链接状态下才能修改
                    {
                        // While disconnected, setting the robot type also resets the axis count.
                        _iRobotSerialNumber = (int)objData;
                        _iAxisNumber = MGlobalData.MGetAxisCoutByRobotType(_iRobotSerialNumber);
                    }
                    break;
                case (uint)RobotControllerParaType.CNVOR_PARA:
                    // Returns directly with the controller's result, skipping Write.
                    iRet = _dataServiceManage.MWriteCnvorPara((ushort)objData, (ushort)objExtParameters);
                    return iRet;
                case (uint)RobotControllerParaType.CLEAR_WORKPIECE_BEYOND_BOUNDARY_NUM:
                    iRet = _dataServiceManage.MClearWorkpieceBeyondBoundaryNum((ushort)objData);
                    return iRet;
                case (uint)RobotControllerParaType.CNVOR_CAMERA_PARA:
                    iRet = _dataServiceManage.MWriteCnvorVisionTestData((M_VisionConnectCfg)objData);
                    break;
                default:
                    // Unknown IDs record SET_PARA_ID_INVALID and return -1 without a Write.
                    SetLastErrorCode(ErrorCode.SET_PARA_ID_INVALID);
                    iRet = -1;
                    break;
            }

            // A successful set is followed by Write of the same ID, which for GLOBAL_POINTS saves
            // the list to the file.
            if (iRet == (int)ErrorCode.NO_ERROR) Write(u32ParameterId);
            return iRet;
        }

        //下发跟踪工艺参数配置文件
        private int PutFollowCraftCfgFile()
        {
            // Returns -1 when the local file is missing or logon fails, -2 when the upload fails
            // and 0 on success. Every path that attempts logon calls LogOff.
            string sRobotIp = GetCurIpAddr();
            int iPort = GetFtpPort();
            string sLocalFileName = Path.Combine(FollowCraftResource.LocalCfgPath, FollowCraftResource.FileName);
            if (!File.Exists(sLocalFileName))
            {
                return -1;
            }
            MFtpClient client = new MFtpClient();
            if (!client.LogOn(sRobotIp, iPort, FtpUser, FtpPwd))
            {
                client.LogOff();
                return -1;
            }
            // The remote path is a plain concatenation, so RemoteCfgPath must end with its own
            // separator.
            if (!client.PutFile(FollowCraftResource.RemoteCfgPath + FollowCraftResource.FileName, sLocalFileName))
            {
                client.LogOff();
                return -2;
            }
            client.LogOff();
            return 0;
        }

        /// <summary>
        /// 多任务-示教-直接运行启动
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private int SetTaskStartRunLine(object param)
        {
            // Expects object[] { byte, string, ushort }; a different layout throws on the casts.
            object[] paraList = param as object[];
            byte taskId = (byte)paraList[0];
            string remoteFullName = paraList[1] as string;
            ushort startLne = (ushort)paraList[2];
            return _dataServiceManage.MSetTaskStartRunLine(taskId, startLne, remoteFullName);
        }

        /// <summary>
        /// 多任务-所有任务回起始行
        /// </summary>
        /// <returns></returns>
        private int SetAllTasksBackToStartLine()
        {
            return _dataServiceManage.MSetAllTasksBackToStartLine();
        }

        /// <summary>
        /// 多任务-指定任务回起始行
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        private int SetTaskBackStartLine(byte taskId)
        {
            return _dataServiceManage.MSetTaskBackStartLine(taskId);
        }

        /// <summary>
        /// 同步成员变量的数据到控制器
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private int WriteCnvorPara(M_CNVOR_PARA param, ushort funcIndex)
        {
            return _dataServiceManage.MWriteCnvorPara(param, funcIndex);
        }

        /// <summary>
        /// 下发断点文件
        /// </summary>
        /// <returns></returns>
        private int WriteBreakPointsInfoFile(string fullFileName,string fileContent)
        {
            return _dataServiceManage.MWriteBreakpointsContent(fileContent);
        }

        /// <summary>
        /// 下发点动步长
        /// </summary>
        /// <param name="paras"></param>
        /// <returns></returns>
        private int SetJogParameters(JogParameters paras)
        {
            // Sends the joint, position and angle jog steps. When offline this fails with
            // DEVICE_OFFLINE.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            return _dataServiceManage.MWriteJogDistan(paras.Joint, paras.Pos, paras.Angle);
        }

        /// <summary>
        /// 从控制器读取点动步长
        /// </summary>
        /// <param name="paras">点动步长</param>
        /// <returns></returns>
        private int ReadJogParameters(ref JogParameters paras)
        {
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            // The three fields are passed by reference and filled in place by the controller read.
            return _dataServiceManage.MReadJogDistan(ref paras.Joint,ref paras.Pos, ref paras.Angle);
        }

        /// <summary>
        /// 设置坐标系类型
        /// </summary>
        /// <param name="nCoordType"></param>
        /// <returns></returns>
        private int SetCoordinateType(int nCoordType)
        {
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            // The int is cast to M_COORD_TYPE without a range check.
            return _dataServiceManage.MSetCoordType((M_COORD_TYPE)nCoordType);
        }
        /// <summary>
        /// 检查是否具备运动的权限条件
        /// </summary>
        /// <returns>0- 运动无阻碍;
        /// 其它值：
        /// -1 读取控制器运行状态失败, 无法判定当前控制器状态
        /// -2 当前控制器的状态不是空闲</returns>
        private int CheckMotionStopStatus()
        {
            // Return codes: -1 when offline or still moving, 0 when stopped or brought to a stop,
            // -2 when a stop was requested but not reached within about one second.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            //如果是空闲状态不用执行操作
            MControllerRunStatus currState = MController.GetInstance().GetRunStatus();
            // When the controller is already idle, the motion flags are not read.
            if (currState == MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP) return 0;

            int iIsInMotion = 0;
            short sIsInMotion = 0;
            _dataServiceManage.MReadInMotion(ref iIsInMotion);
            _dataServiceManage.MReadDSPMotionState(ref sIsInMotion);
            
            //判定是否处于运动状态互锁解除状态
            if (iIsInMotion == 0 && sIsInMotion == 0)
            {
                //复位控制器的指令位，防止在机器人堆栈中滞留停运动指令位
                StopStepRun();
                int waitCnt = 0;
                while (MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP) 
                {

                    // Waits at most about one second (10 polls of 100 ms) for the controller to
                    // report idle.
                    if ((++waitCnt) > 10) 
                    {
                        break; 
                    }

                    Thread.Sleep(100);
                }

                // Example: if the controller reports stop on the third poll, waitCnt is 3 and 0 is
                // returned. Only a timeout leaves waitCnt at 11.
                if (waitCnt > 10) 
                {
                    return -2; 
                }
                return 0;
            }
            // If either motion flag shows the axes still moving, -1 is returned and the controller
            // is not stopped.
            return -1;
        }
        /// <summary>
        /// 读参数统一入口
        /// </summary>
        /// <param name="objData">具体的要读取到的值</param>
        /// <param name="u32ParameterId">具体的参数ID</param>
        /// <param name="objExtParameters">扩展参数</param>
        /// <returns></returns>
        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            // Refresh runs first: GLOBAL_POINTS re-reads the points file and SERVO_IP_TABLE
            // re-reads the servo table, while other IDs refresh nothing.
            int iRet = 0;
            // A failed refresh for this ID ends the read before the switch runs.
            if ((iRet = Refresh(u32ParameterId)) != 0) return iRet;

            switch (u32ParameterId)
            {
                case (uint)RobotControllerParaType.SysInitilizedFlag:
                    objData = IsSysInitilized();
                    break;
                case (uint)RobotControllerParaType.IP_ADDR:
                    objData = _strIP;
                    break;
                case (uint)RobotControllerParaType.PORT:
                    objData = _iPort;
                    break;
                case (uint)RobotControllerParaType.CUR_ROBOT_PATHCODE:
                    objData = _strCurRobotPathCode;
                    break;
                case (uint)RobotControllerParaType.RUN_STATUS:
                    int runStatus = (int)MController.GetInstance().GetRunStatus();
                    objData = runStatus;
                    break;
                case (uint)RobotControllerParaType.EMERGENCE:
                    // The flags are returned as 0 or 1 ints.
                    objData = (_iEmergencyStop == true ? 1 : 0);
                    break;
                case (uint)RobotControllerParaType.RESET:
                    // RESET always reads as 0.
                    objData = 0;
                    break;
                case (uint)RobotControllerParaType.ENABLE:
                    objData = (_enable == true ? 1 : 0);
                    break;
                case (uint)RobotControllerParaType.RUNMODE:
                    // The value is -1 until the first mode has arrived.
                    objData = _iMode;
                    break;
                case (uint)RobotControllerParaType.SPEED_GRADE:
                    MSpeed speedModel = MController.GetInstance().GetSpeed();//
                    ushort value = speedModel.GetValue();

                    objData = value;//2018年4月12日15:08:21 改为共享内存模式;
                    break;
                case (uint)RobotControllerParaType.COORD_TYPE:
                    MCoordType iCoordType = MController.GetInstance().GetCoord().GetCurrentCoordType();
                    objData = iCoordType;
                    break;
                case (uint)RobotControllerParaType.TOOL_ID:
                    ushort iToolNo = MController.GetInstance().GetTool().GetCurrentId();
                    objData = iToolNo;
                    break;
                case (uint)RobotControllerParaType.WObj_ID:
                    ushort iUserNo = MController.GetInstance().GetWobj().GetCurrentId();
                    objData = iUserNo;
                    break;
                case (uint)RobotControllerParaType.LOAD_ID:
                    ushort iLoadNo = MController.GetInstance().GetLoad().GetCurrentId();
                    objData = iLoadNo;
                    break;
                case (uint)RobotControllerParaType.COMM_STATE:
                    // The cached array is replaced by MController's array, and that array is what
                    // the caller receives.
                    _arrCommStatus = MController.GetInstance().GetModuleCommState();
                    objData = _arrCommStatus;
                    break;
                case (uint)RobotControllerParaType.AXIS_POS:
                    if (!(_dataServiceManage.MIsDevOnline()))
                    {
                        SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                        iRet = -1;
                    }
                    else
                    {
                        _curJPos = new M_JPos();
                        objData = _curJPos;
                    }
                    break;
                case (uint)RobotControllerParaType.CARTESIAN_POS:
                    if (!(_dataServiceManage.MIsDevOnline()))
                    {
                        SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                        iRet = -1;
                    }
                    else
                        objData = _curCartesianPos;
                    break;
                case (uint)RobotControllerParaType.ERROR_STRING:
                    objData = _strErrorInfo;
                    break;
                case (uint)RobotControllerParaType.StartLineNum://只要核心任务才有这个起始行??因为多任务起始行已经直接体现在ProjectCollect下的项目中了!!!
                    objData = _iCurProgramLineNum;
                    break;
                case (uint)RobotControllerParaType.WARNING_STRING:
                    objData = _strWarningInfo;
                    break;
                case (uint)RobotControllerParaType.AXIS_NUMBER:
                    objData = _iAxisNumber;
                    break;
                case (uint)RobotControllerParaType.ROBOT_SERIAL_NUMBER:
                    objData = _iRobotSerialNumber;
                    break;
                case (uint)RobotControllerParaType.AXIS_NEG_LIMIT:
                    objData = _axisNegtiveLimit;
                    break;
                case (uint)RobotControllerParaType.AXIS_POS_LIMIT:
                    objData = _axisPostiveLimit;
                    break;
                case (uint)RobotControllerParaType.CURPOS_AND_PARAS:
                    break;
                case (uint)RobotControllerParaType.CONNECT_STATUS:
                    uint re;
                    MConnection cnn = MController.GetInstance().GetConnection();
                    if (cnn == null)
                    {
                        re = (uint)Constant.DEV_CONN_STAT.DEV_DISCONNECTED;
                        objData = re;

                        MLog.PrintMsg(M_PRINT_TYPE.LOGA, DTOTools.GTR("未获取到连接模型的实例"));
                    }
                    else
                    {
                        // The live connection is queried, and a connecting state counts as
                        // disconnected.
                        re = (cnn.GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED) ? (uint)Constant.DEV_CONN_STAT.DEV_CONNECTED : (uint)Constant.DEV_CONN_STAT.DEV_DISCONNECTED;
                        objData = re;
                    }
                    break;
                case (uint)RobotControllerParaType.JOG_PARAM:
                    JogParameters jpara = new JogParameters();
                    iRet = ReadJogParameters(ref jpara);
                    if (iRet == 0) objData = jpara;
                    break;
                case (uint)RobotControllerParaType.ROBOT_PARAM:
                    // The read result is not checked; the shared _robotParam object is returned
                    // either way.
                    _dataServiceManage.MGetRobotParam(ref _robotParam);
                    objData = _robotParam;
                    break;
                case (uint)RobotControllerParaType.ROBOT_TESTMODE:
                    objData = _iRcTestMode;
                    break;
                case (uint)RobotControllerParaType.ROBOT_ROT_PARAM:
                    _dataServiceManage.MGetRobotRotParam(ref _robotRotParam);
                    objData = _robotRotParam;
                    break;
                case (uint)RobotControllerParaType.TOOL_COORD_PARAM:
                    // Each of the 16 slots is created on first use and filled by index 0..15. The
                    // same array is returned every time.
                    for (int iAxis = 0; iAxis < _toolCoordParam.Length; ++iAxis)
                    {
                        if(_toolCoordParam[iAxis] == null) _toolCoordParam[iAxis] = new M_AXIS_DBPARAM();
                        _dataServiceManage.MGetToolParameters(iAxis, ref _toolCoordParam[iAxis]);
                    }
                    objData = _toolCoordParam;
                    break;
                case (uint)RobotControllerParaType.USER_COORD_PARAM:
                    for (int iAxis = 0; iAxis < _userCoordParam.Length; ++iAxis)
                    {
                        if (_userCoordParam[iAxis] == null) _userCoordParam[iAxis] = new M_AXIS_DBPARAM();
                        _dataServiceManage.MGetUserParameters(iAxis, ref _userCoordParam[iAxis]);
                    }
                    objData = _userCoordParam;
                    break;
                case (uint)RobotControllerParaType.ROBOT_NAME:
                    objData = _strRobotName;
                    break;
                case (uint)RobotControllerParaType.NEED_SYNC:
                    objData = m_needSync;
                    break;
                case (uint)RobotControllerParaType.DO_STATES:
                    _dataServiceManage.MGetDOStates(ref _doStates);
                    objData = _doStates;
                    break;
                case (uint)RobotControllerParaType.AO_STATES:
                    _dataServiceManage.MGetAOStates(ref _aoStates);
                    objData = _aoStates;
                    break;  
                case (uint)RobotControllerParaType.IRLINK_CFG_AUTH:
                    objData = MController.GetInstance().GetIrLinkAuthority();
                    break;
                case (uint)RobotControllerParaType.CUR_MOTOR_POS:
                    // When offline this returns -1 directly.
                    if (!(_dataServiceManage.MIsDevOnline()))
                    {
                        SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                        return -1;
                    }
                    M_AXIS_DBPARAM curAxisMotorPos = new M_AXIS_DBPARAM();
                    if ((iRet = _dataServiceManage.MReadCurMotorPos(ref curAxisMotorPos)) != 0) return iRet;
                    objData = curAxisMotorPos;
                    break;
                case (uint)RobotControllerParaType.CUR_SYSLOG_IN_MODE:
                    break;
                case (uint)RobotControllerParaType.ECABINET_TYPE:
                    objData = _eControlCabinetType;
                    break;
                case (uint)RobotControllerParaType.SOLUTION_HOME_DIR:
                    objData = _strSolutionHomeDir;
                    break;
                case (uint)RobotControllerParaType.GLOBAL_POINTS:
                    objData = _listGlbPoints;
                    break;
                case (uint)RobotControllerParaType.DEBUG_STATUS:
                    ushort debugStatus = 0;
                    iRet = _dataServiceManage.MReadDebugStatus(ref debugStatus);
                    objData = debugStatus;
                    break;
                case (uint)RobotControllerParaType.MULTI_TASK_PRO_NAMES:
                    string[] nameList = new string[4];
                    iRet = _dataServiceManage.MReadTaskProName(ref nameList);
                    objData = nameList;
                    break;
                case (uint)RobotControllerParaType.MULTI_TASK_CONFIG:
                    sbyte[] values = new sbyte[4];
                    iRet = _dataServiceManage.MReadMultiTaskingConfig(ref values);
                    objData = values;
                    break;
                case (uint)RobotControllerParaType.SERVO_IP_TABLE:
                    objData = _stServosIpTable;
                    break;
                case (uint)RobotControllerParaType.FTP_SVR_FILE_LIST:
                    if (objExtParameters == null) break;
                    string ip = GetCurIpAddr();
                    int port = GetFtpPort();
                    string dir = (string)objExtParameters;
                    MFtpClient ftp = new MFtpClient();
                    // Codes: -1 when logon fails, -2 when the directory change fails, -3 when the
                    // listing fails. objData is set whenever the directory change succeeds.
                    if (!ftp.LogOn(ip, port, FtpUser, FtpPwd))
                    {
                        ftp.LogOff();
                        iRet = -1;
                    }
                    else if(!ftp.Cd(dir))
                    {
                        ftp.LogOff();
                        iRet = -2;
                    }
                    else
                    {
                        string[] temp = new string[0];
                        if (!ftp.List(ref temp)) iRet = -3;
                        ftp.LogOff();
                        objData = temp;
                    }                  
                    break;
                case (uint)RobotControllerParaType.RcMainProgramName:
                    string curMainProName = "";
                    // This read also writes _iRunState directly, bypassing SetRunState and its
                    // RUN_STATE callback.
                    iRet = _dataServiceManage.MReadMainProName(ref _iRunState, ref curMainProName);
                    objData = curMainProName;
                    break;
                 case (uint)RobotControllerParaType.CnvorParam:
                    ushort paraIndex = (ushort)objExtParameters;
                    M_CNVOR_PARA para = objData as M_CNVOR_PARA;
                    // objData is not reassigned afterwards, so the caller sees the result only
                    // through the object it passed in.
                    iRet = _dataServiceManage.MReadCnvorPara(ref para, paraIndex);
                    break;
                case (uint)RobotControllerParaType.ActiveProjectDir:
                    string activeProjectName = "";
                    iRet = _dataServiceManage.MReadActiveProjectDir(ref activeProjectName);
                    objData = activeProjectName;
                    break;
                case (uint)RobotControllerParaType.BreakpointFlags:
                    ushort[] bpSts = new ushort[4];
                    iRet = _dataServiceManage.MReadBreakpointFlag(ref bpSts);
                    objData = bpSts;
                    break;
                case (uint)RobotControllerParaType.RunLineInfo:
                    // Returns { file name, line number } as a two-element object array.
                    object[] fileAndLine = new object[2] { _curProgramFileName, _iCurProgramLineNum };
                    objData = fileAndLine;
                    break;
                case (uint)RobotControllerParaType.TasksRunInfo:
                    MTasksRunInfo allTasksRunInfo = new MTasksRunInfo();
                    iRet = _dataServiceManage.MReadTasksRunInfo(ref allTasksRunInfo);
                    objData = allTasksRunInfo;
                    break;
                case (uint)RobotControllerParaType.GetTaskFileList:
                    byte taskId = (byte)objExtParameters;
                    string taskFileList = "";
                    iRet = _dataServiceManage.MReadFileListInTask(taskId, ref taskFileList);
                    objData = taskFileList;
                    break;
                case (uint)RobotControllerParaType.ToolCsParamWithIndex:
                    int toolIndex = (int)objExtParameters; 
                    M_AXIS_DBPARAM toolParam = new M_AXIS_DBPARAM();
                    objData = toolParam;
                    break;
                case (uint)RobotControllerParaType.UserCsParamWithIndex:
                    int userIndex = (int)objExtParameters;
                    M_AXIS_DBPARAM userParam = new M_AXIS_DBPARAM();
                    objData = userParam;
                    break;
                case (uint)RobotControllerParaType.VisionCommStd:
                    ushort funcIndex = (ushort)objExtParameters;
                    double[] mtfData = new double[16];
                    objData = mtfData;
                    break;
                case (uint)RobotControllerParaType.WriteAndSaveParamFlag:
                    int result = 0;
                    iRet = _dataServiceManage.MReadFileSaveFlag(ref result);
                    objData = result;
                    break;
                case (uint)RobotControllerParaType.VisionResultErrs:
                    double[] errs = new double[16 * 9];
                    iRet = _dataServiceManage.MReadVisionError(ref errs);
                    double[,] errs1 = new double[16, 9];
                    int cnt = 0;
                    // Reverses the write-side flattening: index cnt = i*9 + j fills [i, j].
                    for (int i = 0; i < 16; i++)
                    {
                        for (int j = 0; j < 9; j++)
                        {
                            errs1[i, j] = errs[cnt];
                            cnt++;
                        }
                    }
                    objData = errs1;
                    break;
                case (uint)RobotControllerParaType.PowerDownSaveType:
                    objData = _dataServiceManage.MGetPowerDownSaveType();
                    iRet = 0;
                    break;
                case (uint)RobotControllerParaType.FpgaVersion:
                    objData = MGlobalData.MGetCabinetFPGAVer();
                    iRet = 0;
                    break;
                case (uint)RobotControllerParaType.ProjectPaserFlag:
                    sbyte result1 = 0;
                    iRet = _dataServiceManage.MReadProjectParserFlag(ref result1);
                    objData = result1;
                    break;
                case (uint)RobotControllerParaType.INIT_STATE:
                    int state = -1;
                    iRet = _dataServiceManage.MReadInitState(ref state);
                    if (iRet == 0)
                        _initState = state;
                    else
                        _initState = 100; //给C#层用
                    objData = _initState;
                    break;
                case (uint)RobotControllerParaType.FollowCraftCfgFile:
                    int retryTimes = 0;
                    // Same three-attempt retry as the upload in SetData, with a 500 ms pause after
                    // each failed result.
                    while (retryTimes < 3)
                    {
                        try 
                        {
                            iRet = GetFollowCraftCfgFile();
                            if (iRet == 0)
                            {
                                break;
                            }
                            Thread.Sleep(500);
                        }
                        catch { iRet = -1; }
                        retryTimes ++;
                    }
                    break;
                case (uint)RobotControllerParaType.IN_MOTION:
                    int result2 = 0;
                    iRet = _dataServiceManage.MReadInMotion(ref result2);
                    objData = result2;
                    break;
                case (uint)RobotControllerParaType.PATH_RECOVER:
                    int result3 = 0;
                    iRet = _dataServiceManage.MReadPathRecoverFlag(ref result3);
                    objData = result3;
                    break;
                case (uint)RobotControllerParaType.SAFE_DOOR_STATE:
                    byte result4 = MController.GetInstance().GetSafeDoorState();
                    // Any nonzero door byte reads as true.
                    objData = (result4 != 0);
                    break;
                case (uint)RobotControllerParaType.CONNECT_DEV_TYPE:
                    byte result5 = 0;
                    iRet = _dataServiceManage.MReadConnectType(ref result5);
                    objData = result5;
                    break;
                case (uint)RobotControllerParaType.MAIN_VERSION:
                    iRet = 0;
                    objData = _dataServiceManage.MGetMainVersion();
                    break;
                case (uint)RobotControllerParaType.ERR_STOP_ID:
                    iRet = 0;
                    objData = _iErrorStopId;
                    break;
                case (uint)RobotControllerParaType.ROBOT_STRUCT_TYPE:
                    iRet = 0;
                    objData = _strRobotStructName;
                    break;
                case (uint)RobotControllerParaType.PROJECT_NEED_RETRANS:
                    sbyte result6 = 0;
                    // The read result is ignored, so this case returns 0 from the earlier Refresh.
                    _dataServiceManage.MReadProjectNeedReTrans(ref result6);
                    objData = result6;
                    break;
                case (uint)RobotControllerParaType.MOTION_PARAM:
                    M_MOTION_PARAM result7 = new M_MOTION_PARAM();
                    iRet = _dataServiceManage.MReadMotionParam(ref result7);
                    objData = result7;
                    break;
                case (uint)RobotControllerParaType.WARNING_ID:
                    iRet = 0;
                    objData = _iWarningNo;
                    break;
                case (uint)RobotControllerParaType.BRAKE_STATE_GET:
                    byte[] result8 = new byte[6];
                    iRet = _dataServiceManage.MReadBrakeState(ref result8);
                    objData = result8;
                    break;
                case (uint)RobotControllerParaType.ROBOT_PARAM_TYPE:
                    iRet = 0;
                    objData = IsRobotParamPFfile;
                    break;
                case (uint)RobotControllerParaType.CNVOR_BELT_POS:
                    long pluse = 0;
                    short plusemm = 0;
                    int[] param = ((int[])objExtParameters);
                    // objExtParameters is an int array whose first two entries are narrowed to
                    // ushort. The pulse count and the short value come back together as a
                    // two-element long array.
                    iRet = _dataServiceManage.MReadBeltPara((ushort)param[0], (ushort)param[1], ref pluse, ref plusemm);
                    long[] result9 = new long[2];
                    result9[0] = pluse;
                    result9[1] = plusemm;
                    objData = result9;
                    break;
                case (uint)RobotControllerParaType.CNVOR_MONITOR_PARA:
                    M_CNVOR_MONITOR_PARA para1 = new M_CNVOR_MONITOR_PARA();
                    ushort index = (ushort)objExtParameters;
                    iRet = _dataServiceManage.MReadCnvorMonitorPara(index, ref para1);
                    objData = para1;
                    break;
                case (uint)RobotControllerParaType.CNVOR_CAMERA_PARA:
                    M_VisionConnectCfg para2 = new M_VisionConnectCfg();
                    // objData must already hold an M_VisionConnectCfg, whose contents seed the
                    // read.
                    para2.From((M_VisionConnectCfg)objData);
                    iRet = _dataServiceManage.MReadCnvorVisionTestData(ref para2);
                    objData = para2;
                    break;
                case (uint)RobotControllerParaType.CNVOR_OFFSET_TEACH_POINT:
                    M_CNVOR_OFFSET_POINT result10 = (M_CNVOR_OFFSET_POINT)objData;
                    iRet = _dataServiceManage.MReadOffsetTeachPoints(ref result10);
                    objData = result10;
                    break;
                case (uint)RobotControllerParaType.CNVOR_CALI_RESULT:
                    M_CNVOR_CALI_POINT result11 = (M_CNVOR_CALI_POINT)objExtParameters;
                    M_CNVOR_CALI_RESULT result12 = new M_CNVOR_CALI_RESULT();
                    iRet = _dataServiceManage.MReadCnvorCaliResult(result11 , ref result12);
                    objData = result12;
                    break;
                case (uint)RobotControllerParaType.CNVOR_EYE_TO_HAND_POINT:
                    double[] point = (double[])objData;
                    ushort visionId = (ushort)objExtParameters;
                    double[] result13 = new double[3];
                    // The read result is not kept, so this case returns 0 from the earlier
                    // Refresh.
                    _dataServiceManage.MReadEyeToHandPoint(visionId, point, ref result13);
                    objData = result13;
                    break;
                case (uint)RobotControllerParaType.HARDWAREVERSION:
                    iRet = 0;
                    objData = _ihardWareVer;
                    break;
                case (uint)RobotControllerParaType.VISION_OTM_MUTEX:
                    M_VisionOTMFnMutex vm_otm = new M_VisionOTMFnMutex();
                    iRet = _dataServiceManage.MReadMultiFuncState(ref vm_otm);
                    objData = vm_otm;
                    break;
                default:
                    // Unknown IDs return -1 without a last error code.
                    iRet = -1;
                    break;
            }

            return iRet;
        }

        /// <summary>
        /// 获取跟踪工艺配置文件
        /// </summary>
        /// <returns></returns>
        private int GetFollowCraftCfgFile()
        {
            // Return codes: -1 logon, -2 remote directory change, -3 listing, -4 file not listed,
            // -5 download failed, 0 success. LogOff runs on every path.
            string sRobotIp = GetCurIpAddr();
            int iPort = GetFtpPort();
            string sRemoteFileName = string.Format("{0}{1}", FollowCraftResource.RemoteCfgPath, FollowCraftResource.FileName);
            string sLocalFileName = Path.Combine(FollowCraftResource.LocalCfgPath, FollowCraftResource.FileName);
            string sLocalTempFileName = string.Format("{0}{1}", sLocalFileName, ".bk");
            MFtpClient client = new MFtpClient();
            if (!client.LogOn(sRobotIp, iPort, FtpUser, FtpPwd))
            {
                client.LogOff();
                return -1;
            }
            if (!client.Cd(FollowCraftResource.RemoteCfgPath))
            {
                client.LogOff();
                return -2;
            }
            string[] remoteFiles = new string[0];
            if (!client.List(ref remoteFiles))
            {
                client.LogOff();
                return -3;
            }
            // The listing must contain the exact file name; the comparison is case sensitive.
            var query = remoteFiles.Where(file => file.Equals(FollowCraftResource.FileName));
            if (!query.Any())
            {
                client.LogOff();
                return -4;
            }
            // Returns to the root so GetFile can use the full remote path.
            client.CdRoot();
            //创建文件夹
            if(!Directory.Exists(FollowCraftResource.LocalCfgPath))
            {
                Directory.CreateDirectory(FollowCraftResource.LocalCfgPath);
            }
            // The current local file is backed up to .bk first; if the download fails the backup
            // is restored, so a failure keeps the old file.
            if (File.Exists(sLocalFileName))
            {
                if (File.Exists(sLocalTempFileName))
                {
                    File.Delete(sLocalTempFileName);
                }
                File.Copy(sLocalFileName, sLocalTempFileName, true);
            }
            if (!client.GetFile(sRemoteFileName, sLocalFileName))
            {
                if (File.Exists(sLocalFileName)) File.Delete(sLocalFileName);
                if (File.Exists(sLocalTempFileName))
                {
                    // After a failed download, the backup is moved back into place.
                    File.Move(sLocalTempFileName, sLocalFileName);
                }
                client.LogOff();
                return -5;
            }
            // On success the backup is removed.
            if (File.Exists(sLocalTempFileName)) File.Delete(sLocalTempFileName);
            client.LogOff();
            return 0;
        }

        /// <summary>
        /// 准备子节点的创建器
        /// </summary>
        public override void PrepareCreators()
        {
            // Creators are registered only once.
            if (GetAutoCretorsCount() > 0) return;
            // Nine creators in all, one per local code, each pairing a code with a static creator
            // method.
            AddChildNodeItemCreator(new ChildNodeItemCreator(PROJECTCOLLECT_LOCALCODE, new PtrFuncItemCreator(ProjectCollect.ProjectCollectCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(SYSTEMCONFIG_LOCALCODE, new PtrFuncItemCreator(SystemConfig.SystemConfigCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(MONITOR_LOCALCODE, new PtrFuncItemCreator(RMonitor.MonitorCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(RESOURCE＿LOCALCODE, new PtrFuncItemCreator(Resource.ResourceCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(VISIONCALIBRATE_LOCALCODE, new PtrFuncItemCreator(VisionCaliNode.ResourceCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(FIELDBUS_LOCALCODE, new PtrFuncItemCreator(FieldBusNode.ResourceCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(FIELDBUSNW_LOCALCODE, new PtrFuncItemCreator(FieldBusNwCfg.ResourceCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(ROBOTPARAM_LOCALCODE, new PtrFuncItemCreator(RobotParamManager.ResourceCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(GENERALMATCH_LOCALCODE, new PtrFuncItemCreator(GeneralMatchResource.ResourceCreator)));
        }

        /// <summary>
        /// 刷新指定参数的缓存数据
        /// </summary>
        /// <param name="objParameter">参数ID</param>
        /// <returns>0-成功， 其它-失败</returns>
        public override int Refresh(object objParameter)
        {
            // A null ID returns -1; IDs not listed here return 0 without reading anything.
            if (objParameter == null) return -1;
            int iRet = 0;
            switch ((RobotControllerParaType)objParameter)
            {
                case RobotControllerParaType.GLOBAL_POINTS:
                    string strGlbPoints = GloballPointsFilePath();
                    // ResolveGlobalPoints returns -1 only when the file is missing.
                    iRet = ResolveGlobalPoints();
                    break;
                case RobotControllerParaType.SERVO_IP_TABLE:
                    iRet = _dataServiceManage.MReadServoIpTable(ref _stServosIpTable);
                    break;
            }
            return iRet;
        }

        /// <summary>
        /// 保存指定参数的缓存数据
        /// </summary>
        /// <param name="objParameter">参数ID</param>
        /// <returns>0-成功， 其它-失败</returns>
        public override int Write(object objParameter)
        {
            // Only GLOBAL_POINTS writes anything; other IDs return 0.
            if (objParameter == null) return -1;
            int iRet = 0;
            RobotControllerParaType paraType = (RobotControllerParaType)objParameter;
            if (paraType == RobotControllerParaType.GLOBAL_POINTS)
            {
                string strGlbPoints = GloballPointsFilePath();
                if (SyncGlobalPointsToFile(strGlbPoints) != 0) return -1;
            }
            return iRet;
        }

        public override int SaveData(string strPathCode)
        {
            return 1;
        }

        public override uint NodeItemType()
        {
            return 0x10000000u;
        }

        /// <summary>
        /// 根据路径获取所属的控制器节点
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <returns></returns>
        public static RobotController GetControllerItemOnPath(string strPathCode)
        {
            // The cast throws if the item at the controller path is another node type; a null item
            // passes through as null.
            string strControllerPathCode = GetRobotControllerPathCodeOnPath(strPathCode);
            DralaRaDataItemBase item = DralaRaLabBllCore.GetInstance().PathCodeToItem(strControllerPathCode);
            return (RobotController)item;
        }

        /// <summary>
        /// 根据路径获取控制器数据服务对象
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <returns></returns>
        public static DataSerManage GetDataSvrManage(string strPathCode)
        {
            RobotController controller = GetControllerItemOnPath(strPathCode);
            if (controller == null) return null;
            return controller.GetDataSvrManage();
        }

        /// <summary>
        /// 根据路径检查控制器权限
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <returns></returns>
        public static bool GetAuthority(string strPathCode)
        {
            RobotController controller = GetControllerItemOnPath(strPathCode);
            if (controller == null) return false;
            return controller.AuthorityVerify();
        }

        /// <summary>
        /// 根据路径获取控制器是否已连接
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <returns></returns>
        public static bool GetConnectFinish(string strPathCode)
        {
            RobotController controller = GetControllerItemOnPath(strPathCode);
            if (controller == null) return false;
            // Reads the cached status field, the same test that IsConnected uses.
            return controller._u32ConnectStatus == (uint)Constant.DEV_CONN_STAT.DEV_CONNECTED;
        }

        /// <summary>
        /// 获取当前运行模式
        /// </summary>
        /// <returns></returns>
        public int CurrentMode()
        {
            M_RunMode currRunMode = MController.GetInstance().GetRunMode().GetMode();
            return (int)currRunMode;
        }

        /// <summary>
        /// 根据路径获取控制器当前运行模式
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <returns></returns>
        public static int GetCurMode(string strPathCode)
        {
            RobotController controller = GetControllerItemOnPath(strPathCode);
            if (controller == null) return -1;
            return controller.CurrentMode();
        }

        /// <summary>
        /// 根据路径获取控制器FTP服务端口
        /// </summary>
        /// <param name="pathCode">节点路径</param>
        /// <returns></returns>
        public static int GetFtpPort(string pathCode)
        {
            RobotController controller = GetControllerItemOnPath(pathCode);
            // Without a controller, the standard FTP port 21 is returned.
            if (controller == null) return 21;
            return controller.GetFtpPort();
        }

        private int CloseTeachPendent()
        {
            return 0;
        }

        /// <summary>
        /// 命令统一入口
        /// </summary>
        /// <param name="u32Command">命令ID</param>
        /// <param name="objParameters">命令参数</param>
        /// <param name="u32XqtMode">执行方式</param>
        /// <returns>0-成功， 其它-失败</returns>
        public override int Command(uint u32Command, object objParameters, uint u32XqtMode)
        {
            // Command IDs are tried on the base class first. The local switch runs only when that
            // returns nonzero, and an ID the switch does not list keeps the base result.
            int iRet = 0;
            // Base class commands are tried first; only a nonzero base result reaches this switch,
            // so a base success takes priority.
            iRet = base.Command(u32Command, objParameters, u32XqtMode);
            if (iRet == 0) return iRet;

            switch ((CommandType)u32Command)
            {
                case CommandType.CONNECT:
                    // Without parameters, the stored address and port are used.
                    if (objParameters == null)
                    {
                        iRet = Connect(_strIP, _iPort);
                    }
                    else
                    {
                        ConnectParameters connectParas = (ConnectParameters)objParameters;
                        iRet = Connect(connectParas.Ip, connectParas.Port);
                    }
                    break;
                case CommandType.DISCONNECT:
                    iRet = DisConnect();
                    break;
                case CommandType.CLEAR_WARNING:
                    M_PRESS_STATE pressState = (M_PRESS_STATE)objParameters;
                    iRet = ClearWarnning(pressState);
                    break;
                case CommandType.EMERGENCE_STOP:
                    iRet = EmergencyStop();
                    break;
                case CommandType.MACHINE_ENABLE:
                    iRet = MachineEnable();
                    break;
                case CommandType.TEACH_AXIS:
                    TeachAxisParameters teachParas = (TeachAxisParameters)objParameters;
                    iRet = TeachCommand(teachParas.AxisId, teachParas.TurnDir, teachParas.PressState);
                    break;
                case CommandType.CHANGE_MODE:
                    // A successful mode switch is followed by a manual state read, which on
                    // success also turns off cycle reading.
                    if ((iRet = SwitchMode((int)objParameters)) == 0)
                    {
                        ReadRealInfoManually();
                    }
                    break;
                case CommandType.ACTIVE_CONTROLLER:
                    DralaRaDataItemBase parentItem = GetParentItem();
                    if (parentItem == null)
                    {
                        iRet = -1;
                        break;
                    }
                    if (objParameters == null) break;
                    // Deactivating affects only this node and its subtree.
                    if (!(bool)objParameters)
                    {
                        SetActive(false);
                        SetActiveSubItems(false);
                        break;
                    }
                    // Activating one controller first deactivates all siblings under the parent.
                    parentItem.SetActiveSubItems(false);
                    SetActive(true);
                    SetActiveSubItems(true);
                    break;
                case CommandType.CLOSE_TEACHPENDENT:
                    iRet = CloseTeachPendent();
                    break;
                case CommandType.MOVJ_2_POSITION:
                    if (objParameters == null) break;
                    iRet = Movj2Position((M_Position)objParameters);
                    break;
                case CommandType.MOVL_2_POSITION:
                    if (objParameters == null) break;
                    iRet = Movl2Position((M_Position)objParameters);
                    break;
                case CommandType.JUMP_2_POSITION:
                    if (objParameters == null) break;
                    iRet = Jump2Position((IList<M_Position>)objParameters);
                    break;
                case CommandType.STOP_MOTION:
                    iRet = StopMotion();
                    break;
                case CommandType.READ_GLB_POINTS:
                    string strReadGlbPoints = GloballPointsFilePath();
                    break;
                case CommandType.WRITE_GLB_POINTS:
                    string strWriteGlbPoints = GloballPointsFilePath();
                    break;
                case CommandType.DEBUG_MODE:
                    if (objParameters == null) break;
                    iRet = _dataServiceManage.MWriteDebugMode((ushort)objParameters);
                    break;
                case CommandType.LoadProjectFromRc:
                    string[] projectNames = objParameters as string[];
                    // Expects string[2] { local project file, remote project name }; anything else
                    // returns -11.
                    if (projectNames == null || projectNames.Length != 2)
                    {
                        iRet = -11;
                        break;
                    }
                    string localFullName = projectNames[0];
                    string remoteName = projectNames[1];
                    // The project download is tried up to three times, 200 ms apart.
                    for (int i = 0; i < 3; i++)
                    {
                        // Exceptions from clearing the local folder are not caught here and leave
                        // Command.
                        iRet = LoadProjectFromRc(localFullName, remoteName);
                        if (iRet == 0) break;
                        Thread.Sleep(200);
                    }
                    break;
                case CommandType.DirectMove:
                    iRet = DirectMove(objParameters);
                    break;
                case CommandType.UpdateRefreshStartLine:
                    // When offline, Command returns -1 at once.
                    if (!(_dataServiceManage.MIsDevOnline())) return -1;
                    int startLineNum = 0;
                    string startFileName = "";
                    // The read result is not checked; whatever was read is stored and reported.
                    _dataServiceManage.MReadStartLineInProgram(ref startFileName, ref startLineNum);
                    SetStrtRunLineNum(startLineNum);
                    ProgramFileLine startFileLine = new ProgramFileLine() { FileName = startFileName, LineNum = startLineNum };
                    CallbackRegisteredFunction(CallbackID.LINE_NUMBER, startFileLine);
                    break;
                case CommandType.SubcsriberOperation:
                    iRet = _dataSubscribe.Opreation((bool)objParameters) ? 0 : -1;
                    break;
                case CommandType.VarSubscribe:
                    _dataSubscribe.SubscribeObj(objParameters);
                    break;
                case CommandType.VarUnsubscribe:
                    _dataSubscribe.UnsubscribeObj((uint)objParameters);
                    break;
                case CommandType.READ_ERROR_RECORD_FILE:
                    // Up to three reads with no pause between them. An exception is logged and
                    // counts as a failed attempt.
                    int readTimes = 0;
                    while (readTimes < 3)
                    {
                        try
                        {
                            string errorRecordFile = LocalErrorRecordFilePath();
                            iRet = _dataServiceManage.MReadErrorRecordFile(errorRecordFile);
                            if (iRet == 0) break;
                        }
                        catch (Exception ex)
                        {
                            MLog.LogException(ex);
                        }
                        readTimes++;
                    }
                    break;
                case CommandType.MultiTaskStartOrContinue:
                    iRet = _dataServiceManage.MSetMode(M_MODE_TYPE.MODE_TEACH_RUN);
                    // A start is sent only if the continuous mode command returns zero or more.
                    if (iRet >= 0) iRet = _dataServiceManage.MMultiStart((int)objParameters);
                    break;
                case CommandType.MultiTaskStop:
                    iRet = _dataServiceManage.MMultiStop((int)objParameters);
                    break;
                case CommandType.MultiTaskPause:
                    iRet = _dataServiceManage.MMultiSuspend((int)objParameters);
                    break;
                case CommandType.ClearHistoryWarning:
                    iRet = _dataServiceManage.MWriteHisWarning(1);
                    break;
                case CommandType.CALIBRATION:
                    int calibration = (int)objParameters;
                    iRet = _dataServiceManage.MWriteTeachAutoCalibration(calibration);
                    break;
                case CommandType.EXIT_BACKGROUND_THREAD:
                    StopWorkThread();
                    break;
                case CommandType.REFRESH_INIT_DATA:
                    iRet = _dataServiceManage.MRefreshInitData();
                    break;
                case CommandType.START:
                    iRet = Start();
                    break;
                case CommandType.STEP_AHEAD:
                    iRet = TeachStep();
                    break;
                case CommandType.STOP:
                    iRet = Stop();
                    break;
                case CommandType.MODE:
                    iRet = _dataServiceManage.MSetMode((M_MODE_TYPE)objParameters);
                    break;
            }
            return iRet;
        }

        /// <summary>
        /// 根据当前模式启动运行
        /// </summary>
        /// <returns></returns>
        private int Start()
        {
            // Teach modes start a continuous teach run, playback starts a playback run, and any
            // other mode returns -1.
            M_RunMode currRunMode = MController.GetInstance().GetRunMode().GetMode();
            if (currRunMode == M_RunMode.RUN_MODE_TEACH || currRunMode == M_RunMode.RUN_MODE_TEACH_CHECK || currRunMode == M_RunMode.RUN_MODE_TEACH_RUN)
            {
                return TeachStart();
            }
            else if (currRunMode == M_RunMode.RUN_MODE_REAPPEAR)
            {
                return ReapeatStart();
            }
            return -1;
        }

        /// <summary>
        /// 根据当前模式停止运行
        /// </summary>
        /// <returns></returns>
        private int Stop()
        {
            // Same mode split as Start, used for stopping.
            M_RunMode currRunMode = MController.GetInstance().GetRunMode().GetMode();
            if (currRunMode == M_RunMode.RUN_MODE_TEACH || currRunMode == M_RunMode.RUN_MODE_TEACH_CHECK || currRunMode == M_RunMode.RUN_MODE_TEACH_RUN)
            {
                return TeachStop();
            }
            else if (currRunMode == M_RunMode.RUN_MODE_REAPPEAR)
            {
                return ReapeatStop();
            }
            return -1;
        }

        /// <summary>
        /// 再现模式停止
        /// </summary>
        /// <returns></returns>
        private int ReapeatStop()
        {
            // A playback stop only sends a stop; a failure is logged and returns -1.
            int iRet = _dataServiceManage.MStopMove(0);
            if (iRet != 0)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("停止运行指令发送失败"));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 再现模式启动
        /// </summary>
        /// <returns></returns>
        private int ReapeatStart()
        {
            // Playback start sends a stop first and then starts.
            int iRet = _dataServiceManage.MStopMove(0);
            if (iRet != 0)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("发送停止运动命令失败"));
                return -1;
            }
            iRet = _dataServiceManage.MStartMove(0);
            if (iRet != 0)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("发送启动命令失败"));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 示教模式连续运行
        /// </summary>
        /// <returns></returns>
        private int TeachStart()
        {
            int iRet = 0;
            // Each teach run begins with a stop. The sequence is stop, an optional return to
            // teach, continuous mode, then start.
            if (_dataServiceManage.MStopMove(0) != 0)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("发送停止运动命令失败"));
                return -1;
            }
            M_RunMode currRunMode = MController.GetInstance().GetRunMode().GetMode();
            // From step or continuous mode, speed stop is set before switching to continuous mode.
            if (currRunMode == M_RunMode.RUN_MODE_TEACH_CHECK || currRunMode == M_RunMode.RUN_MODE_TEACH_RUN)
            {
                iRet = _dataServiceManage.MSetMode(M_MODE_TYPE.MODE_TEACH);
                if (iRet != 0)
                {
                    MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("设置模式指令发送失败"));
                    return -1;
                }
            }
            iRet = _dataServiceManage.MSetMode(M_MODE_TYPE.MODE_TEACH_RUN);
            if (iRet != 0)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("切换至连续模式失败"));
                return -1;
            }
            iRet = _dataServiceManage.MStartMove(0);
            if (iRet != 0)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("启动运行指令发送失败"));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 示教模式单步运行
        /// </summary>
        /// <returns></returns>
        private int TeachStep()
        {
            int iRet = 0;
            if (_dataServiceManage.MStopMove(0) != 0)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("发送停止运动命令失败"));
                return -1;
            }
            M_RunMode currRunMode = MController.GetInstance().GetRunMode().GetMode();
            // Same speed-stop step as TeachStart before switching to step mode.
            if (currRunMode == M_RunMode.RUN_MODE_TEACH_CHECK || currRunMode == M_RunMode.RUN_MODE_TEACH_RUN)
            {
                iRet = _dataServiceManage.MSetMode(M_MODE_TYPE.MODE_TEACH);
                if (iRet != 0)
                {
                    MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("设置模式指令发送失败"));
                    return -1;
                }
            }
            // Step mode is teach-check, and then a single step is sent.
            iRet = _dataServiceManage.MSetMode(M_MODE_TYPE.MODE_TEACH_CHECK);
            if (iRet != 0)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("切换至单步模式失败"));
                return -1;
            }
            int stepRet = _dataServiceManage.MOneStepAhead();
            if (stepRet != 0)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("单步运行指令发送失败"));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 示教模式停止
        /// </summary>
        /// <returns></returns>
        private int TeachStop()
        {
            // Teach mode is requested whether the stop succeeded or not.
            int iRet = _dataServiceManage.MStopMove(0);
            if (iRet != 0)
            {
                _dataServiceManage.MSetMode(M_MODE_TYPE.MODE_TEACH);
                MLog.PrintMsg(M_PRINT_TYPE.ERR, DTOTools.GTR("停止运行指令发送失败"));
                return -1;
            }
            _dataServiceManage.MSetMode(M_MODE_TYPE.MODE_TEACH);
            return 0;
        }

        /// <summary>
        /// 直接移动
        /// </summary>
        /// <param name="param">移动类型、点位及偏移量</param>
        /// <returns></returns>
        private int DirectMove(object param)
        {
            // Parameters are object[] { ushort move type, M_Position, and for type 2 three double
            // offsets }. Wrong element types end in the catch, which returns -999.
            try
            {
                int iRet = 0;
                if (!(_dataServiceManage.MIsDevOnline()))
                {
                    SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                    return -1;
                }
                M_RunMode currRunMode = MController.GetInstance().GetRunMode().GetMode();
                if (currRunMode == M_RunMode.RUN_MODE_REAPPEAR)
                {
                    SetLastErrorCode(ErrorCode.NOT_PERMIT_IN_REAPPEAR_MODE);
                    return -1;
                }
                object[] paras = param as object[];
                if (paras == null)
                {
                    return iRet;
                }
                // Fewer than two entries returns -1; type 2 with a length other than 5 returns -2.
                if (paras.Length < 2) return -1;
                ushort moveType = (ushort)paras[0];
                M_Position position = (M_Position)paras[1];
                if (moveType == 2 && paras.Length != 5) return -2;
                double[] offsets = new double[3];
                if (moveType == 2)
                {
                    for (int i = 0; i < 3; i++) offsets[i] = (double)paras[i + 2];
                }
                return iRet;
            }
            catch (Exception)
            {
                return -999;
            }
        }

        /// <summary>
        /// 从控制器下载项目到本地
        /// </summary>
        /// <param name="localFullName">本地项目文件完整路径</param>
        /// <param name="remoteName">控制器上的项目名</param>
        /// <returns>0-成功， 其它-失败</returns>
        private int LoadProjectFromRc(string localFullName, string remoteName)
        {
            // Return codes: -12 logon, -13 TeachProgram missing, -14 listing, -15 project not on
            // the controller, -16 project directory change, -17 project listing, -18 file
            // download, -19 Data directory change, -20 Data listing, -21 Data file download.
            string sRobotIp = GetCurIpAddr();
            int iPort = GetFtpPort();
            MFtpClient client = new MFtpClient();
            if (!client.LogOn(sRobotIp, iPort, FtpUser, FtpPwd))
            {
                client.LogOff();
                return -12;
            }
            if (!client.Cd("TeachProgram"))
            {
                client.LogOff();
                return -13;
            }
            string[] projectList = new string[0];
            if (!client.List(ref projectList))
            {
                client.LogOff();
                return -14;
            }
            // The remote project name must match a listing entry exactly.
            if (!projectList.Contains(remoteName))
            {
                client.LogOff();
                return -15;
            }
            if (!client.Cd(remoteName))
            {
                client.LogOff();
                return -16;
            }
            bool hasDataDir = false;
            string localDir = Path.GetDirectoryName(localFullName);
            // The local project folder is emptied and recreated, so local files not on the
            // controller are lost.
            try
            {
                if (Directory.Exists(localDir)) Braneza.DralaRaLab.BLL.Helper.FileHelper.DeleteDir(localDir, false);
                Directory.CreateDirectory(localDir);
            }
            catch
            {
                client.LogOff();
                // The FTP session is closed before the directory exception is rethrown.
                throw;
            }
            string[] fileList = new string[0];
            if (!client.List(ref fileList))
            {
                client.LogOff();
                return -17;
            }
            string errMsg = "";
            foreach (string fileName in fileList)
            {
                // Only .pro and .prj files at the top level and .jsn and .pts files under Data are
                // downloaded; names failing the file name check are skipped.
                if (fileName.EndsWith(".pro") || fileName.EndsWith(".prj"))
                {
                    string localFile = Path.Combine(localDir, fileName);
                    // errMsg is overwritten by each check and is not reported.
                    if (!Braneza.DralaRaLab.BLL.Helper.StringHelper.IsValidNormalFileName(fileName, ref errMsg))
                    {
                        continue;
                    }
                    if (!client.GetFile(fileName, localFile))
                    {
                        client.LogOff();
                        return -18;
                    }
                }
                else if (fileName == "Data") hasDataDir = true;
            }
            if (hasDataDir)
            {
                // This directory change is relative to the project directory entered above.
                if (!client.Cd("Data"))
                {
                    client.LogOff();
                    return -19;
                }
                string localDataDir = Path.Combine(localDir, "Data");
                if (!Directory.Exists(localDataDir)) Directory.CreateDirectory(localDataDir);
                string[] dataFileList = new string[0];
                if (!client.List(ref dataFileList))
                {
                    client.LogOff();
                    return -20;
                }
                foreach (string dataFileName in dataFileList)
                {
                    if (!dataFileName.EndsWith(".jsn") && !dataFileName.EndsWith(".pts"))
                    {
                        continue;
                    }
                    if (!Braneza.DralaRaLab.BLL.Helper.StringHelper.IsValidNormalFileName(dataFileName, ref errMsg))
                    {
                        continue;
                    }
                    string localDataFile = Path.Combine(localDataDir, dataFileName);
                    if (!client.GetFile(dataFileName, localDataFile))
                    {
                        client.LogOff();
                        return -21;
                    }
                }
            }
            client.LogOff();
            return 0;
        }

        #region 点对象操作部分
        /// <summary>
        /// 从文件系统中提取出点对象
        /// </summary>
        /// <param name="stPos">对象的指针</param>
        /// <param name="strPointDesc">字符串</param>
        /// <returns>0-成功， 其它-失败</returns>
        private int ExtractPoint(ref M_POSITEM stPos, string strPointDesc)
        {
            // Worked example: "P[3] = 1,2,3,4,5,6;0,0,0,0;1,2,3;" splits at the first '=' into
            // "P[3] " and the rest, so the point number is 3. The three ';' parts then hold six
            // position values, four arm values, and coord, tool and user. The final ';' is trimmed
            // from the user number.
            string[] results = strPointDesc.Split("=".ToCharArray(), 2);
            if (results.Count() < 2) return -1;

            int headIndex = results[0].IndexOf('[');//可能也需要校验
            int rearIndex = results[0].IndexOf(']');
            // Expects lines such as "P[3] =x,y,z,a,b,c;a0,a1,a2,a3;coord,tool,user;" as written by
            // SyncGlobalPointsToFile.
            if (!(headIndex >=0 && rearIndex >=0) || headIndex > rearIndex) return -1;
            string numDesc = results[0].Substring(headIndex + 1, rearIndex - headIndex - 1);
            // A bad number throws; ResolveGlobalPoints catches this and stops reading at that
            // line.
            stPos.PointNo = System.Convert.ToInt32(numDesc);

            string[] results1 = results[1].Split(";".ToCharArray(), 3);//最后一位增加了半点分号？
            if (results1.Count() < 3) return -1;

            string[] res = results1[0].Split(",".ToCharArray(), 6);
            string[] res1 = results1[1].Split(",".ToCharArray(), 4);
            string[] res2 = results1[2].Split(",".ToCharArray(), 3);

            if (res.Count() < 6 || res1.Count() < 4 || res2.Count() < 3)
            {
                return -1;
            }
            //  对象赋值
            for (int i = 0; i < 6; i++) stPos.mPos.PosData[i] = System.Convert.ToDouble(res[i]);
            for (int i = 0; i < 4; i++) stPos.mPos.ArmParm[i] = System.Convert.ToInt32(res1[i]);
            stPos.mPos.Coord = System.Convert.ToInt32(res2[0]);
            stPos.mPos.ToolNo = System.Convert.ToInt32(res2[1]);
            stPos.mPos.UserNo = System.Convert.ToInt32(res2[2].Trim(';'));

            return 0;
        }
        /// <summary>
        /// 解析点对象文件
        /// </summary>
        /// <returns>0-成功， 其它-失败</returns>
        private int ResolveGlobalPoints()//直接读文件系统!!!
        {
            // Returns -1 when the file is absent and 0 otherwise, even when lines were skipped or
            // parsing stopped on an exception.
            string strGlbPointsFile = GloballPointsFilePath();
            if (!File.Exists(strGlbPointsFile)) return -1; //文件不存在

            string sContent;
            StreamReader file = new StreamReader(strGlbPointsFile);
            // The list is cleared before reading, so a parse exception leaves only the points read
            // so far.
            _listGlbPoints.Clear();
            try
            {
                while ((sContent = file.ReadLine()) != null)
                {
                    M_POSITEM mPosItem = new M_POSITEM();
                    // Lines that do not fit the point format are skipped.
                    if (ExtractPoint(ref mPosItem, sContent) == 0)
                    {
                        _listGlbPoints.Add(mPosItem);
                    }
                }
            }
            catch { }

            file.Close();
            return 0;
        }
        /// <summary>
        /// 把内存全局点同步到文件系统
        /// </summary>
        /// <param name="strGpFilePath">文件的路径</param>
        /// <returns>0-成功， 其它-失败</returns>
        private int SyncGlobalPointsToFile(string strGpFilePath)
        {
            StreamWriter file;
            try
            {
                // The file is rewritten from scratch. If it cannot be opened, -1 is returned and
                // the old file is left as it was.
                file = new StreamWriter(strGpFilePath);
            }
            catch (Exception)
            {
                return -1;
            }
            string sTextLine = null;
            try
            {
                for (int i = 0; i < _listGlbPoints.Count(); ++i)
                {
                    // Example: point 3 with x = 12.5 writes "P[3] =     12.500000,", with each
                    // coordinate right-aligned in 14 characters with six decimals. The four arm
                    // values and coord, tool and user follow, each group ending with ';'.
                    sTextLine = string.Format("P[{0:D1}] ={1,14:f6},{2,14:f6},{3,14:f6},{4,14:f6},{5,14:f6},{6,14:f6};" +
                                       "{7:D1},{8:D1},{9:D1},{10:D1};" +
                                       "{11:D1},{12:D1},{13:D1};",
                                       _listGlbPoints[i].PointNo,
                                       _listGlbPoints[i].mPos.PosData[0], _listGlbPoints[i].mPos.PosData[1], _listGlbPoints[i].mPos.PosData[2],
                                       _listGlbPoints[i].mPos.PosData[3], _listGlbPoints[i].mPos.PosData[4], _listGlbPoints[i].mPos.PosData[5],
                                       _listGlbPoints[i].mPos.ArmParm[0], _listGlbPoints[i].mPos.ArmParm[1],
                                       _listGlbPoints[i].mPos.ArmParm[2], _listGlbPoints[i].mPos.ArmParm[3],
                                       _listGlbPoints[i].mPos.Coord, _listGlbPoints[i].mPos.ToolNo,
                                       _listGlbPoints[i].mPos.UserNo);

                    file.WriteLine(sTextLine);
                }   
            }
            catch (Exception)
            {
                // On an exception, the partly written file is closed and -1 is returned.
                file.Close();
                return -1;
            }
            file.Close();
            return 0;
        }
        #endregion
        public override IList<string> BrowseControllerDirContents(string strSubDir)
        {
            // Returns null when offline, when the controller cannot write the listing, or when the
            // local listing file cannot be read.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return null;
            }

            IList<string> lstResults = new List<string>();

            string RemoteDir = null;

            // Example: the subdirectory "proj1" lists /robot/TeachProgram/proj1, while null lists
            // the home directory itself.
            if (strSubDir == null) { RemoteDir = ROBOT_HOME_DIR; }

            else { RemoteDir = ROBOT_HOME_DIR + strSubDir; }

            string appBase = Environment.CurrentDirectory;
            // The listing is written to browsedir.data in a Projects folder under the working
            // directory.
            string localDirectory = appBase + "\\Projects";

            if (!Directory.Exists(localDirectory)) Directory.CreateDirectory(localDirectory);

            string localFileName = "browsedir.data";

            if (_dataServiceManage.MReadSingleLevelDir(RemoteDir, Path.Combine(localDirectory, localFileName)) != 0) return null;

            //对localfilename文件进行解析,放到lstresults中
            byte[] flistcontent = new byte[1024 * 32];  //最大32KB

            long filesize = 0;

            try
            {
                FileStream fs = File.OpenRead(Path.Combine(localDirectory, localFileName));
                try
                {
                    filesize = fs.Length;

                    // At most 32 KB of the listing is read; any further entries are dropped.
                    if (filesize > 1024 * 32) filesize = 1024 * 32;

                    fs.Read(flistcontent, 0, (int)filesize);

                    fs.Close();
                }
                catch (Exception)
                {
                    fs.Close();
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }

            const int USERDIRCOUNT = 64;

            double curControllerVersionHead = _dataServiceManage.MGetControllerVerHead();

            // Controllers with version head below 1.16 use 256-byte entries, later ones 64-byte
            // entries; the file is read only up to 32 KB.
            if (curControllerVersionHead < 1.16)//旧的控制器
            {
                // Example: a 1024-byte listing holds four 256-byte entries; a trailing partial
                // entry is ignored.
                uint count = (uint)filesize / 256;

                for (uint i = 0; i < count; i++)
                {
                    byte[] temp = new byte[256];

                    Array.Copy(flistcontent, i * 256, temp, 0, 256);

                    // Whitespace is trimmed first, then the NUL padding, and empty entries are
                    // skipped.
                    string str = Encoding.UTF8.GetString(temp, 0, 256);

                    str = str.Trim();

                    str = str.Trim(new[] { '\0' });

                    if (str.Length <= 0){ continue; }

                    str = str.Replace(ROBOT_HOME_DIR, "");
                    lstResults.Add(str);
                }
            }
            else if (curControllerVersionHead >= 1.16 && curControllerVersionHead < 1.18)
            {
                // Example: 640 bytes give ten 64-byte entries.
                uint count = (uint)filesize / USERDIRCOUNT;

                for (uint i = 0; i < count; i++)
                {
                    byte[] temp = new byte[USERDIRCOUNT];

                    // Only the first 32 bytes of each 64-byte entry are copied; the rest stays
                    // zero and is trimmed off.
                    Array.Copy(flistcontent, i * USERDIRCOUNT, temp, 0, 32);//首地32字节的数据

                    string str = Encoding.UTF8.GetString(temp, 0, USERDIRCOUNT);

                    str = str.Trim();

                    str = str.Trim(new[] { '\0' });

                    if (str.Length <= 0) { continue; }

                    str = str.Replace(ROBOT_HOME_DIR, "");

                    lstResults.Add(str);
                }
            }
            else if (curControllerVersionHead >= 1.18)
            {
                // From version head 1.18 on, entries are read the same way as in the 1.16 range.
                uint count = (uint)filesize / USERDIRCOUNT;

                for (uint i = 0; i < count; i++)
                {
                    byte[] temp = new byte[USERDIRCOUNT];

                    Array.Copy(flistcontent, i * USERDIRCOUNT, temp, 0, 32);//首地32字节的数据

                    string str = Encoding.UTF8.GetString(temp, 0, USERDIRCOUNT);

                    str = str.Trim();

                    str = str.Trim(new[] { '\0' });

                    if (str.Length <= 0) { continue; }

                    str = str.Replace(ROBOT_HOME_DIR, "");

                    lstResults.Add(str);
                }
            }

            return lstResults;
        }

        #region 异步命令处理
        /// <summary>
        /// 处理异步指令函数...
        /// </summary>
        public override int XqtAsyncCommand(CommandInfo cmd)
        {
            return 0;
        }
        #endregion
        /// <summary>
        /// 控制器点位移动
        /// </summary>
        /// <param name="posItem">点位对象</param>
        /// <returns>0-成功，其它值-失败</returns>
        private int Movj2Position(M_Position posItem)
        {
            // MOVJ needs joint coordinates, so Motion2Position converts other points before
            // sending.
            return Motion2Position(posItem, MotionPosType.MOVJ);
        }
        /// <summary>
        /// 控制器直线移动
        /// </summary>
        /// <param name="posItem">点位对象</param>
        /// <returns>0-成功，其它值-失败</returns>
        private int Movl2Position(M_Position posItem)
        {
            // MOVL needs world coordinates, so Motion2Position converts other points before
            // sending.
            return Motion2Position(posItem, MotionPosType.MOVL);
        }
        /// <summary>
        /// 控制器跳步
        /// </summary>
        /// <param name="listPositions">点位对象列表，最多3个点</param>
        /// <returns>0-成功，其它值-失败</returns>
        private int Jump2Position(IList<M_Position> listPositions)
        {
            // One to three points are accepted and each is run as a linear move.
            if (listPositions.Count <= 0 || listPositions.Count > 3) return -1;
            //先采用直线运动的方法！？暂时处理
            foreach (M_Position item in listPositions)
            {
                // The first failing point ends the jump with -1; the points before it have already
                // been sent.
                if (Movl2Position(item) != 0)
                    return -1;
            }
            return 0;
        }
        /// <summary>
        /// 控制器点位移动
        /// </summary>
        /// <param name="posItem">点位对象</param>
        /// <param name="eMType">运动类型</param>
        /// <returns>0-成功，其它值-失败</returns>
        private int Motion2Position(M_Position posItem, MotionPosType eMType)
        {
            // The sequence is: online check, refusal in playback, conversion to the coordinate
            // system the move needs, writing the motion command, then turning on CheckRunStatus so
            // the command is withdrawn when the move ends.
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }

            M_RunMode currRunMode = MController.GetInstance().GetRunMode().GetMode();
            if (currRunMode == M_RunMode.RUN_MODE_REAPPEAR)
            {
                //如果是再现模式，不允许直接运动
                SetLastErrorCode(ErrorCode.NOT_PERMIT_IN_REAPPEAR_MODE);
                return -1;
            }
            //1.需要坐标转换，设置临时变量，正常来说只需要用到角度坐标和直角坐标
            M_Position convertPos = new M_Position();
            convertPos = posItem;
            int iRet = 0;
            switch (eMType)
            {
                case MotionPosType.MOVJ:
                    if (!((int)CoordType.COORD_JOINT == posItem.Coord))
                    {
                        //不是在角度坐标下，需要坐标转换
                        iRet = ConvertCoord(posItem, ref convertPos, M_COORD_TYPE.COORD_JOINT);
                    }
                    break;
                case MotionPosType.MOVL:
                    if (!((int)M_COORD_TYPE.COORD_WORLD == posItem.Coord))
                    {
                        iRet = ConvertCoord(posItem, ref convertPos, M_COORD_TYPE.COORD_WORLD);
                    }
                    break;
                default:
                    iRet = -1;
                    break;
            }

            if (iRet != 0)
            {
                return -1;
            }
            //2.构造siParam参数，下发核心变量，设置数据过程
            M_MOTION_PARAM siParam = new M_MOTION_PARAM();
            // uModeFlag 1 requests the move; CheckRunStatus or StopMotion later writes 0.
            siParam.uModeFlag = 1;
            // Eight joint values are copied; PosData must hold at least eight entries.
            for (int index = 0; index < 8; index++)
            {
                siParam.dbJointPos[index] = convertPos.PosData[index];
            }

            iRet = _dataServiceManage.MWriteMotionParam(siParam);
            if (iRet != 0)
            {
                return -1;
            }

            //3.增加控制器运动状态检测，如果完成则复位当前动作状态
            SwitchOnRunStatusChecking();

            return iRet;
        }
        /// <summary>
        /// 世界(直角)到关节(角度值)的坐标转换
        /// </summary>
        /// <param name="posItem">输入的点对象</param>
        /// <param name="posItemConverted">坐标转换后的值</param>
        /// <param name="eType">目的坐标类型.M_COORD_ANGULAR关节坐标; M_COORD_WORLD直角坐标</param>
        /// <returns></returns>
        private int ConvertCoord(M_Position posItem, ref M_Position posItemConverted, M_COORD_TYPE eType)
        {
            return 0;
        }



        /// <summary>
        /// 控制器停止移动
        /// </summary>
        /// <returns>0-成功，其它值-失败</returns>
        private int StopMotion()
        {
            if (!(_dataServiceManage.MIsDevOnline()))
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }

            //复位控制器的指令位，防止在机器人堆栈中滞留停运动指令位
            M_MOTION_PARAM stopMotionParam = new M_MOTION_PARAM();
            // The pending motion command is withdrawn before the stop is sent.
            stopMotionParam.uModeFlag = 0x0;
            if (_dataServiceManage.MWriteMotionParam(stopMotionParam) != 0)
            {
                SetLastErrorCode(ErrorCode.STOP_MOTION);
                return -1;
            }

            if (_dataServiceManage.MStopMove(0) != 0)
            {
                SetLastErrorCode(ErrorCode.FAIL_TO_STOPMOVE);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 是否允许删除
        /// </summary>
        /// <returns></returns>
        public override bool Deletable()
        {
            return true;
        }
        #region 外部方法...
        /// <summary>
        /// 操作前检查是否具备了相应资格
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <param name="u32RequestPermission">发起操作的用户的请求权限限制</param>
        /// <returns>0-成功</returns>
        public static int CheckOperationPermission(string strPathCode, uint u32RequestPermission)
        {
            DataSerManage dataMgr = GetDataSvrManage(strPathCode);

            return 0;
        }
        /// <summary>
        /// 控制器是否已经连接
        /// </summary>
        /// <returns>true - 表示当前在连接状态， false - 表示未连接状态</returns>
        public bool IsConnected()
        {
            return (_u32ConnectStatus == (uint)Constant.DEV_CONN_STAT.DEV_CONNECTED);
        }
        #endregion

        /// <summary>
        /// 获取用户自定义定义报警
        /// </summary>
        /// <returns></returns>
        private M_UserDefinedAlarmConfig GetUserDefinedAlarmConfig()
        {
            // A fresh config is read on each call, and the controller read result is not checked.
            M_UserDefinedAlarmConfig cfg = new M_UserDefinedAlarmConfig();
            _dataServiceManage.MGetuserDefinedAlarmConfig(ref cfg);
            return cfg;
        }

        /// <summary>
        /// 设置基础消息机制对话框服务!
        /// </summary>
        /// <param name="instance"></param>
        private void SetBasePopupMsgDlg(IPopupMsgDlg instance)
        {
            SetPopupMsgDlg(instance);
        }
        #region Queried Or Extern Functions and More .....
        /// <summary>
        /// 等待控制器停止，最多等待maxWaitTime毫秒
        /// </summary>
        /// <returns></returns>
        public static void WaitControllerStop(int maxWaitTime, int interval)
        {
            // Number of polls is maxWaitTime divided by interval; example 1000 / 100 gives 10
            // polls. Interval must be nonzero.
            int maxWait = maxWaitTime / interval;//次数
            // Each poll sleeps first, so at least one interval passes. If maxWaitTime is below
            // interval, maxWait is 0 and the method returns at once.
            int ind = 1;
            while (ind <= maxWait)
            {
                System.Threading.Thread.Sleep(interval);
                MControllerRunStatus runStatus = MController.GetInstance().GetRunStatus();
                if (runStatus == MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP)
                {
                    break;
                }
                ind++;
            }
        }
        #endregion
    }
}
