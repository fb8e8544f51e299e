/*
 * Polls fieldbus connection status from the controller's data service on a 300 ms timer and serves
 * the latest snapshot to GetData callers. Each tick reads Modbus, EtherNet/IP, EtherCAT, the four
 * MC remote devices and Profinet, in that order, into cached fields under _lockIoData, and stops
 * at the first read that returns nonzero. Successful ticks are counted, and after six of them
 * without an intervening GetData the timer turns itself off. The next GetData resets the count and
 * restarts it. Write, Refresh and SaveData do nothing and return 0.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Timers;

namespace Braneza.DralaRaLab.BLL.Core
{

    /// <summary>
    /// Robot运行状态数据
    /// </summary>
    public class MonitorBusConn : DralaRaDataItemBase
    {
        /// <summary>
        /// 周期刷新定时器
        /// </summary>
        private Timer _timer;

        /// <summary>
        /// 定时器开关，true表示关闭，false表示运行
        /// </summary>
        private bool _bTimerStoped = true;

        /// <summary>
        /// 是否运行在定时器处理过程中
        /// </summary>
        private bool _bInTimerProc = false;

        /// <summary>
        /// 用于多状态读取数据的同步锁
        /// </summary>
        private readonly SyncObject _lockIoData = null;

        /// <summary>
        /// 用于开启和关闭定时器的同步锁
        /// </summary>
        private readonly SyncObject _syncObjectTimer = null;

        /// <summary>
        /// 连续周期读取计数，计数超过指定值则不再自动请求上位机数据
        /// </summary>
        private readonly SyncObject _syncObjectPvCount;
        /// <summary>
        /// Guarded by _syncObjectPvCount. It is incremented only by a tick whose refresh returned
        /// 0, and GetData resets it to 0.
        /// </summary>
        private int _i32RefreshCount = 0;
        /// <summary>
        /// 最大自动周期读取计数，超过该数就关闭定时器
        /// </summary>
        private const int MAX_REDUNDANCY_REFRESH_COUNT = 6;

        /// <summary>
        /// 数据给DataMonitorNode提供的世界
        /// </summary>
        private M_MODBUS_CONNECT_STS _modbusConnPara = new M_MODBUS_CONNECT_STS();
        private M_ETHERNET_IP_STS _eipConnPara = new M_ETHERNET_IP_STS();
        private M_ETHCAT_STS _ecatConnPara = new M_ETHCAT_STS();
        /// <summary>
        /// The static MCRemoteDevicesNum is initialized before any instance field initializer runs,
        /// so this array always has length 4; the constructor then fills every slot.
        /// </summary>
        private M_MC_CONNECT_PARA[] _mcConnPara = new M_MC_CONNECT_PARA[MCRemoteDevicesNum];
        /// <summary>
        /// MC远程设备个数
        /// </summary>
        public static readonly int MCRemoteDevicesNum = 4;
        private M_PN_CONNECT_STS _pnConnPara = new M_PN_CONNECT_STS();

        /// <summary>
        /// 当前MonitoBusConn类型
        /// </summary>
        private MonitorBusConnType _curMonitorBusConnType;

        /// <summary>
        /// 数据服务层
        /// </summary>
        private DataSerManage _dataSvrManage;

        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <param name="strLocalCode">数据索引</param>
        public MonitorBusConn(string strPathCode, string strLocalCode)
            : base(strPathCode, strLocalCode)
        {
            // Changed afterwards only by SetData with the EthernetIpConnectStatus id.
            _curMonitorBusConnType = MonitorBusConnType.ModbusConnectStatus;

            // AutoReset true makes Elapsed repeat every 300 ms until Stop is called. The timer is
            // built disabled so that EnableRefresh, at the end of the constructor, is what starts
            // it and clears _bTimerStoped.
            _timer = new Timer();
            _timer.Elapsed += new ElapsedEventHandler(TimerOnElapsed);
            _timer.AutoReset = true;
            _timer.Interval = 300;
            _timer.Enabled = false;

            _lockIoData = new SyncObject();
            _syncObjectTimer = new SyncObject();
            _syncObjectPvCount = new SyncObject();
            for (int i = 0; i < MCRemoteDevicesNum; i++)
            {
                _mcConnPara[i] = new M_MC_CONNECT_PARA(i);
            }
            // Polling begins as soon as the node is constructed, before any GetData call.
            EnableRefresh();
        }

        ~MonitorBusConn()
        {
            // The timer is disposed only here, when the node is finalized; DisableRefresh merely
            // stops it.
            _timer.Dispose();
        }

        /// <summary>
        /// 创建IO数据节点函数
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <param name="strLocalCode">数据索引</param>
        /// <param name="objExParameter">创建节点的扩展参数</param>
        /// <returns>返回创建的节点</returns>
        public static DralaRaDataItemBase MonitorBusConnCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new MonitorBusConn(strPathCode, strLocalCode);
        }

        /// <summary>
        /// 返回数据节点类型
        /// </summary>
        /// <returns>返回节点类型</returns>
        public override UInt32 NodeItemType()
        {
            return E_DralaRaDataItemType.NT_None | E_DralaRaDataItemType.NT_MonitorBusConn;
        }

        /// <summary>
        /// 启动定时器
        /// </summary>
        private void EnableRefresh()
        {
            // The flag mirrors the timer state, so Start and the flag update run only when the
            // timer is recorded as stopped, and the lock keeps the two together.
            if (_bTimerStoped)
            {
                this._syncObjectTimer.Lock();
                _timer.Start();
                _bTimerStoped = false;
                this._syncObjectTimer.Unlock();
            }
        }

        /// <summary>
        /// 关闭定时器
        /// </summary>
        private void DisableRefresh()
        {
            if (!_bTimerStoped)
            {
                this._syncObjectTimer.Lock();
                _timer.Stop();
                _bTimerStoped = true;
                this._syncObjectTimer.Unlock();
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on thread-pool threads, so a tick can begin while the
        /// previous one is still reading.
        /// </summary>
        private void TimerOnElapsed(Object sender, ElapsedEventArgs e)
        {
            // A tick that starts while another is still inside the handler returns without
            // refreshing or counting.
            if (_bInTimerProc)
            {
                //运行在定时器处理过程中，直接Return
                return;
            }

            _bInTimerProc = true;

            // Only a fully successful refresh counts toward auto-stop. Any failure, including the
            // -1 returned when no data service is found or the controller is virtual, leaves the
            // count unchanged, so the timer keeps polling.
            if (RefreshConnStatus() == 0)
            {
                _syncObjectPvCount.Lock();
                _i32RefreshCount++;
                _syncObjectPvCount.Unlock();
            }

            _syncObjectPvCount.Lock();
            // The count is copied under the lock so that the comparison below uses one consistent
            // value while GetData may be resetting it.
            int m_i32RefreshCount = this._i32RefreshCount;
            _syncObjectPvCount.Unlock();
            // At 300 ms per tick, six successful ticks stop polling roughly 1.8 s after the last
            // GetData.
            if (m_i32RefreshCount >= MonitorBusConn.MAX_REDUNDANCY_REFRESH_COUNT)
            {
                //超时最大计数，自动关闭刷新
                DisableRefresh();
            }

            _bInTimerProc = false;
        }

        /// <summary>
        /// 刷新连接状态
        /// </summary>
        /// <returns></returns>
        private int RefreshConnStatus()
        {
            int i32Result = 0;

            // The data service is looked up by this node's path code and then cached. While the
            // lookup yields null the tick returns -1 and the lookup is retried on the next tick.
            if (null == _dataSvrManage)
            {
                _dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
                if (null == _dataSvrManage)
                {
                    return -1;
                }
            }

            // A virtual controller is never polled, so every tick returns -1 and the count never
            // reaches the auto-stop limit.
            if (RobotController.IsVritualController)
            {
                return -1;
            }

            // The lock is held across all five reads, so a GetData copy of any cached field waits
            // until the whole batch has finished.
            _lockIoData.Lock();

            // Each early return releases the lock first. When one bus read fails, the buses after
            // it are skipped for this tick and keep their previous values.
            i32Result = RefreshModbusStatus();
            if (i32Result != 0)
            {
                _lockIoData.Unlock();
                return i32Result;
            }

            i32Result = RefreshEthernetIpStatus();
            if (i32Result != 0)
            {
                _lockIoData.Unlock();
                return i32Result;
            }

            i32Result = RefreshEtherCATStatus();
            if (i32Result != 0)
            {
                _lockIoData.Unlock();
                return i32Result;
            }

            i32Result = RefreshMCStatus();
            if (i32Result != 0)
            {
                _lockIoData.Unlock();
                return i32Result;
            }

            i32Result = RefreshProfinetStatus();
            if (i32Result != 0)
            {
                _lockIoData.Unlock();
                return i32Result;
            }

            _lockIoData.Unlock();

            return i32Result;
        }

        /// <summary>
        /// 刷新Modbus连接状态
        /// </summary>
        /// <returns>刷新是否成功</returns>
        private int RefreshModbusStatus()
        {
            return _dataSvrManage.MReadModbusConnStatus(ref _modbusConnPara);
        }

        /// <summary>
        /// 刷新EIP连接状态
        /// </summary>
        /// <returns>刷新是否成功</returns>
        private int RefreshEthernetIpStatus()
        {
            return _dataSvrManage.MReadEthernetIpConnStatus(ref _eipConnPara);
        }

        /// <summary>
        /// 刷新EtherCAT连接状态
        /// </summary>
        /// <returns>刷新是否成功</returns>
        private int RefreshEtherCATStatus()
        {
            return _dataSvrManage.MReadEtherCATConnStatus(ref _ecatConnPara);
        }

        /// <summary>
        /// 刷新MC远程连接状态
        /// </summary>
        /// <returns>刷新是否成功</returns>
        private int RefreshMCStatus()
        {
            // One call fills the status of all four MC remote devices in the array.
            return _dataSvrManage.MReadAllMcConnectSts(ref _mcConnPara);
        }

        /// <summary>
        /// 刷新Profinet连接状态
        /// </summary>
        /// <returns>刷新是否成功</returns>
        private int RefreshProfinetStatus()
        {
            return _dataSvrManage.MReadProfinetConnSts(ref _pnConnPara);
        }

        /// <summary>
        /// 设置数据元数据
        /// </summary>
        /// <param name="objData">要改变的数据，不能为null</param>
        /// <param name="u32ParameterId">判断标志，什么数据该怎么处理由该标志定</param>
        /// <param name="objExtParameters">扩展状态</param>
        /// <returns>是否成功</returns>
        public override int SetData(object objData, UInt32 u32ParameterId, object objExtParameters)
        {
            // Only EthernetIpConnectStatus changes state here, and for that id objData must be a
            // boxed MonitorBusConnType, otherwise the unboxing cast throws InvalidCastException.
            // Every id then goes on to Write, which returns 0.
            switch ((MonitorBusConnType)u32ParameterId)
            {
                case MonitorBusConnType.ModbusConnectStatus:
                    break;
                case MonitorBusConnType.EthernetIpConnectStatus:
                    _lockIoData.Lock();

                    _curMonitorBusConnType = (MonitorBusConnType)objData;

                    _lockIoData.Unlock();
                    break;
                default:
                    break;
            }

            return Write(objData);
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="objParameter">写入数据</param>
        /// <returns>写入是否成功</returns>
        public override int Write(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// GetData的重载函数
        /// </summary>
        public override int GetData(ref object objData, UInt32 u32ParameterId, object objExtParameters)
        {
            //数据监视读取数据优先级较高，先清零周期读取计数
            _syncObjectPvCount.Lock();
            // Resetting before the read means the timer will make six more successful ticks after
            // this call before it stops again.
            _i32RefreshCount = 0;
            _syncObjectPvCount.Unlock();

            //先刷新后读取
            ParametersGroup refreshPara = new ParametersGroup();
            refreshPara.ParameterId = u32ParameterId;
            refreshPara.ObjExtParameters = objExtParameters;
            // Refresh in this class returns 0, so execution always continues to the read below.
            int i32Result = Refresh(refreshPara);
            if (i32Result != 0)
                return i32Result;

            //根据ParameterId性质读取数据; 该函数调用方应保证读取数据的正确性
            switch ((MonitorBusConnType)u32ParameterId)
            {
                case MonitorBusConnType.ModbusConnectStatus:
                    _lockIoData.Lock();
                    // Hands out the value last cached by the timer; nothing is read from the
                    // controller in this call.
                    objData = _modbusConnPara;
                    _lockIoData.Unlock();
                    break;
                case MonitorBusConnType.EthernetIpConnectStatus:
                    _lockIoData.Lock();
                    objData = _eipConnPara;
                    _lockIoData.Unlock();
                    break;
                case MonitorBusConnType.EthercatConnectStatus:
                    _lockIoData.Lock();
                    objData = _ecatConnPara;
                    _lockIoData.Unlock();
                    break;
                case MonitorBusConnType.MCConnectStatus:
                    _lockIoData.Lock();
                    // objData receives a reference to the _mcConnPara array itself, not a copy of
                    // its elements.
                    objData = _mcConnPara;
                    _lockIoData.Unlock();
                    break;
                case MonitorBusConnType.ProfinetConnectStatus:
                    _lockIoData.Lock();
                    objData = _pnConnPara;
                    _lockIoData.Unlock();
                    break;
                case MonitorBusConnType.FieldBusInstall:
                    // Field-bus installation is read directly from the controller on each call,
                    // without the timer cache or _lockIoData.
                    objData = GetFiledBusInstall();
                    break;
                default:
                    // Unrecognized ids leave objData untouched, and the method still returns 0.
                    break;
            }

            //再次打开定时器
            if (_bTimerStoped)
                EnableRefresh();

            return 0;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="objParameter">刷新参数</param>
        /// <returns>刷新是否成功</returns>
        public override int Refresh(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// 保存数据到文件
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <returns>保存是否成功</returns>
        public override int SaveData(string strPathCode)
        {
            return 0;
        }

        /// <summary>
        /// 获取现场总线安装情况
        /// </summary>
        /// <returns></returns>
        private uint GetFiledBusInstall()
        {
            // This local hides the field. It is used only to check that a data service exists for
            // this path; when none does, 0 is returned without asking the controller.
            DataSerManage _dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if(_dataSvrManage == null)
                return 0;

            // The installation value comes from the MController singleton, not from the data
            // service checked above.
            uint stsValue = MController.GetInstance().GetBusInstall();
            return stsValue;
        }

    }
}
