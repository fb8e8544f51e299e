// Stand-in for the native client SDK's controller interfaces (IController and the sub-objects it
// hands out: ITool, IWobj, ILoad, IRunMode, ISpeed, IPosition, IEnable, IEmergency, IMechLock,
// IDynamicBrake, IMoveStep, ICoord, ...). Each is a native object the wrappers in MelraLia hold by pointer;
// its members act on the VirtualController and its event members are raised when that state changes.
// Only the members MelraLia calls are here.
using System;
using System.Runtime.InteropServices;

namespace FennoRex
{
    /// <summary>Listener-slot layout shared by the simple sub-objects: a kind word, then 16-byte event slots.</summary>
    internal static unsafe class Native
    {
        internal static VirtualController Vc { get { return VirtualController.Instance; } }

        /// <summary>Raises the slot at offset when the controller reports a change of what.</summary>
        internal static void Bind(void* obj, int offset, string what, string name)
        {
            IntPtr slot = (IntPtr)((byte*)obj + offset);
            Vc.Changed += (w, v) =>
            {
                if (w == what) ((NativeEvent*)slot)->Raise(name, v);
            };
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 84)]
    public unsafe struct ITool
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent CurrentIdChangedEvent;
        [FieldOffset(20)] public NativeEvent DataChangedEvent;
        [FieldOffset(36)] public NativeEvent IdentifyStatusEvent;
        [FieldOffset(52)] public NativeEvent CalibErrorEvent;
        [FieldOffset(68)] public NativeEvent DataEvent;

        public static ITool* Create()
        {
            var p = NativeHeap.New<ITool>();
            Native.Bind(p, 4, "CurrentTool", "CurrentIdChanged");
            Native.Bind(p, 20, "ToolData", "ToolDataChanged");
            Native.Bind(p, 36, "ToolIdentifyStatus", "IdentifyStatusChanged");
            Native.Bind(p, 52, "ToolCalibError", "ToolCalibErr");
            return p;
        }

        public ushort GetCurrentId() { return (ushort)Native.Vc.CurrentTool; }
        /// <summary>Whether the current tool is held by the robot (set per tool as "ToolRobotHold/&lt;id&gt;"; held when never set).</summary>
        public bool CurrentIsRobotHold(ref bool isRobotHold)
        {
            string key = "ToolRobotHold/" + Native.Vc.CurrentTool;
            isRobotHold = !Native.Vc.Has(key) || Native.Vc.Read<bool>(key);
            return Native.Vc.Connected;
        }
        public ushort GetCount() { return (ushort)Native.Vc.ToolCount; }

        /// <summary>The run the tool page started last (0 no-load calibration, 1 identification), as it set it.</summary>
        public int GetRunningFlag() { return Native.Vc.Read<int>("ToolIdentifyRunningFlag"); }

        /// <summary>Reads the tools again from the controller: reports the current id once more.</summary>
        public void Refresh()
        {
            fixed (ITool* self = &this) self->CurrentIdChangedEvent.Raise("CurrentIdChanged", (ushort)Native.Vc.CurrentTool);
        }

        public bool SetCurrentId(ushort id)
        {
            var vc = Native.Vc;
            if (!vc.Connected || id >= vc.ToolCount) return false;
            vc.CurrentTool = id;
            vc.Raise("CurrentTool", id);
            return true;
        }

        /// <summary>Copies tool id's record (_ToolData_ bytes) out; false for an id the controller lacks.</summary>
        public bool GetToolData(ushort id, void* data, int size)
        {
            if (id >= Native.Vc.ToolCount) return false;
            Native.Vc.ReadBlob("Tool/" + id, data, size);
            return true;
        }

