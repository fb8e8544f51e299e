/*
 * Lazily creates the single MController for the process under a static Mutex. Create builds the
 * native controller, registers one event sink on all ten of its events and wraps each native
 * sub-object in its managed class. Native notifications reach OnNativeEvent as a name and a boxed
 * value, and are dispatched by name to the On* methods, which raise the .NET events. The query
 * methods forward to the native controller and cast the results to managed enums. Since
 * _controller is null until Create runs, every getter and query relies on GetInstance having been
 * called.
 */
using System;
using FennoRex;
using System.Threading;

namespace MelraLia
{
    public unsafe partial class MController : IDisposable
    {
        /// <summary>
        /// The Mutex is unnamed, so it only serializes threads inside this process. It is owned per
        /// thread, and the finally block releases it on the thread that waited.
        /// </summary>
        private static Mutex _lock = new Mutex();
        private static MController _mController = null;

        /// <summary>
        /// 获取控制器对象（进程内唯一）：第一次调用时创建本地控制器对象及其各子对象的包装。
        /// </summary>
        public static MController GetInstance()
        {
            _lock.WaitOne();
            try
            {
                // The instance is published only after Create returns. If Create throws, the field
                // stays null, the mutex is still released, and the next call tries again.
                if (_mController == null)
                {
                    MController controller = new MController();
                    controller.Create();
                    _mController = controller;
                }
                return _mController;
            }
            finally
            {
                _lock.ReleaseMutex();
            }
        }

        private void Create()
        {
            _controller = IController.Create();
            // The sink is built with OnNativeEvent as its callback, so every registered native
            // event ends up in that one method.
            _events = MControllerEvents.Create(OnNativeEvent);
            // Registration has to follow the creation of both objects. ReleaseUnmanaged
            // unregisters this same list of ten events before it deletes the sink.
            _controller->InitDataRefreshedEvent.Register(_events);
            _controller->RunStatusChangedEvent.Register(_events);
            _controller->WarningIdChangedEvent.Register(_events);
            _controller->ErrorIdChangedEvent.Register(_events);
            _controller->ModuleCommStateChangedEvent.Register(_events);
            _controller->ToolWobjMatchStatusChangedEvent.Register(_events);
            _controller->MechUnitStatusChangedEvent.Register(_events);
            _controller->RealDataUpdatedEvent.Register(_events);
            _controller->SafeDoorStateChangedEvent.Register(_events);
            _controller->SystemDegradeProgressRefreshedEvent.Register(_events);

            _mConnection = new MConnection(_controller);
            _mTool = new MTool(_controller->GetTool());
            _mWobj = new MWobj(_controller->GetWobj());
            _mLoad = new MLoad(_controller->GetLoad());
            _mCoord = new MCoord(_controller->GetCoord());
            _mPosition = new MPosition(_controller->GetPosition());
            _mSpeed = new MSpeed(_controller->GetSpeed());
            _mEnable = new MEnable(_controller->GetEnable());
            _mEmergency = new MEmergency(_controller->GetEmergency());
            _mRunMode = new MRunMode(_controller->GetRunMode());
            _mMechLock = new MMechLock(_controller->GetMechLock());
            _mDynamicBrake = new MDynamicBrake(_controller->GetDynamicBrake());
            _mMoveStep = new MMoveStep(_controller->GetMoveStep());
            _mCalibrate = new MCalibrate(_controller->GetCalibrate());
            _mMotion = new MMotion(_controller->GetMotion());
            _mCooperate = new MCooperate(_controller->GetCooperate());
            _mCustomAction = new MCustomAction(_controller->GetCustomAction());
            _warmUpMachine = new MWarmUpMachine(_controller->GetWarmUpMachine());
            _mSingAreaHandle = new MSingAreaHandle(_controller->GetSingAreaHandle());
            _mIndAxisStatus = new MIndAxisStatus(_controller->GetIndAxisStatus());
            _mRobotControllerEvents = new MRobotControllerEvents(_controller->GetRobotControllerEvents());
            _mRobPointFile = new MRobPointFile(_controller->GetRobPointFileDefault());
            // MCmdMessageBox and MControlAuthority are created without a native pointer, unlike
            // the other wrappers.
            _mCmdMessageBox = new MCmdMessageBox();
            _softMove = new MSoftMove(_controller->GetSoftMove());
            _mZeroPoint = new MZeroPointCalibrate(_controller->GetZeroPoint());
            _etherCat = new MEtherCAT(_controller->GetEtherCAT());
            _mLanguage = new MLanguage(_controller->GetLanguage());
            _mFollowCraft = new MFollowCraft(_controller->GetFollowCraft());
            _mTrajectoryRecovery = new MTrajectoryRecovery(_controller->GetTrajectoryRecovery());
            _mControlAuthority = new MControlAuthority();
            _mInterferenceZonesAndTools = new MInterferenceZonesAndTools(_controller->GetInterferenceZonesAndTools());
            _mrobotMaintenance = new MRobotMaintenance(_controller->GetRobotMaintenance());
            _mEthernetIP = new MEthernetIP(_controller->GetEIP());
            _mSafeParaSettingMgr = new MSafeParaSettingMgr(_controller->GetSafeParaSettingMgr());
            _zeroPointRepair = new MZeroPointRepair(_controller->GetZeroPointRepair());
        }

        /// <summary>
        /// Only the five names below are dispatched, and any other name is ignored. Each value must
        /// be boxed as the exact type shown. For example, ("ErrorIdChanged", 42) calls
        /// OnErrorIdChange(42), which gives ErrorIdChanged handlers sender 42. ("RunStatusChanged",
        /// boxed int 2) is unboxed to int and converted to the enum, while a boxed long would throw
        /// InvalidCastException.
        /// </summary>
        private void OnNativeEvent(string name, object value)
        {
            switch (name)
            {
                case "InitDataRefreshed": OnInitDataRefresh((bool)value); break;
                case "RunStatusChanged": OnRunStatusChange((MControllerRunStatus)(int)value); break;
                case "WarningIdChanged": OnWarningIdChange((int)value); break;
                case "ErrorIdChanged": OnErrorIdChange((int)value); break;
                case "MechUnitStatusChanged": OnMechUnitStatusChange((bool)value); break;
            }
        }

        /// <summary>
        /// 控制器运行状态
        /// </summary>
        public MControllerRunStatus GetRunStatus()
        {
            // An enum cast does not validate its input, so a native status with no matching member
            // passes through as an unnamed enum value.
            return (MControllerRunStatus)_controller->GetRunStatus();
        }

        /// <summary>
        /// 当前错误号
        /// </summary>
        public int GetErrorId()
        {
            return _controller->GetErrorId();
        }

        /// <summary>
        /// 机器人类型
        /// </summary>
        public M_RBTTYPE_E GetRobotType()
        {
            // Same unchecked cast: the native robot type number becomes an M_RBTTYPE_E value even
            // if that enum does not define it.
            return (M_RBTTYPE_E)_controller->GetRobotType();
        }

        /// <summary>
        /// 当前控制权限
        /// </summary>
        public M_CTL_AUTHORITY GetControlAuthority()
        {
            // Returns the authority value itself. The wrapper object is returned by
            // GetControlAuthorityObject.
            return (M_CTL_AUTHORITY)_controller->GetControlAuthority();
        }
    }
}
