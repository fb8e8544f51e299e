/*
 * Servo monitor node in the data-item tree. GetData reads either one axis's servo state or the
 * state of all servos through the controller's DataSerManage, and returns it in objData from one
 * cached structure of each kind. A 300 ms auto-reset timer started by EnableRefresh calls
 * ReadServoState while the system is initialized, counts the successful reads, and stops itself
 * through DisableRefresh after six. The other setters and refreshers report 0 without acting, and
 * SaveData reports 1.
 */
using System.Timers;
using Braneza.DralaRaLab.BLL.Helper;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class MonitorServo : DralaRaDataItemBase
    {
        /// <summary>
        /// The timer stops once this many successful reads are counted. Only TimerOnElapsed changes
        /// the counter, and only by incrementing it, so after the sixth success every later tick
        /// stops the timer again.
        /// </summary>
        private const int MAX_REDUNDANCY_REFRESH_COUNT = 6;
        private readonly SyncObject _syncObjectTimer;
        private readonly SyncObject _syncObjectPVCount;
        private System.Timers.Timer _timer;
        /// <summary>
        /// True while the timer is off; it starts true because the timer is created disabled.
        /// </summary>
        private bool _bTimerStoped = true;
        private M_SERVO_AXIS_STATE _stMServoAxisState;
        private M_SERVOSTATE _stMServoState;
        private int _i32RefreshCount = 0;
        /// <summary>
        /// Keeps TimerOnElapsed from running twice at once when a tick outlasts the interval, since
        /// System.Timers.Timer raises Elapsed on thread-pool threads.
        /// </summary>
        private bool _bInTimerProc = false;

        public MonitorServo(string strPathCode, string strLocalCode) : base(strPathCode, strLocalCode)
        {
            // Once started, Elapsed fires every 300 ms; AutoReset keeps it firing until
            // DisableRefresh stops it.
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new ElapsedEventHandler(TimerOnElapsed);
            _timer.AutoReset = true;
            _timer.Interval = 300;
            _timer.Enabled = false; // 主动触发
            _stMServoAxisState = new M_SERVO_AXIS_STATE();
            _stMServoState = new M_SERVOSTATE();
            _syncObjectTimer = new SyncObject();
            _syncObjectPVCount = new SyncObject();
        }

        ~MonitorServo()
        {
            // The finalizer disposes the timer.
            _timer.Dispose();
        }

        /// <summary>
        /// 读取伺服状态
        /// </summary>
        private int ReadServoState()
        {
            // Returns -1 when there is no data service, and also -1 after recording DEVICE_OFFLINE
            // when the device is offline. Otherwise it returns the service's own result, where 0
            // counts as a successful read for the refresh counter.
            DataSerManage dataService = RobotController.GetDataSvrManage(GetPathCode());
            if (dataService == null)
                return -1;
            if (!dataService.MIsDevOnline())
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }

            return dataService.MReadServoState();
        }

        /// <summary>
        /// TIMER回调
        /// </summary>
        private void TimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            if (_bInTimerProc)
                return;
            _bInTimerProc = true;
            RobotController controller = RobotController.GetControllerItemOnPath(GetPathCode());
            // A read is attempted only after the controller reports its system initialized. The
            // counter update is locked because ticks can arrive on different pool threads.
            if (controller.IsSysInitilized() && ReadServoState() == 0)
            {
                _syncObjectPVCount.Lock();
                _i32RefreshCount++;
                _syncObjectPVCount.Unlock();
            }

            // 刷新六次之后，停下来
            if (!(_i32RefreshCount < MAX_REDUNDANCY_REFRESH_COUNT))
            {
                // Trace: successful reads make the counter 1 through 5 and the timer keeps
                // running; the sixth makes it 6, the test 6 < 6 fails, and the timer stops in that
                // same tick. Failed reads do not count, so the timer keeps firing until six reads
                // have succeeded.
                DisableRefresh();
            }
            _bInTimerProc = false;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void EnableRefresh()
        {
            // The stopped flag is tested before the lock is taken, so a repeated call returns
            // without touching the timer; DisableRefresh mirrors this.
            if (!_bTimerStoped)
                return;
            _syncObjectTimer.Lock();
            _timer.Start();
            _bTimerStoped = false;
            _syncObjectTimer.Unlock();
        }

        /// <summary>
        /// 停止刷新
        /// </summary>
        private void DisableRefresh()
        {
            if (_bTimerStoped)
                return;
            _syncObjectTimer.Lock();
            _timer.Stop();
            _bTimerStoped = true;
            _syncObjectTimer.Unlock();
        }

        // 创建设备监测
        static public DralaRaDataItemBase MonitorServoCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            // objExParameter is ignored; the creator has the same signature as MonitorTaskCreator.
            return new MonitorServo(strPathCode, strLocalCode);
        }

        public override uint NodeItemType()
        {
            return (int)DataItemType.TYPE_MONITOR_SERVO;
        }

        public override int Refresh(object objParameter)
        {
            return 0;
        }

        public override int Write(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// Nothing is stored; objData is discarded and 0 reported.
        /// </summary>
        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 for every parameter id, or the read's own error code with objData left
        /// unchanged. objData is also left unchanged when the extra parameters are missing or not
        /// exactly two items.
        /// </summary>
        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            // Without a data service, the DEVICE_OFFLINE code is returned as an int before the
            // parameter id is examined.
            DataSerManage dataService = RobotController.GetDataSvrManage(GetPathCode());
            if (dataService == null)
                return (int)ErrorCode.DEVICE_OFFLINE;

            switch ((MonitorServoParaType)u32ParameterId)
            {
                case MonitorServoParaType.SERVO_AXIS_STATE:
                    int i32Axis = 0;
                    int i32LinkageId = 0;
                    // For the axis read, objExtParameters must be an object[] holding the axis and
                    // the linkage id as boxed ints. A non-array value makes the cast throw
                    // InvalidCastException.
                    if (objExtParameters != null)
                    {
                        object[] objList = (object[])objExtParameters;
                        if (objList != null && objList.Length == 2)
                        {
                            i32Axis = (int)(objList[0]);
                            i32LinkageId = (int)(objList[1]);
                            int i32Ret = dataService.MReadServoStateByAxis(i32Axis, i32LinkageId, ref _stMServoAxisState);
                            if (i32Ret != 0)
                                return i32Ret;
                            // objData receives the _stMServoAxisState field, which the read
                            // refills on every call.
                            objData = _stMServoAxisState;
                        }
                    }
                    break;
                case MonitorServoParaType.SERVO_STATE:
                    // Reads the state of all servos into _stMServoState; a nonzero result is
                    // returned as is and objData keeps its old value.
                    int i32StateRet = dataService.MGetServoStateAll(ref _stMServoState);
                    if (i32StateRet != 0)
                        return i32StateRet;
                    objData = _stMServoState;
                    break;
                // Unknown parameter ids leave objData unchanged and still return 0.
                default:
                    break;
            }
            return 0;
        }

        public override int SaveData(string strPathCode)
        {
            // Reports 1 and writes nothing.
            return 1;
        }
    }
}