        public bool SetToolData(ushort id, void* data, int size)
        {
            var vc = Native.Vc;
            if (!vc.Connected || id >= vc.ToolCount) return false;
            vc.WriteBlob("Tool/" + id, data, size);
            vc.Raise("ToolData", id);
            return true;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 36)]
    public unsafe struct IWobj
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent CurrentIdChangedEvent;
        [FieldOffset(20)] public NativeEvent DataChangedEvent;

        public static IWobj* Create()
        {
            var p = NativeHeap.New<IWobj>();
            Native.Bind(p, 4, "CurrentWobj", "CurrentIdChanged");
            Native.Bind(p, 20, "WobjData", "WobjDataChanged");
            return p;
        }

        public ushort GetCurrentId() { return (ushort)Native.Vc.CurrentWobj; }
        public ushort GetCount() { return (ushort)Native.Vc.WobjCount; }

        public void Refresh()
        {
            fixed (IWobj* self = &this) self->CurrentIdChangedEvent.Raise("CurrentIdChanged", (ushort)Native.Vc.CurrentWobj);
        }

        public bool SetCurrentId(ushort id)
        {
            var vc = Native.Vc;
            if (!vc.Connected || id >= vc.WobjCount) return false;
            vc.CurrentWobj = id;
            vc.Raise("CurrentWobj", id);
            return true;
        }

        public bool GetWobjData(ushort id, void* data, int size)
        {
            if (id >= Native.Vc.WobjCount) return false;
            Native.Vc.ReadBlob("Wobj/" + id, data, size);
            return true;
        }

        public bool SetWobjData(ushort id, void* data, int size)
        {
            var vc = Native.Vc;
            if (!vc.Connected || id >= vc.WobjCount) return false;
            vc.WriteBlob("Wobj/" + id, data, size);
            vc.Raise("WobjData", id);
            return true;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 52)]
    public unsafe struct ILoad
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent CurrentIdChangedEvent;
        [FieldOffset(36)] public NativeEvent DataChangedEvent;

        public static ILoad* Create()
        {
            var p = NativeHeap.New<ILoad>();
            Native.Bind(p, 4, "CurrentLoad", "CurrentIdChanged");
            Native.Bind(p, 36, "LoadData", "LoadDataChanged");
            return p;
        }

        public ushort GetCurrentId() { return (ushort)Native.Vc.CurrentLoad; }
        public ushort GetCount() { return (ushort)Native.Vc.LoadCount; }

        /// <summary>The run the load page started last (0 no-load calibration, 1 identification), as it set it.</summary>
        public int GetRunningFlag() { return Native.Vc.Read<int>("LoadIdentifyRunningFlag"); }

        public void Refresh()
        {
            fixed (ILoad* self = &this) self->CurrentIdChangedEvent.Raise("CurrentIdChanged", (ushort)Native.Vc.CurrentLoad);
        }

        /// <summary>The load limits: 0/1 mass min/max, 2/3 centroid min/max, 4/5 inertia min/max.</summary>
        public double GetLimit(int which)
        {
            var vc = Native.Vc;
            switch (which)
            {
                case 0: return vc.MinMass;
                case 1: return vc.MaxMass;
                case 2: return vc.MinCentroid;
                case 3: return vc.MaxCentroid;
                case 4: return vc.MinInertia;
                default: return vc.MaxInertia;
            }
        }

        public bool SetCurrentId(ushort id)
        {
            var vc = Native.Vc;
            if (!vc.Connected || id >= vc.LoadCount) return false;
            vc.CurrentLoad = id;
            vc.Raise("CurrentLoad", id);
            return true;
        }

        public bool GetLoadData(ushort id, _Load_Para* data)
        {
            if (id >= Native.Vc.LoadCount) return false;
            Native.Vc.ReadBlob("Load/" + id, data, sizeof(_Load_Para));
            return true;
        }

        public bool SetLoadData(ushort id, _Load_Para* data)
        {
            var vc = Native.Vc;
            if (!vc.Connected || id >= vc.LoadCount) return false;
            vc.WriteBlob("Load/" + id, data, sizeof(_Load_Para));
            vc.Raise("LoadData", id);
            return true;
        }

        /// <summary>
        /// The identification trajectory asked for, answered into the request (six points of six joints, trajectory n
        /// from point 2n to 2n+1). Type 1 keeps the values given: trajectory trajNo's start, and of its end only the joints
        /// the page lets the user type (trajectory 1: J6, a four-axis robot's J4; trajectory 2: J5 and J6, a four-axis
        /// robot's J1, J2 and J4; none of the first trajectory's); the end's other joints are the start's. Type 0 is the
        /// protective trajectory the controller's settings give (LoadIdentifyRecommendTraj, 36 values); none: refused.
        /// The install angles are not used.
        /// </summary>
        public bool GetRecommenPoint(TalreTorRunTime.LoadIdentifyRecommendTraj* traj)
        {
            var vc = Native.Vc;
            if (!vc.Connected) return false;
            if (traj->trajPointType == 0)
            {
                float[] points = vc.Read<float[]>("LoadIdentifyRecommendTraj");
                if (points == null || points.Length < 36) return false;
                for (int i = 0; i < 36; i++) traj->recommenPoint[i / 6][i % 6] = points[i];
                return true;
            }
            int start = 2 * traj->trajNo, axes = vc.MechUnits.Find(u => u.Item2 == 0)?.Item3 ?? 6;
            int[] typed = traj->trajNo == 1 ? new[] { axes == 4 ? 3 : 5 }
                : traj->trajNo == 2 ? (axes == 4 ? new[] { 0, 1, 3 } : new[] { 4, 5 }) : new int[0];
            for (int j = 0; j < 6; j++)
                if (Array.IndexOf(typed, j) < 0)
                    traj->recommenPoint[start + 1][j] = traj->recommenPoint[start][j];
            return true;
        }
    }

    /// <summary>A sub-object with one value and one changed event at offset 4 (run mode, speed, enable, ...).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public unsafe struct IRunMode
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent ModeChangedEvent;

        public static IRunMode* Create()
        {
            var p = NativeHeap.New<IRunMode>();
            Native.Bind(p, 4, "RunMode", "ModeChanged");
            return p;
        }

        public int GetMode() { return Native.Vc.RunMode; }

        public bool SetMode(int mode)
        {
            var vc = Native.Vc;
            if (!vc.Connected) return false;
            vc.RunMode = mode;
            vc.Raise("RunMode", mode);
            return true;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public unsafe struct ISpeed
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent ValueChangedEvent;

        public static ISpeed* Create()
        {
            var p = NativeHeap.New<ISpeed>();
            Native.Bind(p, 4, "Speed", "ValueChanged");
            return p;
        }

        public ushort GetValue() { return (ushort)Native.Vc.Speed; }

        public bool SetValue(ushort value)
        {
            var vc = Native.Vc;
            if (!vc.Connected || value > 100) return false;
            vc.Speed = value;
            vc.Raise("Speed", value);
            return true;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public unsafe struct IMoveStep
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent GradeChangedEvent;

        public static IMoveStep* Create()
        {
            var p = NativeHeap.New<IMoveStep>();
            Native.Bind(p, 4, "MoveStepGrade", "GradeChanged");
            return p;
        }

        public int GetGrade() { return Native.Vc.MoveStepGrade; }

        /// <summary>Copies the step sizes (joint, position, pose) out.</summary>
        public bool GetSizePara(double* size)
        {
            var vc = Native.Vc;
            for (int i = 0; i < 3; i++) size[i] = vc.MoveStepSize[i];
            return vc.Connected;
        }

        /// <summary>Stores the step sizes; each must be positive.</summary>
        public bool SetSizePara(double* size)
        {
            var vc = Native.Vc;
            if (!vc.Connected || size[0] <= 0 || size[1] <= 0 || size[2] <= 0) return false;
            for (int i = 0; i < 3; i++) vc.MoveStepSize[i] = size[i];
            return true;
        }

        public bool SetGrade(int grade)
        {
            var vc = Native.Vc;
            if (!vc.Connected) return false;
            vc.MoveStepGrade = grade;
            vc.Raise("MoveStepGrade", grade);
            return true;
        }
    }

    /// <summary>A sub-object holding one on/off status with its changed event (enable, emergency stop, mech lock, brake).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public unsafe struct IEnable
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent StatusChangedEvent;

        public static IEnable* Create()
        {
            var p = NativeHeap.New<IEnable>();
            Native.Bind(p, 4, "ServoEnabled", "StatusChanged");
            return p;
        }

        public bool GetStatus() { return Native.Vc.ServoEnabled; }

        public bool SetStatus(bool on)
        {
            var vc = Native.Vc;
            if (!vc.Connected) return false;
            vc.ServoEnabled = on;
            vc.Raise("ServoEnabled", on);
            return true;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public unsafe struct IEmergency
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent StatusChangedEvent;

        public static IEmergency* Create()
        {
            var p = NativeHeap.New<IEmergency>();
            Native.Bind(p, 4, "EmergencyStop", "StatusChanged");
            return p;
        }

        public bool GetStatus() { return Native.Vc.EmergencyStop; }
    }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public unsafe struct IMechLock
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent StatusChangedEvent;

        public static IMechLock* Create()
        {
            var p = NativeHeap.New<IMechLock>();
            Native.Bind(p, 4, "MechLock", "StatusChanged");
            return p;
        }

        public bool GetStatus() { return Native.Vc.MechLock; }

        public bool SetStatus(bool on)
        {
            var vc = Native.Vc;
            if (!vc.Connected) return false;
            vc.MechLock = on;
            vc.Raise("MechLock", on);
            return true;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public unsafe struct IDynamicBrake
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent StatusChangedEvent;

        public static IDynamicBrake* Create()
        {
            var p = NativeHeap.New<IDynamicBrake>();
            Native.Bind(p, 4, "DynamicBrake", "StatusChanged");
            return p;
        }

        public bool GetStatus() { return Native.Vc.DynamicBrake; }

        public bool Toggle()
        {
            var vc = Native.Vc;
            if (!vc.Connected) return false;
            vc.DynamicBrake = !vc.DynamicBrake;
            vc.Raise("DynamicBrake", vc.DynamicBrake);
            return true;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 36)]
    public unsafe struct IPosition
    {
        [FieldOffset(0)] public int Kind;
        [FieldOffset(4)] public NativeEvent PosFormatChangedEvent;
        [FieldOffset(20)] public NativeEvent CurrentPositionChangedEvent;

        public static IPosition* Create()
        {
            var p = NativeHeap.New<IPosition>();
            Native.Bind(p, 4, "PosFormat", "PosFormatChanged");
            Native.Bind(p, 20, "Position", "CurrentPositionChanged");
            return p;
        }

        public int GetPosFormat() { return Native.Vc.PosFormat; }

        public bool SetPosFormat(int format)
        {
            var vc = Native.Vc;
            if (!vc.Connected) return false;
            vc.PosFormat = format;
            vc.Raise("PosFormat", format);
            vc.Raise("Position", null);
            return true;
        }

        /// <summary>Copies the active mechanical unit's joint position (count values) out.</summary>
        public bool GetCurJPos(double* pos, int count)
        {
            var vc = Native.Vc;
            double[] joints = vc.ActiveJoints;
            for (int i = 0; i < count; i++) pos[i] = i < joints.Length ? joints[i] : 0;
            return vc.Connected;
        }

        /// <summary>Copies the Cartesian position (count values) out.</summary>
        public bool GetCurPos(double* pos, int count)
        {
            var vc = Native.Vc;
            for (int i = 0; i < count; i++) pos[i] = i < vc.CartPos.Length ? vc.CartPos[i] : 0;
            return vc.Connected;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ICoord
    {
        public NativeEvent peComputControlPanelPart;

        public static ICoord* Create()
        {
            var p = NativeHeap.New<ICoord>();
            Native.Bind(p, 0, "CoordType", "CurrentCoordTypeChanged");
            return p;
        }

        public int GetCurrentCoordType() { return Native.Vc.CoordType; }

        public bool SetCurrentCoordType(int type)
        {
            var vc = Native.Vc;
            if (!vc.Connected) return false;
            vc.SetCoordType(type);
            return true;
        }
    }

    /// <summary>The controller object: connection, run status, and the sub-objects.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IController
    {
        public NativeEvent ConnectionStatusChangedEvent;
        public NativeEvent InitDataRefreshedEvent;
        public NativeEvent RunStatusChangedEvent;
        public NativeEvent WarningIdChangedEvent;
        public NativeEvent ErrorIdChangedEvent;
        public NativeEvent ModuleCommStateChangedEvent;
        public NativeEvent ToolWobjMatchStatusChangedEvent;
        public NativeEvent MechUnitStatusChangedEvent;
        public NativeEvent RealDataUpdatedEvent;
        public NativeEvent SafeDoorStateChangedEvent;
        public NativeEvent SystemDegradeProgressRefreshedEvent;
        private ITool* _tool;
        private IWobj* _wobj;
        private ILoad* _load;
        private IRunMode* _runMode;
        private ISpeed* _speed;
        private IPosition* _position;
        private IEnable* _enable;
        private IEmergency* _emergency;
        private IMechLock* _mechLock;
        private IDynamicBrake* _dynamicBrake;
        private IMoveStep* _moveStep;
        private ICoord* _coord;
        private ICalibrate* _calibrate;
        private IMotion* _motion;
        private ICooperate* _cooperate;
        private ICustomAction* _customAction;
        private IWarmUpMachine* _warmUpMachine;
        private ISingAreaHandle* _singAreaHandle;
        private IIndAxisStatus* _indAxisStatus;
        private IRobotControllerEvents* _robotControllerEvents;
        private IRobPointFileDefault* _robPointFileDefault;
        private ISoftMove* _softMove;
        private IZeroPoint* _zeroPoint;
        private IEtherCAT* _etherCAT;
        private ILanguage* _language;
        private IFollowCraft* _followCraft;
        private ITrajectoryRecovery* _trajectoryRecovery;
        private IInterferenceZonesAndTools* _interferenceZonesAndTools;
        private IRobotMaintenance* _robotMaintenance;
        private IEIP* _eIP;
        private ISafeParaSettingMgr* _safeParaSettingMgr;
        private IZeroPointRepair* _zeroPointRepair;
        private IMechUnitManage* _mechUnitManage;

        public static IController* Create()
        {
            var p = NativeHeap.New<IController>();
            p->_tool = ITool.Create();
            p->_wobj = IWobj.Create();
            p->_load = ILoad.Create();
            p->_runMode = IRunMode.Create();
            p->_speed = ISpeed.Create();
            p->_position = IPosition.Create();
            p->_enable = IEnable.Create();
            p->_emergency = IEmergency.Create();
            p->_mechLock = IMechLock.Create();
            p->_dynamicBrake = IDynamicBrake.Create();
            p->_moveStep = IMoveStep.Create();
            p->_coord = ICoord.Create();
            p->_calibrate = ICalibrate.Create();
            p->_motion = IMotion.Create();
            p->_cooperate = ICooperate.Create();
            p->_customAction = ICustomAction.Create();
            p->_warmUpMachine = IWarmUpMachine.Create();
            p->_singAreaHandle = ISingAreaHandle.Create();
            p->_indAxisStatus = IIndAxisStatus.Create();
            p->_robotControllerEvents = IRobotControllerEvents.Create();
            p->_robPointFileDefault = IRobPointFileDefault.Create();
            p->_softMove = ISoftMove.Create();
            p->_zeroPoint = IZeroPoint.Create();
            p->_etherCAT = IEtherCAT.Create();
            p->_language = ILanguage.Create();
            p->_followCraft = IFollowCraft.Create();
            p->_trajectoryRecovery = ITrajectoryRecovery.Create();
            p->_interferenceZonesAndTools = IInterferenceZonesAndTools.Create();
            p->_robotMaintenance = IRobotMaintenance.Create();
            p->_eIP = IEIP.Create();
            p->_safeParaSettingMgr = ISafeParaSettingMgr.Create();
            p->_zeroPointRepair = IZeroPointRepair.Create();
            p->_mechUnitManage = IMechUnitManage.Create();
            int size = sizeof(NativeEvent);
            Native.Bind(p, 0, "Connection", "ConnectionStatusChanged");
            Native.Bind(p, 2 * size, "RunStatus", "RunStatusChanged");
            Native.Bind(p, 3 * size, "WarningId", "WarningIdChanged");
            Native.Bind(p, 4 * size, "ErrorId", "ErrorIdChanged");
            return p;
        }

        /// <summary>
        /// Connects to the virtual controller (the address is kept, no network is used). As a
        /// virtual controller (type 1) it is reached only while its runtime's controller runs.
        /// </summary>
        public int Connect(sbyte* ip, int port)
        {
            if (Native.Vc.ControllerType == 1 && !VirtualControllerRuntime.ControllerRunning) return VirtualController.ErrNotConnected;
            return Native.Vc.Connect(Marshal.PtrToStringAnsi((IntPtr)ip));
        }

        public void Disconnect() { Native.Vc.Disconnect(); }
        public bool IsConnected() { return Native.Vc.Connected; }
        public string GetIp() { return Native.Vc.Ip; }
        public int GetRunStatus() { return Native.Vc.RunStatus; }
        public int GetErrorId() { return Native.Vc.ErrorId; }
        public int GetWarningId() { return Native.Vc.WarningId; }
        public int GetRobotType() { return Native.Vc.RobotType; }
        public int GetControlAuthority() { return Native.Vc.ControlAuthority; }
        /// <summary>
        /// Whether the controller allows a maintenance operation (setting, threshold, backup):
        /// only while connected and this software holds control (authority 0); refused otherwise.
        /// </summary>
        public bool ControllerOperationValid(ushort operationType) { return Native.Vc.Connected && Native.Vc.ControlAuthority == 0; }
        public string GetRobotName() { return Native.Vc.RobotName; }
        public byte GetSafeDoorState() { return Native.Vc.SafeDoorState; }
        /// <summary>Pulses a digital output (the camera trigger): recorded as a command.</summary>
        public int TrigDo(short doNum, short signalType) { return Native.Vc.Command("TrigDo", doNum, signalType); }
        public int GetIdentifyFunctionType() { return Native.Vc.IdentifyFunctionType; }
        public string GetControllerVersion() { return Native.Vc.ControllerVersion; }

        /// <summary>Records the controller type set before connecting: 0 a real controller, 1 a virtual one.</summary>
        public void SetControllerType(int type) { Native.Vc.ControllerType = type; }
        public int GetControllerType() { return Native.Vc.ControllerType; }
        /// <summary>Records the virtual controller's root folder (empty for a real controller).</summary>
        public void SetVCRootLocation(string path) { Native.Vc.VCRootLocation = path ?? string.Empty; }
        /// <summary>Records the automatic-test (message server) flag: dialogs are then not modal.</summary>
        public void SetAutoTestFlag(bool flag) { Native.Vc.AutoTestFlag = flag; }
        /// <summary>Password recovery with the backup password: -1 when not connected; otherwise -11 (backup password
        /// wrong), since this controller holds no backup password.</summary>
        public int FindOldPassword(int userMode, string backupPassword, ref string password) { return Native.Vc.Connected ? -11 : -1; }

        /// <summary>Stores the system black-box (OS diagnosis) switch; false without a connection.</summary>
        public bool SetOSDiagnosisSwitch(sbyte value) { return Native.Vc.Write("OSDiagnosisSwitch", value) == 0; }
        /// <summary>Reads the system black-box (OS diagnosis) switch; false without a connection.</summary>
        public bool GetOSDiagnosisSwitch(out sbyte value)
        {
            value = Native.Vc.Read<sbyte>("OSDiagnosisSwitch");
            return Native.Vc.Connected;
        }
        /// <summary>Whether the controller's protection algorithm (its environment protocol) runs: while connected.</summary>
        public bool IsProtectAlgWork() { return Native.Vc.Connected; }
        /// <summary>Stores the most program files a project may hold; returns 0 or the not-connected error.</summary>
        public int SetProgramFilesMaxCount(ushort count) { return Native.Vc.Write("ProgramFilesMaxCount", count); }
        /// <summary>Reads the most program files a project may hold; leaves count as it is when none was stored.</summary>
        public int GetProgramFilesMaxCount(ref ushort count)
        {
            if (!Native.Vc.Connected) return VirtualController.ErrNotConnected;
            if (Native.Vc.Has("ProgramFilesMaxCount")) count = Native.Vc.Read<ushort>("ProgramFilesMaxCount");
            return 0;
        }

        /// <summary>Reads the zero-programming mode flag; false without a connection.</summary>
        public bool GetZeroProgramMode(ref ushort mode)
        {
            if (!Native.Vc.Connected) return false;
            mode = Native.Vc.Read<ushort>("ZeroProgramMode");
            return true;
        }

        /// <summary>Number of I/O points: 0 digital in, 1 digital out, 2 analog in, 3 analog out.</summary>
        public int GetIoNum(int kind)
        {
            var vc = Native.Vc;
            return kind == 0 ? vc.InputNum : kind == 1 ? vc.OutputNum : kind == 2 ? vc.AdNum : vc.DaNum;
        }
        public int GetElectricControlCabinetType() { return Native.Vc.CabinetType; }
        public int GetToolWobjMatchStatus() { return Native.Vc.ToolWobjMatchStatus; }
        public bool GetIdentifyState() { return Native.Vc.IdentifyState; }
        /// <summary>Marks whether an identification runs (set by the page that starts or ends it).</summary>
        public void SetIdentifyState(bool running) { Native.Vc.IdentifyState = running; }
        /// <summary>Records which identification function the pages use.</summary>
        public void SetIdentifyFunctionType(int type) { Native.Vc.IdentifyFunctionType = type; }
        public int GetRmtIoStopEnableState() { return Native.Vc.RmtIoStopEnableState; }
        public int GetRmtIoSubMode() { return Native.Vc.RmtIoSubMode; }

        /// <summary>Copies the modules' communication states (count values) out.</summary>
        public int GetModuleCommState(ushort* states, int count)
        {
            var vc = Native.Vc;
            int n = Math.Min(count, vc.ModuleCommState.Length);
            for (int i = 0; i < n; i++) states[i] = vc.ModuleCommState[i];
            return n;
        }

        public int GetMechUnitCount() { return Native.Vc.MechUnits.Count; }

        /// <summary>
        /// Activates the mechanical unit of that name (jogging then moves its axes) and raises
        /// MechUnitStatusChanged; false when not connected or no unit has that name.
        /// </summary>
        public bool MechUnitActive(string name)
        {
            var vc = Native.Vc;
            if (!vc.Connected) return false;
            int index = vc.MechUnits.FindIndex(u => u.Item1 == name);
            if (index < 0) return false;
            vc.ActiveMechUnit = index;
            fixed (IController* self = &this) self->MechUnitStatusChangedEvent.Raise("MechUnitStatusChanged", true);
            return true;
        }
        public int GetActiveMechUnitIndex() { return Native.Vc.ActiveMechUnit; }

        /// <summary>Name, type and axis count of mechanical unit index.</summary>
        public bool GetMechUnit(int index, out string name, out int type, out int axisNum)
        {
            var units = Native.Vc.MechUnits;
            name = null; type = 0; axisNum = 0;
            if (index < 0 || index >= units.Count) return false;
            name = units[index].Item1; type = units[index].Item2; axisNum = units[index].Item3;
            return true;
        }

        /// <summary>Reads the initial data again; raises InitDataRefreshed. False when not connected.</summary>
        public bool InitDataRead()
        {
            var vc = Native.Vc;
            if (!vc.Connected) return false;
            fixed (IController* self = &this) self->InitDataRefreshedEvent.Raise("InitDataRefreshed", true);
            return true;
        }

        public ITool* GetTool() { return _tool; }
        public IWobj* GetWobj() { return _wobj; }
        public ILoad* GetLoad() { return _load; }
        public IRunMode* GetRunMode() { return _runMode; }
        public ISpeed* GetSpeed() { return _speed; }
        public IPosition* GetPosition() { return _position; }
        public IEnable* GetEnable() { return _enable; }
        public IEmergency* GetEmergency() { return _emergency; }
        public IMechLock* GetMechLock() { return _mechLock; }
        public IDynamicBrake* GetDynamicBrake() { return _dynamicBrake; }
        public IMoveStep* GetMoveStep() { return _moveStep; }
        public ICoord* GetCoord() { return _coord; }
        public ICalibrate* GetCalibrate() { return _calibrate; }
        public IMotion* GetMotion() { return _motion; }
        public ICooperate* GetCooperate() { return _cooperate; }
        public ICustomAction* GetCustomAction() { return _customAction; }
        public IWarmUpMachine* GetWarmUpMachine() { return _warmUpMachine; }
        public ISingAreaHandle* GetSingAreaHandle() { return _singAreaHandle; }
        public IIndAxisStatus* GetIndAxisStatus() { return _indAxisStatus; }
        public IRobotControllerEvents* GetRobotControllerEvents() { return _robotControllerEvents; }
        public IRobPointFileDefault* GetRobPointFileDefault() { return _robPointFileDefault; }
        public ISoftMove* GetSoftMove() { return _softMove; }
        public IZeroPoint* GetZeroPoint() { return _zeroPoint; }
        public IEtherCAT* GetEtherCAT() { return _etherCAT; }
        public ILanguage* GetLanguage() { return _language; }
        public IFollowCraft* GetFollowCraft() { return _followCraft; }
        public ITrajectoryRecovery* GetTrajectoryRecovery() { return _trajectoryRecovery; }
        public IInterferenceZonesAndTools* GetInterferenceZonesAndTools() { return _interferenceZonesAndTools; }
        public IRobotMaintenance* GetRobotMaintenance() { return _robotMaintenance; }
        public IEIP* GetEIP() { return _eIP; }
        public ISafeParaSettingMgr* GetSafeParaSettingMgr() { return _safeParaSettingMgr; }
        public IZeroPointRepair* GetZeroPointRepair() { return _zeroPointRepair; }
        public IMechUnitManage* GetMechUnitManage() { return _mechUnitManage; }
    }
}
