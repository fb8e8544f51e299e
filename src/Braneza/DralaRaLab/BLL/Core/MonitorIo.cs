/*
 * Keeps a cached picture of a robot controller's I/O for a monitoring page and sends the
 * operator's actions back to it. A System.Timers timer, started in the constructor with a 600 ms
 * interval, polls the controller through the data service for this node's path. Each poll reads
 * only the I/O area named by _curSelIoNodeType, then system I/O, the analog pages and any EtherCAT
 * analog channels, into byte buffers and state arrays. GetData returns slices of those caches and
 * restarts the timer, and six successful polls with no GetData in between stop it again. SetData
 * stores windows, the selected area, force settings or AO values, and most IDs then pass to Write,
 * which sends forces, toggles and comments to the controller.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using System;
using Braneza.DralaRaLab.BLL.Update;
using System.Timers;
using Timer = System.Timers.Timer;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;
using MelraLia;
using MInoBoxDataService;
using System.Threading.Tasks;
using M_DIOCOMMENTS = MelraLia.M_DIOCOMMENTS;
using M_DA_STATE = MelraLia.M_DA_STATE;
using M_EcatAdDaState = MelraLia.M_EcatAdDaState;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// IO监控
    /// </summary>
    public class MonitorIo : DralaRaDataItemBase
    {
        /// <summary>
        /// 无数据请求时的最大刷新次数，超过后停止刷新
        /// </summary>
        private const int MAX_REDUNDANCY_REFRESH_COUNT = 6;

        #region 数据成员

        // 系统输入
        private ulong _u64Di = 0;

        // 系统输出
        private ulong _u64Do = 0;

        #region 数据成员

        /// <summary>
        /// Filled by the two MReadDAPageValue calls, which use starting values 0 and 8 on this
        /// 16-entry array. GetData returns entries by index for AO_STATUS. SetData with AO_STATUS
        /// can also replace an entry with the caller's own object.
        /// </summary>
        private MelraLia.M_DA_STATE[] _aoStatus;        // AO值
        /// <summary>
        /// Analog input counterpart of _aoStatus. The timer fills it with MReadADPageValue at 0 and
        /// 8, and GetData reads it for AI_STATUS. No write path touches it.
        /// </summary>
        private MelraLia.M_DA_STATE[] _aiStatus;
        /// <summary>
        /// Holds one entry per digital input bit. SetData with DIGITAL_IN_DATA stores the caller's
        /// value here, and ForceDigitalInput reads it. A value of 1 sets the low-force bit and
        /// clears the high-force bit. A value of 2 does the reverse. Any other value clears both
        /// bits. After a successful force, ForceDigitalInput sets the entry to 3.
        /// </summary>
        private int[] _arrayDIForceConfig;  // IN按钮配置：1-强制为0, 2-强制为1
        /// <summary>
        /// Indexed by slot, not by controller channel id. SetData stores an entry at channel id
        /// minus EcatADStart, and each EtherCAT DA read refills the whole array by ref. GetData
        /// with ECAT_AO_STATUS treats its index as a slot in this array.
        /// </summary>
        private MelraLia.M_EcatAdDaState[] _ecatOutStatus;    // AO值
        private MelraLia.M_EcatAdDaState[] _ecatInStatus;
        /// <summary>
        /// Channel counts as reported by the last EtherCATADDAStateRead for each direction. GetData
        /// returns them as they stand, and they stay 0 until a controller with an EtherCAT object
        /// answers a read.
        /// </summary>
        private short _ecatOutChannelNum = 0;
        private short _ecatInChannelNum = 0;
        /// <summary>
        /// Sizes all four analog arrays. It is also the upper bound for AO indices and for system
        /// I/O bit numbers in Write, so valid values run from 0 to 15.
        /// </summary>
        private const int M_MAX_DA_NUM = 16;
        /// <summary>
        /// Offset between the controller's EtherCAT channel ids and the slots of _ecatOutStatus,
        /// applied only in the ECAT_AO_STATUS branch of SetData.
        /// </summary>
        private const int EcatADStart = 64;
        private const int EcatADEnd = 80;
        /// <summary>
        /// Read and written as one whole struct by ReadIoComments and WriteIoComments. SetData
        /// edits single strings in place and GetData reads single strings by index.
        /// </summary>
        private M_DIOCOMMENTS _stDioComments;
        /// <summary>
        /// Bitmask with bit n for system input n, refreshed by MReadSysIoData on every successful
        /// poll. Write tests one bit of it to choose the force value for SYS_INPUT, and GetData
        /// returns the whole mask. _u16SysDo plays the same role for outputs.
        /// </summary>
        private ushort _u16SysDi = 0;
        private ushort _u16SysDo = 0;

        // I/O基础数据 
        private readonly int DigitalDiNum = BusMemoryArea.DigitalIoEndBitAddr - BusMemoryArea.DigitalIoStartBitAddr + 1;

        /// <summary>
        /// Chooses which single I/O area ReadIoStatus polls. Only SetData with CUR_BUSIO_NODE
        /// changes it, and it does so under _lockIoData. Buffers for the other areas keep whatever
        /// the last poll of their page left in them.
        /// </summary>
        private IoTypesNodeType _curSelIoNodeType = IoTypesNodeType.StdInBit;   // 当前页IO类型

        // 数字量输入状态
        private ushort _digitalInStsStartAddr = 0;
        /// <summary>
        /// Each start/length pair describes the window the page shows. The start is a byte index
        /// into the area's buffer, and the length is a byte count. The controller address of a byte
        /// is that index plus the area's start byte address. SetData sets the pair, GetData reports
        /// it, and the readers skip the poll when the length exceeds the buffer.
        /// </summary>
        private ushort _digitalInStsAddrLength = 0;
        /// <summary>
        /// Indexed by byte offset within the digital area. ReadInputOutputStatus fills only the
        /// window bytes, and GetData with DIGITAL_IN_DATA copies the window back out.
        /// </summary>
        private byte[] _digitalInStsBuf;
        // 数字量输入高强制状态
        private byte[] _digitalInFrcHiBuf;

        // 数字量输入低强制状态
        private byte[] _digitalInFrcLwBuf;

        // 数字量输出状态
        private ushort _digitalOutStsStartAddr = 0;
        private ushort _digitalOutStsAddrLength = 0;
        private byte[] _digitalOutStsBuf;

        // 现场总线输入监控
        private ushort _fieldbusInStsStartAddr = 0;
        private ushort _fieldbusInStsAddrLength = 0;
        private byte[] _fieldbusInStsBuf;

        // 现场总线输出监控
        private ushort _fieldbusOutStsStartAddr = 0;
        private ushort _fieldbusOutStsAddrLength = 0;
        private byte[] _fieldbusOutStsBuf;

        // 内存输入(虚拟IO)监控
        private ushort _memoryInStsStartAddr = 0;
        private ushort _memoryInStsAddrLength = 0;
        private byte[] _memoryInStsBuf;

        // 内存输出(虚拟IO)监控
        private ushort _memoryOutStsStartAddr = 0;
        private ushort _memoryOutStsAddrLength = 0;
        private byte[] _memoryOutStsBuf;

        // 现场总线主站输入监控
        private ushort _fieldbusMasterInStsStartAddr = 0;
        private ushort _fieldbusMasterInStsAddrLength = 0;
        private byte[] _fieldbusMasterInStsBuf;

        // 现场总线主站输出监控
        private ushort _fieldbusMasterOutStsStartAddr = 0;
        /// <summary>
        /// Same window scheme as the other areas, using FieldBusMasterIoStartByteAddr as the zone
        /// offset.
        /// </summary>
        private ushort _fieldbusMasterOutStsAddrLength = 0;
        private byte[] _fieldbusMasterOutStsBuf;

        // 获取输出点控制权：1-可控制，0-不可控制
        private byte[] _bitOutCtrlAuthorityBuf;

        /// <summary>
        /// Every chunked read asks the controller for at most this many bytes. A window of 20 bytes
        /// therefore becomes reads of 8, 8 and then 4 bytes.
        /// </summary>
        private const int BYTE_NUM_IN_PACKAGE = 8;          // 8个字节一组

        // io界面刷新定时器
        private Timer _timer;                   // 用于周期刷新数据
        /// <summary>
        /// Starts true. The constructor's EnableRefresh sets it false, and DisableRefresh uses it
        /// to skip a second Stop. It is written only while _syncObjectTimer is held.
        /// </summary>
        private bool _bTimerStoped = true;      // 用于标识定时器的停止/暂停
        /// <summary>
        /// Because AutoReset is true, Elapsed can fire again on another pool thread while a slow
        /// poll is still running. TimerOnElapsed returns at once while this flag is set, so polls
        /// do not overlap.
        /// </summary>
        private bool _bInTimerProc = false;     // 用于标识读数据线程是否正在运行
        /// <summary>
        /// Held around the start/length fields, the selected area, the force table and the one-byte
        /// snapshots that the Force methods take of the caches.
        /// </summary>
        private readonly SyncObject _lockIoData = null;          // 用于读写I/O数据时的资源锁
        private readonly SyncObject _syncObjectTimer = null;     // 用于创建/释放timer
        /// <summary>
        /// Guards _i32RefreshCount, which the timer thread increments and GetData resets.
        /// </summary>
        private readonly SyncObject _syncObjectPvCount = null;   // 用于控制刷新次数

        /// <summary>
        /// Counts successful polls since the last GetData. It reaches MAX_REDUNDANCY_REFRESH_COUNT
        /// after six of them, and that stops the timer.
        /// </summary>
        private int _i32RefreshCount = 0;       // IO刷新次数

        /// <summary>
        /// Scratch buffer shared by every chunked read and force read. Each controller call fills
        /// it, and the code copies it into the target buffer before the next call refills it.
        /// </summary>
        private byte[] _readBuf = new byte[BYTE_NUM_IN_PACKAGE]; // 读取IO时缓存

        /// <summary>
        /// The AO value that Write sends with each MWriteDAIndexValue call. SetData with AO_STATUS
        /// sets it to the caller's object, or to null when no data is given.
        /// </summary>
        private M_DA_STATE _setAoState = null;    // 设置的AO状态
        #endregion

        #endregion

        #region 构造/析构函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strPathCode"></param>
        /// <param name="strLocalCode"></param>
        public MonitorIo(string strPathCode, string strLocalCode) : base(strPathCode, strLocalCode)
        {
            // 数据初始化
            _aoStatus = new M_DA_STATE[M_MAX_DA_NUM];
            _aiStatus = new M_DA_STATE[M_MAX_DA_NUM];
            _ecatOutStatus = new M_EcatAdDaState[M_MAX_DA_NUM];
            _ecatInStatus = new M_EcatAdDaState[M_MAX_DA_NUM];
            _arrayDIForceConfig = new int[DigitalDiNum];
            _ecatOutChannelNum = 0;
            _ecatInChannelNum = 0;
            // Gives every analog slot an object before the first poll, so GetData never hands out
            // a null entry. The controller reads then receive these arrays by ref.
            for (int i = 0; i < M_MAX_DA_NUM; i++)
            {
                _aoStatus[i] = new M_DA_STATE();
                _aiStatus[i] = new M_DA_STATE();
                _ecatOutStatus[i] = new M_EcatAdDaState();
                _ecatInStatus[i] = new M_EcatAdDaState();
            }

            // The value -1 matches neither 1 nor 2. A ForceDigitalInput call that comes before any
            // SetData for that bit therefore clears both force bits.
            for (int i = 0; i < DigitalDiNum; i++)
            {
                _arrayDIForceConfig[i] = -1;
            }
            
            _stDioComments = new M_DIOCOMMENTS();

            // 定时器初始化
            _timer = new System.Timers.Timer();//初始化Timer类的新实例，用于周期刷新IO数据
            // With AutoReset true the handler runs every 600 ms on a pool thread until Stop is
            // called. Enabled stays false here, so nothing fires before EnableRefresh runs at the
            // end of the constructor.
            _timer.Elapsed += TimerOnElapsed;
            _timer.AutoReset = true; //获取Timer是否每隔指定间隔多次或只执行一次
            _timer.Interval = 600;
            _timer.Enabled = false;

            // These must exist before EnableRefresh at the end of the constructor, which locks
            // _syncObjectTimer and starts the ticks that use the other two locks.
            _lockIoData = new SyncObject();
            _syncObjectTimer = new SyncObject();
            _syncObjectPvCount = new SyncObject();

            // Each area buffer is sized by its area's byte length from BusMemoryArea and indexed
            // by byte offset within that area. Readers and GetData skip any index past the end
            // instead of growing the buffer.
            _digitalInStsBuf = new byte[BusMemoryArea.DigitalIoByteLen];
            _digitalInFrcHiBuf = new byte[BusMemoryArea.DigitalIoByteLen];
            _digitalInFrcLwBuf = new byte[BusMemoryArea.DigitalIoByteLen];
            _digitalOutStsBuf = new byte[BusMemoryArea.DigitalIoByteLen];
            _fieldbusInStsBuf = new byte[BusMemoryArea.FieldBusIoByteLen];
            _fieldbusOutStsBuf = new byte[BusMemoryArea.FieldBusIoByteLen];
            _memoryInStsBuf = new byte[BusMemoryArea.MemoryIoByteLen];
            _memoryOutStsBuf = new byte[BusMemoryArea.MemoryIoByteLen];
            _fieldbusMasterInStsBuf = new byte[BusMemoryArea.FieldBusMasterIoByteLen];
            _fieldbusMasterOutStsBuf = new byte[BusMemoryArea.FieldBusMasterIoByteLen];
            // Unlike the area buffers, this buffer is indexed by absolute byte address, which is
            // the area's start byte plus the offset. Its size is the byte holding the last memory
            // I/O bit plus one. ReadOutBitsCtrlAuthority skips bytes that fall past it.
            _bitOutCtrlAuthorityBuf = new byte[BusMemoryArea.MemoryIoEndBitAddr / MemoryLength.Byte.GetHashCode() + 1];

            // 启动刷新定时器
            EnableRefresh();
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~MonitorIo()
        {
            // Releases the timer when the garbage collector finalizes the object. Until then the
            // timer keeps polling whenever it is enabled.
            _timer.Dispose();
        }
        #endregion

        /// <summary>
        /// IO监控节点创建器
        /// </summary>
        public static DralaRaDataItemBase MonitorIoCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            // Factory with the creator signature the node registry expects. objExParameter is
            // ignored, and every call builds a new monitor whose timer is already running.
            return new MonitorIo(strPathCode, strLocalCode);
        }

        /// <summary>
        /// 数据成员类型
        /// </summary>
        /// <returns></returns>
        public override uint NodeItemType()
        {
            return 318963712u;
        }

        #region 定时器控制
        /// <summary>
        /// 启动定时器
        /// 定时器复位
        /// </summary>
        private void EnableRefresh()
        {
            // Called by the constructor and at the end of every GetData. Start on a running timer
            // leaves it running, so a call after an automatic stop resumes polling, and a call
            // while running changes nothing. Any exception from Start is swallowed, and
            // _bTimerStoped is cleared only when Start returns.
            _syncObjectTimer.Lock();

            try
            {
                MLog.PrintMsg(M_PRINT_TYPE.LOGMSG, $"MonitorIO.EnableRefresh():_bInTimerProc = {_bInTimerProc}");
                _timer.Start();
                _bTimerStoped = false;
            }
            catch (Exception)
            {
            }

            _syncObjectTimer.Unlock();
        }

        /// <summary>
        /// 关闭定时器
        /// </summary>
        private void DisableRefresh()
        {
            // The early return also releases the lock, because the Unlock at the end of the method
            // is never reached on that path.
            _syncObjectTimer.Lock();

            if (true == _bTimerStoped)
            {
                _syncObjectTimer.Unlock();
                return;
            }
            try
            {
                MLog.PrintMsg(M_PRINT_TYPE.LOGMSG, $"MonitorIO.DisableRefresh():_bInTimerProc = {_bInTimerProc}");
                // This path is reached from TimerOnElapsed on the timer's own pool thread. Polling
                // stays off until the next GetData calls EnableRefresh.
                _timer.Stop();
                _bTimerStoped = true;
            }
            catch (Exception)
            {
            }

            _syncObjectTimer.Unlock();
        }

        /// <summary>
        /// 读取IO注释消息
        /// </summary>
        /// <returns></returns>
        private int ReadIoComments()
        {
            // Returns -1 when no data service exists for this path. Otherwise it returns the
            // service's status cast to int, after reading the whole DI/DO comment struct into
            // _stDioComments.
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;
            return (int)dataSvrManage.MReadDIOComments(ref _stDioComments);
        }

        /// <summary>
        /// 写IO注释消息
        /// </summary>
        /// <returns></returns>
        private int WriteIoComments()
        {
            // Sends the whole _stDioComments struct, including any strings SetData has edited, and
            // returns the service's status as an int. It returns -1 when the path has no data
            // service.
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;
            return (int)dataSvrManage.MWriteDIOComments(_stDioComments);
        }


        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="objParameter"></param>
        /// <returns></returns>
        public override int Refresh(object objParameter)
        {
            // Fetches the data service only to check that it exists. GetData runs this first, so a
            // missing service makes GetData return -1 for every ID.
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;

            int iRes = 0;
            // The cast assumes a ParametersGroup. GetData builds one, so that path always
            // satisfies it.
            ParametersGroup parameter = (ParametersGroup)objParameter;
            MonitorIOParaType iOParaId = (MonitorIOParaType)parameter.ParameterId;

            // Only the two comment IDs reach the controller here. Every other ID returns 0 and
            // leaves the cached values exactly as the timer left them.
            switch (iOParaId)
            {
                case MonitorIOParaType.DO_COMMENTS:  /**<DO注释*/
                case MonitorIOParaType.DI_COMMENTS:  /**<DI注释*/
                    iRes = ReadIoComments();
                    break;
                default:
                    break;
            }
            return iRes;
        }

        #endregion

        #region 刷新线程

        /// <summary>
        /// 定时器回调函数
        /// 每隔一定时间去读取一次Io
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            // Skips this tick while the previous one is still inside ReadIoStatus. A skipped tick
            // neither reads nor counts.
            if (true == _bInTimerProc)
                return;

            _bInTimerProc = true;

            try
            {
                // PV计数器
                if (ReadIoStatus() == 0)
                {
                    // Only a poll that returns 0 is counted. Sub-readers that skip because a
                    // window is larger than its buffer also return 0, so they count too. While
                    // polls keep failing, the count does not advance and the timer keeps running.
                    _syncObjectPvCount.Lock();
                    _i32RefreshCount++;
                    _syncObjectPvCount.Unlock();
                }
                // With a 600 ms interval, six counted polls mean the timer stops about 3.6 s after
                // the last GetData, if every poll succeeds.
                if (MAX_REDUNDANCY_REFRESH_COUNT <= _i32RefreshCount)
                {
                    DisableRefresh();
                }
            }
            catch (Exception)
            {
            }

            // Reached after the catch as well, because the catch swallows every exception. A
            // failed poll therefore never leaves ticks blocked.
            _bInTimerProc = false;
        }

        /// <summary>
        /// 从控制器读Io的状态值
        /// </summary>
        private int ReadIoStatus()
        {
            // Returns the first non-zero status it meets and skips every read after it. The order
            // is the selected area first, then system I/O, then the AI pages, the AO pages and
            // finally EtherCAT analog states.
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;

            // 伺服仿真无该接口
            if (RobotController.IsVritualController)
            {
                // 获取版本号
                byte commVersion = 0;
                byte commSeries = 0;
                // Only a virtual controller is checked here. Any communication version other than
                // 1 ends the poll with -1, so nothing is cached and nothing is counted.
                dataSvrManage.MGetCommVersion(ref commVersion, ref commSeries);
                if (commVersion != 1)          // 説明不是正常连接，由于电控离线读取结果全0，此处直接返回
                {
                    return -1;
                }
            }

            int iRes = 0;
            // 轮询方式输出
            switch (_curSelIoNodeType)
            {
                case IoTypesNodeType.StdInBit:
                case IoTypesNodeType.StdInByte:
                case IoTypesNodeType.StdInWord:
                    iRes = ReadDigitalInputStatus(dataSvrManage);  // 数字量输入状态
                    if (iRes != 0)
                        return iRes;
                    break;
                case IoTypesNodeType.StdOutBit:
                {
                    // Only bit output pages read control authority first, because the authority
                    // bytes are needed per point there. Byte and word output pages skip it and
                    // read the status alone.
                    iRes = ReadOutBitsCtrlAuthority(dataSvrManage, IoTypesNodeType.StdOutBit);   // 数字量输出可控权限
                    if (iRes != 0)
                        return iRes;
                    iRes = ReadDigitalOutputStatus(dataSvrManage);     // 数字量输出状态
                    if (iRes != 0)
                        return iRes;
                }
                break;
                case IoTypesNodeType.StdOutByte:
                case IoTypesNodeType.StdOutWord:
                    iRes = ReadDigitalOutputStatus(dataSvrManage);     // 数字量输出状态
                    if (iRes != 0)
                        return iRes;
                    break;
                case IoTypesNodeType.SlaveInBit:
                case IoTypesNodeType.SlaveInByte:
                case IoTypesNodeType.SlaveInWord:
                    iRes = ReadFieldBusInputStatus(dataSvrManage); // 现场总线输入状态
                    if (iRes != 0)
                        return iRes;
                    break;
                case IoTypesNodeType.SlaveOutBit:
                {
                    iRes = ReadOutBitsCtrlAuthority(dataSvrManage, IoTypesNodeType.SlaveOutBit);   // 现场总线输出可控权限
                    if (iRes != 0)
                        return iRes;
                    iRes = ReadFieldBusOutputStatus(dataSvrManage); // 现场总线输出状态
                    if (iRes != 0)
                        return iRes;
                }
                break;
                case IoTypesNodeType.SlaveOutByte:
                case IoTypesNodeType.SlaveOutWord:
                    iRes = ReadFieldBusOutputStatus(dataSvrManage); // 现场总线输出状态
                    if (iRes != 0)
                        return iRes;
                    break;
                case IoTypesNodeType.MemoryInBit:
                case IoTypesNodeType.MemoryInByte:
                case IoTypesNodeType.MemoryInWord:
                    iRes = ReadMemoryInputStatus(dataSvrManage);   // 内存输入状态
                    if (iRes != 0)
                        return iRes;
                    break;
                case IoTypesNodeType.MemoryOutBit:
                {
                    iRes = ReadOutBitsCtrlAuthority(dataSvrManage, IoTypesNodeType.MemoryOutBit);   // 内存输出可控权限
                    if (iRes != 0)
                        return iRes;
                    iRes = ReadMemoryOutputStatus(dataSvrManage);  // 内存输出状态
                    if (iRes != 0)
                        return iRes;
                }
                break;
                case IoTypesNodeType.MemoryOutByte:
                case IoTypesNodeType.MemoryOutWord:
                    iRes = ReadMemoryOutputStatus(dataSvrManage);  // 内存输出状态
                    if (iRes != 0)
                        return iRes;
                    break;
                case IoTypesNodeType.MasterInBit:
                case IoTypesNodeType.MasterInByte:
                case IoTypesNodeType.MasterInWord:
                    iRes = ReadFieldBusMasterInputStatus(dataSvrManage); // 现场总线主站输入状态
                    if (iRes != 0)
                        return iRes;
                    break;
                case IoTypesNodeType.MasterOutBit:
                {
                    iRes = ReadOutBitsCtrlAuthority(dataSvrManage, IoTypesNodeType.MasterOutBit);   // 现场总线主站输出可控权限
                    if (iRes != 0)
                        return iRes;
                    iRes = ReadFieldBusMasterOutputStatus(dataSvrManage); // 现场总线主站输出状态
                    if (iRes != 0)
                        return iRes;
                }
                break;
                case IoTypesNodeType.MasterOutByte:
                case IoTypesNodeType.MasterOutWord:
                    iRes = ReadFieldBusMasterOutputStatus(dataSvrManage); // 现场总线主站输出状态
                    if (iRes != 0)
                        return iRes;
                    break;
            }

            // From here on the reads run on every poll, whatever page is selected. They refresh
            // _u16SysDi and _u16SysDo for SYS_INPUT, SYS_OUTPUT and the force toggles in Write.
            iRes = dataSvrManage.MReadSysIoData(ref _u16SysDi, ref _u16SysDo);
            if (iRes != 0)
                return iRes;

            // Two page reads, starting at 0 and at 8, go into the same 16-entry array.
            iRes = dataSvrManage.MReadADPageValue(0, ref _aiStatus);
            if (iRes != 0)
                return iRes;

            iRes = dataSvrManage.MReadADPageValue(8, ref _aiStatus);
            if (iRes != 0)
                return iRes;

            iRes = dataSvrManage.MReadDAPageValue(0, ref _aoStatus);
            if (iRes != 0)
                return iRes;

            iRes = dataSvrManage.MReadDAPageValue(8, ref _aoStatus);
            if (iRes != 0)
                return iRes;

            // EtherCAT states are read only when the controller reports an EtherCAT object.
            // Without one, the EtherCAT caches and counts keep their last values, and the poll
            // still succeeds.
            if (MController.GetInstance().GetEtherCAT() != null)
            {
                iRes = MController.GetInstance().GetEtherCAT().EtherCATADDAStateRead((short)EcatAdMode.EcatAdMode_AD, ref _ecatInChannelNum, ref _ecatInStatus);
                if (iRes != 0)
                    return iRes;

                iRes = MController.GetInstance().GetEtherCAT().EtherCATADDAStateRead((short)EcatAdMode.EcatAdMode_DA, ref _ecatOutChannelNum, ref _ecatOutStatus);
                if (iRes != 0)
                    return iRes;
            }

            // Reaching this line means every read returned 0, so the value returned is 0.
            return iRes;
        }

        /// <summary>
        /// 数字量输入状态
        /// 数字量输入强制状态
        /// </summary>
        /// <param name="dataSvrManage"></param>
        /// <returns></returns>
        private int ReadDigitalInputStatus(DataSerManage dataSvrManage)
        {
            int iRes = 0;
            // A window longer than the buffer returns 0 without reading, and the caller counts
            // that as a success. Otherwise the status bytes, the high-force bytes and the
            // low-force bytes are read over the same window, in that order.
            if (_digitalInStsBuf.Length < _digitalInStsAddrLength)
                return 0;
            int zoneOfs = BusMemoryArea.DigitalIoStartByteAddr;
            int startIndex = _digitalInStsStartAddr;
            int length = _digitalInStsAddrLength;

            // Number of full 8-byte chunks. The remainder is read separately after the loop.
            int cnt = length / BYTE_NUM_IN_PACKAGE;
            iRes = ReadInputOutputStatus(dataSvrManage, zoneOfs, IoInputOutputType.In, startIndex, length, ref _digitalInStsBuf);
            if (iRes != 0)
            {
                return iRes;
            }

            // 高强制有效位
            for (int i = 0; i < cnt; i++)
            {
                ushort tempIdx = Convert.ToUInt16(startIndex + i * BYTE_NUM_IN_PACKAGE);
                // The controller address adds zoneOfs, but the buffer index does not. Chunk i
                // covers buffer bytes from startIndex + 8i to startIndex + 8i + 7, and any of them
                // past the end of the buffer is skipped.
                iRes = dataSvrManage.MReadFieldBusInputForceHighStatus((ushort)(tempIdx + zoneOfs), (ushort)BYTE_NUM_IN_PACKAGE, ref _readBuf);
                if (iRes != 0)
                {
                    return iRes;
                }

                for (int j = 0; j < BYTE_NUM_IN_PACKAGE; j++)
                {
                    if (_digitalInFrcHiBuf.Length < tempIdx + j + 1)
                        continue;
                    _digitalInFrcHiBuf[tempIdx + j] = _readBuf[j];
                }
            }

            // Tail chunk. With length 20, cnt is 2, so this reads 4 bytes starting at startIndex +
            // 16. With length 16, curIndex is 0 and no tail read is made.
            int curIndex = length % BYTE_NUM_IN_PACKAGE;
            if (curIndex > 0)
            {
                ushort tempIdx = Convert.ToUInt16(startIndex + cnt * BYTE_NUM_IN_PACKAGE);
                iRes = dataSvrManage.MReadFieldBusInputForceHighStatus((ushort)(tempIdx + zoneOfs), (ushort)curIndex, ref _readBuf);
                if (iRes != 0)
                {
                    return iRes;
                }

                for (int j = 0; j < curIndex; j++)
                {
                    if (_digitalInFrcHiBuf.Length < tempIdx + j + 1)
                        continue;
                    _digitalInFrcHiBuf[tempIdx + j] = _readBuf[j];
                }
            }

            // 低强制有效位
            for (int i = 0; i < cnt; i++)
            {
                ushort tempIdx = Convert.ToUInt16(startIndex + i * BYTE_NUM_IN_PACKAGE);
                // Low-force bytes use the same chunking and indexing as the high-force bytes
                // above, but they go into _digitalInFrcLwBuf.
                iRes = dataSvrManage.MReadFieldBusInputForceLowStatus((ushort)(tempIdx + zoneOfs), (ushort)BYTE_NUM_IN_PACKAGE, ref _readBuf);
                if (iRes != 0)
                {
                    return iRes;
                }

                for (int j = 0; j < BYTE_NUM_IN_PACKAGE; j++)
                {
                    if (_digitalInFrcLwBuf.Length < tempIdx + j + 1)
                        continue;
                    _digitalInFrcLwBuf[tempIdx + j] = _readBuf[j];
                }
            }

            curIndex = length % BYTE_NUM_IN_PACKAGE;
            if (curIndex > 0)
            {
                ushort tempIdx = Convert.ToUInt16(startIndex + cnt * BYTE_NUM_IN_PACKAGE);
                iRes = dataSvrManage.MReadFieldBusInputForceLowStatus((ushort)(tempIdx + zoneOfs), (ushort)curIndex, ref _readBuf);
                if (iRes != 0)
                {
                    return iRes;
                }

                for (int j = 0; j < curIndex; j++)
                {
                    if (_digitalInFrcLwBuf.Length < tempIdx + j + 1)
                        continue;
                    _digitalInFrcLwBuf[tempIdx + j] = _readBuf[j];
                }
            }
            return iRes;
        }

        /// <summary>
        /// 数字量输出状态
        /// </summary>
        /// <param name="dataSvrManage"></param>
        /// <returns></returns>
        private int ReadDigitalOutputStatus(DataSerManage dataSvrManage)
        {
            // Returns 0 without reading when the window is longer than the buffer. Otherwise it
            // reads output status bytes through the digital zone offset.
            if (_digitalOutStsBuf.Length < _digitalOutStsAddrLength)
                return 0;
            return ReadInputOutputStatus(dataSvrManage, BusMemoryArea.DigitalIoStartByteAddr, IoInputOutputType.Out, _digitalOutStsStartAddr, _digitalOutStsAddrLength, ref _digitalOutStsBuf);
        }

        /// <summary>
        /// 获取Bit类型输出点的输出权限
        /// </summary>
        /// <param name="dataSvrManage"></param>
        /// <param name="type">Bit类型输出：数字量输出、现场总线输出、内存输出、现场总线主站输出</param>
        /// <returns></returns>
        private int ReadOutBitsCtrlAuthority(DataSerManage dataSvrManage, IoTypesNodeType type)
        {
            // Copies the window fields of the chosen output area and that area's zone offset. Any
            // type other than the four bit output types returns 0 without reading.
            int iStartAddr = 0;
            int iByteLeng = 0;
            int iZoneOfs = 0;

            // 矫正到对应IO点的起始字节、字节长度、以及zone偏移
            switch (type)
            {
                case IoTypesNodeType.StdOutBit:
                    iByteLeng = _digitalOutStsAddrLength;
                    iStartAddr = _digitalOutStsStartAddr;
                    iZoneOfs = BusMemoryArea.DigitalIoStartByteAddr;
                    break;
                case IoTypesNodeType.SlaveOutBit:
                    iByteLeng = _fieldbusOutStsAddrLength;
                    iStartAddr = _fieldbusOutStsStartAddr;
                    iZoneOfs = BusMemoryArea.FieldBusIoStartByteAddr;
                    break;
                case IoTypesNodeType.MemoryOutBit:
                    iByteLeng = _memoryOutStsAddrLength;
                    iStartAddr = _memoryOutStsStartAddr;
                    iZoneOfs = BusMemoryArea.MemoryIoStartByteAddr;
                    break;
                case IoTypesNodeType.MasterOutBit:
                    iByteLeng = _fieldbusMasterOutStsAddrLength;
                    iStartAddr = _fieldbusMasterOutStsStartAddr;
                    iZoneOfs = BusMemoryArea.FieldBusMasterIoStartByteAddr;
                    break;
                default:
                    return 0;
            }

            int iRes = 0;

            // Chunked in 8-byte reads like ReadInputOutputStatus. The difference is that both the
            // controller address and the buffer index include the zone offset.
            int nPkg = iByteLeng / BYTE_NUM_IN_PACKAGE;
            for (int j = 0; j < nPkg; j++)
            {
                ushort startAddr = Convert.ToUInt16(iStartAddr + j * BYTE_NUM_IN_PACKAGE);
                iRes = dataSvrManage.MReadOutputCtrlAuthorityStatus((ushort)(startAddr + iZoneOfs), (ushort)BYTE_NUM_IN_PACKAGE, ref _readBuf);
                if (iRes != 0)
                {
                    return iRes;
                }
                for (int i = 0; i < BYTE_NUM_IN_PACKAGE; i++)
                {
                    // For example, window start 2 in an area whose zone offset is 100 writes
                    // buffer bytes 102 to 109. Bytes past the end of the buffer are dropped.
                    if (_bitOutCtrlAuthorityBuf.Length < startAddr + iZoneOfs + i + 1)
                        continue;
                    _bitOutCtrlAuthorityBuf[startAddr + iZoneOfs + i] = _readBuf[i];
                }
            }

            int curIndex = iByteLeng % BYTE_NUM_IN_PACKAGE;
            if (curIndex > 0)
            {
                ushort startAddr = Convert.ToUInt16(iStartAddr + nPkg * BYTE_NUM_IN_PACKAGE);
                iRes = dataSvrManage.MReadOutputCtrlAuthorityStatus((ushort)(startAddr + iZoneOfs), (ushort)curIndex, ref _readBuf);
                if (iRes != 0)
                {
                    return iRes;
                }

                for (int i = 0; i < curIndex; i++)
                {
                    if (_bitOutCtrlAuthorityBuf.Length < startAddr + iZoneOfs + i + 1)
                        continue;
                    _bitOutCtrlAuthorityBuf[startAddr + iZoneOfs + i] = _readBuf[i];
                }
            }

            // Reaching this line means every read succeeded, so the result is 0 even when the
            // window length is 0 and no read was made.
            return 0;
        }

        /// <summary>
        /// 现场总线输入状态
        /// </summary>
        /// <param name="dataSvrManage"></param>
        /// <returns></returns>
        private int ReadFieldBusInputStatus(DataSerManage dataSvrManage)
        {
            // This reader and the five after it share one pattern. Each returns 0 when its window
            // exceeds its buffer, and otherwise passes its own zone offset and direction to
            // ReadInputOutputStatus.
            if (_fieldbusInStsBuf.Length < _fieldbusInStsAddrLength)
                return 0;
            return ReadInputOutputStatus(dataSvrManage, BusMemoryArea.FieldBusIoStartByteAddr, IoInputOutputType.In, _fieldbusInStsStartAddr, _fieldbusInStsAddrLength, ref _fieldbusInStsBuf);
        }

        /// <summary>
        /// 现场总线输出状态
        /// </summary>
        /// <param name="dataSvrManage"></param>
        /// <returns></returns>
        private int ReadFieldBusOutputStatus(DataSerManage dataSvrManage)
        {
            if (_fieldbusOutStsBuf.Length < _fieldbusOutStsAddrLength)
                return 0;
            return ReadInputOutputStatus(dataSvrManage, BusMemoryArea.FieldBusIoStartByteAddr, IoInputOutputType.Out, _fieldbusOutStsStartAddr, _fieldbusOutStsAddrLength, ref _fieldbusOutStsBuf);
        }

        /// <summary>
        /// 现场总线主站输入状态
        /// </summary>
        /// <param name="dataSvrManage"></param>
        /// <returns></returns>
        private int ReadFieldBusMasterInputStatus(DataSerManage dataSvrManage)
        {
            if (_fieldbusMasterInStsBuf.Length < _fieldbusMasterInStsAddrLength)
                return 0;
            return ReadInputOutputStatus(dataSvrManage, BusMemoryArea.FieldBusMasterIoStartByteAddr, IoInputOutputType.In, _fieldbusMasterInStsStartAddr, _fieldbusMasterInStsAddrLength, ref _fieldbusMasterInStsBuf);
        }

        /// <summary>
        /// 现场总线主站输出状态
        /// </summary>
        /// <param name="dataSvrManage"></param>
        /// <returns></returns>
        private int ReadFieldBusMasterOutputStatus(DataSerManage dataSvrManage)
        {
            if (_fieldbusMasterOutStsBuf.Length < _fieldbusMasterOutStsAddrLength)
                return 0;
            return ReadInputOutputStatus(dataSvrManage, BusMemoryArea.FieldBusMasterIoStartByteAddr, IoInputOutputType.Out, _fieldbusMasterOutStsStartAddr, _fieldbusMasterOutStsAddrLength, ref _fieldbusMasterOutStsBuf);
        }

        /// <summary>
        /// 读取内存输入状态
        /// </summary>
        /// <param name="dataSvrManage"></param>
        /// <returns></returns>
        private int ReadMemoryInputStatus(DataSerManage dataSvrManage)
        {
            if (_memoryInStsBuf.Length < _memoryInStsAddrLength)
                return 0;
            return ReadInputOutputStatus(dataSvrManage, BusMemoryArea.MemoryIoStartByteAddr, IoInputOutputType.In, _memoryInStsStartAddr, _memoryInStsAddrLength, ref _memoryInStsBuf);
        }

        /// <summary>
        /// 读取内存输出状态
        /// </summary>
        /// <param name="dataSvrManage"></param>
        /// <returns></returns>
        private int ReadMemoryOutputStatus(DataSerManage dataSvrManage)
        {
            if (_memoryOutStsBuf.Length < _memoryOutStsAddrLength)
                return 0;
            return ReadInputOutputStatus(dataSvrManage, BusMemoryArea.MemoryIoStartByteAddr, IoInputOutputType.Out, _memoryOutStsStartAddr, _memoryOutStsAddrLength, ref _memoryOutStsBuf);
        }
        /// <summary>
        /// 读取IO点状态。如果iByteLeng在字节边界就按字节读取，如果不是个字节的边界就按照位读取
        /// </summary>
        /// <param name="dataSvrManage">数据服务对象</param>
        /// <param name="zoneByteOfs">“命令返回值基地址” + "地址组偏移量"(不同的地址组偏移量不一样)</param>
        /// <param name="inOutType">输入或者输出</param>
        /// <param name="startByteAddr">字节地址，在C++中字节地址" = IO点地址 / IO点类型长度")</param>
        /// <param name="byteLeng">字节长度</param>
        /// <param name="stsBuf">缓存Buffer</param>
        private int ReadInputOutputStatus(DataSerManage dataSvrManage, int zoneByteOfs, IoInputOutputType inOutType, int startByteAddr, int byteLeng, ref byte[] stsBuf)
        {
            // A byteLeng of 0 runs neither loop and returns 0, so an unset window counts as a
            // successful poll.
            int iRes = -1;

            int nPkg = byteLeng / BYTE_NUM_IN_PACKAGE;
            for (int j = 0; j < nPkg; j++)
            {
                // Convert.ToUInt16 throws an OverflowException above 65535. On the timer path,
                // TimerOnElapsed catches it and the poll is not counted.
                ushort startAddr = Convert.ToUInt16(startByteAddr + j * BYTE_NUM_IN_PACKAGE);
                switch (inOutType)
                {
                    case IoInputOutputType.In:
                        // Every area uses the same two service reads, chosen by direction. The
                        // zone offset added to the address is what selects the area.
                        iRes = dataSvrManage.MReadFieldBusInputStatus((ushort)(startAddr + zoneByteOfs), (ushort)BYTE_NUM_IN_PACKAGE, ref _readBuf);
                        if (iRes != 0)
                        {
                            return iRes;
                        }
                        break;
                    case IoInputOutputType.Out:
                        iRes = dataSvrManage.MReadFieldBusOutputStatus((ushort)(startAddr + zoneByteOfs), (ushort)BYTE_NUM_IN_PACKAGE, ref _readBuf);
                        if (iRes != 0)
                        {
                            return iRes;
                        }
                        break;
                }

                for (int i = 0; i < BYTE_NUM_IN_PACKAGE; i++)
                {
                    // The buffer index is the window byte itself, without the zone offset. Bytes
                    // beyond the buffer are skipped, and the bytes before them are still stored.
                    if (stsBuf.Length < startAddr + i + 1)
                        continue;
                    stsBuf[startAddr + i] = _readBuf[i];
                }
            }

            // Tail read for a window that is not a multiple of 8. For example, a window of 5 bytes
            // at start 3 makes no full chunk and a single read of 5 bytes at 3.
            int curIndex = byteLeng % BYTE_NUM_IN_PACKAGE;
            if (curIndex > 0)
            {
                ushort startAddr = Convert.ToUInt16(startByteAddr + nPkg * BYTE_NUM_IN_PACKAGE);
                switch (inOutType)
                {
                    case IoInputOutputType.In:
                        iRes = dataSvrManage.MReadFieldBusInputStatus((ushort)(startAddr + zoneByteOfs), (ushort)curIndex, ref _readBuf);
                        if (iRes != 0)
                        {
                            return iRes;
                        }
                        break;
                    case IoInputOutputType.Out:
                        iRes = dataSvrManage.MReadFieldBusOutputStatus((ushort)(startAddr + zoneByteOfs), (ushort)curIndex, ref _readBuf);
                        if (iRes != 0)
                        {
                            return iRes;
                        }
                        break;
                }

                if (iRes != 0)
                {
                    return iRes;
                }

                for (int i = 0; i < curIndex; i++)
                {
                    if (stsBuf.Length < startAddr + i + 1)
                        continue;
                    stsBuf[startAddr + i] = _readBuf[i];
                }
            }

            // Every failing call has already returned its status, so arriving here means success.
            return 0;
        }

        #endregion

        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="objParameter"></param>
        public override int Write(object objParameter)
        {
            // Returns -1 when the path has no data service, before any ID is looked at.
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;

            // Starts at -1. IDs without a handler, and handlers that break on a null ext parameter
            // or a bad index, therefore report -1.
            int iRes = -1;
            ParametersGroup parameter = (ParametersGroup)objParameter;

            switch ((MonitorIOParaType)(parameter.ParameterId))
            {
                case MonitorIOParaType.AO_STATUS: /**<AO状态*/
                    {
                        if (null == parameter.ObjExtParameters)
                            break;
                        int aoNum = (int)parameter.ObjExtParameters;
                        if ((aoNum >= M_MAX_DA_NUM) || (aoNum < 0))
                            break;
                        // 获取控制权
                        int res = dataSvrManage.MGetAOActiveStat(aoNum);
                        if(res != 0)
                        {
                            return -1;
                        }
                        // All three calls send the same _setAoState, in the order 0, 1, 0. iRes
                        // keeps only the third call's result. The 20 ms wait comes before both DA
                        // pages are reread into _aoStatus, so a following GetData sees the
                        // controller's values.
                        iRes = dataSvrManage.MWriteDAIndexValue(aoNum, 0, _setAoState); // 先写入0
                        iRes = dataSvrManage.MWriteDAIndexValue(aoNum, 1, _setAoState); // 再写入1
                        iRes = dataSvrManage.MWriteDAIndexValue(aoNum, 0, _setAoState); // 再写入0
                        Task.Delay(20).Wait();

                        if (0 == iRes)
                        {
                            dataSvrManage.MReadDAPageValue(0, ref _aoStatus);
                            dataSvrManage.MReadDAPageValue(8, ref _aoStatus);
                        }
                    }
                    break;

                case MonitorIOParaType.DO_COMMENTS:  /**<DO注释*/
                case MonitorIOParaType.DI_COMMENTS:  /**<DI注释*/
                    {
                        if (null == parameter.ObjExtParameters)
                            break;
                        // The ext parameter only has to be non-null. The whole comment struct is
                        // sent, with any edits SetData made to it just before.
                        int aoNum = (int)parameter.ObjExtParameters;
                        iRes = WriteIoComments();
                    }
                    break;

                case MonitorIOParaType.SYS_INPUT:  /**<系统输入*/
                    {
                        if (null == parameter.ObjExtParameters)
                            break;

                        var rc = RobotController.GetControllerItemOnPath(GetPathCode());
                        if (null == rc)
                            break;

                        int i16SrcNum = (int)parameter.ObjExtParameters;
                        if ((i16SrcNum >= M_MAX_DA_NUM) || (i16SrcNum < 0))
                            break;
                        uint nFrecValue = 0;
                        // For example, bit 3 gives the mask 0x0008. A _u16SysDi of 0x000C has that
                        // bit set and sends 1, and a value of 0x0004 sends 2. The second argument
                        // is 1 for inputs here and 2 for outputs below.
                        ushort index = (ushort)(0x01 << i16SrcNum);
                        if ((index & _u16SysDi) > 0)
                        {
                            nFrecValue = 1;  // 强制为1
                        }
                        else
                        {
                            nFrecValue = 2; // 强制为0
                        }
                        iRes = rc.SoftwareForceSysIo(i16SrcNum, 1, nFrecValue);
                    }
                    break;

                case MonitorIOParaType.SYS_OUTPUT: /**<系统输出*/
                    {
                        if (null == parameter.ObjExtParameters)
                            break;

                        var rc = RobotController.GetControllerItemOnPath(GetPathCode());
                        if (null == rc)
                            break;

                        int u16SrcNum = (int)parameter.ObjExtParameters;
                        if ((u16SrcNum >= M_MAX_DA_NUM) || (u16SrcNum < 0))
                            break;

                        uint nFrecValue = 0;
                        ushort index = (ushort)(0x01 << u16SrcNum);
                        if ((index & _u16SysDo) > 0)
                        {
                            nFrecValue = 1;  // 强制为1
                        }
                        else
                        {
                            nFrecValue = 2; // 强制为0
                        }

                        iRes = rc.SoftwareForceSysIo(u16SrcNum, 2, nFrecValue);
                    }
                    break;

                case MonitorIOParaType.DIGITAL_IN_DATA: /**<数字量输入数据*/
                    {
                        if (null == parameter.ObjExtParameters)
                            break;

                        // Uses whatever value SetData stored in _arrayDIForceConfig for this bit
                        // just before calling Write.
                        var iIndex = (int)parameter.ObjExtParameters;
                        iRes = ForceDigitalInput(iIndex);
                    }
                    break;

                // IDs with empty cases keep iRes at -1, so SetData reports -1 for them after
                // storing nothing.
                case MonitorIOParaType.DIGITAL_IN_FORCE_HIGH: /**<数字量输入强制高*/
                    break;

                case MonitorIOParaType.DIGITAL_IN_FORCE_LOW: /**<数字量输入强制低*/
                    break;

                case MonitorIOParaType.DIGITAL_OUT_DATA: /**<数字量输出数据*/
                    {
                        if (null == parameter.ObjExtParameters)
                            break;

                        var iIndex = (int)parameter.ObjExtParameters;
                        iRes = ForceDigitalOutput(iIndex);
                    }
                    break;

                case MonitorIOParaType.FIELDBUS_IN_DATA: /**<现场总线输入数据*/
                    break;

                case MonitorIOParaType.FIELDBUS_OUT_DATA: /**<现场总线输出数据*/
                    {
                        if (null == parameter.ObjExtParameters)
                            break;

                        var iIndex = (int)parameter.ObjExtParameters;
                        iRes = ForceFieldBusOutput(iIndex);
                    }
                    break;

                case MonitorIOParaType.MEMORY_IN_DATA: /**<内存输入数据*/
                    {
                        if (null == parameter.ObjExtParameters)
                            break;

                        var iIndex = (int)parameter.ObjExtParameters;
                        iRes = ForceMemoryInput(iIndex);
                    }
                    break;

                case MonitorIOParaType.MEMORY_OUT_DATA: /**<内存输出数据*/
                    {
                        if (null == parameter.ObjExtParameters)
                            break;

                        var iIndex = (int)parameter.ObjExtParameters;
                        iRes = ForceMemoryOutput(iIndex);
                    }
                    break;

                case MonitorIOParaType.SYSTEM_IN_DATA: /**<系统输入数据*/
                    break;

                case MonitorIOParaType.SYSTEM_OUT_DATA: /**<系统输出数据*/
                    break;

                case MonitorIOParaType.FIELDBUS_MASTER_IN_DATA: /**<外部设备总线输入*/
                    break;

                case MonitorIOParaType.FIELDBUS_MASTER_OUT_DATA: /**<外部设备总线输出*/
                    {
                        if (null == parameter.ObjExtParameters)
                            break;

                        var iIndex = (int)parameter.ObjExtParameters;
                        iRes = ForceFieldBusMasterOutput(iIndex);
                    }
                    break;

                default:
                    break;
            }

            return iRes;
        }
        /// <summary>
        /// 数字量输入强制
        /// </summary>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        private int ForceDigitalInput(int iIndex)
        {
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;

            int iRes = -1;
            // Reads the cabinet type on every call. Only the hybrid type triggers the early return
            // below.
            MElectricControlCabinetType cabinetType = MController.GetInstance().GetElectricControlCabinetType();
            // On the HYBRID cabinet (ELECTRIC_CONTROL_CABINET_TYPE_HYBRID), inputs 0 to 2 cannot be forced. The call reports success
            // without writing anything.
            if (MElectricControlCabinetType.ELECTRIC_CONTROL_CABINET_TYPE_HYBRID == cabinetType)
            {
                if (iIndex < 3)
                    return 0;
            }
            // Splits the bit index into a byte number and a bit within that byte, using the
            // per-byte size from MemoryLength.Byte.
            int startAddrOfs = iIndex / MemoryLength.Byte.GetHashCode();          // 起始地址
            int curBitOfs = iIndex % MemoryLength.Byte.GetHashCode();          // 当前

            _lockIoData.Lock();
            // Snapshots of the cached force bytes are taken under the lock. Only this one byte is
            // sent back, so the other bits keep the values the last poll cached.
            byte[] bHightForce = new byte[] { _digitalInFrcHiBuf[startAddrOfs] };  // 模拟量（1，0）
            byte[] bLowForce = new byte[] { _digitalInFrcLwBuf[startAddrOfs] };    // 是否强制（0，1）
            _lockIoData.Unlock();

            if (_arrayDIForceConfig.Length < iIndex + 1)
                return -1;

            // For example, bit 2 gives 0x04. With config 1, a high byte of 0x05 becomes 0x01 and a
            // low byte of 0x00 becomes 0x04. With config 2 the roles swap.
            byte btemp = (byte)(1 << curBitOfs);
            if (1 == _arrayDIForceConfig[iIndex])  // 强制为0
            {
                bHightForce[0] &= (byte)~btemp;    // 清除前一位
                bLowForce[0] |= btemp;             // 强制低电平
            }
            else if (2 == _arrayDIForceConfig[iIndex])   // 强制为1
            {
                bHightForce[0] |= btemp;           // 强制高电平
                bLowForce[0] &= (byte)~btemp;      // 清除前一位
            }
            else
            {
                bHightForce[0] &= (byte)~btemp;    // 清除前一位
                bLowForce[0] &= (byte)~btemp;      // 清除前一位
            }

            // The high byte is written first. If that write fails, the low byte is not written and
            // the entry in the force table keeps its value.
            iRes = dataSvrManage.MWriteFieldBusInputForceHighStatus((ushort)(startAddrOfs), (ushort)(1), bHightForce);
            if (iRes != 0)
            {
                return iRes;
            }

            iRes = dataSvrManage.MWriteFieldBusInputForceLowStatus((ushort)(startAddrOfs), (ushort)(1), bLowForce);
            if (iRes != 0)
            {
                return iRes;
            }

            if (0 == iRes)
            {
                _lockIoData.Lock();
                if (_arrayDIForceConfig.Length < iIndex + 1)
                {
                    _lockIoData.Unlock();
                    return -1;
                }
                // Setting 3 after success means a repeat call with no new SetData clears both
                // force bits for this point.
                _arrayDIForceConfig[iIndex] = 3;   // 发送了1次才退出。
                _lockIoData.Unlock();
            }
            return iRes;
        }
        /// <summary>
        /// 数字量输出强制
        /// </summary>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        private int ForceDigitalOutput(int iIndex)
        {
            int iRes = -1;

            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;

            // The bit index counts from the start of the bus memory. The byte number is reduced by
            // DigitalIoStartByteAddr to index the cached buffer, and the write below sends the
            // unreduced bit index.
            int startAddrOfs = iIndex / MemoryLength.Byte.GetHashCode();          // 起始地址
            int curBitOfs = iIndex % MemoryLength.Byte.GetHashCode();          // 当前

            _lockIoData.Lock();
            // A byte past the end of the cached buffer returns -1 without writing.
            if (_digitalOutStsBuf.Length < startAddrOfs - BusMemoryArea.DigitalIoStartByteAddr + 1)
            {
                _lockIoData.Unlock();
                return -1;
            }
            byte outValue = _digitalOutStsBuf[startAddrOfs - BusMemoryArea.DigitalIoStartByteAddr];    // 当前点的输出状态
            _lockIoData.Unlock();

            // Toggles the point. A set bit writes 0 and a clear bit writes 1. The cached byte
            // changes only on a poll of this page, so the toggle is relative to the last poll.
            outValue = (outValue & (1 << curBitOfs)) > 0 ? (byte)(0x00) : (byte)(0x01);
            iRes = dataSvrManage.MWriteFieldBusOutputBitStatus((ushort)iIndex, outValue);
            if (iRes != 0)
            {
                return iRes;
            }

            return iRes;
        }

        /// <summary>
        /// 现场总线输出强制
        /// </summary>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        private int ForceFieldBusOutput(int iIndex)
        {
            int iRes = -1;
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;

            // Same toggle as ForceDigitalOutput, except that the field bus output cache is rebased
            // by FieldBusIoStartByteAddr.
            int startAddrOfs = iIndex / MemoryLength.Byte.GetHashCode();          // 起始地址
            int curBitOfs = iIndex % MemoryLength.Byte.GetHashCode();          // 当前

            _lockIoData.Lock();
            if (_fieldbusOutStsBuf.Length < startAddrOfs - BusMemoryArea.FieldBusIoStartByteAddr + 1)
            {
                _lockIoData.Unlock();
                return -1;
            }
            byte outValue = _fieldbusOutStsBuf[startAddrOfs - BusMemoryArea.FieldBusIoStartByteAddr];    // 当前点的输出状态
            _lockIoData.Unlock();

            outValue = (outValue & (1 << curBitOfs)) > 0 ? (byte)(0x00) : (byte)(0x01);
            iRes = dataSvrManage.MWriteFieldBusOutputBitStatus((ushort)iIndex, outValue);
            if (iRes != 0)
            {
                return iRes;
            }

            return iRes;
        }

        /// <summary>
        /// 现场总线主站输出强制
        /// </summary>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        private int ForceFieldBusMasterOutput(int iIndex)
        {
            int iRes = -1;
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;

            // Same toggle again, with the field bus master output cache rebased by
            // FieldBusMasterIoStartByteAddr.
            int startAddrOfs = iIndex / MemoryLength.Byte.GetHashCode();          // 起始地址
            int curBitOfs = iIndex % MemoryLength.Byte.GetHashCode();          // 当前

            _lockIoData.Lock();
            if (_fieldbusMasterOutStsBuf.Length < startAddrOfs - BusMemoryArea.FieldBusMasterIoStartByteAddr + 1)
            {
                _lockIoData.Unlock();
                return -1;
            }
            byte outValue = _fieldbusMasterOutStsBuf[startAddrOfs - BusMemoryArea.FieldBusMasterIoStartByteAddr];    // 当前点的输出状态
            _lockIoData.Unlock();

            outValue = (outValue & (1 << curBitOfs)) > 0 ? (byte)(0x00) : (byte)(0x01);
            iRes = dataSvrManage.MWriteFieldBusOutputBitStatus((ushort)iIndex, outValue);
            if (iRes != 0)
            {
                return iRes;
            }

            return iRes;
        }

        /// <summary>
        /// 内存输入强制
        /// </summary>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        private int ForceMemoryInput(int iIndex)
        {
            int iRes = -1;
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());   // 修改内存输入
            if (null == dataSvrManage)
                return -1;

            int startAddrOfs = iIndex / MemoryLength.Byte.GetHashCode();          // 起始地址
            int curBitOfs = iIndex % MemoryLength.Byte.GetHashCode();          // 当前

            _lockIoData.Lock();
            if (_memoryInStsBuf.Length < startAddrOfs - BusMemoryArea.MemoryIoStartByteAddr + 1)
            {
                _lockIoData.Unlock();
                return -1;
            }
            // Copies the cached input byte into a one-byte array, because the service write takes
            // an array.
            byte[] inValue = new byte[] { _memoryInStsBuf[startAddrOfs - BusMemoryArea.MemoryIoStartByteAddr] };    // 当前输入状态
            _lockIoData.Unlock();

            byte btemp = (byte)(1 << curBitOfs);
            // Flips only the selected bit. For example, 0x05 with bit 1 becomes 0x07, and 0x05
            // with bit 0 becomes 0x04.
            inValue[0] ^= btemp;   // 取反

            // Writes the whole flipped byte, so the other bits are sent back as the last poll
            // cached them.
            iRes = dataSvrManage.MWriteFieldBusInputStatus((ushort)startAddrOfs, (ushort)(1), inValue);
            if (iRes != 0)
            {
                return iRes;
            }

            return iRes;
        }


        /// <summary>
        /// 内存输出强制
        /// </summary>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        private int ForceMemoryOutput(int iIndex)
        {
            int iRes = -1;
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;

            // Same toggle as ForceDigitalOutput, using the memory output cache rebased by
            // MemoryIoStartByteAddr.
            int startAddrOfs = iIndex / MemoryLength.Byte.GetHashCode();          // 起始地址
            int curBitOfs = iIndex % MemoryLength.Byte.GetHashCode();          // 当前

            _lockIoData.Lock();
            if (_memoryOutStsBuf.Length < startAddrOfs - BusMemoryArea.MemoryIoStartByteAddr + 1)
            {
                _lockIoData.Unlock();
                return -1;
            }
            byte outValue = _memoryOutStsBuf[startAddrOfs - BusMemoryArea.MemoryIoStartByteAddr];    // 当前点的输出状态
            _lockIoData.Unlock();

            outValue = (outValue & (1 << curBitOfs)) > 0 ? (byte)(0x00) : (byte)(0x01);
            iRes = dataSvrManage.MWriteFieldBusOutputBitStatus((ushort)iIndex, outValue);
            if (iRes != 0)
            {
                return iRes;
            }

            return iRes;
        }

        #region 设置参数

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="u32ParameterId"></param>
        /// <param name="objExtParameters"></param>
        /// <returns></returns>
        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            ParametersGroup objParameter = new ParametersGroup();

            // Window IDs, CUR_BUSIO_NODE and the two single system window IDs return 0 without
            // calling Write. ECAT_AO_STATUS returns the EtherCAT result directly. Every other ID
            // falls through to Write with the same ID and ext parameter.
            switch ((MonitorIOParaType)u32ParameterId)
            {
                case MonitorIOParaType.AO_STATUS:  /**<AO状态*/
                    {
                        if (null == objExtParameters)
                            break;

                        int curIndex = (int)objExtParameters;
                        if ((curIndex >= M_MAX_DA_NUM) || (curIndex < 0))
                            break;

                        // Stores the same object both in the cache and as the value for the next
                        // write. A null objData clears only _setAoState and leaves the cache entry
                        // as it was.
                        if (null != objData)
                        {
                            if (_aoStatus.Length < curIndex + 1)
                                return -1;
                            _aoStatus[curIndex] = (M_DA_STATE)objData;
                            _setAoState = (M_DA_STATE)objData;
                        }
                        else
                            _setAoState = null;
                    }
                    break;
                case MonitorIOParaType.ECAT_AO_STATUS:
                    {
                        if (null == objExtParameters)
                            break;

                        var stCmd = objExtParameters as EcatADModel;
                        if (stCmd != null)
                        {
                            M_EcatAdDaState stStatus = objData as M_EcatAdDaState;
                            if (stStatus != null)
                            {
                                // Converts the controller channel id to a slot. ChannelId 66 gives
                                // slot 2. An id below 64 gives a negative slot, which fails the
                                // range test and is not stored locally but is still sent.
                                var chnnel = (short)(stCmd.ChannelId - EcatADStart);
                                // The slot is stored locally only when it fits the array. The
                                // write below is sent either way.
                                if (_ecatOutStatus != null && chnnel >= 0 && _ecatOutStatus.Length > chnnel)
                                {
                                    _ecatOutStatus[chnnel] = stStatus;
                                }
                                var ret = MController.GetInstance().GetEtherCAT().EtherCATADDAStateWrite(stCmd.EcatDASetFlag, stCmd.ChannelId, ref stStatus);
                                // After a 20 ms wait, the DA states and the channel count are read
                                // back into the cache only when the write returned 0. The write's
                                // own result is returned in both cases.
                                Task.Delay(20).Wait();
                                if (ret == 0)
                                {
                                    MController.GetInstance().GetEtherCAT().EtherCATADDAStateRead((short)EcatAdMode.EcatAdMode_DA, ref _ecatOutChannelNum, ref _ecatOutStatus);
                                }
                                return ret;
                            }
                        }
                    }
                    // Reached when the ext parameter is not an EcatADModel or objData is not an
                    // M_EcatAdDaState. Write has no case for this ID and returns -1.
                    break;
                case MonitorIOParaType.SYS_INPUT:  /**<系统输入*/
                case MonitorIOParaType.SYS_OUTPUT: /**<系统输出*/
                    break;
                case MonitorIOParaType.DO_COMMENTS:  /**<DO注释*/
                    {
                        if (null == objExtParameters)
                            break;

                        int curIndex = (int)objExtParameters;
                        // Edits only the local struct. Write, which runs right after the switch,
                        // sends the whole struct through WriteIoComments.
                        if (_stDioComments.strDOComments.Length < curIndex + 1)
                            return -1;
                        if (null != objData)
                            _stDioComments.strDOComments[curIndex] = (string)objData;
                    }
                    break;
                case MonitorIOParaType.DI_COMMENTS:  /**<DI注释*/
                    {
                        if (null == objExtParameters)
                            break;

                        int curIndex = (int)objExtParameters;
                        if (_stDioComments.strDIComments.Length < curIndex + 1)
                            return -1;
                        if (null != objData)
                            _stDioComments.strDIComments[curIndex] = (string)objData;
                    }
                    break;
                case MonitorIOParaType.CUR_BUSIO_NODE: // 当前Io类型
                    // Takes effect on the next timer tick, which then polls the new area. The
                    // return skips Write.
                    _lockIoData.Lock();
                    _curSelIoNodeType = (IoTypesNodeType)objData;
                    _lockIoData.Unlock();
                    return 0;

                case MonitorIOParaType.DIGITAL_IN_START_LENGTH: /**<数字量输入状态起始组与长度*/
                    _lockIoData.Lock();
                    // Convert.ToUInt16 accepts any boxed numeric value from 0 to 65535 and throws
                    // outside that range. The new window is used on the next poll and by later
                    // GetData calls.
                    _digitalInStsStartAddr = Convert.ToUInt16(objData);
                    _digitalInStsAddrLength = Convert.ToUInt16(objExtParameters);
                    _lockIoData.Unlock();
                    return 0;

                case MonitorIOParaType.DIGITAL_OUT_START_LENGTH: /**<数字量输出状态起始组与长度*/
                    _lockIoData.Lock();
                    _digitalOutStsStartAddr = Convert.ToUInt16(objData);
                    _digitalOutStsAddrLength = Convert.ToUInt16(objExtParameters);
                    _lockIoData.Unlock();
                    return 0;

                case MonitorIOParaType.FIELDBUS_IN_START_LENGTH: /**<现场总线输入状态起始组与长度*/
                    _lockIoData.Lock();
                    _fieldbusInStsStartAddr = Convert.ToUInt16(objData);
                    _fieldbusInStsAddrLength = Convert.ToUInt16(objExtParameters);
                    _lockIoData.Unlock();
                    return 0;

                case MonitorIOParaType.FIELDBUS_OUT_START_LENGTH: /**<现场总线输出状态起始组与长度*/
                    _lockIoData.Lock();
                    _fieldbusOutStsStartAddr = Convert.ToUInt16(objData);
                    _fieldbusOutStsAddrLength = Convert.ToUInt16(objExtParameters);
                    _lockIoData.Unlock();
                    return 0;
                case MonitorIOParaType.FIELDBUS_MASTER_IN_START_LENGTH: /**<现场总线主站输入状态起始组与长度*/
                    _lockIoData.Lock();
                    _fieldbusMasterInStsStartAddr = Convert.ToUInt16(objData);
                    _fieldbusMasterInStsAddrLength = Convert.ToUInt16(objExtParameters);
                    _lockIoData.Unlock();
                    return 0;
                case MonitorIOParaType.FIELDBUS_MASTER_OUT_START_LENGTH: /**<现场总线主站输出状态起始组与长度*/
                    _lockIoData.Lock();
                    _fieldbusMasterOutStsStartAddr = Convert.ToUInt16(objData);
                    _fieldbusMasterOutStsAddrLength = Convert.ToUInt16(objExtParameters);
                    _lockIoData.Unlock();
                    return 0;

                case MonitorIOParaType.MEMORY_IN_START_LENGTH: /**<内存输入状态起始组与长度*/
                    _lockIoData.Lock();
                    _memoryInStsStartAddr = Convert.ToUInt16(objData);
                    _memoryInStsAddrLength = Convert.ToUInt16(objExtParameters);
                    _lockIoData.Unlock();
                    return 0;

                case MonitorIOParaType.MEMORY_OUT_START_LENGTH: /**<内存输出状态起始组与长度*/
                    _lockIoData.Lock();
                    _memoryOutStsStartAddr = Convert.ToUInt16(objData);
                    _memoryOutStsAddrLength = Convert.ToUInt16(objExtParameters);
                    _lockIoData.Unlock();
                    return 0;

                // Accepted and ignored. Both single system window IDs return 0 and change no
                // state.
                case MonitorIOParaType.SYSTEM_IN_START_LENGTH: /**<单个系统输入起始与长度*/
                    return 0;

                case MonitorIOParaType.SYSTEM_OUT_START_LENGTH: /**<单个系统输出起始与长度*/
                    return 0;

                case MonitorIOParaType.DIGITAL_IN_DATA: /**<数字量输入数据*/
                    {
                        if (null == objExtParameters)
                            break;
                        var index = (int)objExtParameters;

                        // Stores the force mode for this input bit under the lock. Write then runs
                        // ForceDigitalInput with the same index.
                        if (_arrayDIForceConfig.Length < index + 1)
                            return -1;
                        _lockIoData.Lock();
                        _arrayDIForceConfig[index] = (int)objData;
                        _lockIoData.Unlock();
                    }
                    break;
                case MonitorIOParaType.DIGITAL_IN_FORCE_HIGH: /**<数字量输入强制高*/
                    break;

                case MonitorIOParaType.DIGITAL_IN_FORCE_LOW: /**<数字量输入强制低*/
                    break;

                // objData is ignored for the output and memory data IDs. Write runs the matching
                // Force method, which toggles the point from the cache.
                case MonitorIOParaType.DIGITAL_OUT_DATA: /**<数字量输出数据*/
                    break;

                case MonitorIOParaType.FIELDBUS_IN_DATA: /**<现场总线输入数据*/
                case MonitorIOParaType.FIELDBUS_MASTER_IN_DATA: /**<外部设备总线输入*/
                    break;

                case MonitorIOParaType.FIELDBUS_OUT_DATA: /**<现场总线输出数据*/
                case MonitorIOParaType.FIELDBUS_MASTER_OUT_DATA: /**<外部设备总线输出*/
                    break;

                case MonitorIOParaType.MEMORY_IN_DATA: /**<内存输入数据*/
                    break;

                case MonitorIOParaType.MEMORY_OUT_DATA: /**<内存输出数据*/
                    break;

                case MonitorIOParaType.SYSTEM_IN_DATA: /**<系统输入数据*/
                    break;

                case MonitorIOParaType.SYSTEM_OUT_DATA: /**<系统输出数据*/
                    break;
                default:
                    break;
            }
            // The ext parameter is passed on as the AO index, bit number or comment index that
            // Write expects.
            objParameter.ParameterId = u32ParameterId;
            objParameter.ObjExtParameters = objExtParameters;
            return Write(objParameter);
        }
        #endregion


        #region 获取参数

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="u32ParameterId"></param>
        /// <param name="objExtParameters"></param>
        /// <returns></returns>
        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            // 重置refCount
            _syncObjectPvCount.Lock();
            // Resetting here gives the timer six more counted polls, which is what keeps polling
            // alive while the page keeps asking for data.
            _i32RefreshCount = 0;
            _syncObjectPvCount.Unlock();

            ParametersGroup objParameter = new ParametersGroup();
            objParameter.ParameterId = u32ParameterId;
            objParameter.ObjExtParameters = objExtParameters;
            // Reaches the controller only for the comment IDs. A non-zero result returns at once,
            // before the switch and before EnableRefresh.
            int iRes = Refresh(objParameter);
            if (iRes != 0)
                return iRes;

            switch ((MonitorIOParaType)u32ParameterId)
            {
                case MonitorIOParaType.AO_STATUS: /**<AO状态*/
                    {
                        if (null == objExtParameters)
                            break;

                        int curIndex = (int)objExtParameters;
                        if ((curIndex >= M_MAX_DA_NUM) || (curIndex < 0))
                            break;
                        if (_aoStatus.Length < curIndex + 1)
                            return -1;
                        // Returns the cached object itself, and the next DA read may replace or
                        // refill it.
                        objData = _aoStatus[curIndex];
                    }
                    break;

                case MonitorIOParaType.AI_STATUS: /**<AI状态*/
                    {
                        if (null == objExtParameters)
                            break;

                        int curIndex = (int)objExtParameters;
                        if ((curIndex >= M_MAX_DA_NUM) || (curIndex < 0))
                            break;
                        if (_aiStatus.Length < curIndex + 1)
                            return -1;
                        objData = _aiStatus[curIndex];
                    }
                    break;
                case MonitorIOParaType.ECAT_AO_STATUS:
                    {
                        if (null == objExtParameters)
                            break;
                        int curIndex = (int)objExtParameters;
                        if ((curIndex >= M_MAX_DA_NUM) || (curIndex < 0))
                            break;
                        if (_ecatOutStatus.Length < curIndex + 1)
                            return -1;
                        // The index here is a slot in _ecatOutStatus, not a controller channel id,
                        // so channel 66 is asked for as 2.
                        objData = _ecatOutStatus[curIndex];
                    }
                    break;
                case MonitorIOParaType.ECAT_AI_STATUS:
                    {
                        if (null == objExtParameters)
                            break;
                        int curIndex = (int)objExtParameters;
                        if ((curIndex >= M_MAX_DA_NUM) || (curIndex < 0))
                            break;
                        if (_ecatInStatus.Length < curIndex + 1)
                            return -1;
                        objData = _ecatInStatus[curIndex];
                    }
                    break;
                case MonitorIOParaType.ECAT_AO_NUM:
                    {
                        objData = _ecatOutChannelNum;
                    }
                    break;
                case MonitorIOParaType.ECAT_AI_NUM:
                    {
                        objData = _ecatInChannelNum;
                    }
                    break;
                case MonitorIOParaType.DO_COMMENTS:  /**<DO注释*/
                    {
                        if (null == objExtParameters)
                            break;

                        int curIndex = (int)objExtParameters;
                        if (_stDioComments.strDOComments.Length < curIndex + 1)
                            return -1;
                        objData = _stDioComments.strDOComments[curIndex];
                    }
                    break;
                case MonitorIOParaType.DI_COMMENTS:  /**<DI注释*/
                    {
                        if (null == objExtParameters)
                            break;

                        int curIndex = (int)objExtParameters;
                        if (_stDioComments.strDIComments.Length < curIndex + 1)
                            return -1;
                        objData = _stDioComments.strDIComments[curIndex];
                    }
                    break;
                case MonitorIOParaType.SYS_INPUT:  /**<系统输入数据*/
                    // Returns the raw 16-bit mask from the last poll, so callers test bits
                    // themselves.
                    objData = _u16SysDi;
                    break;

                case MonitorIOParaType.SYS_OUTPUT: /**<系统输出数据*/
                    objData = _u16SysDo;
                    break;

                case MonitorIOParaType.DIGITAL_IN_START_LENGTH: /**<数字量输入状态起始组与长度*/
                    {
                        _lockIoData.Lock();
                        // The window is reported as a two-element int array, holding the start and
                        // then the length, read under the lock.
                        int[] tempArry = new int[] { (int)_digitalInStsStartAddr, (int)_digitalInStsAddrLength };
                        objData = tempArry;
                        _lockIoData.Unlock();
                    }
                    break;

                case MonitorIOParaType.DIGITAL_OUT_START_LENGTH: /**<数字量输出状态起始组与长度*/
                    {
                        _lockIoData.Lock();
                        int[] tempArry = new int[] { (int)_digitalOutStsStartAddr, (int)_digitalOutStsAddrLength };
                        objData = tempArry;
                        _lockIoData.Unlock();
                    }
                    break;

                case MonitorIOParaType.FIELDBUS_IN_START_LENGTH: /**<现场总线输入状态起始组与长度*/
                    {
                        _lockIoData.Lock();
                        int[] tempArry = new int[] { (int)_fieldbusInStsStartAddr, (int)_fieldbusInStsAddrLength };
                        objData = tempArry;
                        _lockIoData.Unlock();
                    }
                    break;

                case MonitorIOParaType.FIELDBUS_OUT_START_LENGTH: /**<现场总线输出状态起始组与长度*/
                    {
                        _lockIoData.Lock();
                        int[] tempArry = new int[] { (int)_fieldbusOutStsStartAddr, (int)_fieldbusOutStsAddrLength };
                        objData = tempArry;
                        _lockIoData.Unlock();
                    }
                    break;

                case MonitorIOParaType.FIELDBUS_MASTER_IN_START_LENGTH: /**<现场总线主站输入状态起始组与长度*/
                    {
                        _lockIoData.Lock();
                        int[] tempArry = new int[] { (int)_fieldbusMasterInStsStartAddr, (int)_fieldbusMasterInStsAddrLength };
                        objData = tempArry;
                        _lockIoData.Unlock();
                    }
                    break;

                case MonitorIOParaType.FIELDBUS_MASTER_OUT_START_LENGTH: /**<现场总线主站输出状态起始组与长度*/
                    {
                        _lockIoData.Lock();
                        int[] tempArry = new int[] { (int)_fieldbusMasterOutStsStartAddr, (int)_fieldbusMasterOutStsAddrLength };
                        objData = tempArry;
                        _lockIoData.Unlock();
                    }
                    break;

                case MonitorIOParaType.MEMORY_IN_START_LENGTH: /**<内存输入状态起始组与长度*/
                    {
                        _lockIoData.Lock();
                        int[] tempArry = new int[] { (int)_memoryInStsStartAddr, (int)_memoryInStsAddrLength };
                        objData = tempArry;
                        _lockIoData.Unlock();
                    }
                    break;

                case MonitorIOParaType.MEMORY_OUT_START_LENGTH: /**<内存输出状态起始组与长度*/
                    {
                        _lockIoData.Lock();
                        int[] tempArry = new int[] { (int)_memoryOutStsStartAddr, (int)_memoryOutStsAddrLength };
                        objData = tempArry;
                        _lockIoData.Unlock();
                    }
                    break;

                case MonitorIOParaType.SYSTEM_IN_START_LENGTH: /**<单个系统输入起始与长度>*/
                    return 0;

                case MonitorIOParaType.SYSTEM_OUT_START_LENGTH: /**<单个系统输出起始与长度>*/
                    return 0;

                case MonitorIOParaType.DIGITAL_IN_DATA: /**<数字量输入数据*/
                    {
                        // Copies length bytes starting at the window start. For example, start 4
                        // and length 3 returns buffer bytes 4, 5 and 6. Positions past the buffer
                        // stay 0 in the result.
                        byte[] tempArry = new byte[_digitalInStsAddrLength];
                        for (int i = 0; i < _digitalInStsAddrLength; i++)
                        {
                            if (_digitalInStsBuf.Length < i + _digitalInStsStartAddr + 1)
                                continue;
                            tempArry[i] = _digitalInStsBuf[i + _digitalInStsStartAddr];
                        }
                        objData = tempArry;
                    }
                    break;

                case MonitorIOParaType.DIGITAL_IN_FORCE_HIGH: /**<数字量输入强制高*/
                    {
                        // The force bytes use the digital input window, so the high and low masks
                        // line up byte for byte with DIGITAL_IN_DATA.
                        byte[] tempArry = new byte[_digitalInStsAddrLength];
                        for (int i = 0; i < _digitalInStsAddrLength; i++)
                        {
                            if (_digitalInFrcHiBuf.Length < i + _digitalInStsStartAddr + 1)
                                continue;
                            tempArry[i] = _digitalInFrcHiBuf[i + _digitalInStsStartAddr];
                        }
                        objData = tempArry;
                    }
                    break;

                case MonitorIOParaType.DIGITAL_IN_FORCE_LOW: /**<数字量输入强制低*/
                    {
                        byte[] tempArry = new byte[_digitalInStsAddrLength];
                        for (int i = 0; i < _digitalInStsAddrLength; i++)
                        {
                            if (_digitalInFrcLwBuf.Length < i + _digitalInStsStartAddr + 1)
                                continue;
                            tempArry[i] = _digitalInFrcLwBuf[i + _digitalInStsStartAddr];
                        }
                        objData = tempArry;
                    }
                    break;

                case MonitorIOParaType.DIGITAL_OUT_DATA: /**<数字量输出数据*/
                    {
                        byte[] tempArry = new byte[_digitalOutStsAddrLength];
                        for (int i = 0; i < _digitalOutStsAddrLength; i++)
                        {
                            if (_digitalOutStsBuf.Length < i + _digitalOutStsStartAddr + 1)
                                continue;
                            tempArry[i] = _digitalOutStsBuf[i + _digitalOutStsStartAddr];
                        }
                        objData = tempArry;
                    }
                    break;

                case MonitorIOParaType.FIELDBUS_IN_DATA: /**<现场总线输入数据*/
                    {
                        byte[] tempArry = new byte[_fieldbusInStsAddrLength];
                        for (int i = 0; i < _fieldbusInStsAddrLength; i++)
                        {
                            if (_fieldbusInStsBuf.Length < i + _fieldbusInStsStartAddr + 1)
                                continue;
                            tempArry[i] = _fieldbusInStsBuf[i + _fieldbusInStsStartAddr];
                        }
                        objData = tempArry;
                    }
                    break;

                case MonitorIOParaType.FIELDBUS_OUT_DATA: /**<现场总线输出数据*/
                    {
                        byte[] tempArry = new byte[_fieldbusOutStsAddrLength];
                        for (int i = 0; i < _fieldbusOutStsAddrLength; i++)
                        {
                            if (_fieldbusOutStsBuf.Length < i + _fieldbusOutStsStartAddr + 1)
                                continue;
                            tempArry[i] = _fieldbusOutStsBuf[i + _fieldbusOutStsStartAddr];
                        }
                        objData = tempArry;
                    }
                    break;

                case MonitorIOParaType.MEMORY_IN_DATA: /**<内存输入数据*/
                    {
                        byte[] tempArry = new byte[_memoryInStsAddrLength];
                        for (int i = 0; i < _memoryInStsAddrLength; i++)
                        {
                            if (_memoryInStsBuf.Length < i + _memoryInStsStartAddr + 1)
                                continue;
                            tempArry[i] = _memoryInStsBuf[i + _memoryInStsStartAddr];
                        }
                        objData = tempArry;
                    }
                    break;

                case MonitorIOParaType.MEMORY_OUT_DATA: /**<内存输出数据*/
                    {
                        byte[] tempArry = new byte[_memoryOutStsAddrLength];
                        for (int i = 0; i < _memoryOutStsAddrLength; i++)
                        {
                            if (_memoryOutStsBuf.Length < i + _memoryOutStsStartAddr + 1)
                                continue;
                            tempArry[i] = _memoryOutStsBuf[i + _memoryOutStsStartAddr];
                        }
                        objData = tempArry;
                    }
                    break;

                case MonitorIOParaType.SYSTEM_IN_DATA: /**<系统输入数据*/
                    break;

                case MonitorIOParaType.SYSTEM_OUT_DATA: /**<系统输出数据*/
                    break;

                case MonitorIOParaType.OUT_BIT_CTRL_AUTHORITY: /**<输出点控制权限*/
                    // Hands out the live buffer rather than a copy, so later polls of a bit output
                    // page change what the caller holds.
                    objData = _bitOutCtrlAuthorityBuf;
                    break;
                case MonitorIOParaType.FIELDBUS_MASTER_IN_DATA: /**<外部设备总线输入*/
                    {
                        byte[] tempArry = new byte[_fieldbusMasterInStsAddrLength];
                        for (int i = 0; i < _fieldbusMasterInStsAddrLength; i++)
                        {
                            if (_fieldbusMasterInStsBuf.Length < i + _fieldbusMasterInStsStartAddr + 1)
                                continue;
                            tempArry[i] = _fieldbusMasterInStsBuf[i + _fieldbusMasterInStsStartAddr];
                        }
                        objData = tempArry;
                    }
                    break;

                case MonitorIOParaType.FIELDBUS_MASTER_OUT_DATA: /**<外部设备总线输出*/
                    {
                        byte[] tempArry = new byte[_fieldbusMasterOutStsAddrLength];
                        for (int i = 0; i < _fieldbusMasterOutStsAddrLength; i++)
                        {
                            if (_fieldbusMasterOutStsBuf.Length < i + _fieldbusMasterOutStsStartAddr + 1)
                                continue;
                            tempArry[i] = _fieldbusMasterOutStsBuf[i + _fieldbusMasterOutStsStartAddr];
                        }
                        objData = tempArry;
                    }
                    break;

                default:
                    break;
            }
            // Restarts polling when the counter had stopped the timer. It runs after every ID,
            // including IDs the switch does not handle.
            EnableRefresh();
            // Returns 0 even for unhandled IDs, which leave objData as the caller passed it.
            return 0;
        }

        #endregion // 获取参数 end

        public override int SaveData(string strPathCode)
        {
            // Saves nothing and always returns 1.
            return 1;
        }
    }

}
