// Stand-in for the native client SDK's data structures that MelraLia's ToUm/FromUm code reads and writes
// through pointers. Field names, types and order follow what that code reads and writes; the records
// MelraLia addresses by byte offset (_ToolData_, _WobjData_, _Load_Para) have those sizes, packed.
using System.Runtime.InteropServices;
using InSideService;
using TalreTorRunTime;
using EvbefenRobotNetInterface;
using MMicroSoftDataService;
using InoRobUtil;

/// <summary>A native char array (the first element is e0, the rest follow it).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct Chars8 { public sbyte e0; private fixed sbyte _rest[7]; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct Chars16 { public sbyte e0; private fixed sbyte _rest[15]; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct Chars256 { public sbyte e0; private fixed sbyte _rest[255]; }

/// <summary>A native 6 x 6 array of floats; [i] is row i.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct Rows6x6
{
    private fixed float _v[36];

    public float* this[long i]
    {
        get { fixed (float* p = _v) return p + i * 6; }
    }
}

/// <summary>A native list of 16 doubles.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct DoubleList16 { public fixed double Items[16]; }

/// <summary>A native list of 9 calibration points (the element block is allocated by Init).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct CaliPointList
{
    public InSideService.CaliPoint* Items;

    public static void Init(CaliPointList* p) { p->Items = FennoRex.NativeHeap.NewArray<InSideService.CaliPoint>(9); }
}

