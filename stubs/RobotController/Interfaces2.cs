// Stand-in for the native client SDK's other controller interfaces that 001 holds by pointer.
// Each carries the event members 001 registers its sinks on; the members 001 calls are added as
// the wrappers use them.
using System.Runtime.InteropServices;

namespace FennoRex
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IZeroPointRepair
    {
        public int Kind;

        public static IZeroPointRepair* Create()
        {
            return NativeHeap.New<IZeroPointRepair>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ITrajectoryRecovery
    {
        public int Kind;

        public static ITrajectoryRecovery* Create()
        {
            return NativeHeap.New<ITrajectoryRecovery>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ISoftMove
    {
        public int Kind;

        public static ISoftMove* Create()
        {
            return NativeHeap.New<ISoftMove>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IRobotMaintenance
    {
        public int Kind;

        public static IRobotMaintenance* Create()
        {
            return NativeHeap.New<IRobotMaintenance>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ILanguage
    {
        public int Kind;

        public static ILanguage* Create()
        {
            return NativeHeap.New<ILanguage>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IInterferenceZonesAndTools
    {
        public int Kind;

        public static IInterferenceZonesAndTools* Create()
        {
            return NativeHeap.New<IInterferenceZonesAndTools>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IEtherCAT
    {
        public int Kind;

        public static IEtherCAT* Create()
        {
            return NativeHeap.New<IEtherCAT>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IEIP
    {
        public int Kind;

        public static IEIP* Create()
        {
            return NativeHeap.New<IEIP>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ICustomAction
    {
        public int Kind;

        public static ICustomAction* Create()
        {
            return NativeHeap.New<ICustomAction>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ICalibrate
    {
        public int Kind;

        public static ICalibrate* Create()
        {
            return NativeHeap.New<ICalibrate>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IZeroPoint
    {
        public NativeEvent OnStateChange;
        public NativeEvent OnCalibrateIsSuccessed;
        public NativeEvent OnCalibrateIsExit;

        public static IZeroPoint* Create()
        {
            return NativeHeap.New<IZeroPoint>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IWarmUpMachine
    {
        public NativeEvent peRobProgInstancePart2;

        public static IWarmUpMachine* Create()
        {
            return NativeHeap.New<IWarmUpMachine>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ISingAreaHandle
    {
        public NativeEvent peRobProgInstancePart2;

        public static ISingAreaHandle* Create()
        {
            return NativeHeap.New<ISingAreaHandle>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ISafeParaSettingMgr
    {
        public NativeEvent SafeIOStatusChangedEvent;
        public NativeEvent SafeResetStatusChangedEvent;

        public static ISafeParaSettingMgr* Create()
        {
            return NativeHeap.New<ISafeParaSettingMgr>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IRobotControllerEvents
    {
        public NativeEvent OnAuthrityChanged;
        public NativeEvent OnDowelCheckStateChanged;
        public NativeEvent OnIdentifyStatusChange;
        public NativeEvent OnIndStatusChange;
        public NativeEvent OnMSignalMechUnitAuthorityStateChanged;
        public NativeEvent OnMSignalMechUnitConfigStateChanged;
        public NativeEvent OnSignalArmOffsetModeChange;
        public NativeEvent OnSignalECATSlaveManageStateChange;
        public NativeEvent OnSignalEIPSlaveConnsStateChange;
        public NativeEvent OnSignalEIPSlaveManageStateChange;
        public NativeEvent OnSignalInterfereZonesStateChange;
        public NativeEvent OnSignalMSTStateChanged;
        public NativeEvent OnSignalMonitorDeviceStateChanged;
        public NativeEvent OnSignalMonitorMasterDataChanged;
        public NativeEvent OnSignalMonitorSlaveDataChanged;
        public NativeEvent OnSignalReducerDataReadyStateChanged;
        public NativeEvent OnSignalSlaveStateChanged;
        public NativeEvent OnSignalZeroSensorStateChanged;
        public NativeEvent OnWarmUpMachineInfoChange;

        public static IRobotControllerEvents* Create()
        {
            return NativeHeap.New<IRobotControllerEvents>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IRobPointFileDefault
    {
        public NativeEvent OnCurPointFileChange;

        public static IRobPointFileDefault* Create()
        {
            return NativeHeap.New<IRobPointFileDefault>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IMechUnitManage
    {
        public NativeEvent peRobProgInstancePart2;
        public NativeEvent peMechUnitLockingPart;

        public static IMechUnitManage* Create()
        {
            return NativeHeap.New<IMechUnitManage>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IIndAxisStatus
    {
        public NativeEvent peRobProgInstancePart2;

        /// <summary>Non-zero while an independent axis moves.</summary>
        public int IsAnyIndAxisOnMoving() { return VirtualController.Instance.IndAxisMoving; }

        public static IIndAxisStatus* Create()
        {
            return NativeHeap.New<IIndAxisStatus>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IFollowCraft
    {
        public NativeEvent PromptMsgEvent;

        public static IFollowCraft* Create()
        {
            return NativeHeap.New<IFollowCraft>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ICooperate
    {
        public NativeEvent peCooperatePowerInitSaftyPathPart;

        public static ICooperate* Create()
        {
            return NativeHeap.New<ICooperate>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IMotion
    {
        public NativeEvent peRobProgInstancePart;

        /// <summary>Starts a joint move to the given joint values (count of them); refused when not connected or servo off.</summary>
        public bool JointMoveToPointStart(double* joints, int count)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected || !vc.ServoEnabled) return false;
            var target = new double[count];
            for (int i = 0; i < count; i++) target[i] = joints[i];
            return vc.Command("JointMoveToPoint", target) == 0;
        }

        public bool MoveToPointStop()
        {
            return VirtualController.Instance.Command("MoveToPointStop") == 0;
        }

        /// <summary>Jogs one axis while the key is pressed (press state 1) and stops it on release.</summary>
        public bool AxisMove(int axis, int direction, int pressState)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected || (pressState != 0 && !vc.ServoEnabled)) return false;
            return vc.Command("AxisMove", axis, direction, pressState) == 0;
        }

        public static IMotion* Create()
        {
            return NativeHeap.New<IMotion>();
        }
    }

}
