/*
 * Caches a robot controller's system settings in fields and moves them to and from the controller
 * through the DataSerManage service found for this node's path code, choosing the setting by a
 * SystemConfigParaType ID. SetData stores a caller's value in the matching field and then calls
 * Write, which checks permission, sends that field to the controller and, on success, usually
 * finishes with base.Write. GetData first calls Refresh to reload the field from the controller
 * and then hands back the cached value. Longer jobs run through Command or XqtAsyncCommand:
 * configuration backup and load, system upgrade, factory reset, SD-card format, ping and log-file
 * sync. Most of them poll a controller status code until it reaches a finish value or a limit, and
 * FTP carries their files. A background thread started in the constructor calls
 * ProcessAsyncCommands every 200 ms until StopWorkThread clears its run flag.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Braneza.DralaRaLab.BLL.Core;
using DralaRa.Util;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;
namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// System-configuration node of the data tree. Each controller call looks up the DataSerManage
    /// or RobotController for GetPathCode() at call time, and the methods give up, mostly with -1,
    /// when no such object is registered.
    /// </summary>
    public class SystemConfig : DralaRaDataItemBase
    {
        // 配置是否是新配置方案(远程调试工具启动前读取)
        public static bool IsConfigLoadNew = false;

        /// <summary>
        /// Target of a password change. SetData(SET_PWD) fills it only for user modes above 2, and
        /// Write(SET_PWD) sends it only when the controller's current login mode equals its
        /// eUserMode.
        /// </summary>
        private MelraLia.M_USER_PWD _stSetUserPassword;   // 设置用户密码

        /// <summary>
        /// Refresh fills this from the MController singleton, not from the data service. Write
        /// sends it widened to int.
        /// </summary>
        private Int16 _i16ControlAuthority;    //控制权限
        private Int32 _i32MachineLock; // 机械锁定开关
        private Int32 _i32SerialPortStatus;    // 串口状态
        /// <summary>
        /// Only its debugSwitchCollect member is read from and written to the controller.
        /// SetData(LOG_SWITCH) replaces the whole structure.
        /// </summary>
        private MelraLia.M_LOGSWITCH_COLLECT _stDbgLogSwitch; // 日志开关
        /// <summary>
        /// Report text built by XqtCmdPing and returned by GetData(PING_ACK). It is reset to empty
        /// at the start of each ping, so a ping that finds no data service leaves it empty.
        /// </summary>
        private string _strLastPingACK;        //上一次Ping返回数据
        private MelraLia.M_UserDefinedAlarmConfig _stUserDefinedAlarmConfig;

        /// <summary>
        /// Upper end of the 1..UPDATE_CTRL_MARK range of file-save flags for which
        /// RestoreFactorySetting refuses to start and returns -2.
        /// </summary>
        private const int UPDATE_CTRL_MARK = 10;

        /// <summary>
        /// Controller-side FTP folder for the upgrade package. StrDirUpdate + StrSysUpdFileName
        /// form the remote file that SystemUpgrade and SystemUpgradeV1 put.
        /// </summary>
        private const string StrDirUpdate = "./tmp_update/";
        /// <summary>
        /// Controller-side FTP folder for configuration exchange. BackupSysConfigure downloads
        /// StrDirExchange + StrCfgFileName, and UploadSysConfigure uploads to the same remote path.
        /// </summary>
        private const string StrDirExchange = "./Exchange/";
        private const string StrCfgFileName = "robotcfg.cfg.bk";
        private const string StrSysUpdFileName = "update.zip";
        /// <summary>
        /// Remote folder that SyncWildcardInformation enters with Cd before fetching the files
        /// named in wildcardFileNames.
        /// </summary>
        private const string wildcardRemovePath = "./MatchLog/";
        /// <summary>
        /// Two-interface Ethernet settings. Refresh reads it whole, SetData replaces it, and
        /// WriteEthConfig overwrites Eth1's DHCP flag and address before sending it.
        /// </summary>
        private MelraLia.M_ControllerEthCfg _ethConfig;
        /// <summary>
        /// Address forced onto Eth1 by WriteEthConfig. Its part before the last dot is the prefix
        /// that Eth0's static address must not share.
        /// </summary>
        private const string StrFixedEth2Ip = "192.168.23.25";
        /// <summary>
        /// Vision port, the only port WriteVisionPort sends.
        /// </summary>
        private ushort _i16VisionPort;
        /// <summary>
        /// Server port, filled only by Refresh(VISION_CONFIG) and returned next to the vision port;
        /// nothing here writes it back.
        /// </summary>
        private ushort _i16ServerPort;
        /// <summary>
        /// Per-task names plus active and boot-start flags. ReadTaskConfig and WriteTaskConfig
        /// convert the flags to and from two bit registers.
        /// </summary>
        private MelraLia.M_TaskConfig _tasksConfigs;
        /// <summary>
        /// User-defined IO labels. They are kept in a JSON file at the controller node's
        /// LabelsFilePath() rather than sent through the data service.
        /// </summary>
        private AllLabelCollects _udfLabels;
        /// <summary>
        /// Diagnose configuration. EnableDisableSystemDiagnose replaces it and writes it out.
        /// </summary>
        private MelraLia.M_DiagnoseConfig _diagnoseConfig;
        private MelraLia.M_DiagnoseProgress _diagnoseProgress;
        /// <summary>
        /// Export configuration. ExportSystemDiagnoseResult replaces it and writes it out. Progress
        /// is read back into _exportProgress.
        /// </summary>
        private MelraLia.M_DiagnoseExportConfig _exportConfig;
        private MelraLia.M_DiagnoseExportProgress _exportProgress;

        /// <summary>
        /// Worker that repeatedly calls ProcessAsyncCommands. It is created and started in the
        /// constructor and stopped by StopWorkThread.
        /// </summary>
        private Thread _thrdWorkThread = null;    // 工作线程
        /// <summary>
        /// Loop condition of FuncWorkThrd. Clearing it lets the worker leave its loop after its
        /// current round.
        /// </summary>
        private bool _bWorkThrdRun = false;       // 是否运行线程

        /// <summary>
        /// Kept as int but read and written as Int16, so a value outside the Int16 range is
        /// truncated by the cast in Write.
        /// </summary>
        private int _i32SpeedGrade = 0;
        /// <summary>
        /// Eight entries filled by MGetServoAxisType. GetData returns this array object itself, not
        /// a copy.
        /// </summary>
        private sbyte[] _servoType = new sbyte[8];
        /// <summary>
        /// Local names passed to ftp.GetFiles by SyncWildcardInformation, looked up inside
        /// wildcardRemovePath.
        /// </summary>
        private string[] wildcardFileNames = new string[] { "bodyMatchLog.json", "controllerMatchLog.json" };
        /// <summary>
        /// Four status entries, created in the constructor, that MReadCommonNetStatusInfo fills by
        /// reference along with _serverStatus.
        /// </summary>
        private MelraLia.M_CommonNetStatus[] _ethCommInfo = null;
        private ushort _serverStatus = 0;
        /// <summary>
        /// Operation sent by Write(ETHCONNECTIONOP) after SetData stores it.
        /// </summary>
        private MelraLia.M_CommonNetStatus _ethCommOperation = null;
        /// <summary>
        /// Safe-door switch and mode move as a pair: SetData takes them from a two-byte array and
        /// GetData returns them in one.
        /// </summary>
        private byte _safeDoorSwitch = 0;
        private byte _safeDoorMode = 0;
        private ushort _dynBrake = 0;
        private ushort _flyShortIo = 0;
        /// <summary>
        /// Time and frame ID for Write(CONTROLLER_TIME). SetData sets both from one two-element
        /// object array. GetData reads the time from the controller instead of returning this
        /// field.
        /// </summary>
        private MelraLia.M_SYSTEMTIME _sysTime = new MelraLia.M_SYSTEMTIME();
        private int _frameId = 0;
        private ushort _emgTrigType = 0;
        /// <summary>
        /// Two values sent as a pair by MWriteEmgStopMode. GetData returns this array object, so
        /// changes a caller makes to it change the cache.
        /// </summary>
        private ushort[] _emgStopType = new ushort[2];
        /// <summary>
        /// Same two-value pairing as _emgStopType, for the safe-door stop settings.
        /// </summary>
        private ushort[] _safedoorStopType = new ushort[2];
        private ushort _snCheckSwitch = 0;
        /// <summary>
        /// Reset progress, filled only by Refresh(SN_RESET_PROGRESS_READING).
        /// </summary>
        private int _snResetProgress = 0;
        private ushort _servoCheckSwitch = 0;
        private ushort _axisNumNoDifference = 0;
        /// <summary>
        /// Starts at 1 until Refresh(DEBUG_BYN_MODE) reads the controller's value.
        /// </summary>
        private byte _debugButtonMode = 1;

        /// <summary>
        /// Builds the node for one path code. The worker thread is started before the remaining
        /// structures below are created.
        /// </summary>
        public SystemConfig(string strPathCode, string strLocalCode) :
            base(strPathCode, strLocalCode)
        {
            _stSetUserPassword = new MelraLia.M_USER_PWD();
            _stDbgLogSwitch = new MelraLia.M_LOGSWITCH_COLLECT();

            _thrdWorkThread = null;
            // A background thread does not keep the process alive on exit. The STA apartment has
            // to be set before Start.
            _thrdWorkThread = new Thread(new ThreadStart(FuncWorkThrd));
            if (_thrdWorkThread != null)
            {
                // The run flag is set before Start so the first check in FuncWorkThrd enters the
                // loop.
                _bWorkThrdRun = true;
                _thrdWorkThread.SetApartmentState(ApartmentState.STA);
                _thrdWorkThread.IsBackground = true;
                _thrdWorkThread.Start();
            }

            _stUserDefinedAlarmConfig  =  new MelraLia.M_UserDefinedAlarmConfig();
            
            _ethConfig = new MelraLia.M_ControllerEthCfg();
            _tasksConfigs = new MelraLia.M_TaskConfig();
            _udfLabels = new AllLabelCollects();
            // Holds four interface entries. MReadCommonNetStatusInfo receives the array by
            // reference and may replace it.
            _ethCommInfo = new MelraLia.M_CommonNetStatus[4] { new MelraLia.M_CommonNetStatus(),
                                                                   new MelraLia.M_CommonNetStatus(),
                                                                   new MelraLia.M_CommonNetStatus(),
                                                                   new MelraLia.M_CommonNetStatus() };
            _ethCommOperation = new MelraLia.M_CommonNetStatus();
            _diagnoseConfig = new MelraLia.M_DiagnoseConfig();
            _diagnoseProgress = new MelraLia.M_DiagnoseProgress();
            _exportConfig = new MelraLia.M_DiagnoseExportConfig();
            _exportProgress = new MelraLia.M_DiagnoseExportProgress();
        }

        /// <summary>
        /// The finalizer also stops the worker, in case UnInitialize was not called.
        /// </summary>
        ~SystemConfig()
        {
            StopWorkThread();
        }

        /// <summary>
        /// Factory delegate for the node tree. objExParameter is not used.
        /// </summary>
        public static DralaRaDataItemBase SystemConfigCreator(string strPathCode, string strLocalCode,
            object objExParameter)
        {
            return new SystemConfig(strPathCode, strLocalCode);
        }

        /// <summary>
        /// Registers the RobotConfig child creator. The count check keeps repeated calls from
        /// adding it twice.
        /// </summary>
        public override void PrepareCreators()
        {
            if (GetManualCretorsCount() > 0)
                return;

            AddChildNodeItemManualCreator(new ChildNodeItemCreator
            (null, new PtrFuncItemCreator(RobotConfig.RobotConfigCreator)));
        }

        /// <summary>
        /// Fixed type code that identifies this node kind.
        /// </summary>
        public override UInt32 NodeItemType()
        {
            return 0x12000000;
        }

        /// <summary>
        /// Reloads one setting from the controller into its field. objParameter must be a boxed
        /// uint, since unboxing any other type throws. The result is -1 for null, for a missing
        /// data service and for IDs without a case, such as SN_RESET_CMD, because nRet starts at
        /// -1.
        /// </summary>
        public override Int32 Refresh(object objParameter)
        {
            if (objParameter == null)
                return -1;

            // Unboxing needs the exact type uint: a boxed int would throw InvalidCastException
            // here.
            uint u32ParameterID = (uint)objParameter;

            // 获取指定工程节点的本地数据服务接口
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
            {
                return -1;
            }

            int nRet = -1;

            switch ((SystemConfigParaType)u32ParameterID)
            {
                case SystemConfigParaType.CONTROL_AUTHORITY:
                    // Control authority comes from the MController singleton, so this case reports
                    // 0 without asking the data service.
                    _i16ControlAuthority = (Int16)MelraLia.MController.GetInstance().GetControlAuthority();
                    nRet = 0;
                    break;
                case SystemConfigParaType.LOG_SWITCH:
                    // Only the debugSwitchCollect member is refreshed. The rest of _stDbgLogSwitch
                    // keeps whatever SetData last stored.
                    nRet = dataSvrManage.MReadLogSwitchInfo(ref _stDbgLogSwitch.debugSwitchCollect);
                    break;
                case SystemConfigParaType.MACHINE_LOCK:
                    nRet = dataSvrManage.MReadMechaLock(ref _i32MachineLock);
                    break;
                case SystemConfigParaType.SERIAL_PORT_STATUS:
                    nRet = dataSvrManage.MReadComSwitch(ref _i32SerialPortStatus);
                    break;
               
                case SystemConfigParaType.SPEED_GRADE:
                    Int16 si16Speed = 0;
                    nRet = dataSvrManage.MReadStationBookSpeed(ref si16Speed);
                    // The field changes only on a successful read, so a failed read keeps the
                    // previous speed grade. A read of 30, for example, is widened to
                    // _i32SpeedGrade = 30.
                    if (nRet == 0)
                        _i32SpeedGrade = si16Speed;
                    break;
                case SystemConfigParaType.USER_DEF_ALARM:
                    // This case reports success whatever MGetuserDefinedAlarmConfig returns.
                    // SERVO_TYPE below works the same way.
                    nRet = 0;
                    dataSvrManage.MGetuserDefinedAlarmConfig(ref _stUserDefinedAlarmConfig);
                    break;
                case SystemConfigParaType.ETHERNET_CONFIG:
                    nRet = dataSvrManage.MReadEthConfig(ref _ethConfig);
                    break;
                case SystemConfigParaType.VISION_CONFIG:
                    nRet = dataSvrManage.MReadVisionMode(ref _i16VisionPort, ref _i16ServerPort);
                    break;
                case SystemConfigParaType.TASK_CONFIG:
                    nRet = ReadTaskConfig(dataSvrManage);
                    break;
                case SystemConfigParaType.UDF_LABELS:
                    nRet = this.ReadAndExtractLabels(dataSvrManage);
                    break;
                case SystemConfigParaType.ETHCONNECTIONINFO:
                    nRet = dataSvrManage.MReadCommonNetStatusInfo(ref _ethCommInfo, ref _serverStatus);
                    break;
                case SystemConfigParaType.SAFE_DOOR:
                    nRet = dataSvrManage.MReadSafeDoorCfg(ref _safeDoorSwitch, ref _safeDoorMode);
                    break;
                case SystemConfigParaType.CLEAR_PLC_CONFIG:
                    // Refreshing this ID sends the clear command itself. GetData for this ID does
                    // so too, because it calls Refresh first.
                    nRet = dataSvrManage.MClearInoRobShopCFG();
                    break;
                case SystemConfigParaType.SERVO_TYPE:
                    nRet = 0;
                    dataSvrManage.MGetServoAxisType(ref _servoType);
                    break;
                case SystemConfigParaType.DYN_BRAKE:
                    nRet = dataSvrManage.MReadDynBrakeSwitch(ref _dynBrake);
                    break;
                case SystemConfigParaType.FLY_SHOT_IO:
                    nRet = dataSvrManage.MReadFlyShotIO(ref _flyShortIo);
                    break;
                case SystemConfigParaType.SYSTEM_DIAGNOSE_PROGRESS:
                    nRet = dataSvrManage.MReadSystemDiagnoseProgress(ref _diagnoseProgress);
                    break;
                case SystemConfigParaType.SYSTEM_DIAGNOSE_EXPORT_PROGRESS:
                    nRet = dataSvrManage.MReadSystemDiagnoseExportProgress(ref _exportProgress);
                    break;
                case SystemConfigParaType.EMG_TRIG_TYPE:
                    nRet = dataSvrManage.MReadEmgTrigMethod(ref _emgTrigType);
                    break;
                case SystemConfigParaType.EMG_STOP_TYPE:
                    nRet = dataSvrManage.MReadEmgStopMode(ref _emgStopType[0], ref _emgStopType[1]);
                    break;
                case SystemConfigParaType.SAFEDOOR_TRIG_STOP_TYPE:
                    nRet = dataSvrManage.MReadSafeDoorConifg(ref _safedoorStopType[0], ref _safedoorStopType[1]);
                    break;
                case SystemConfigParaType.SN_CHECK_SWITCH:
                    nRet = dataSvrManage.MReadSNMatchSwitch(ref _snCheckSwitch);
                    break;
                // No read exists for this ID, so the result stays -1.
                case SystemConfigParaType.SN_RESET_CMD:
                    break;
                case SystemConfigParaType.SN_RESET_PROGRESS_READING:
                    nRet = dataSvrManage.MReadSNResetSts(ref _snResetProgress);
                    break;
                case SystemConfigParaType.DEBUG_BYN_MODE:
                    nRet = dataSvrManage.MGetStartMode(ref _debugButtonMode);
                    break;
                case SystemConfigParaType.SERVO_CHECK_SWITCH:
                    nRet = dataSvrManage.MReadServoCheck(ref _servoCheckSwitch);
                    break;
                case SystemConfigParaType.AXISNUMNODIFFERENCE:
                    nRet = dataSvrManage.MReadAxisNumNoDifference(ref _axisNumNoDifference);
                    break;
            }
            return nRet;
        }

        /// <summary>
        /// Reports 1 without storing anything for any path code.
        /// </summary>
        public override Int32 SaveData(string strPathCode)
        {
            return 1;
        }

        /// <summary>
        /// Reads task names, then the static (boot) register, then the dynamic (running) register,
        /// and returns the first nonzero code. Only entries 0..2 are derived from the registers;
        /// entry 3 keeps its previous flags.
        /// </summary>
        int ReadTaskConfig(MelraLia.DataSerManage dataSvrManage)
        {
            int nRet = 0;
            Byte btHdReg = 0;
            Byte btDyReg = 0;

            nRet = dataSvrManage.MReadTaskProName(ref _tasksConfigs.arraystrTaskNames);
            if (nRet != 0)
                return nRet;

            // 低四位表示Task001-004的活动状态，高四位表示Task001-004的启动状态
            //第四位：task004，第三位：task003，第二位：task002，第1位：task001
            nRet = dataSvrManage.MReadStaticTask(ref btHdReg);
            // A failure here leaves the names already updated while the flags keep their old
            // values.
            if (nRet != 0)
                return nRet;

            nRet = dataSvrManage.MReadDynamicTask(ref btDyReg);
            if (nRet != 0)
                return nRet;

            // 0位无定义
            // 第二位为运行状态，同时表示启动状态
            // 第三位为运行状态，同时表示启动状态
            _tasksConfigs.arraybActive[0] = true;
            // Worked example: btHdReg 0b0010 and btDyReg 0b0100 give Active = [true, true, true]
            // and StartupByBoot = [false, true, false]. Entry 1 is active because it is started at
            // boot, and entry 2 because it is running.
            _tasksConfigs.arraybActive[1] = ((btHdReg & 0b0010) >0);
            _tasksConfigs.arraybActive[2] = ((btHdReg & 0b0100) >0);

            // Entry 0 is reported as never started at boot, whatever bit 0 holds.
            _tasksConfigs.arraybStartupByBoot[0] = false;
            _tasksConfigs.arraybStartupByBoot[1] = ((btHdReg & 0b0010) >0);
            _tasksConfigs.arraybStartupByBoot[2] = ((btHdReg & 0b0100) >0);

            // The running state can only add to the active flag. A task started at boot stays
            // active even when its dynamic bit is clear.
            _tasksConfigs.arraybActive[1] |= ((btDyReg & 0b0010) >0);
            _tasksConfigs.arraybActive[2] |= ((btDyReg & 0b0100) >0);

            return 0;
        }

        /// <summary>
        /// Packs entries 0..3 into the two registers and writes them in order: static, dynamic,
        /// then names, stopping at the first failure. Each flag array needs at least four entries.
        /// </summary>
        int WriteTaskConfig(MelraLia.DataSerManage dataSvrManage)
        {
            int nRet = 0;
            byte btHdReg = 0;
            byte btDyReg = 0;

            // 低四位表示Task001-004的活动状态，高四位表示Task001-004的启动状态
            //第四位：task004，第三位：task003，第二位：task002，第1位：task001
            // 0位无定义
            // 第二位为运行状态，同时表示启动状态
            // 第三位为运行状态，同时表示启动状态
            for (int i = 0; i < 4; i++)
            {
                // Entry i sets bit i. StartupByBoot [false, true, false, false] gives btHdReg
                // 0b0010.
                byte bit = (_tasksConfigs.arraybStartupByBoot[i] == true) ? (byte)1 : (byte)0;
                btHdReg |= (byte)(bit << i);
            }

            // With Active [true, false, true, false] this gives 0b0101. The OR with btHdReg below
            // makes it 0b0111, so a boot-started task is always written as active.
            for (int i = 0; i < 4; i++)
            {
                byte bit = (_tasksConfigs.arraybActive[i] == true) ? (byte)1 : (byte)0;
                btDyReg |= (byte)(bit << i);
            }

            // 先静态，然后动态，最后是PRO名字
            btDyReg |= btHdReg;

            // ReadTaskConfig ignores bit 0 and forces entry 0 active and not boot-started, so the
            // bit-0 values written here are not read back.
            nRet = dataSvrManage.MWriteStaticTask(btHdReg);
            if (nRet != 0)
                return nRet;

            nRet = dataSvrManage.MWriteDynamicTask(btDyReg);
            if (nRet != 0)
                return nRet;

            nRet = dataSvrManage.MWriteTaskProName(_tasksConfigs.arraystrTaskNames);
            if (nRet != 0)
                return nRet;

            return 0;
        }

        /// <summary>
        /// Reads up to five IO-program map entries and returns true at the first entry whose
        /// Function[i, 0] is neither empty nor "NULL". It returns false when the service is
        /// missing, on the first failed read, or when none qualifies.
        /// </summary>
        bool HaveIoProgram()
        {
            MelraLia.M_IOMapInfo p = new MelraLia.M_IOMapInfo();
            string tmpStr;
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
                return false;
            for (var i = 0; i < 5; i++)
            {
                var Result = dataSvrManage.MReadIOPrgMapInfo(ref p, (ushort)i);
                if (Result != 0)
                {
                    break;
                }
                // Row i of the map read for index i is checked, so each call looks at a different
                // row.
                tmpStr = p.Function[i, 0].ToString();
                if (!tmpStr.Equals("") && !tmpStr.Equals("NULL"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the first task program name is set, that is, neither empty nor "NULL".
        /// The read's return code is not checked, so the test runs on whatever the array holds
        /// afterwards.
        /// </summary>
        bool HaveDefaultProgram()
        {
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
                return false;
            string[] programNames = new string[4];
            dataSvrManage.MReadTaskProName(ref programNames);
            if (!programNames[0].Equals("") && !programNames[0].Equals("NULL"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the Ethernet settings after pinning Eth1 to static addressing at StrFixedEth2Ip.
        /// It returns -1 without writing when Eth0 is static and its address has the same prefix
        /// before the last dot as Eth1's.
        /// </summary>
        int WriteEthConfig(MelraLia.DataSerManage dataSvrManage)
        {
            _ethConfig.strcEth1.strDHCP = "0";
            _ethConfig.strcEth1.strIP = StrFixedEth2Ip;


            // 静态派生IP地址并判断
            if (_ethConfig.strcEth0.strDHCP.Equals("0"))
            {
                // Only the text up to the last dot is compared. For dotted-quad addresses that is
                // the first three octets, so two addresses differing only in the last octet count
                // as the same segment. Eth0's address must contain a dot, or Substring throws.
                int index = StrFixedEth2Ip.LastIndexOf('.');
                string strStaticIPPreFix = StrFixedEth2Ip.Substring(0, index);
                index = _ethConfig.strcEth0.strIP.LastIndexOf('.');
                if (_ethConfig.strcEth0.strIP.Substring(0, index) == strStaticIPPreFix)
                {
                    // The warning is translated through GTR before it is logged.
                    MLog.PrintMsg(M_PRINT_TYPE.WARNING, DTO.Core.DTOTools.GTR("设置的动态IP和静态IP不能是同一网段"));
                    return -1;
                }
            }

            return dataSvrManage.MWriteEthConfig(_ethConfig);
        }

        /// <summary>
        /// Three specific port values are turned away with -1 before any controller call. Any other
        /// value, including 0, is sent.
        /// </summary>
        int WriteVisionPort(MelraLia.DataSerManage dataSvrManage)
        {
            if (_i16VisionPort == 3333 ||
                _i16VisionPort == 23 ||
                _i16VisionPort == 69)
                return -1;

            return dataSvrManage.MSetVisionMode(_i16VisionPort);
        }

        /// <summary>
        /// Sends one cached setting to the controller. objParameter must be a boxed uint, and a
        /// nonzero CheckPermission result is returned as is. Cases that end in break call
        /// base.Write(null) after a successful write. CONTROL_AUTHORITY, ETHCONNECTIONOP,
        /// SPEED_GRADE_NO_SAVE and DEBUG_BYN_MODE return directly and skip it.
        /// </summary>
        public override Int32 Write(object objParameter)
        {
            if (objParameter == null)
                return -1;

            int nResult = -1;

            if ((nResult = CheckPermission()) != 0)
                return nResult;

            uint u32ParameterID = (uint)objParameter;

            // 获取指定工程节点的本地数据服务接口
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
            {
                return -1;
            }

            // Resets the result after the permission check, so IDs with no write case, such as
            // SN_RESET_CMD or the default, return -1.
            nResult = -1;

            switch ((SystemConfigParaType)u32ParameterID)
            {
                case SystemConfigParaType.SET_PWD:
                    {
                        // A password is written only for the mode currently logged in. Otherwise
                        // nResult stays -1 and the method returns -1.
                        if ((int)dataSvrManage.MGetCurSysLoginMode() == (int)_stSetUserPassword.eUserMode)
                        {
                            nResult = dataSvrManage.MWriteUserPwd(_stSetUserPassword);
                        }
                    }
                    break;
                case SystemConfigParaType.CONTROL_AUTHORITY:
                    nResult = dataSvrManage.MWriteCtlAuthority((int)_i16ControlAuthority);
                    return nResult;
                case SystemConfigParaType.LOG_SWITCH:
                    nResult = dataSvrManage.MWriteLogSwitchInfo(_stDbgLogSwitch.debugSwitchCollect);
                    break;
                case SystemConfigParaType.MACHINE_LOCK:
                    nResult = dataSvrManage.MWriteMechaLock(_i32MachineLock);
                    break;
                case SystemConfigParaType.SERIAL_PORT_STATUS:
                    nResult = dataSvrManage.MWriteComSwitch(_i32SerialPortStatus);
                    break;
                
                case SystemConfigParaType.SPEED_GRADE:
                    nResult = dataSvrManage.MWriteStationBookSpeed((Int16)_i32SpeedGrade);
                    break;
                case SystemConfigParaType.USER_DEF_ALARM:
                    nResult = dataSvrManage.MSetuserDefinedAlarmConfig(_stUserDefinedAlarmConfig);
                    break;
                case SystemConfigParaType.ETHERNET_CONFIG:
                    nResult = WriteEthConfig(dataSvrManage);
                    break;
                case SystemConfigParaType.VISION_CONFIG:
                    nResult = WriteVisionPort(dataSvrManage);
                    break;
                case SystemConfigParaType.TASK_CONFIG:
                    nResult = WriteTaskConfig(dataSvrManage);
                    break;
                case SystemConfigParaType.UDF_LABELS:
                    nResult = this.WriteLabelFile(dataSvrManage);
                    break;
                case SystemConfigParaType.ETHCONNECTIONOP:
                    // The 200 ms pause comes after the operation is sent and before the result is
                    // returned. base.Write is not called for this ID.
                    nResult = dataSvrManage.MWriteEthCommonOperation(_ethCommOperation);
                    Thread.Sleep(200);
                    return nResult;
                case SystemConfigParaType.SAFE_DOOR:
                    nResult = dataSvrManage.MWriteSafeDoorCfg(_safeDoorSwitch, _safeDoorMode);
                    break;
                case SystemConfigParaType.CLEAR_PLC_CONFIG:
                    nResult = dataSvrManage.MClearInoRobShopCFG();
                    break;
                case SystemConfigParaType.DYN_BRAKE:
                    nResult = dataSvrManage.MWriteDynBrakeSwitch(_dynBrake);
                    break;
                case SystemConfigParaType.FLY_SHOT_IO:
                    nResult = dataSvrManage.MWriteFlyShotIO(_flyShortIo);
                    break;
                case SystemConfigParaType.CONTROLLER_TIME:
                    nResult = dataSvrManage.MWriteDevSysTime(_sysTime, _frameId);
                    break;
                // Same controller call as SPEED_GRADE. The only difference is the return before
                // base.Write.
                case SystemConfigParaType.SPEED_GRADE_NO_SAVE:
                    nResult = dataSvrManage.MWriteStationBookSpeed((Int16)_i32SpeedGrade);
                    return nResult;
                case SystemConfigParaType.EMG_TRIG_TYPE:
                    nResult = dataSvrManage.MWriteEmgTrigMethod(_emgTrigType);
                    break;
                case SystemConfigParaType.EMG_STOP_TYPE:
                    nResult = dataSvrManage.MWriteEmgStopMode(_emgStopType[0], _emgStopType[1]);
                    break;
                case SystemConfigParaType.SAFEDOOR_TRIG_STOP_TYPE:
                    nResult = dataSvrManage.MWriteSafeDoorConifg(_safedoorStopType[0], _safedoorStopType[1]);
                    break;
                case SystemConfigParaType.SN_CHECK_SWITCH:
                    nResult = dataSvrManage.MWriteSNMatchSwitch(_snCheckSwitch);
                    break;
                case SystemConfigParaType.SN_RESET_CMD:
                    break;
                case SystemConfigParaType.SN_RESET_PROGRESS_READING:
                    break;
                case SystemConfigParaType.SERVO_CHECK_SWITCH:
                    nResult = dataSvrManage.MWriteServoCheck(_servoCheckSwitch);
                    break;
                case SystemConfigParaType.DEBUG_BYN_MODE:
                    nResult = dataSvrManage.MSetStartMode(_debugButtonMode);
                    return nResult;
                case SystemConfigParaType.AXISNUMNODIFFERENCE:
                    nResult = dataSvrManage.MWriteAxisNumNoDifference(_axisNumNoDifference);
                    break;
                default:
                    break;
            }

            // A failed controller write is returned as is, and base.Write is not reached.
            if (nResult != 0)
                return nResult;

            return base.Write(null);
        }

        /// <summary>
        /// Stores a caller's value for one setting and then calls Write with the same ID. The casts
        /// require the exact boxed type, such as ushort for DYN_BRAKE or int for MACHINE_LOCK. Some
        /// IDs act at once and return the controller result instead of writing: the popup service,
        /// the history clears, SN reset, wildcard start and point-file refresh. Unknown IDs return
        /// 0 and do nothing.
        /// </summary>
        public override Int32 SetData
            (object objData, uint u32ParameterId, object objExtParameters)
        {
            if (objData == null)
                return -1;

            switch ((SystemConfigParaType)u32ParameterId)
            {
                // Only registers the popup dialog service through the base class. No controller
                // write follows.
                case SystemConfigParaType.SET_BASE_POPUP_DLG_SERVICE:
                    SetBasePopupMsgDlg((IPopupMsgDlg)objData);
                    return 0;
                case SystemConfigParaType.SET_PWD:
                    MelraLia.M_USER_PWD stPwd = (MelraLia.M_USER_PWD)objData;
                    // Modes 0..2 are accepted silently with 0 and nothing stored, the same
                    // threshold SystemLogin uses to skip the password check.
                    if ((int)stPwd.eUserMode > 2)
                    {
                        _stSetUserPassword.eUserMode = stPwd.eUserMode;
                        _stSetUserPassword.Pwd = stPwd.Pwd;
                    }
                    else
                        return 0;
                    break;

                case SystemConfigParaType.CONTROL_AUTHORITY:
                    _i16ControlAuthority = (Int16)objData;
                    break;
                case SystemConfigParaType.LOG_SWITCH:
                    _stDbgLogSwitch = (MelraLia.M_LOGSWITCH_COLLECT)objData;
                    break;
                case SystemConfigParaType.MACHINE_LOCK:
                    _i32MachineLock = (int)objData;
                    break;
                case SystemConfigParaType.SERIAL_PORT_STATUS:
                    _i32SerialPortStatus = (int)objData;
                    break;
              
                case SystemConfigParaType.SPEED_GRADE:
                    _i32SpeedGrade = (int)objData;
                    break;
                case SystemConfigParaType.USER_DEF_ALARM:
                    _stUserDefinedAlarmConfig = (MelraLia.M_UserDefinedAlarmConfig)objData;
                    break;
                case SystemConfigParaType.ETHERNET_CONFIG:
                    _ethConfig = (MelraLia.M_ControllerEthCfg)objData;
                    break;
                case SystemConfigParaType.VISION_CONFIG:
                    // Convert.ToUInt16 accepts any convertible numeric or numeric string here. A
                    // value outside 0..65535 throws OverflowException.
                    _i16VisionPort = Convert.ToUInt16(objData);
                    break;
                case SystemConfigParaType.TASK_CONFIG:
                    _tasksConfigs = (MelraLia.M_TaskConfig)objData;
                    break;
                case SystemConfigParaType.UDF_LABELS:
                    _udfLabels = (AllLabelCollects)objData;
                    break;
                case SystemConfigParaType.ETHCONNECTIONOP:
                    _ethCommOperation = (MelraLia.M_CommonNetStatus)objData;
                    break;
                case SystemConfigParaType.SAFE_DOOR:
                    // Needs a byte[] of at least two entries: [0] is the switch and [1] the mode.
                    // Another type returns -1 before anything changes.
                    byte[] sateyDoor = objData as byte[];
                    if (sateyDoor == null) return -1;
                    _safeDoorSwitch = sateyDoor[0];
                    _safeDoorMode = sateyDoor[1];
                    break;
                case SystemConfigParaType.DYN_BRAKE:
                    _dynBrake = (ushort)objData;
                    break;
                case SystemConfigParaType.FLY_SHOT_IO:
                    _flyShortIo = (ushort)objData;
                    break;
                case SystemConfigParaType.CLEAR_PLC_CONFIG:
                    break;
                case SystemConfigParaType.CLEAR_HISTORY_MAX_CURRENT:
                    MelraLia.DataSerManage dataSvrManage2 = RobotController.GetDataSvrManage(GetPathCode());
                    // Without a data service the case falls through to Write, which fails the same
                    // lookup and returns -1.
                    if (dataSvrManage2 == null)
                    {
                        break;
                    }
                    return dataSvrManage2.MResetHisMaxCurrent();
                case SystemConfigParaType.CLEAR_HISTORY_MAX_LOAD:
                    MelraLia.DataSerManage dataSvrManage1 = RobotController.GetDataSvrManage(GetPathCode());
                    if (dataSvrManage1 == null)
                    {
                        break;
                    }
                    return dataSvrManage1.MResetHistoryMaxLoad();
                case SystemConfigParaType.CONTROLLER_TIME:
                    // Expects object[] { int frameId, M_SYSTEMTIME }. An array of another length
                    // keeps the previous time and frame, but Write still sends them.
                    object[] paras = (object[])objData;
                    if (paras.Length == 2)
                    {
                        _frameId = (int)paras[0];
                        _sysTime = (MelraLia.M_SYSTEMTIME)paras[1];
                    }
                    break;
                case SystemConfigParaType.SPEED_GRADE_NO_SAVE:
                    _i32SpeedGrade = (int)objData;
                    break;
                case SystemConfigParaType.EMG_TRIG_TYPE:
                    _emgTrigType = (ushort)objData;
                    break;
                case SystemConfigParaType.EMG_STOP_TYPE:
                    ushort[] trigType = objData as ushort[];
                    if (trigType == null) return -1;
                    _emgStopType[0] = trigType[0];
                    _emgStopType[1] = trigType[1];
                    break;
                case SystemConfigParaType.SAFEDOOR_TRIG_STOP_TYPE:
                    ushort[] safedoorType = objData as ushort[];
                    if (safedoorType == null) return -1;
                    _safedoorStopType[0] = safedoorType[0];
                    _safedoorStopType[1] = safedoorType[1];
                    break;
                case SystemConfigParaType.SN_CHECK_SWITCH:
                    _snCheckSwitch = (ushort)objData;
                    break;
                case SystemConfigParaType.SN_RESET_CMD:
                    // The reset command is sent immediately and its result returned. Progress is
                    // read later through SN_RESET_PROGRESS_READING.
                    MelraLia.DataSerManage dataSvrManage3 = RobotController.GetDataSvrManage(GetPathCode());
                    if (dataSvrManage3 == null)
                    {
                        break;
                    }
                    return dataSvrManage3.MWriteCmdResetSN();
                case SystemConfigParaType.SN_RESET_PROGRESS_READING:
                    break;
                case SystemConfigParaType.SERVO_CHECK_SWITCH:
                    _servoCheckSwitch = (ushort)objData;
                    break;
                case SystemConfigParaType.DEBUG_BYN_MODE:
                    _debugButtonMode = (byte)objData;
                    break;
                case SystemConfigParaType.BODY_WILDCARD_INFO_START:
                    MelraLia.DataSerManage dataSvrManage4 = RobotController.GetDataSvrManage(GetPathCode());
                    if (dataSvrManage4 == null)
                    {
                        break;
                    }

                    // A value that is not a string falls through to Write. Write has no case for
                    // this ID, so it returns -1.
                    string dirStr = objData as string;
                    if (dirStr == null)
                    {
                        break;
                    }
                    // Starts the controller-side collection using the given directory string. Its
                    // status is read later through GetData(BODY_WILDCARD_INFO_STATUS).
                    return (int)dataSvrManage4.MBodyWildcardInformationObtainStart(dirStr);
                case SystemConfigParaType.ROB_POINT_FILE_CONFIG:
                    MelraLia.DataSerManage dataSvrManage5 = RobotController.GetDataSvrManage(GetPathCode());
                    if (dataSvrManage5 == null)
                    {
                        return -1;
                    }

                    // Only starts the refresh. Its outcome is read through
                    // GetData(ROB_POINT_FILE_CONFIG).
                    return dataSvrManage5.MWriteRefreshRPFileConfig();
                case SystemConfigParaType.AXISNUMNODIFFERENCE:
                    _axisNumNoDifference = (ushort)objData;
                    break;
                // Unlisted IDs report success without storing or writing anything.
                default:
                    return 0;
            }

            // The uint ID is boxed as uint, which matches the unboxing in Write.
            return Write(u32ParameterId);
        }

        /// <summary>
        /// Returns one setting in objData. objData must be non-null on entry as a placeholder, and
        /// it is replaced. The result comes from the Refresh call at the top unless a case
        /// overrides it. For IDs Refresh has no case for, such as PING_ACK or the CUR_*_NUM counts,
        /// that is -1 even though objData is still set.
        /// </summary>
        public override Int32 GetData
            (ref object objData, uint u32ParameterId, object objExtParameters)
        {
            if (objData == null)
                return -1;
            // Refresh runs before the service check, so a missing service still returns -1, after
            // Refresh has already failed.
            int nResult = Refresh(u32ParameterId);
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
                return -1;

            switch ((SystemConfigParaType)u32ParameterId)
            {
                case SystemConfigParaType.CONTROL_AUTHORITY:
                    objData = _i16ControlAuthority;
                    break;
                case SystemConfigParaType.LOG_SWITCH:
                    objData = _stDbgLogSwitch;
                    break;
                case SystemConfigParaType.MACHINE_LOCK:
                    objData = _i32MachineLock;
                    break;
                case SystemConfigParaType.SERIAL_PORT_STATUS:
                    objData = _i32SerialPortStatus;
                    break;
                case SystemConfigParaType.PING_ACK:
                    objData = _strLastPingACK;
                    break;
                case SystemConfigParaType.SET_PWD:
                    if (objExtParameters == null)
                        break;

                    // objExtParameters carries the M_USER_PWD whose eUserMode selects which
                    // password to read. objData changes only when that read succeeds.
                    MelraLia.M_USER_PWD stPwd = (MelraLia.M_USER_PWD)objExtParameters;
                    if (dataSvrManage.MReadUserPwd(ref stPwd) != (int)M_RETURN_CODE.SUCC)
                        break;
                    objData = stPwd;
                    nResult = (int)M_RETURN_CODE.SUCC;
                    break;
                case SystemConfigParaType.SPEED_GRADE:
                    objData = _i32SpeedGrade;
                    break;
                case SystemConfigParaType.USER_DEF_ALARM:
                    objData = _stUserDefinedAlarmConfig;
                    break;
                case SystemConfigParaType.CUR_DI_NUM:
                    objData = MController.GetInstance().GetInputNum();
                    break;
                case SystemConfigParaType.CUR_DO_NUM:
                    objData = MController.GetInstance().GetOutputNum();
                    break;
                case SystemConfigParaType.CUR_AI_NUM:
                    objData = MController.GetInstance().GetAdNum();
                    break;
                case SystemConfigParaType.CUR_AO_NUM:
                    objData = MController.GetInstance().GetDaNum();
                    break;
                case SystemConfigParaType.ETHERNET_CONFIG:
                    objData = _ethConfig;
                    break;
                case SystemConfigParaType.VISION_CONFIG:
                    // Returned as object[] { visionPort, serverPort }, both as boxed ushort.
                    objData = new object[2] { _i16VisionPort, _i16ServerPort };
                    break;
                case SystemConfigParaType.TASK_CONFIG:
                    objData = _tasksConfigs;
                    break;
                case SystemConfigParaType.UDF_LABELS:
                    objData = _udfLabels;
                    break;
                case SystemConfigParaType.ETHCONNECTIONINFO:
                    // Returned as object[] { M_CommonNetStatus[4], ushort serverStatus }.
                    objData = new object[2] { _ethCommInfo, _serverStatus };
                    break;
                case SystemConfigParaType.SAFE_DOOR:
                    objData = new byte[2] { _safeDoorSwitch, _safeDoorMode };
                    break;
                case SystemConfigParaType.DYN_BRAKE:
                    objData = _dynBrake;
                    break;
                case SystemConfigParaType.FLY_SHOT_IO:
                    objData = _flyShortIo;
                    break;
                case SystemConfigParaType.SERVO_TYPE:
                    objData = _servoType;
                    break;
                case SystemConfigParaType.SYSTEM_DIAGNOSE_PROGRESS:
                    objData = _diagnoseProgress;
                    break;
                case SystemConfigParaType.SYSTEM_DIAGNOSE_EXPORT_PROGRESS:
                    objData = _exportProgress;
                    break;
                case SystemConfigParaType.CONTROLLER_TIME:
                    // Read directly from the controller. The result of this read replaces the
                    // Refresh result.
                    MelraLia.M_SYSTEMTIME systemTime = new MelraLia.M_SYSTEMTIME();
                    nResult = dataSvrManage.MReadDevSysTime(ref systemTime);
                    objData = systemTime;
                    break;
                case SystemConfigParaType.CUR_BVAR_NUM:
                    objData = BRDVarNumCfg.BVarNum;
                    break;
                case SystemConfigParaType.CUR_RVAR_NUM:
                    objData = BRDVarNumCfg.RVarNum;
                    break;
                case SystemConfigParaType.CUR_DVAR_NUM:
                    objData = BRDVarNumCfg.DVarNum;
                    break;
                case SystemConfigParaType.EMG_TRIG_TYPE:
                    objData = _emgTrigType;
                    break;
                case SystemConfigParaType.EMG_STOP_TYPE:
                    objData = _emgStopType;
                    break;
                case SystemConfigParaType.SAFEDOOR_TRIG_STOP_TYPE:
                    objData = _safedoorStopType;
                    break;
                case SystemConfigParaType.SN_CHECK_SWITCH:
                    objData = _snCheckSwitch;
                    break;
                case SystemConfigParaType.SN_RESET_CMD:
                    break;
                case SystemConfigParaType.SN_RESET_PROGRESS_READING:
                    objData = _snResetProgress;
                    break;
                case SystemConfigParaType.SERVO_CHECK_SWITCH:
                    objData = _servoCheckSwitch;
                    break;
                case SystemConfigParaType.SYSUPDATE_STATUS:
                    M_SysMaintenanceInfo info = new M_SysMaintenanceInfo();
                    nResult = dataSvrManage.MCheckSystemUpgradeStatus(ref info);
                    objData = info;
                    break;
                case SystemConfigParaType.DEBUG_BYN_MODE:
                    objData = _debugButtonMode;
                    break;
                case SystemConfigParaType.BODY_WILDCARD_INFO_STATUS:
                    string body = string.Empty;
                    nResult = dataSvrManage.MBodyWildcardInformationObtainStatus(ref body);
                    objData = body;
                    break;
                case SystemConfigParaType.ROB_POINT_FILE_CONFIG:
                    int fileProcessResult = -1;
                    nResult = dataSvrManage.MReadRefreshRPFileConfig(ref fileProcessResult);
                    objData = fileProcessResult;
                    break;
                case SystemConfigParaType.AXISNUMNODIFFERENCE:
                    objData = _axisNumNoDifference;
                    break;
            }
            return nResult;
        }

        /// <summary>
        /// The base class handles the command first, and a 0 from it ends the call. Otherwise this
        /// class dispatches on CommandType. A null parameter for USER_LOGIN or PING, or an unknown
        /// command, returns the base result unchanged.
        /// </summary>
        public override Int32 Command(UInt32 u32Command, object objParameters,
            UInt32 u32XqtMode)
        {
            int ret = -1;
            ret = base.Command(u32Command, objParameters, u32XqtMode);
            if (ret == 0)
                return ret;

            switch ((CommandType)u32Command)
            {
                case CommandType.USER_LOGIN:
                    if (objParameters == null)
                        break;

                    ret = SystemLogin((MelraLia.M_USER_PWD)objParameters);
                    break;
                case CommandType.PING:
                    if (objParameters == null)
                        break;
                    ret = XqtCmdPing((string)objParameters);
                    break;

                case CommandType.BACKUP_CONFIGURE:
                    ret = BackupSysConfigure(objParameters);
                    break;
                case CommandType.LOAD_CONFIGURE:
                    ret = UploadSysConfigure(objParameters);
                    break;

                case CommandType.SYSTEM_UPGRADE:
                    ret = SystemUpgrade(objParameters);
                    break;

                case CommandType.RESTORE_FACTORY_SETTING:
                    ret = RestoreFactorySetting();
                    break;

                case CommandType.FORMAT_SD_CARD:
                    ret = FormatSdCard();
                    break;

                case CommandType.DIAGNOSE_ENABLE_DISABLE:
                    ret = EnableDisableSystemDiagnose(objParameters);
                    break;

                case CommandType.DIAGNOSE_EXPORT:
                    ret = ExportSystemDiagnoseResult(objParameters);
                    break;
                // These two cases return -1 at once when the path has no data service.
                case CommandType.START_TORQUE_MODEL_RECTIFY_AUTO_LEARN:
                    MelraLia.DataSerManage  dataSvrManage=RobotController.GetDataSvrManage(GetPathCode());
                    if (dataSvrManage == null)
                        return -1;
                    ret=dataSvrManage.MStartTorqueModelRectifyAutoLearn();
                    break;
                case CommandType.PROJECT_CONFIG:
                    MelraLia.DataSerManage  dataSvrManage1=RobotController.GetDataSvrManage(GetPathCode());
                    if (dataSvrManage1 == null)
                        return -1;
                    ret=dataSvrManage1.MProjectConfig();
                    break;
                case CommandType.SYNC_WILDCARD_INFO:
                    ret = this.SyncWildcardInformation(objParameters);
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Checks a login against the password stored on the controller for the same mode. Modes
        /// 0..2 pass without a check. A wrong password or a failed read returns -1.
        /// </summary>
        private int SystemLogin(MelraLia.M_USER_PWD stLoginInfo)
        {
            if ((int)stLoginInfo.eUserMode <= 2)
                return 0;

            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
                return -1;

            MelraLia.M_USER_PWD stPwd = new MelraLia.M_USER_PWD();
            stPwd.eUserMode = stLoginInfo.eUserMode;
            if (dataSvrManage.MReadUserPwd(ref stPwd) != (int)M_RETURN_CODE.SUCC)
                return -1;

            // The password is compared with Equals, so the match is exact and case-sensitive for
            // strings.
            if (!stLoginInfo.Pwd.Equals(stPwd.Pwd))
                return -1;

            // USER_MANAGE and USER_FACTORY are recorded as themselves. Any other mode above 2 that
            // passes the check is recorded as mode 2.
            uint u32ModeId = 2;
            switch ((int)stLoginInfo.eUserMode)
            {
                case (int)M_EUSER_MODE.USER_MANAGE:
                case (int)M_EUSER_MODE.USER_FACTORY:
                    u32ModeId = (uint)stLoginInfo.eUserMode;
                    break;
                default:
                    break;
            }

            dataSvrManage.MSetCurSysLoginMode(u32ModeId);
            return 0;
        }

        /// <summary>
        /// Pings strIPAddr and leaves a translated summary in _strLastPingACK. When the device is
        /// offline it pings locally through MPing. Otherwise it hands the address to the controller
        /// and polls for the result. It returns 0 after building the report, or the error code if
        /// handing over the parameters fails.
        /// </summary>
        int XqtCmdPing(string strIPAddr)
        {
            int send_cnt = 0;
            int rece_cnt = 0;
            double loss = 0;
            double min = 0;
            double max = 0;
            double avg = 0;

            _strLastPingACK = "";
            var dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
                return -1;

            int ret = 0;
            if (!dataSvrManage.MIsDevOnline())
            {
                // MPing's return value is not checked. On failure the counters stay 0 and the
                // report shows nothing received.
                dataSvrManage.MPing(ref send_cnt, ref rece_cnt, ref loss, ref min, ref max, ref avg, strIPAddr);
            }
            else
            {
                M_net_check_para_t netChkPara = new M_net_check_para_t();

                // Each character is narrowed to sbyte, so only ASCII survives unchanged. addr must
                // have room for the whole string, or the loop throws IndexOutOfRangeException.
                char[] cs = strIPAddr.ToCharArray();
                for (int i = 0; i < cs.Length; i++)
                {
                    netChkPara.addr[i] = (sbyte)cs[i];
                }

                if ((ret = dataSvrManage.MWriteNetPingParam(netChkPara)) != 0)
                    return ret;

                M_net_check_ret_t netChkRst = new M_net_check_ret_t();
                short nSts = 0;
                int nRead = 0;
                int nResult = 2;
                // Polls once a second with no iteration limit. It stops only on status 1 (done),
                // status -1 (failed) or a nonzero read code.
                do
                {
                    Thread.Sleep(1000);
                    nRead = dataSvrManage.MReadNetPingResult(ref nSts, ref netChkRst);
                    if (nSts == 1)
                    {
                        nResult = 0;
                        break;
                    }
                    else if (nSts == -1)
                    {
                        nResult = 1;
                        break;
                    }
                }
                while (nRead == 0);

                // Statistics are copied only when the controller reports done. Otherwise the zeros
                // set above go into the report.
                if (nResult == 0)
                {
                    send_cnt = netChkRst.nsend;
                    rece_cnt = netChkRst.nrec;
                    loss = netChkRst.loss;
                    min = netChkRst.min;
                    max = netChkRst.max;
                    avg = netChkRst.avg;
                }
            }

            // 内容构造
            String result0 = DTO.Core.DTOTools.GTR("{0} 的 Ping 统计信息：\r\n").Replace("{0}", strIPAddr);
            // Example: 4 sent, 4 received and 0 loss format as counts 4 and 4 and loss 0.00 under
            // the default N format.
            String result1 = string.Format("    " + DTO.Core.DTOTools.GTR("数据包： 已发送 = {0:D1}，已接受 = {1:D1}，丢失率 = {2:N}%\r\n"), send_cnt, rece_cnt, loss);
            String result2 = string.Format(DTO.Core.DTOTools.GTR("往返行程的估计时间<以毫秒为单位>：\r\n"));
            String result3m = "   " + DTO.Core.DTOTools.GTR("最短");
            // Times below 1 ms print as "< 1ms" instead of a number. For example, min 0.4 gives "
            // < 1ms," and max 2.5 gives " = 2.50ms".
            if (min < 1) result3m += " < 1ms,";
            else
            {
                String formatNumber = string.Format(" = {0:N}ms,", min);
                result3m += formatNumber;
            }

            String result3mm = "   " + DTO.Core.DTOTools.GTR("最长");
            if (max < 1) result3mm += " < 1ms,";
            else
            {
                String formatNumber = string.Format(" = {0:N}ms", max);
                result3mm += formatNumber;
            }
            String result3a = "   " + DTO.Core.DTOTools.GTR("平均");
            if (avg < 1) result3a += " < 1ms";
            else
            {
                String formatNumber = string.Format(" = {0:N}ms", avg);
                result3a += formatNumber;
            }

            String result3 = result3m + result3mm + result3a;

            // With nothing received, only the header and packet lines are kept and the timing
            // lines are dropped.
            if (rece_cnt == 0)
            {
                _strLastPingACK = result0 + result1;
            }
            else
            {
                _strLastPingACK = result0 + result1 + result2 + result3;
            }

            return 0;
        }

        /// <summary>
        /// Polls the controller's backup/load status. 100 means busy, 1 means done, and any other
        /// value is an error.
        /// </summary>
        private int Wait4ConfigFileOperationFinish(MelraLia.DataSerManage dataSvrManage)
        {
            int u16Status = 0;
            int nResult = -1;
            int nRet = -1;

            // 如果这个过程没有做完，超过设定时间回退出
            int nFlag = 0;
            // At most 899 polls. Only the busy state sleeps, 200 ms each time, so the wait is
            // about three minutes before the timeout message.
            while ((++nFlag) < 900)
            {
                int nTemp = dataSvrManage.MCheckBackupStatus(ref u16Status);
                // A failed status read ends the wait, and its code becomes the result.
                if (nTemp != (int)M_RETURN_CODE.SUCC)
                {
                    u16Status = nTemp;
                    break;
                }

                if (100 == u16Status)
                {
                    Thread.Sleep(200);
                    continue;
                }
                else if (1 == u16Status)//文件操作执行成功
                {
                    nRet = 0;
                    break;
                }
                else
                {
                    nRet = -1;
                    MLog.PrintMsg(M_PRINT_TYPE.WARNING, DTO.Core.DTOTools.GTR("控制器配置文件操作执行错误"));
                    break;
                }
            }

            // On success this is 0; otherwise it is the last status read or the failed read code,
            // and the status can be 100 after a timeout.
            nResult = nRet == 0 ? 0 : u16Status;

            // nFlag reaches 900 only when every poll saw the busy state, so this logs only on a
            // genuine timeout.
            if (nFlag >= 900)
            {
                MLog.PrintMsg(M_PRINT_TYPE.LOGA, DTO.Core.DTOTools.GTR("控制器配置文件操作执行超时"));
            }

            return nResult;
        }

        /// <summary>
        /// Waits for a started upgrade and returns (result, last status). The result is 0 only if
        /// status 1 was seen, else -1. Status 100 reports progress through the SYS_UPGRADE
        /// callback. Status 18 sends a translated mismatch message through the same callback and
        /// stops. Any other status ends the wait.
        /// </summary>
        private System.Tuple<Int32, Int32> Wait4UpgradeFinish(MelraLia.DataSerManage dataSvrManage)
        {
            MelraLia.M_SysMaintenanceInfo status = new MelraLia.M_SysMaintenanceInfo();
            int nRet1 = -1;
            int nResult = -1;

            // 设置一个超时时间，如果这个过程没有做完，超过设定时间回退出
            long ticks = 0;
            // The deadline is 20 minutes from entry, and the first 2 s are spent in the initial
            // sleep.
            DateTime time = DateTime.Now;
            time = time.AddMinutes(20);
            ticks = time.Ticks;
            Thread.Sleep(2000);

            time = DateTime.Now;
            while (time.Ticks < ticks)
            {
                int nRead = dataSvrManage.MCheckSystemUpgradeStatus(ref status);
                // A failed status read is retried after 200 ms until the deadline.
                if (nRead != 0)
                {
                    Thread.Sleep(200);
                }
                else if (100 == status.Status)  // 正在进行升级
                {
                    // 进度指示
                    CallbackRegisteredFunction(CallbackID.SYS_UPGRADE, status);
                    Thread.Sleep(200);
                }
                else if (18 == status.Status) // 不允许升级时
                {
                    // The message is stored in the status structure as an sbyte array so the
                    // callback receiver reads it from the same object.
                    status.Msg = DralaRaLab.BLL.Helper.StringHelper.StringToSByteArr(DTO.Core.DTOTools.GTR("机型不匹配，不允许升级"), 0);
                    CallbackRegisteredFunction(CallbackID.SYS_UPGRADE, status);
                    break;
                }
                else
                {
                    if (1 == status.Status) //文件操作执行成功
                        nRet1 = 0;
                    break;
                }
                time = DateTime.Now;
            }

            time = DateTime.Now;
            // The timeout is judged by the clock after the loop. A break close to the deadline can
            // therefore still log the timeout, but a seen status 1 still yields 0 through the
            // check below.
            if (time.Ticks >= ticks)
            {
                MLog.PrintMsg(M_PRINT_TYPE.ERR, string.Format(DTO.Core.DTOTools.GTR("升级过程发生了超时，状态({0})，进度({1})"),
                    status.Status, status.Progress));
                nResult = -1;
            }

            if (nRet1 == 0)
                nResult = 0;

            return new Tuple<Int32, Int32>(nResult, (Int32)status.Status);
        }

        /// <summary>
        /// objParameter is the local file path to write. The controller must not be busy (status
        /// 100 gives -2). A backup is started and waited for, and the resulting file is then
        /// downloaded over FTP. A failed download also returns -2.
        /// </summary>
        int BackupSysConfigure(object objParameter)
        {
            if (objParameter == null)
                return -1;

            // 获取指定工程节点的本地数据服务接口
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
            {
                return -1;
            }

            int nResult = -1;
            // 读取控制器配置状态，控制器处于“忙碌”的情况下不允许进行操作
            int u16Status = 0;
            nResult = dataSvrManage.MCheckBackupStatus(ref u16Status);
            if (nResult != 0)
                return nResult;
            else if (u16Status == 100)
            {
                MLog.PrintMsg(MelraLia.M_PRINT_TYPE.LOGA, DTO.Core.DTOTools.GTR("系统忙碌中"));
                return -2;
            }

            nResult = dataSvrManage.MStartupBackupConfigure();
            if (nResult != 0)
                return nResult;

            // The file is fetched only after the controller reports the backup finished, so a
            // nonzero status stops here.
            nResult = Wait4ConfigFileOperationFinish(dataSvrManage);
            if (nResult != 0)
                return nResult;

            RobotController robotController = RobotController.GetControllerItemOnPath(GetPathCode());
            if (robotController == null)
                return -1;

            String ip = robotController.GetCurIpAddr();
            // The static GetFtpPort(path) overload is used here. The other transfers call the
            // instance overload on the controller node.
            Int32 ftpPort = RobotController.GetFtpPort(GetPathCode());
            MFtpClient ftp = new MFtpClient();

            // LogOff is called even when logon fails, before returning -1.
            if (ftp.LogOn(ip, ftpPort, "robot", "<ftp-password>") == false)
            {
                ftp.LogOff();
                return -1;
            }

            String  strFile = (String) objParameter;
            if (ftp.GetFile(StrDirExchange + StrCfgFileName, strFile) == false)
            {
                ftp.LogOff();
                return -2;
            }

            ftp.LogOff();
            return 0;
        }

        /// <summary>
        /// Uploads a local configuration file to the controller and starts loading it, passing
        /// IsConfigLoadNew to MStartupLoadConfigure. The result is the status wait's result. The
        /// file is uploaded before the busy check, so a busy controller returns -2 with the file
        /// already on it.
        /// </summary>
        int UploadSysConfigure(object objParameters)
        {
            if (objParameters == null)
                return -1;

            String strFile = (String)objParameters;

            if (System.IO.File.Exists(strFile) == false)
                return -1;

            // 获取指定工程节点的本地数据服务接口
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
            {
                return -1;
            }

            RobotController robotController = RobotController.GetControllerItemOnPath(GetPathCode());
            if (robotController == null)
                return -1;

            String ip = robotController.GetCurIpAddr();
            Int32 ftpPort = robotController.GetFtpPort();

            MFtpClient ftp = new MFtpClient();
            // Up to three attempts, each a fresh logon plus upload with a 200 ms pause after a
            // failure. After three failures the result is -1.
            int nFlag = 0;
            // 将文件下载到控制器指定的位置
            while (nFlag < 3)
            {
                if (ftp.LogOn(ip, ftpPort, "robot", "<ftp-password>") == false)
                {
                    ftp.LogOff();
                    Thread.Sleep(200);
                }
                else if (ftp.PutFile(StrDirExchange + StrCfgFileName, strFile) == false)
                {
                    ftp.LogOff();
                    Thread.Sleep(200);
                }
                else
                {
                    ftp.LogOff();
                    break;
                }

                ++nFlag;
            }

            if (nFlag >= 3)
                return -1;

            // 读取控制器配置状态，控制器处于“忙碌”的情况下不允许进行操作
            int u16Status = 0;
            int nResult = -1;
            nResult = dataSvrManage.MCheckBackupStatus(ref u16Status);
            if (nResult != 0)
                return nResult;
            else if (u16Status == 100)
                return -2;

            // IsConfigLoadNew is a static field, so every instance starts loads with the same
            // scheme.
            nResult = dataSvrManage.MStartupLoadConfigure(IsConfigLoadNew);
            if (nResult != 0)
                return nResult;

            return Wait4ConfigFileOperationFinish(dataSvrManage);
        }

        /// <summary>
        /// Synchronous upgrade used by Command. The remote temp folder is recreated, the package is
        /// uploaded, and the upgrade starts without the force flag. The codes are -1 for bad input
        /// or missing nodes, -2 for failed logon, -3 for failed upload, or the wait result.
        /// </summary>
        int SystemUpgrade(object objParameters)
        {
            if (objParameters == null)
                return -1;

            String strFile = (String)objParameters;

            if (System.IO.File.Exists(strFile) == false)
                return -1;

            // 获取指定工程节点的本地数据服务接口
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
            {
                return -1;
            }

            // The results of the delete and create calls are not checked, so the upload decides
            // whether the folder is usable.
            dataSvrManage.MDelDir("/media/sdcard1/tmp_update/");
            dataSvrManage.MCreateDir("/media/sdcard1/tmp_update/");

            RobotController robotController = RobotController.GetControllerItemOnPath(GetPathCode());
            if (robotController == null)
                return -1;

            String ip = robotController.GetCurIpAddr();
            Int32 ftpPort = robotController.GetFtpPort();

            MFtpClient ftp = new MFtpClient();
            if (ftp.LogOn(ip, ftpPort, "robot", "<ftp-password>") == false)
            {
                ftp.LogOff();
                return -2;
            }

            // 将文件下载到控制器指定的位置
            bool bDownload = ftp.PutFile(StrDirUpdate + StrSysUpdFileName, strFile);
            if (bDownload == false)
            {
                ftp.LogOff();
                return -3;
            }

            ftp.LogOff();


            // The package must be fully uploaded and the FTP session closed before the upgrade is
            // started.
            int nResult = dataSvrManage.MStartupSystemUpgrade(false);
            if (nResult != 0)
                return nResult;

            return Wait4UpgradeFinish(dataSvrManage).Item1;
        }

        /// <summary>
        /// Upgrade used by XqtAsyncCommand. It returns (success, translated message) instead of a
        /// code. objParameters must be a List&lt;string&gt; holding [local path, flag]; a flag that
        /// parses to 1 requests the forced mode.
        /// </summary>
        System.Tuple<bool, string> SystemUpgradeV1(object objParameters)
        {
            if (objParameters == null)
            {
                return (new Tuple<bool, string>(false, DTO.Core.DTOTools.GTR("升级参数对象为空")));
            }

            List<string> paras = new List<string>();
            paras.Clear();
            // The `as` cast yields null for any other type, and the Count check then throws
            // NullReferenceException.
            paras = objParameters as List<string>;
            if (paras.Count != 2)
            {
                return (new Tuple<bool, string>(false, DTO.Core.DTOTools.GTR("升级参数异常")));
            }

            String strFile = paras[0];
            // Convert.ToInt32 throws FormatException for non-numeric text. "1" gives true and any
            // other number false.
            bool bForceSafe = (Convert.ToInt32(paras[1]) == 1) ? true : false;

            if (System.IO.File.Exists(strFile) == false)
            {
                return (new Tuple<bool, string>(false, DTO.Core.DTOTools.GTR("指定的本地升级文件不存在，升级失败")));
            }

            // 获取指定工程节点的本地数据服务接口
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
            {
                return (new Tuple<bool, string>(false, DTO.Core.DTOTools.GTR("未能获取本地数据服务模块，升级失败")));
            }

            dataSvrManage.MDelDir("/media/sdcard1/tmp_update/");
            dataSvrManage.MCreateDir("/media/sdcard1/tmp_update/");

            RobotController robotController = RobotController.GetControllerItemOnPath(GetPathCode());
            if (robotController == null)
            {
                return (new Tuple<bool, string>(false, DTO.Core.DTOTools.GTR("未能获取控制器对应的数据节点，升级失败")));
            }

            String ip = robotController.GetCurIpAddr();
            Int32 ftpPort = robotController.GetFtpPort();

            MFtpClient ftp = new MFtpClient();
            if (ftp.LogOn(ip, ftpPort, "robot", "<ftp-password>") == false)
            {
                ftp.LogOff();
                return (new Tuple<bool, string>(false, DTO.Core.DTOTools.GTR("未能登录FTP，升级失败")));
            }

            // 将文件下载到控制器指定的位置
            bool bDownload = ftp.PutFile(StrDirUpdate + StrSysUpdFileName, strFile);
            if (bDownload == false)
            {
                ftp.LogOff();
                return (new Tuple<bool, string>(false, DTO.Core.DTOTools.GTR("上传升级文件失败")));
            }

            ftp.LogOff();

            int nRtn = dataSvrManage.MStartupSystemUpgrade(bForceSafe);
            if (nRtn != 0)
            {
                return (new Tuple<bool, string>(false, DTO.Core.DTOTools.GTR("启动升级命令下发失败，升级过程未启动")));
            }

            System.Tuple<Int32, Int32> upgradeRst = Wait4UpgradeFinish(dataSvrManage);
            // Item1 0 means status 1 was seen. Any other final status gives an error message that
            // includes it, with 18 mapped to the model-mismatch text.
            if (upgradeRst.Item1 == 0)
            {
                return (new Tuple<bool, string>(true, DTO.Core.DTOTools.GTR("升级结束")));
            }
            else if (upgradeRst.Item2 != 1)
            {
                string strErrInfor = DTO.Core.DTOTools.GTR("升级过程出错({0})").Replace("{0}", upgradeRst.Item2.ToString());
                if (upgradeRst.Item2 == 18)
                    strErrInfor = DTO.Core.DTOTools.GTR("系统升级：机型不匹配，不允许升级");
                return (new Tuple<bool, string>(false, strErrInfor));
            }
            else
                return (new Tuple<bool, string>(false, DTO.Core.DTOTools.GTR("升级工程中，通讯异常")));
        }

        /// <summary>
        /// Polls the default-value mark after a factory reset is requested. 1 or 2 means still
        /// running, and 0 means done. Any other value is polled again after 200 ms. On timeout or
        /// repeated read failure it returns the last status or read code.
        /// </summary>
        private int Wait4FinishRestore(MelraLia.DataSerManage dataSvrManage)
        {
            int u16Status = 0;
            int nResult = -1;
            // At most 299 polls of 200 ms each, about one minute. Failed reads use up polls
            // without sleeping.
            int flag = 0;

            // 记录获取标志错误的次数
            int nErrCntCont = 0;
            // nErrCntCont is never reset, so the third failed read over the whole wait ends it,
            // even with good reads in between.
            while ((++flag) < 300)
            {
                u16Status = 0;
                int nRead = dataSvrManage.MReadDefValueMark(ref u16Status);
                if (nRead != 0)
                {
                    if ((++nErrCntCont) < 3)
                    {
                        continue;
                    }
                    else
                    {
                        u16Status = nRead;
                        break;
                    }
                }

                if ((2 == u16Status) || (1 == u16Status)) //saveflag == 2 or 1 设备正在运行
                {
                    Thread.Sleep(200);
                    continue;
                }
                else if (u16Status == 0) // 设备已经进入等待状态
                {
                    nResult = 0;    // 设备恢复已经成功，跳出去等待设备重启
                    break;
                }
                else
                {
                    Thread.Sleep(200);
                    continue;
                }
            }

            if (nResult == 0)
                return 0;
            else
                return u16Status;
        }

        /// <summary>
        /// Starts a factory reset and waits for it. It refuses with -2 while the file-save flag is
        /// in 1..UPDATE_CTRL_MARK or the default-value mark is 1 or 2. For example, a save flag of
        /// 5 returns -2 before anything is written.
        /// </summary>
        int RestoreFactorySetting()
        {
            // 获取指定工程节点的本地数据服务接口
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
            {
                return -1;
            }

            // Check file save in control status
            int saveflag = 0;
            int nResult = dataSvrManage.MReadFileSaveFlag(ref saveflag);
            if (nResult != 0)
                return nResult;
            if (saveflag >= 1 && saveflag <= UPDATE_CTRL_MARK)
                return -2;

            // 检查保存状态
            nResult = dataSvrManage.MReadDefValueMark(ref saveflag);
            // saveflag is reused: it now holds the default-value mark, not the file-save flag.
            if (nResult != 0)
                return nResult;

            if ((1 == saveflag) || (2 == saveflag))
                return -2;

            // 切换到恢复出厂值模式
            nResult = dataSvrManage.MWriteDefValueMark(1);
            // Writing mark 1 starts the reset. Wait4FinishRestore then watches the same mark
            // return to 0.
            if (nResult != 0)
                return nResult;

            return Wait4FinishRestore(dataSvrManage);
        }

        /// <summary>
        /// Polls the SD-card format status once a second. 1 means formatting, 11 means done, and
        /// any other value is returned as an error. Because the controller reports no percentage,
        /// progress is estimated and sent through the SD_CARD_FORMAT callback.
        /// </summary>
        int Wait4FinishSdFormat(MelraLia.DataSerManage dataSvrManage)
        {
            double percent = 0;
            int sdstate = 9;
            int nResult = 0;
            double duration = 55;      // 55s
            double itemp = 1000;          // 1000ms
            // 55 s divided by 1000 ms gives num = 55 steps, so each poll adds 100 / 55 ≈ 1.82
            // percent.
            double num = (double)duration * 1000 / itemp;
            double onepercent = (double)(100 / num);

            // 连续计数
            int nFlag = 0;
            M_SysMaintenanceInfo info = new M_SysMaintenanceInfo();
            // Up to 199 polls of about 1 s each. If the format is still in state 1 at the end, -1
            // is returned.
            while ((++nFlag) < 200)
            {
                nResult = dataSvrManage.MReadSDFormatStatus(ref sdstate);
                if (nResult == 0)
                {
                    if (sdstate == 1)
                    {
                        // Progress grows only while below 95. After 52 steps it is 94.55, and the
                        // 53rd step takes it to 96.36, sent as 96. It then holds at 96 until
                        // status 11 sends 100.
                        if (percent < 95)
                        {
                            percent += onepercent;
                            info.Progress = Convert.ToInt16(percent);
                            CallbackRegisteredFunction(CallbackID.SD_CARD_FORMAT, info);
                        }
                        Thread.Sleep(1000);
                        continue;
                    }
                    else if (sdstate == 11)
                    {
                        info.Progress = 100;
                        CallbackRegisteredFunction(CallbackID.SD_CARD_FORMAT, info);
                        break;
                    }
                    else
                        return sdstate;
                }
                else
                    return nResult;
            }

            // Still formatting after the poll limit counts as a timeout with -1.
            if (sdstate == 1)
                return -1;

            return nResult;
        }

        /// <summary>
        /// Formats the controller's SD card. It returns -2 when the fourth module communication
        /// state is 0. Otherwise it sends command 1 and waits, then sends command 0 whether the
        /// wait succeeded or not.
        /// </summary>
        int FormatSdCard()
        {
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
            {
                return -1;
            }

            ushort[] m_commState = MController.GetInstance().GetModuleCommState();
            if (m_commState[3] == 0)
                return -2;

            int nResult = dataSvrManage.MWriteSDFormatCmd(1);
            if (nResult != 0)
                return nResult;
            // 等待执行完成

            nResult = Wait4FinishSdFormat(dataSvrManage);
            if (nResult != 0)
            {
                // The command is reset to 0 on failure as well, but the wait's error code is what
                // gets returned.
                dataSvrManage.MWriteSDFormatCmd(0);
                return nResult;
            }

            nResult = dataSvrManage.MWriteSDFormatCmd(0);
            if (nResult != 0)
                return nResult;

            return 0;
        }

        int EnableDisableSystemDiagnose(object objParameter)
        {
            var dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
            {
                return -1;
            }

            // The cast requires an M_DiagnoseConfig, and the new value is kept in the field even
            // if the write fails.
            _diagnoseConfig = (MelraLia.M_DiagnoseConfig)objParameter;
            return dataSvrManage.MWriteSystemDiagnoseConfig(_diagnoseConfig);
        }

        int ExportSystemDiagnoseResult(object objParameter)
        {
            var dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSvrManage == null)
            {
                return -1;
            }

            // The export configuration is kept and sent. Its progress is read through
            // Refresh(SYSTEM_DIAGNOSE_EXPORT_PROGRESS).
            _exportConfig = (MelraLia.M_DiagnoseExportConfig)objParameter;
            return dataSvrManage.MWriteSystemDiagnoseExportConfig(_exportConfig);
        }

        /// <summary>
        /// Saves the cached labels as indented JSON to the controller node's LabelsFilePath() on
        /// the local disk. The data service is not used. Any exception gives -1.
        /// </summary>
        int WriteLabelFile(MelraLia.DataSerManage dataSvrManage)
        {

            try
            {

                RobotController robotController = RobotController.GetControllerItemOnPath(GetPathCode());
                if (robotController == null)
                    return -1;

                string content = Newtonsoft.Json.JsonConvert.SerializeObject(this._udfLabels, Newtonsoft.Json.Formatting.Indented);
                // JsonConvert writes "null" for a null object, so the length check only rejects
                // empty output.
                if (content.Length <= 0)
                    return -1;

                string labelsfilePath = robotController.LabelsFilePath();
                // FileHelper.Create is called on the path before WriteAllText replaces the file's
                // whole content.
                DralaRaLab.BLL.Helper.FileHelper.Create(labelsfilePath);
                System.IO.File.WriteAllText(labelsfilePath, content);
            }
            catch (Exception)
            {

                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Loads the labels from the controller node's JSON file. A missing file clears the cached
        /// labels and counts as success. A blank file returns -1 and keeps the current labels.
        /// </summary>
        int ReadAndExtractLabels(MelraLia.DataSerManage dataSvrManage) {
            RobotController robotController = RobotController.GetControllerItemOnPath(GetPathCode());
            if (robotController == null)
                return -1;

            string filePath = robotController.LabelsFilePath();
            if (!System.IO.File.Exists(filePath)) {
                this.ClearLabelsData();
                return (int)M_RETURN_CODE.SUCC;
            }
            // EncodingType.GetType picks the encoding used to read the file.
            System.Text.Encoding encoding = DralaRaLab.BLL.Helper.EncodingType.GetType(filePath);
            var json = System.IO.File.ReadAllText(filePath, encoding);
            if (string.IsNullOrWhiteSpace(json)) {
                return -1;
            }
            // The deserialized object replaces the cache outright, with no merge with what was
            // there.
            this._udfLabels = Newtonsoft.Json.JsonConvert.DeserializeObject<AllLabelCollects>(json);
            return (int)M_RETURN_CODE.SUCC;
        }

        /// <summary>
        /// Empties all five label groups in place and zeroes their counts, creating the container
        /// first if it is null.
        /// </summary>
        void ClearLabelsData() {
            if (this._udfLabels == null)
                this._udfLabels = new AllLabelCollects();
            this._udfLabels.InputBitLabels.LabelsArray.Clear();
            this._udfLabels.InputBitLabels.nNumberOfLabels = 0;
            this._udfLabels.InputByteLabels.LabelsArray.Clear();
            this._udfLabels.InputByteLabels.nNumberOfLabels = 0;
            this._udfLabels.InputWordLabels.LabelsArray.Clear();
            this._udfLabels.InputWordLabels.nNumberOfLabels = 0;
            this._udfLabels.AdLabels.LabelsArray.Clear();
            this._udfLabels.AdLabels.nNumberOfLabels = 0;
            this._udfLabels.DaLabels.LabelsArray.Clear();
            this._udfLabels.DaLabels.nNumberOfLabels = 0;
        }

        /// <summary>
        /// Runs one queued command with the same helpers as Command, then fires the matching
        /// completion callback with the result. Upgrade uses SystemUpgradeV1 and passes its tuple
        /// to the callback. PING sends no payload, since the text is read through
        /// GetData(PING_ACK). A null ping parameter or an unknown command fires no callback and
        /// returns 0.
        /// </summary>
        public override int XqtAsyncCommand(CommandInfo cmd)
        {
            int ret = 0;
            switch ((CommandType)cmd.CommandId)
            {
                case CommandType.PING:
                    if (cmd.Parameter == null)
                        break;
                    ret = XqtCmdPing((string)cmd.Parameter);
                    CallbackRegisteredFunction(CallbackID.PING_ACK, null);
                    break;

                case CommandType.BACKUP_CONFIGURE:
                    ret = this.BackupSysConfigure(cmd.Parameter);
                    this.CallbackRegisteredFunction(CallbackID.BACKUP_FINISH, ret);
                    break;

                case CommandType.LOAD_CONFIGURE:
                    ret = this.UploadSysConfigure(cmd.Parameter);
                    this.CallbackRegisteredFunction(CallbackID.LOAD_CFG_FINISH, ret);
                    break;

                case CommandType.SYSTEM_UPGRADE:
                    Tuple<bool, string> retTuple = this.SystemUpgradeV1(cmd.Parameter);
                    // The tuple is folded into 0 or -1 for the return value, while the callback
                    // receives the full (success, message) pair.
                    ret = (retTuple.Item1 == true) ? 0 : -1;
                    this.CallbackRegisteredFunction(CallbackID.SYS_UPGRADE_FINISH, retTuple);
                    break;

                case CommandType.RESTORE_FACTORY_SETTING:
                    ret = RestoreFactorySetting();
                    CallbackRegisteredFunction(CallbackID.RESTORE, ret);
                    break;

                case CommandType.FORMAT_SD_CARD:
                    ret = FormatSdCard();
                    CallbackRegisteredFunction(CallbackID.SD_CARDFORMAT_FINISH, ret);
                    break;

                case CommandType.SYNC_WILDCARD_INFO:
                    ret = this.SyncWildcardInformation(cmd.Parameter);
                    this.CallbackRegisteredFunction(CallbackID.WILDCARD_FINISH, ret);
                    break;

                default:
                    break;
            }
            return ret;
        }

        private void FuncWorkThrd()
        {
            // The flag is checked once per round, so a stop takes effect only after the current
            // ProcessAsyncCommands call and the 200 ms sleep.
            while (_bWorkThrdRun)
            {
                ProcessAsyncCommands();
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Stops the worker thread when the node is torn down.
        /// </summary>
        public override void UnInitialize()
        {
            StopWorkThread();
        }

        //停止后台线程函数
        private void StopWorkThread()
        {
            if (_thrdWorkThread == null)
                return;

            // 在些阻塞
            _bWorkThrdRun = false;
            // The 100 ms wait plus up to five 100 ms checks give the worker about 600 ms to see
            // the cleared flag. A worker still busy after that, such as one inside a 20-minute
            // upgrade wait, is aborted.
            Thread.Sleep(100);
            for (int i = 0; i < 5; i++)
            {
                if (_thrdWorkThread.IsAlive == false)
                {
                    break;
                }
                Thread.Sleep(100);
            }

            if (_thrdWorkThread.IsAlive)
            {
                _thrdWorkThread.Abort();
            }
        }

        /// <summary>
        /// This node always asks for permission level 1.
        /// </summary>
        public override uint RequestPermission()
        {
            return 1;
        }

        /// <summary>
        /// Hands the popup dialog to the base class. It is reached through
        /// SetData(SET_BASE_POPUP_DLG_SERVICE).
        /// </summary>
        private void SetBasePopupMsgDlg(IPopupMsgDlg instance)
        {
            SetPopupMsgDlg(instance);
        }

        /// <summary>
        /// Downloads the two match-log files from the controller's wildcardRemovePath into the
        /// local directory given as objParameter. It returns -1 for a missing controller node or
        /// failed logon, -2 if the folder cannot be entered, and -3 if the download fails.
        /// </summary>
        int SyncWildcardInformation(object objParameter) {
            RobotController robotController = RobotController.GetControllerItemOnPath(GetPathCode());
            if (robotController == null)
                return -1;

            String ip = robotController.GetCurIpAddr();
            Int32 ftpPort = robotController.GetFtpPort();
            MFtpClient ftp = new MFtpClient();

            if (!ftp.LogOn(ip, ftpPort, "robot", "<ftp-password>")) {
                ftp.LogOff();
                return -1;
            }

            if (!ftp.Cd(wildcardRemovePath)) {
                ftp.LogOff();
                return -2;
            }

            // A parameter that is not a string throws InvalidCastException here, after logon, so
            // the session is not closed on that path.
            string strFile = (String)objParameter;
            if (!ftp.GetFiles(strFile, this.wildcardFileNames)) {
                ftp.LogOff();
                return -3;
            }
            ftp.LogOff();
            return 0;
        }
    }
}