/// <summary>A native array of 17 allocation records (e0 .. e16, contiguous).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct AllocationINFArray17
{
    public EvbefenRobotNetInterface.AllocationINF e0, e1, e2, e3, e4, e5, e6, e7, e8, e9, e10, e11, e12, e13, e14, e15, e16;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct APOS
{
    public byte u8Active;
    public byte u8StopCat;
    public fixed double f64APosMax[6];
    public fixed double f64APosMin[6];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct AVEL
{
    public byte u8Active;
    public byte u8StopCat;
    public fixed double f64AVelMax[6];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct BalCylinderSpringPara
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct BalCylinderSpringSetPara
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct BalCylinderSpringUsePara
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct CVEL
{
    public byte u8Active;
    public byte u8StopCat;
    public double f64CVelMax;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct CnvorCaliErr
{
    public double xAvgError;
    public double yAvgError;
    public double xMaxError;
    public double yMaxError;
    public double xMmPerPixel;
    public double yMmPerPixel;
    public double toolOffsetX;
    public double toolOffsetY;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct CnvorCaliPoint
{
    /// <summary>Allocates the element blocks this record points to.</summary>
    public static void Init(CnvorCaliPoint* p)
    {
        p->imageInputPoints = FennoRex.NativeHeap.NewArray<CaliPoint>(9);
        p->robotInputPoints = FennoRex.NativeHeap.NewArray<CaliPoint>(9);
    }

    public static CnvorCaliPoint* New()
    {
        var p = FennoRex.NativeHeap.New<CnvorCaliPoint>();
        Init(p);
        return p;
    }
    public CaliPoint* imageInputPoints;
    public CaliPoint* robotInputPoints;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct CnvorCaliResult
{
    public fixed double caliMatrix[9];
    public CnvorCaliErr caliErrPara;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct CnvorMonitorPara
{
    public long i64EncoderPos;
    public double dBeltSpeed;
    public short i16WorkpieceNum;
    public int i32WorkpieceBeyoundBoundaryNum;
    public fixed short i16WorkpieceNo[10];
    public fixed short i16WorkpieceType[10];
    public fixed float dWorkpieceDist[10];
    public fixed double fWorkpiecePos[10];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct CnvorOffsetPoint
{
    /// <summary>Allocates the element blocks this record points to.</summary>
    public static void Init(CnvorOffsetPoint* p)
    {
        p->teachPoints = FennoRex.NativeHeap.NewArray<CaliPoint>(9);
        p->offsetTeachPoints = FennoRex.NativeHeap.NewArray<CaliPoint>(9);
    }

    public static CnvorOffsetPoint* New()
    {
        var p = FennoRex.NativeHeap.New<CnvorOffsetPoint>();
        Init(p);
        return p;
    }
    public int beltType;
    public int pointNum;
    public double dist;
    public fixed double wobjUFrame[9];
    public CaliPoint* teachPoints;
    public CaliPoint* offsetTeachPoints;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ETHCAT_PROP
{
    public byte u8LinkState;
    public byte u8EscState;
    public ushort u16AppFaultCode;
    public ushort u16AppStateCode;
    public byte u8Port0InvFraCount;
    public byte u8Port0AptErrFraCount;
    public byte u8Port1InvFraCount;
    public byte u8Port1AptErrFraCount;
    public byte u8Port0ForErrCount;
    public byte u8Port1ForErrCount;
    public byte u8DataFrmProcessingErrCount;
    public byte u8PIDErrCount;
    public byte u8Port0LinkLostCount;
    public byte u8Port1LinkLostCount;
    public ushort u16MCUUpSlaveLost;
    public ushort u16SlaveAdderss;
    public ushort u16ESCVerInfor;
    public ushort u16MCUUpXMLVerInfor;
    public ushort u16SoftVersion;
    public ushort u16ARMSetLinkEnhanSwitch;
    public ushort u16EtherCATXMLReset;
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct FIELDBUS_MEM_ASSIGN_CONFIG
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct LanguageItem
{
    public std.basic_string Code;
    public std.basic_string Name;
    public byte IsFactory;
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct SAFEIO
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct SAFELOWSPEED
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct STOPCONF
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct SafeToolSetting
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct TrajRecoveryThreshold
{
    public double f64TCPDistance;
    public double f64TCPRotation;
    public double f64ExternalDistance;
    public double f64ExternalRotation;
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct ZeroPointCalibrateParam
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct ZeroPointCommand
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct ZeroPointResetParam
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct ZeroPointResult
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _CsCalibPoints_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _EIPSlaveConnState_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _EIPSlaveConnsState_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _EIPSlaveInfo_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _EIPSlaveManageState_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _EcatSlaveInfo_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _EcatSlaveManageState_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _Grip_Load_Para
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _LoadUserData_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 80)]
public unsafe struct _Load_Para
{
    public fixed double barycentre[4]; // mass, then the centre of mass x, y, z
    public fixed double Ang[3];
    public fixed double InertiaTensor[3];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _MC_CONNECT_PARA_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _MaintenanceTime_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _Position
{
    public int Coord;
    public int ToolNo;
    public int UserNo;
    public fixed int ArmParm[32];
    public fixed double PosData[32];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _RELATIVE_TRANSFORMAT_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _SoftMovePara_
{
    public short i16Switch;
    public short i16Mode;
    public short i16RefCoor;
    public fixed short i16CartSoftMoveRatio[8];
    public fixed short i16JointSoftMoveRatio[8];
    public float f32OperatRangeX;
    public float f32OperatRangeY;
    public float f32OperatRangeZ;
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _ToolCalibData_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _ToolParamData_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _VISION_ONETOMORE_TEULERPOS_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _VISION_ONETOMORE_TPIXELDATA_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _WobjCalibData_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _WobjParamData_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _ZEROPOINT_PARAMETER_DEVELOPER_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _ZEROPOINT_SENSOR_SWITCH_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct tagExtraData
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct tagHomingRes
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct tagHomingSts
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct tagJHomeTriggertOutData
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct tagPosture
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct tagUnRealTimeCmd
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct IO
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct BasicCfg
{
    public short BeltType;
    public short EncoderId;
    public short WobjCoorId;
    public short DetectType;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ConvCoorCfg
{
    /// <summary>Allocates the element blocks this record points to.</summary>
    public static void Init(ConvCoorCfg* p)
    {
        EncoderCfg.Init(&p->EncoderPara);
    }

    public static ConvCoorCfg* New()
    {
        var p = FennoRex.NativeHeap.New<ConvCoorCfg>();
        Init(p);
        return p;
    }
    public int CoorId;
    public byte IsEnable;
    public byte IsMonitor;
    public CapturePosCompensation CapPosCompPara;
    public BasicCfg BasicPara;
    public EncoderCfg EncoderPara;
    public ObjectCaliCfg ObjCaliPara;
    public BoundaryCfg BoundaryPara;
    public DetectCfg DetectPara;
    public VisionOneToMoreCfg VisionOTMPara;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct CapturePosCompensation
{
    public double dX;
    public double dY;
    public double dZ;
    public double dA;
    public double dB;
    public double dC;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct FollowCraftCfgIo
{
    /// <summary>Allocates the element blocks this record points to.</summary>
    public static void Init(FollowCraftCfgIo* p)
    {
        p->CoorCfgList = FennoRex.NativeHeap.NewArray<ConvCoorCfg>(16);
        for (int i = 0; i < 16; i++) ConvCoorCfg.Init(&p->CoorCfgList[i]);
    }

    public static FollowCraftCfgIo* New()
    {
        var p = FennoRex.NativeHeap.New<FollowCraftCfgIo>();
        Init(p);
        return p;
    }
    public ConvCoorCfg* CoorCfgList;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct EncoderCfg
{
    /// <summary>Allocates the element blocks this record points to.</summary>
    public static void Init(EncoderCfg* p)
    {
        p->Points = FennoRex.NativeHeap.NewArray<EncoderPoint>(2);
    }

    public static EncoderCfg* New()
    {
        var p = FennoRex.NativeHeap.New<EncoderCfg>();
        Init(p);
        return p;
    }
    public EncoderPoint* Points;
    public double EncoderResolutionRatio;
    public byte EncoderFilt;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct INTERFER_ZONES_STATUS
{
    public fixed ushort uint16IZonesIndex[16];
    public fixed sbyte cRemarks[16 * 32];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct INTERFER_ZONE_STATUS
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct INTERFER_ZONE
{
    public ushort u16Index;
    public fixed sbyte cRemarks[64];
    public int i32Input;
    public int i32Output;
    public ushort u16Scope;
    public ushort u16IsAlert;
    public float f32SafeL;
    public ushort u16WobjNum;
    public short i16StopType;
    public short i16ZoneType;
    public short i16ForeCast;
    public ushort u16SetType;
    public fixed float f32Diagonal[6];
    public fixed float f32PointL[6];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct INTERFER_MTCP_BOX
{
    public fixed ushort u16IsUse[4];
    public fixed ushort u16ToolNum[4];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct INTERFER_BALL_BOX
{
    public fixed float f32Pos[3];
    public float f32BallR;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct INTERFER_TOOL
{
    public ushort u16Index;
    public ushort u16Type;
    public fixed sbyte cRemarks[64];
    public INTERFER_MTCP_BOX stMTcpBox;
    public INTERFER_BALL_BOX stBallBox;
    public INTERFER_TOOL_BOX stToolBox;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct INTERFER_TOOL_BOX
{
    public ushort u16SetType;
    public fixed float f32Diagonal[13];
    public fixed float f32PointL[13];
    public fixed float f32PointH[13];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct INTERFER_ZONE_MTCPTOOLPARAM
{
    public fixed double InterTFramePos[24];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct INTERFER_ZONE_WOBJPARAM
{
    public fixed double InterWobjParams[12];
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 129)]
public unsafe struct _ToolData_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 116)]
public unsafe struct _WobjData_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct TrajRecoveryParam
{
    public int i32Mode;
    public TrajRecoveryThreshold stManualParam;
    public TrajRecoveryThreshold stAutoParam;
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _BUS_PN_ACTIVE_CFG_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _BUS_PN_CONNECT_STS_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _EcatAdDaState_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 16)]
public unsafe struct _SYSTEMTIME
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _WarmUpMachineInfo_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
public unsafe struct _WarmUpMachineParam_
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 112)]
public unsafe struct tagJPos
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 112)]
public unsafe struct tagRobPos
{
}

namespace TalreTorRunTime
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct CustomActionExecItem
    {
        public int ItemNo;
        public double ItemDesc;
        public int IoNum;
        public int IoVal;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct CustomActionFinishIoItem
    {
        public int IoNum;
        public int IoVal;
        public int Relation;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct CustomActionSafeSpace
    {
        public byte SafeSpaceEnable;
        public float X;
        public float Y;
        public float Z;
        public float SideLength;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct LoadIdentifyRecommendTraj
    {
        public byte cmdFlag;
        public byte trajPointType;
        public byte trajNo;
        public float installAngleX;
        public float installAngleY;
        public Rows6x6 recommenPoint;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _EXT_AXIS_PARAM_
    {
        public short SvType;
        public short OpMode;
        public short AxisType;
        public short MoveType;
        public float PhyTransRatio;
        public int AbsZero;
        public float PosLimit;
        public float NegLimit;
        public float TeachVel;
        public float TeachAcc;
        public float MaxVel;
        public float MaxAcc;
        public float StopDec;
        public int FollowErr;
        public int InposErr;
        public short InposTime;
        public short CurrentLimit;
        public short AverageLoadRateLimit;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _EXT_AXIS_PARAM_ITEM_
    {
        public byte ExtAxisID;
        public _EXT_AXIS_PARAM_ extAxisParam;
        public fixed sbyte Name[18];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _IND_AXIS_PARAM_
    {
        public short IndSupportFlag;
        public double NegLimit;
        public double PosLimit;
        public short InPositionErr;
        public int InPositionErrTime;
        public int FollowErr;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _IND_AXIS_PARAM_ITEM_
    {
        public short IndAxisID;
        public short RealAxisID;
        public short AxisSNInMech;
        public _IND_AXIS_PARAM_ indAxisParm;
        public fixed sbyte Name[18];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _LOAD_IDENTIFY_DATA_
    {
        public byte idOrCalFlag;
        public byte calibrateFlag;
        public double identifyMass;
        public short toolNumber;
        public short loadNumber;
        public fixed double jPos[6];
        public float InstallAngleX;
        public float InstallAngleY;
        public double traj3Speed;
        public double traj2Speed;
        public short wobjNumber;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _LOAD_IDENTIFY_RESULT_
    {
        public short identifyType;
        public ushort loadNumber;
        public _Load_Para resultData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _MECH_UNITS_CALIB_DATA_
    {
        /// <summary>Allocates the element blocks this record points to.</summary>
        public static void Init(_MECH_UNITS_CALIB_DATA_* p)
        {
            p->Item = FennoRex.NativeHeap.NewArray<_MECH_UNITS_CALIB_DATA_ITEM_>(6);
            for (int i = 0; i < 6; i++) _MECH_UNITS_CALIB_DATA_ITEM_.Init(&p->Item[i]);
        }

        public static _MECH_UNITS_CALIB_DATA_* New()
        {
            var p = FennoRex.NativeHeap.New<_MECH_UNITS_CALIB_DATA_>();
            Init(p);
            return p;
        }
        public _MECH_UNITS_CALIB_DATA_ITEM_* Item;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _MECH_UNITS_CALIB_DATA_ITEM_
    {
        /// <summary>Allocates the element blocks this record points to.</summary>
        public static void Init(_MECH_UNITS_CALIB_DATA_ITEM_* p)
        {
            p->MethodItem = FennoRex.NativeHeap.NewArray<_MECH_UNITS_CALIB_METHOD_DATA_ITEM_>(18);
        }

        public static _MECH_UNITS_CALIB_DATA_ITEM_* New()
        {
            var p = FennoRex.NativeHeap.New<_MECH_UNITS_CALIB_DATA_ITEM_>();
            Init(p);
            return p;
        }
        public ushort Type;
        public fixed sbyte MechName[18];
        public _MECH_UNITS_CALIB_METHOD_DATA_ITEM_* MethodItem;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _MECH_UNITS_CALIB_METHOD_DATA_ITEM_
    {
        public byte MethodType;
        public fixed double MidPos[9];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _MECH_UNITS_CFG_DATA_
    {
        /// <summary>Allocates the element blocks this record points to.</summary>
        public static void Init(_MECH_UNITS_CFG_DATA_* p)
        {
            p->Units = FennoRex.NativeHeap.NewArray<_MECH_UNIT_>(7);
            for (int i = 0; i < 7; i++) _MECH_UNIT_.Init(&p->Units[i]);
            p->ExtAxisParamItems = FennoRex.NativeHeap.NewArray<_EXT_AXIS_PARAM_ITEM_>(7);
            p->IndAxisParamItems = FennoRex.NativeHeap.NewArray<_IND_AXIS_PARAM_ITEM_>(7);
        }

        public static _MECH_UNITS_CFG_DATA_* New()
        {
            var p = FennoRex.NativeHeap.New<_MECH_UNITS_CFG_DATA_>();
            Init(p);
            return p;
        }
        public byte MechUnitCount;
        public byte ExtAxisParamItemCount;
        public byte IndAxisParamItemCount;
        public byte ConfigFileVerMaj;
        public byte ConfigFileVerMin;
        public _MECH_UNIT_* Units;
        public _EXT_AXIS_PARAM_ITEM_* ExtAxisParamItems;
        public _IND_AXIS_PARAM_ITEM_* IndAxisParamItems;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _MECH_UNIT_
    {
        /// <summary>Allocates the element blocks this record points to.</summary>
        public static void Init(_MECH_UNIT_* p)
        {
            p->Transformat = FennoRex.NativeHeap.NewArray<_RELATIVE_TRANSFORMAT_>(18);
        }

        public static _MECH_UNIT_* New()
        {
            var p = FennoRex.NativeHeap.New<_MECH_UNIT_>();
            Init(p);
            return p;
        }
        public ushort Type;
        public byte InstallType;
        public byte AxisCount;
        public fixed sbyte Name[18];
        public fixed sbyte MoveMechName[18];
        public _RELATIVE_TRANSFORMAT_* Transformat;
        public fixed byte AxisMap[18];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct tagToolCalibError
    {
        public double dMax;
        public double dAve;
        public double dMin;
    }

}

namespace EvbefenRobotNetInterface
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct VisionOTMFnMutex
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct stCnvorPara
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct tagAxisDbParam
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct AllocationINF
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct tagDAState
    {
    }

}

namespace MMicroSoftDataService
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct _VISION_DETECT_DATA_
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct _VISION_DETECT_MASTER_DATA_
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct _VISION_ONETOMORE_DETECT_VISIONDATA_
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct _VISION_ONETOMORE_VISIONDATA_
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct tagRealTimeCmd
    {
    }

}

namespace InoRobUtil
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct tagAxisIntParam
    {
    }

}

namespace InSideService
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct ArcBoundaryCfg
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct BoundaryCfg
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct BoundaryPoint
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct CaliPoint
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct CameraBasicCfg
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct DetectCfg
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct EncoderPoint
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ObjectCaliCfg
    {
        public DoubleList16 HightList;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct OrdinaryBoundaryCfg
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct SensorCaliPos
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct SensorCfg
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)]
    public unsafe struct TiltBoundaryCfg
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VisionCfg
    {
        /// <summary>Allocates the element blocks this record points to.</summary>
        public static void Init(VisionCfg* p)
        {
            CaliPointList.Init(&p->VisionPoints);
            CaliPointList.Init(&p->RobotPoints);
        }

        public static VisionCfg* New()
        {
            var p = FennoRex.NativeHeap.New<VisionCfg>();
            Init(p);
            return p;
        }
        public CaliPointList VisionPoints;
        public CaliPointList RobotPoints;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VisionConnectCfg
    {
        public Chars16 IPAddr;
        public int PortNum;
        public Chars8 Separator;
        public Chars8 Terminator;
        public Chars8 HeadTcp;
        public int SendRcvFlag;
        public int TcpState;
        public Chars256 Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VisionOneToMoreCfg
    {
        public AllocationINFArray17 AllocationInf;
        public Chars16 MasterIP;
    }

}

