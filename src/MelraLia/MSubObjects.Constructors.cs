using System;
using FennoRex;

// Constructors of the wrappers over the controller's other sub-objects: each keeps the native
// object MController hands in and registers its events block on the object's event members (the
// DisposeNative/ReleaseNative methods in each class's own file detach it again).
namespace MelraLia
{
    public partial class MMotion
    {
        public unsafe MMotion(IMotion* motion)
        {
            _motion = motion;
            _events = MMotionEvents.Create((name, value) => OnMoveToPointComplete((M_MoveStatus)(int)value));
            _motion->peRobProgInstancePart.add(_events);
        }
    }

    public partial class MCooperate
    {
        public unsafe MCooperate(ICooperate* cooperate)
        {
            _cooperate = cooperate;
            _events = MCooperateEvents.Create((name, value) => raise_RobotCooperateMechUnitNameChanged(value, null));
            _cooperate->peCooperatePowerInitSaftyPathPart.add(_events);
        }
    }

    public partial class MWarmUpMachine
    {
        public unsafe MWarmUpMachine(IWarmUpMachine* warmUpMachine)
        {
            _warmUpMachine = warmUpMachine;
            _events = MWarmUpMachineEvents.Create((name, value) => OnWarmUpMachineInfoChanged((int)value));
            _warmUpMachine->peRobProgInstancePart2.add(_events);
        }
    }

    public partial class MSingAreaHandle
    {
        public unsafe MSingAreaHandle(ISingAreaHandle* singAreaHandle)
        {
            _singAreaHandle = singAreaHandle;
            _events = MSingAreaHandleEvents.Create((name, value) => OnStatusChange((bool)value));
            _singAreaHandle->peRobProgInstancePart2.add(_events);
        }
    }

    public partial class MIndAxisStatus
    {
        /// <summary>
        /// The events relay (MIndAxisStatusEvents) is a managed object here and is not registered
        /// on the native part; status changes reach OnIndAxisStatusChanged through MRobotControllerEvents.
        /// </summary>
        public unsafe MIndAxisStatus(IIndAxisStatus* indAxisStatus)
        {
            _indAxisStatus = indAxisStatus;
        }
    }

    public partial class MRobotControllerEvents
    {
        public unsafe MRobotControllerEvents(IRobotControllerEvents* robotControllerEvents)
        {
            _robotControllerEvents = robotControllerEvents;
            _events = MRobotControllerEventsEvents.Create(OnNativeEvent);
            _robotControllerEvents->OnIdentifyStatusChange.Register(_events);
            _robotControllerEvents->OnWarmUpMachineInfoChange.Register(_events);
            _robotControllerEvents->OnIndStatusChange.Register(_events);
            _robotControllerEvents->OnDowelCheckStateChanged.Register(_events);
            _robotControllerEvents->OnAuthrityChanged.Register(_events);
            _robotControllerEvents->OnSignalReducerDataReadyStateChanged.Register(_events);
            _robotControllerEvents->OnSignalEIPSlaveConnsStateChange.Register(_events);
        }

        private void OnNativeEvent(string name, object value)
        {
            switch (name)
            {
                case "IdentifyStatusChanged": OnIdentifyStatusChange((int)value); break;
                case "WarmUpMachineInfoChanged": OnWarmUpMachineInfoChanged((M_WarmUpMachineInfo)value); break;
                case "IndAxisStatusChanged": OnIndAxisStatusChanged((int)value); break;
                case "DowelCheckStatusChanged": OnDowelCheckStatusChanged((int)value); break;
                case "AuthorityChanged": OnAuthrityChanged((int)value); break;
                case "SignalReducerDataReadyChanged": OnSignalReducerDataReadyChanged((int)value); break;
                case "SignalEIPSlaveConnsStatusChanged": OnSignalEIPSlaveConnsStatusChanged((int)value); break;
            }
        }
    }

    public partial class MRobPointFile
    {
        public unsafe MRobPointFile(IRobPointFileDefault* robPointFile)
        {
            _robPointFile = robPointFile;
            _events = MRobPointFileEvents.Create((name, value) => raise_CurRobPointFileRefreshed(value, null));
            _robPointFile->OnCurPointFileChange.Register(_events);
        }
    }

    public partial class MZeroPointCalibrate
    {
        public unsafe MZeroPointCalibrate(IZeroPoint* zeroPoint)
        {
            _zeroPoint = zeroPoint;
            _events = MZeroPointCalibrateHandleEvents.Create(OnNativeEvent);
            _zeroPoint->OnStateChange.Register(_events);
            _zeroPoint->OnCalibrateIsSuccessed.Register(_events);
            _zeroPoint->OnCalibrateIsExit.Register(_events);
        }

        private void OnNativeEvent(string name, object value)
        {
            switch (name)
            {
                case "StateChanged": OnStateChange(ToParam((System.IntPtr)value)); break;
                case "CalibrateIsSuccessed": OnCalibrateIsSuccessed((bool)value); break;
                case "CalibrateIsExit": OnCalibrateIsExit((bool)value); break;
            }
        }

        /// <summary>The axis record the native side reports (a ZeroPointCalibrateParam).</summary>
        private static unsafe M_ZeroPointCalibrateParam ToParam(System.IntPtr um)
        {
            M_ZeroPointCalibrateParam param = new M_ZeroPointCalibrateParam();
            param.FromUm((ZeroPointCalibrateParam*)um);
            return param;
        }
    }

    public unsafe partial class MFollowCraft
    {
        public MFollowCraft(IFollowCraft* followCraft)
        {
            _followCraft = followCraft;
            _events = MFollowCraftEvents.Create((name, value) => OnFollowCraftPromptMsg((M_PromptMsg)value));
            _followCraft->PromptMsgEvent.Register(_events);
        }
    }

    public unsafe partial class MSafeParaSettingMgr
    {
        public MSafeParaSettingMgr(ISafeParaSettingMgr* safeParaSettingMgr)
        {
            _safeParaSettingMgr = safeParaSettingMgr;
            _events = MSafeParaSettingMgrEvents.Create(OnNativeEvent);
            _safeParaSettingMgr->SafeIOStatusChangedEvent.Register(_events);
            _safeParaSettingMgr->SafeResetStatusChangedEvent.Register(_events);
        }

        private void OnNativeEvent(string name, object value)
        {
            if (name == "SafeResetStatusChanged")
                OnSafeResetStatusChanged((int)value);
        }
    }
}
