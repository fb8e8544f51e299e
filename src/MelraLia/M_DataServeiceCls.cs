/*
 * Defines managed counterparts of a robot controller's native records and the code that moves them
 * to and from native memory. The records cover Cartesian and joint positions, poses, tool,
 * workpiece and load parameters, calibration points, homing, servo, network and diagnostic
 * settings. Types that cross the boundary have FromUm and ToUm methods that read or write raw
 * bytes at fixed offsets from a caller-supplied pointer. The managed arrays must already exist,
 * which the constructors ensure, and the native memory must span every offset used. Composite
 * records pass slices of their buffer to M_Pose, M_LoadData or M_RobPos, and the 16-slot tables
 * get each slot's address from Module1 helpers. Copy methods build deep copies, and Compare
 * methods test exact equality field by field.
 */
using System.Runtime.InteropServices;
namespace MelraLia
{
    /// <summary>
    /// 机器人笛卡尔坐标描述
    /// </summary>
    public class M_RobPos
    {
        /// <summary>
        /// Holds M_Constants.CARTESIAN_DOF doubles. FromUm and ToUm place them from byte 0 of the
        /// native record, ahead of ArmParm at byte 48 and EPosData at byte 64.
        /// </summary>
        public double[] RPosData;
        public double[] EPosData;
        /// <summary>
        /// Four ints moved to and from bytes 48–63 of the native record, between the Cartesian
        /// values and EPosData.
        /// </summary>
        public int[] ArmParm;
        /// <summary>
        /// Arrays are sized here and zeroed by Init, so FromUm, ToUm and Copy can index them
        /// without null checks.
        /// </summary>
        public M_RobPos()
        {
            RPosData = new double[M_Constants.CARTESIAN_DOF];
            EPosData = new double[6];
            ArmParm = new int[4];
            Init();
        }
        /// <summary>
        /// Clears every element in place. The array objects stay the same, so any reference held
        /// elsewhere sees the reset.
        /// </summary>
        public void Init()
        {
            for (int i = 0; i < M_Constants.CARTESIAN_DOF; i++)
                RPosData[i] = 0.0;
            for (int i = 0; i < 6; i++)
                EPosData[i] = 0.0;
            for (int i = 0; i < 4; i++)
                ArmParm[i] = 0;
        }
        /// <summary>
        /// Reads the record at um through hand-computed byte offsets rather than tagRobPos fields:
        /// doubles from 0, four ints from 48 and six doubles from 64. For example, ArmParm[2] comes
        /// from byte 48 + 2×4 = 56 and EPosData[3] from 64 + 3×8 = 88. The caller must supply at
        /// least 112 bytes, since the last double ends at 64 + 6×8.
        /// </summary>
        public unsafe void FromUm(void* um)
        {
            tagRobPos* pos = (tagRobPos*)um;
            for (uint i = 0; i < M_Constants.CARTESIAN_DOF; i++)
                RPosData[i] = *(double*)((byte*)pos + i * sizeof(double));
            for (uint i = 0; i < 6; i++)
                EPosData[i] = *(double*)((byte*)pos + 64 + i * sizeof(double));
            for (uint i = 0; i < 4; i++)
                ArmParm[i] = *(int*)((byte*)pos + 48 + i * sizeof(int));
        }
        /// <summary>
        /// Writes the same offsets FromUm reads, overwriting the caller's memory in place. Bytes
        /// outside the three written ranges keep their previous contents.
        /// </summary>
        public unsafe void ToUm(void* um)
        {
            tagRobPos* pos = (tagRobPos*)um;
            for (uint i = 0; i < M_Constants.CARTESIAN_DOF; i++)
                *(double*)((byte*)pos + i * sizeof(double)) = RPosData[i];
            for (uint i = 0; i < 6; i++)
                 * (double*)((byte*)pos + 64 + i * sizeof(double)) = EPosData[i];
            for (uint i = 0; i < 4; i++)
                 *(int*)((byte*)pos + 48 + i * sizeof(int)) = ArmParm[i];
        }
        /// <summary>
        /// Zeroes the position and arm parameters like Init. Its first loop clears RPosData and
        /// EPosData in step, indexing both up to M_Constants.CARTESIAN_DOF.
        /// </summary>
        public void Initialize()
        {
            for (int i = 0; i < M_Constants.CARTESIAN_DOF; i++)
            { 
            RPosData[i]= 0.0;
            EPosData[i] = 0.0;
            }
            for (int i = 0; i < 4; i++)
                ArmParm[i] = 0;
        }
        /// <summary>
        /// Builds a fresh M_RobPos and copies each array element by element, so later edits to
        /// either object do not reach the other.
        /// </summary>
        public M_RobPos Copy()
        {
            M_RobPos copymRosPos = null;
            copymRosPos     = new M_RobPos();
            for (uint j = 0; j < M_Constants.CARTESIAN_DOF; j++)
                copymRosPos.RPosData[j] = RPosData[j];
            for (uint j = 0; j < 6; j++)
                copymRosPos.EPosData[j] = EPosData[j];
            for (uint j = 0; j < 4; j++)
                copymRosPos.ArmParm[j] = ArmParm[j];
          return copymRosPos;
        }
    }
    /// <summary>
    /// 机器人关节坐标描述
    /// </summary>
    public class M_JPos
    {
        /// <summary>
        /// Eight joint values, kept at bytes 0–63 of the native record by FromUm and ToUm.
        /// </summary>
        public double[] JointData;
        /// <summary>
        /// Six further values that follow the joints at bytes 64–111.
        /// </summary>
        public double[] EPosData;
        public M_JPos()
        {
            JointData = new double[8];
            EPosData = new double[6];
            Init();
        }
        public void Init()
        {
            for (uint i = 0; i < 8; i++)
                JointData[i] = 0.0;
            for (uint i = 0; i < 6; i++)
                EPosData[i] = 0.0;
        }
        /// <summary>
        /// Reads eight doubles from byte 0 and six from byte 64 (8×8). EPosData[5] comes from 64 +
        /// 5×8 = 104, so um must cover 112 bytes.
        /// </summary>
        public unsafe void FromUm(void* um)
        {
            tagJPos* pos = (tagJPos*)um;
            for (uint i = 0; i < 8; i++)
                JointData[i] = *(double*)((byte*)pos + i * sizeof(double));
            for (uint i = 0; i < 6; i++)
                    EPosData[i] = *(double*)((byte*)pos + 8 * sizeof(double) + i * sizeof(double));

        }
        /// <summary>
        /// Writes the same 112-byte layout that FromUm reads, in place.
        /// </summary>
        public unsafe void ToUm(void* um)
        {
            tagJPos* pos = (tagJPos*)um;
            for (uint i = 0; i < 8; i++)
                *(double*)((byte*)pos + i * sizeof(double)) = JointData[i];
            for (uint i = 0; i < 6; i++)
                    * (double*)((byte*)pos + 8 * sizeof(double) + i * sizeof(double)) = EPosData[i];
        }
        /// <summary>
        /// Deep copy into the new instance's own arrays; the source is not changed.
        /// </summary>
        public M_JPos Copy()
        {
            M_JPos copymJPos = null;
            copymJPos = new M_JPos();
            for (uint j = 0; j < 8; j++)
                copymJPos.JointData[j] = JointData[j];
            for (uint j = 0; j < 6; j++)
                copymJPos.EPosData[j] = EPosData[j];
            return copymJPos;
        }

    }
    /// <summary>
    /// 位姿描述
    /// </summary>
    public class M_Pose
    {
        /// <summary>
        /// CARTESIAN_DOF doubles. The native posture is treated as that many consecutive doubles,
        /// which is why the tool and workpiece records step over a pose with CARTESIAN_DOF*8 bytes.
        /// </summary>
        public double[] Data;
        public M_Pose()
        {
            Data = new double[M_Constants.CARTESIAN_DOF];
            Init();
        }
        public void Init()
        {
            for (int i = 0; i < M_Constants.CARTESIAN_DOF; i++)
                Data[i] = 0.0;
        }
        /// <summary>
        /// Takes a typed pointer but addresses it as raw bytes. Callers can therefore pass a
        /// pointer into the middle of a larger record, as M_WobjData and M_ToolData do, including
        /// one at an odd byte offset.
        /// </summary>
        public unsafe void FromUm(tagPosture* um)
        {
            for (int i = 0; i < M_Constants.CARTESIAN_DOF; i++)
                Data[i] = *(double*)((byte*)um + i * sizeof(double));
        }
        /// <summary>
        /// Writes the doubles back to the same consecutive slots that FromUm reads.
        /// </summary>
        public unsafe void ToUm(tagPosture* um)
        {
            for (int i = 0; i < M_Constants.CARTESIAN_DOF; i++)
                * (double*)((byte*)um + i * sizeof(double)) = Data[i];
        }
        public M_Pose Copy()
        {
            M_Pose copymPose = null;
            copymPose = new M_Pose();
            for (int j = 0; j < M_Constants.CARTESIAN_DOF; j++)
                copymPose.Data[j] = Data[j];
            return copymPose;
        }
        /// <summary>
        /// Marshals the bool as a single byte when the method is called through interop; managed
        /// callers see an ordinary bool.
        /// </summary>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Compare(M_Pose otherPose)
        {
            // Exact equality with no tolerance, stopping at the first differing element. Values
            // that differ only by rounding are unequal, and a NaN equals nothing, so a pose
            // holding NaN is unequal even to its own copy. 0.0 equals -0.0.
            for (int i = 0; i < M_Constants.CARTESIAN_DOF; i++)
            {
                if (Data[i] != otherPose.Data[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
    /// <summary>
    /// 点位数据结构体版本22
    /// </summary>
    public class M_RobPosItemV22
    {
        public int PointNo;
        public string LabelName;
        public string Description;
        /// <summary>
        /// Owned by this item: Copy gives the duplicate its own Pos.Copy() rather than sharing this
        /// one.
        /// </summary>
        public M_RobPos Pos;
        public M_RobPosItemV22()
        {
            LabelName = "";
            Description = "";
            Pos = new M_RobPos();
        }
        /// <summary>
        /// Duplicates the number, both strings and the position. LabelName and Description must not
        /// be null here because string.Copy throws on null; the constructor starts both as empty
        /// strings.
        /// </summary>
        public M_RobPosItemV22 Copy()
        {
            M_RobPosItemV22 copyRobPoint = null;
            copyRobPoint = new M_RobPosItemV22();
            copyRobPoint.PointNo = PointNo;
            copyRobPoint.LabelName = string.Copy(LabelName);
            copyRobPoint.Description = string.Copy(Description); 
            copyRobPoint.Pos = Pos.Copy();
            return copyRobPoint;
        }
    }
    /// <summary>
    /// 点位数据结构体版本22
    /// </summary>
    public class M_JPosItemV22
    {
        public int PointNo;
        public string LabelName;
        public string Description;
        public M_JPos Pos;
        public M_JPosItemV22()
        {
            LabelName = "";
            Description = "";
            Pos = new M_JPos();
        }
        /// <summary>
        /// Same deep copy as the Cartesian item, with the joint position copied through
        /// M_JPos.Copy.
        /// </summary>
        public M_JPosItemV22 Copy()
        {
            M_JPosItemV22 copyRobPoint = null;
            copyRobPoint = new M_JPosItemV22();
            copyRobPoint.PointNo = PointNo;
            copyRobPoint.LabelName = string.Copy(LabelName);
            copyRobPoint.Description = string.Copy(Description);
            copyRobPoint.Pos = Pos.Copy();
            return copyRobPoint;
        }
    }
    /// <summary>
    /// 用户自定义点位信息
    /// </summary>
    public class MPointFileConfig
    {
        public int id;
        public string name;
        public MPointFileConfig()
        {
            // Starts at -1 with an empty name; Copy carries both values over unchanged.
            id = -1;
            name = "";
        }
        public MPointFileConfig Copy()
        {
            MPointFileConfig copymPoint = null;
            copymPoint = new MPointFileConfig();
            copymPoint.id = id;
            copymPoint.name = string.Copy(name);
            return copymPoint;
        }
    }
    /// <summary>
    /// 关节回零外部触发数据
    /// </summary>
    public class M_JHomeTriggerOutData
    {
        /// <summary>
        /// index, mode and outNum are the three ints at bytes 0, 4 and 8 of the native record; the
        /// offset arrays begin at byte 16.
        /// </summary>
        public int index;
        public int mode;
        public int outNum;
        public double[] JointOffsetData;
        public double[] EPosOffsetData;
        /// <summary>
        /// Init runs once the arrays exist. A new instance has index 0, the no-external-trigger
        /// mode, outNum -1 and every offset set to 0.01.
        /// </summary>
        public M_JHomeTriggerOutData()
        {
            JointOffsetData = new double[8];
            EPosOffsetData = new double[6];
            Init();
        }
        /// <summary>
        /// Sets the same defaults as Init() except that index comes from the argument, so a caller
        /// can reset an entry while keeping its number.
        /// </summary>
        public void Init(int index)
        {
            for (uint i = 0; i < 8; i++)
                JointOffsetData[i] = 0.01;
            for (uint i = 0; i < 6; i++)
                EPosOffsetData[i] = 0.01;
            this.index = index;
            mode = (int)E_HOMETRIGGER_MODE.NO_EXT_TRIGGER_MODE;
            outNum = -1;
        }
        public void Init()
        {
            for (uint i = 0; i < 8; i++)
                JointOffsetData[i] = 0.01;
            for (uint i = 0; i < 6; i++)
                EPosOffsetData[i] = 0.01;
            index = 0;
            mode = (int)E_HOMETRIGGER_MODE.NO_EXT_TRIGGER_MODE;
            outNum = -1;
        }
        /// <summary>
        /// Reads JointOffsetData from bytes 16–79 and EPosOffsetData from 80–127, then the three
        /// ints from bytes 0, 4 and 8; bytes 12–15 are not read. For example, EPosOffsetData[2] is
        /// at 16 + 64 + 16 = 96, and the record must span 128 bytes.
        /// </summary>
        public unsafe void FromUm(tagJHomeTriggertOutData* robPos)
        {
            for (uint i = 0; i < 8; i++)
                JointOffsetData[i] = *(double*)((byte*)robPos + 16 + i * sizeof(double));
            for (uint i = 0; i < 6; i++)
                    EPosOffsetData[i] = *(double*)((byte*)robPos + 16 + 8 * sizeof(double) + i * sizeof(double));

            index = *(int*)(robPos);
            mode = *(int*)((byte*)robPos + 4);
            outNum = *(int*)((byte*)robPos + 8);
        }
        /// <summary>
        /// Writes every field to the offsets FromUm reads. Bytes 12–15 of the caller's record are
        /// left untouched.
        /// </summary>
        public unsafe void ToUm(tagJHomeTriggertOutData* robPos)
        {
            for (uint i = 0; i < 8; i++)
                *(double*)((byte*)robPos + 16 + i * sizeof(double)) = JointOffsetData[i];
            for (uint i = 0; i < 6; i++)
                    * (double*)((byte*)robPos + 16 + 8 * sizeof(double) + i * sizeof(double)) = EPosOffsetData[i];

            *(int*)(robPos) = index;
            *(int*)((byte*)robPos + 4) = mode;
            *(int*)((byte*)robPos + 8) = outNum;
        }
        /// <summary>
        /// Copies the offset arrays element by element into the arrays the new instance's
        /// constructor made, then copies the three ints.
        /// </summary>
        public M_JHomeTriggerOutData Copy()
        {
            M_JHomeTriggerOutData copymTriggerOut = null;
            copymTriggerOut = new M_JHomeTriggerOutData();
            for (uint j = 0; j < 8; j++)
                copymTriggerOut.JointOffsetData[j] = JointOffsetData[j];
            for (uint j = 0; j < M_Constants.CARTESIAN_DOF; j++)
                copymTriggerOut.EPosOffsetData[j] = EPosOffsetData[j];

            copymTriggerOut.index = index;
            copymTriggerOut.mode = mode;
            copymTriggerOut.outNum = outNum;
            return copymTriggerOut;
        }
    }
    /// <summary>
    /// 关节伺服电机的位置PID值
    /// </summary>
    public class M__SERVO_PARAM
    {
        /// <summary>
        /// 伺服器号
        /// </summary>
        public ushort index;
        /// <summary>
        /// 负载质量
        /// </summary>
        public double mass;
        /// <summary>
        /// 比例调节参数
        /// </summary>
        public ushort[] Kp;
        public ushort[] Kv;
        public ushort[] Ki;
        public ushort[] loadInertiaRatio;
        public M__SERVO_PARAM()
        {
            // Each gain array and the inertia-ratio array holds eight entries. index and mass stay
            // at zero until set.
            Kp = new ushort[8];
            Kv = new ushort[8];
            Ki = new ushort[8];
            loadInertiaRatio = new ushort[8];
        }
    }
    /// <summary>
    /// 关节伺服电机的位置PID值
    /// </summary>
    public class M_SERVO_PARAM
    {
        /// <summary>
        /// 伺服参数设置模式：0：未设置  1：推荐参数  2：自定义参数
        /// </summary>
        public SERVO_PARAM_SET_MODE setMode;
        /// <summary>
        /// 速度环响应频率索引值
        /// </summary>
        public ushort usedIndex;
        /// <summary>
        /// 当前PID参数是否为推荐值：0：否 1：是
        /// 当且仅当所有轴推荐值都为1时，该值返回1，否则为0
        /// 推荐值的情况下，参数索引和下发的值有对应关系
        /// 非推荐值的情况下，参数索引和下发的值没有对应关系（Kp、Ki、Kd皆可单轴设置）
        /// </summary>
        public ISRECOMMEND isRecommend;
        /// <summary>
        /// PID数值
        /// </summary>
        public M__SERVO_PARAM servoParam;
        /// <summary>
        /// Defaults to unset mode, index 0 and not-recommended. servoParam.index receives
        /// usedIndex's value once, here; later changes to usedIndex are not carried over.
        /// </summary>
        public M_SERVO_PARAM()
        {
            setMode = SERVO_PARAM_SET_MODE.INVALID_MODE;
            usedIndex = 0;
            isRecommend = ISRECOMMEND.NORECOMMEND;
            servoParam = new M__SERVO_PARAM();
            servoParam.index = usedIndex;
        }
        public enum SERVO_PARAM_SET_MODE : ushort
        {
            /// <summary>
            /// 未设置模式
            /// </summary>
            INVALID_MODE  = 0,       
            /// <summary>
            /// 推荐参数
            /// </summary>
            ADAPTIVE_MODE = 1,
            /// <summary>
            /// 自定义参数
            /// </summary>
            CUSTOM_MODE   = 2,       
        };
        public enum ISRECOMMEND : ushort
        {
            /// <summary>
            /// 当前PID参数不是推荐值；难按照推荐值进行设置。
            /// </summary>
            NORECOMMEND = 0,
            /// <summary>
            /// 当前PID参数是推荐值，按照推荐值进行设置。
            /// </summary>
            RECOMMEND   = 1,
        };

    }
    public class M_EthCfg
    {
        public string strDHCP;
        public string strIP;
        public M_EthCfg()
        {
            strDHCP = "0";
            strIP = "0.0.0.0";
        }

    }
    public class M_ControllerEthCfg
    {
        /// <summary>
        /// Both interface configurations are created by the constructor, so neither is null.
        /// </summary>
        public M_EthCfg strcEth0;
        public M_EthCfg strcEth1;
        public M_ControllerEthCfg()
        {
            strcEth0 = new M_EthCfg();
            strcEth1 = new M_EthCfg();
        }
    }
    public class M_DiagnoseConfig
    {
        /// <summary>
        /// : 1 : 机器人系统配置 2 : NC动作模块配置 4 : 机器人运行时状态 8 : 编码器状态  0x10 : 附加编码器状态
        /// 0x20 : ECAT状态  0x40 : DI  0x80:DO, 0x100 : MODBUS_M, 0x200 : MODBUS_S  
        /// 0x400 : HTTPD系统, 0x800 : S21(pubdb, DSP离线补偿器), 0x1000 : S19(fio), 0x2000 : 用户文件  
        /// 0x4000 : 斜坡系统 0x8000: 存储信息 0x10000:末端IO回路  0x20000 : 固件打包  
        /// </summary>
        public int[] uChannelSelc;
        /// <summary>
        /// : 1 : 启用诊断功能 1 : 关闭诊断功能
        /// </summary>
        public int nEnable;
        public M_DiagnoseConfig()
        {
            // Three ints are allocated for the channel selection, all zero after construction,
            // with nEnable also 0.
            uChannelSelc = new int[3];
            nEnable = 0;
        }

    }
    public class M_DiagnoseProgress
    {
        /// <summary>
        /// 本次操作运行结果
        /// 0: 操作无异常
        /// 非0: 操作执行失败
        /// </summary>                                              
        public int nRet;
        /// <summary>
        /// 本次操作执行进度. 
        /// 由于诊断过程涉及到其他操作, 此参数并不一定能反映进度
        /// </summary>
        public int nPercent;
        /// <summary>
        /// Result and progress both start at 0.
        /// </summary>
        public M_DiagnoseProgress()
        {
            nRet = 0;
            nPercent = 0;
        }
    }
    public class M_DiagnoseExportConfig
    {
        /// <summary>
        ///  : 1 : 机器人系统配置 2 : NC动作模块配置 4 : 机器人运行时状态 8 : 编码器状态  0x10 : 附加编码器状态
        /// 0x20 : ECAT状态  0x40 : DI  0x80:DO, 0x100 : MODBUS_M, 0x200 : MODBUS_S  
        /// 0x400 : HTTPD系统, 0x800 : S21(pubdb, DSP离线补偿器), 0x1000 : S19(fio), 0x2000 : 用户文件  
        /// 0x4000 : 斜坡系统 0x8000: 存储信息 0x10000:末端IO回路  0x20000 : 固件打包  
        /// </summary>
        public int[] uChannelSelc;
        /// <summary>
        /// : 1:实时导出 2:导出运动中断时数据 3:导出模式2配置
        /// </summary>
        public int exportOpt;
        /// <summary>
        /// : 导出方式(导出数据的保存方式)
        /// 1:仅内存(保存时长由内存而定)
        /// 2:内存+磁盘(无时长限制,注意不要写满硬盘)
        /// </summary>
        public int exportDst;
        public M_DiagnoseExportConfig()
        {
            // Three channel-selection ints, all zero, with export option and destination also left
            // at 0.
            uChannelSelc = new int[3];
            exportOpt = 0;
            exportDst = 0;
        }
    }
    public class M_DiagnoseExportProgress
    {
        /// <summary>
        /// 本次操作运行结果
        /// 0: 操作无异常
        /// 非0: 操作执行失败
        /// </summary>   
        public int nRet;
        /// <summary>
        /// 本次操作执行进度
        /// </summary>
        public int nPercent;
        /// <summary>
        /// Result and progress both start at 0.
        /// </summary>
        public M_DiagnoseExportProgress()
        {
            nRet = 0;
            nPercent = 0;
        }
    }
    /// <summary>
    /// Has no constructor, so every field holds its type's zero until set. sMethod is a signed byte
    /// and sOffset a signed int, while the speeds and acceleration are unsigned.
    /// </summary>
    public class M_AXIS_HOMINGPARAM
    {
        public ushort  uAxisId;
        public ushort uHomingSeq;
        public sbyte  sMethod;
        public int  sOffset;
        public uint uSpeed;
        public uint uZeroSpeed;
        public uint  uAcc;
    }
    public class M_HM_STATUS
    {
        /// <summary>
        /// Eight status words, zero until filled.
        /// </summary>
        public ushort[] uHmStatus;
        public M_HM_STATUS()
        {
            uHmStatus = new ushort[8];
        }
    }
    public class M_HM_SETSTATUS
    {
        /// <summary>
        /// Eight set-status words, zero until filled.
        /// </summary>
        public ushort[] uSetStatus;
        public M_HM_SETSTATUS()
        {
            uSetStatus = new ushort[8];
        }
    }
    /// <summary>
    /// 软件版本信息
    /// </summary>
    public class M_VER_INFO
    {
        public string strDspVer;
        public string strFpgaVer;
        public string strArmVer;
        /// <summary>
        /// The version strings start empty rather than null.
        /// </summary>
        public M_VER_INFO()
        {
            strDspVer = "";
            strFpgaVer = "";
            strArmVer = "";
        }

    }
    /// <summary>
    /// 错误信息
    /// </summary>
    public class M_ERRO_INFO
    {
        /// <summary>
        /// 错误类型
        /// </summary>
        public int nErroType;
        /// <summary>
        /// 错误信息数量
        /// </summary>
        public int nNumb;
        /// <summary>
        /// 错误信息
        /// </summary>
        public uint[] uErroCode;
        public M_ERRO_INFO()
        {            
            // Only the code array is allocated, with 32 entries; nErroType and nNumb stay zero
            // until set.
            uErroCode = new uint[32];
        }
    }
    /// <summary>
    /// 网络连通性查询结果
    /// </summary>
    public class M_net_check_ret_t
    {
        /// <summary>
        ///与网络地址已发送包个数 
        /// </summary>
        public int nsend;
        /// <summary>
        ///与网络地址已接收包个数 
        /// </summary>
        public int nrec;
        /// <summary>
        ///丢包率
        /// </summary>
        public double loss;
        /// <summary>
        ///包途总延时下届 
        /// </summary>
        public double min;
        /// <summary>
        ///包途总延时上届 
        /// </summary>
        public double max;
        /// <summary>
        ///包收发平均延时 
        /// </summary>
        public double avg;
    }
    /// <summary>
    /// 网络连通性查询设定参数
    /// </summary>
    public class M_net_check_para_t
    {
        /// <summary>
        ///被查询的网络地址; INTERNETP_NAME_LEN长度
        /// </summary>
        public sbyte[] addr;
        /// <summary>
        ///控制网络探测过程中，平均2个包间的间隔 
        /// </summary>
        public int term;
        /// <summary>
        ///控制网络探测包的个数上限，避免无限超时. -1代表无限长
        /// </summary>
        public  int total;

        /// <summary>
        ///控制网络探测过程中，探测包的有效负荷字节数 
        /// </summary>
        public int size;
        public M_net_check_para_t()
        {
            // addr is sixteen signed bytes, set to zero so an unfilled address is all zero bytes.
            // term, total and size remain 0.
            addr = new sbyte[16];
            for (int i = 0; i < 16; i++)
                addr[i] = 0;
        }
    }
    /// <summary>
    /// 工件参数
    /// </summary>
    public class M_WobjData
    {
        /// <summary>
        /// 变位机旋转时工件是否跟着旋转
        /// </summary>
        public bool RobHold;
        /// <summary>
        /// 变位机变位时工件位置是否固定
        /// </summary>
        public bool UFFix;
        /// <summary>
        /// 变位机的用户号
        /// </summary>
        public sbyte[] UFMec;
        /// <summary>
        /// 工件坐标系相对于工作站下用户坐标系的位姿
        /// </summary>
        public M_Pose UFrame;
        /// <summary>
        /// 工件坐标系相对于机器人末端坐标系的位姿
        /// </summary>
        public M_Pose OFrame;
        public M_WobjData()
        {
            // UFMec has 18 entries to match the 18 bytes that FromUm and ToUm move. Both poses are
            // created so the nested FromUm and ToUm calls have targets.
            UFMec = new sbyte[18];
            UFrame = new M_Pose();
            OFrame = new M_Pose();
        }
        /// <summary>
        /// Byte 0 gives RobHold and byte 1 UFFix, where any nonzero byte is true. Bytes 2–19 fill
        /// UFMec, and the two poses follow back to back: UFrame at byte 20 and OFrame at 20 +
        /// CARTESIAN_DOF×8. M_Pose.FromUm reads from pointers into this same buffer.
        /// </summary>
        public unsafe void FromUm(void* umObj)
        {
            _WobjData_* obj = (_WobjData_*)umObj;
            RobHold = *(byte*)obj != 0;
            UFFix = *(byte*)((byte*)obj + 1) != 0;
            for (uint i = 0; i < 18; i++)
                UFMec[i] = *(sbyte*)((byte*)obj + 2 + i * sizeof(sbyte));
            UFrame.FromUm((tagPosture*)((byte*)obj + 2 + 18 * sizeof(sbyte)));
            OFrame.FromUm((tagPosture*)((byte*)obj + 2 + 18 * sizeof(sbyte) + M_Constants.CARTESIAN_DOF*8));

        }
        /// <summary>
        /// Writes each bool through bool* so it takes one byte, then the 18 UFMec bytes and both
        /// poses at the offsets FromUm reads.
        /// </summary>
        public unsafe void ToUm(void* umObj)
        {
            _WobjData_* obj = (_WobjData_*)umObj;
            * (bool*)obj=RobHold   ;
            * (bool*)((byte*)obj + 1) = UFFix;
            for (uint i = 0; i < 18; i++)
                 * (sbyte*)((byte*)obj + 2 + i * sizeof(sbyte)) = UFMec[i];
            UFrame.ToUm((tagPosture*)((byte*)obj + 2 + 18 * sizeof(sbyte)));
            OFrame.ToUm((tagPosture*)((byte*)obj + 2 + 18 * sizeof(sbyte) + M_Constants.CARTESIAN_DOF * 8));

        }
        /// <summary>
        /// UFMec is copied only when it is not null; otherwise the copy keeps the zeroed 18-entry
        /// array from its constructor. Both poses are deep-copied.
        /// </summary>
        public M_WobjData Copy()
        {
            M_WobjData copymWobjData = null;
            copymWobjData = new M_WobjData();
            copymWobjData.RobHold = RobHold;
            copymWobjData.UFFix = UFFix;
            if (UFMec != null)
            {
                for (int i = 0; i < 18; i++)
                    copymWobjData.UFMec[i] = UFMec[i];
            }
            copymWobjData.UFrame = UFrame.Copy();
            copymWobjData.OFrame = OFrame.Copy();
            return copymWobjData;
        }
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Compare(M_WobjData otherWobj)
        {
            // Checks the two flags and both poses first, each pose exactly element by element. The
            // 18 UFMec entries are compared only after that, and any difference returns false at
            // once.
            if (RobHold != otherWobj.RobHold ||
                UFFix != otherWobj.UFFix ||
                !(UFrame.Compare(otherWobj.UFrame)) ||
                !(OFrame.Compare(otherWobj.OFrame)))
            {
                return false;
            }
            else
            {
                for (int i = 0; i < 18; i++)
                {
                    if (UFMec[i] != otherWobj.UFMec[i])
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
    /// <summary>
    /// 工件参数_label界面用
    /// </summary>
    public class M_WobjDataTemp
    {
        /// <summary>
        /// 变位机旋转时工件是否跟着旋转
        /// </summary>
        public bool RobHold;
        /// <summary>
        /// 变位机变位时工件位置是否固定
        /// </summary>
        public bool UFFix;
        /// <summary>
        /// 变位机的用户号
        /// </summary>
        public string UFMec;
        /// <summary>
        /// 工件坐标系相对于工作站下用户坐标系的位姿
        /// </summary>
        public M_Pose UFrame;
        /// <summary>
        /// 工件坐标系相对于机器人末端坐标系的位姿
        /// </summary>
        public M_Pose OFrame;
        /// <summary>
        /// Same flags and poses as M_WobjData, but UFMec is a string and the type has no native
        /// conversion.
        /// </summary>
        public M_WobjDataTemp()
        {
            UFMec = "";
            UFrame = new M_Pose();
            OFrame = new M_Pose();
        }
        public M_WobjDataTemp Copy()
        {
            M_WobjDataTemp copymWobjData = null;
            copymWobjData = new M_WobjDataTemp();
            copymWobjData.RobHold = RobHold;
            copymWobjData.UFFix = UFFix;
            // The UFMec string is shared rather than duplicated, which is enough because strings
            // are immutable. If it is null, the copy keeps the empty string from its constructor.
            if (UFMec != null)
            {
                copymWobjData.UFMec = UFMec;
            }
            copymWobjData.UFrame = UFrame.Copy();
            copymWobjData.OFrame = OFrame.Copy();
            return copymWobjData;
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Compare(M_WobjDataTemp otherWobj)
        {
            if (RobHold != otherWobj.RobHold ||
                UFFix != otherWobj.UFFix ||
                !(UFrame.Compare(otherWobj.UFrame)) ||
                !(OFrame.Compare(otherWobj.OFrame)))
            {
                return false;
            }
            else
            {
                // Uses string value equality, so distinct strings with the same characters match,
                // and null equals only null.
                if (UFMec != otherWobj.UFMec)
                {
                    return false;
                }
                return true;
            }
        }
    }
    /// <summary>
    /// 负载参数
    /// </summary>
    public class M_LoadData
    {
        /// <summary>
        /// 质量
        /// </summary>
        public double mass;
        /// <summary>
        /// 世界坐标系下的负载重心坐标
        /// </summary>
        public double[] cog;
        /// <summary>
        /// 负载坐标系在世界坐标系下的姿态
        /// </summary>
        public double[] orient ;
        /// <summary>
        /// 世界坐标系下负载的惯量
        /// </summary>
        public double[] inertia ;
        public M_LoadData()
        {
             // cog, orient and inertia each hold three doubles; mass starts at zero.
             cog = new double[3];
             orient = new double[3];
             inertia = new double[3];
        }
        /// <summary>
        /// Same layout as ToUm: mass at byte 0, cog at 8, orient at 32 and inertia at 56.
        /// </summary>
        public unsafe void FromUm(in _Load_Para um)
        {
            // The record is taken by reference (callers pass *(_Load_Para*)ptr): a by-value copy
            // of it is not read back reliably under Mono.
            fixed (_Load_Para* pu = &um)
            {
                byte* p = (byte*)pu;
                mass = *(double*)p;
                // Worked case for i = 2: cog[2] is read from 8 + 16 = 24, orient[2] from 32 + 16 =
                // 48 and inertia[2] from 56 + 16 = 72, so the record spans 80 bytes.
                for (uint i = 0; i < 3; i++)
                {
                    cog[i] = *(double*)(p + 8 + i * 8);
                    orient[i] = *(double*)(p + 8 + 24 + i * 8);
                    inertia[i] = *(double*)(p + 8 + 24 + 24 + i * 8);
                }
            }
        }
        /// <summary>
        /// Writes mass, then element i of all three vectors on each pass. The pointer may sit at an
        /// odd byte offset when it comes from M_ToolData.
        /// </summary>
        public unsafe void ToUm(_Load_Para*um)
        {
            *(double*)um = mass;
            for (uint i = 0; i < 3; i++)
            {
                *(double*)(((byte*)um) + 8 + i * 8) = cog[i];
                *(double*)(((byte*)um) + 8 + 24 + i * 8) = orient[i];
                *(double*)(((byte*)um) + 8 + 24 + 24 + i * 8) = inertia[i];
            }
        }
        /// <summary>
        /// Copies mass and all nine vector values into the fresh arrays of a new instance.
        /// </summary>
        public M_LoadData Copy()
        {
            M_LoadData copymLoadData = null;
            copymLoadData = new M_LoadData();
            copymLoadData.mass = mass;
            for (int i = 0; i < 3; i++)
            {
                copymLoadData.cog[i] = cog[i];
                copymLoadData.orient[i] = orient[i];
                copymLoadData.inertia[i] = inertia[i];
            }
            return copymLoadData;
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Compare(M_LoadData otherLoad)
        {
            // All ten values must match exactly, with the same rounding and NaN behaviour as
            // M_Pose.Compare; the first mismatch makes the result false.
            if (mass != otherLoad.mass ||
                cog[0] != otherLoad.cog [0]||
                cog[1] != otherLoad.cog[1]||
                cog[2] != otherLoad.cog[2]||
                orient[0] != otherLoad.orient[0] ||
                orient[1] != otherLoad.orient[1] ||
                orient[2] != otherLoad.orient[2] ||
                inertia[0] != otherLoad.inertia[0] ||
                inertia[1] != otherLoad.inertia[1] ||
                inertia[2] != otherLoad.inertia[2])
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// 工具参数
    /// </summary>
    public class M_ToolData
    {
        /// <summary>
        /// true--运动时负载跟随机械臂运动
        /// </summary>
        public bool RobHold;
        /// <summary>
        /// 工具坐标系相对于法兰坐标系的位姿，如果安装负载后重新计算时，一定包含机器人末端法兰盘上安装的所有负载的质量
        /// </summary>
        public M_Pose TFrame;
        /// <summary>
        /// 负载参数
        /// </summary>
        public M_LoadData TLoad;
        public M_ToolData()
        {
            // Both parts are created up front so FromUm, ToUm, Copy and Compare can use them
            // directly.
            TFrame = new M_Pose();
            TLoad = new M_LoadData();
        }
        /// <summary>
        /// Byte 0 is RobHold, where nonzero is true. The pose starts at byte 1 and the load record
        /// at 1 + CARTESIAN_DOF×8, directly after the pose with no padding. The dereferenced load
        /// location is handed to M_LoadData.FromUm's in parameter.
        /// </summary>
        public unsafe void FromUm(void* umObj)
        {
            _ToolData_* obj = (_ToolData_*)umObj;
            RobHold = *(byte*)obj != 0;
            TFrame.FromUm((tagPosture*)((byte*)obj + 1));
            TLoad.FromUm(*(_Load_Para*)((byte*)obj + 1+ M_Constants.CARTESIAN_DOF*8));
        }
        /// <summary>
        /// Writes the flag, pose and load at the same offsets FromUm reads.
        /// </summary>
        public unsafe void ToUm(void* umObj)
        {
            _ToolData_* obj = (_ToolData_*)umObj;
            * (bool*)obj=RobHold;
            TFrame.ToUm((tagPosture*)((byte*)obj + 1));
            TLoad.ToUm((_Load_Para*)((byte*)obj + 1 + M_Constants.CARTESIAN_DOF * 8));
        }
        /// <summary>
        /// Deep copy: the pose and load come from their own Copy methods, not shared references.
        /// </summary>
        public M_ToolData Copy()
        {
            M_ToolData copymToolData = null;
            copymToolData = new M_ToolData();
            copymToolData.RobHold = RobHold;
            copymToolData.TFrame = TFrame.Copy();
            copymToolData.TLoad = TLoad.Copy();
            return copymToolData;
        }
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Compare(M_ToolData otherTool)
        {
            // Compares RobHold, then the pose, then the load, stopping at the first difference.
            if (RobHold != otherTool.RobHold ||
                !(TFrame.Compare(otherTool.TFrame )) ||
                !(TLoad.Compare(otherTool.TLoad)))
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// 用户安装的工具.工件.负载参数
    /// </summary>
    public class M_UserInstallParam
    {
        /// <summary>
        ///物体描述
        /// </summary>
        public string Description;
        public M_UserInstallParam()
        {
            // Starts empty; ToUm also treats a null description as empty.
            Description = "";
        }
        /// <summary>
        /// The description is written as a native ANSI string; longer text is cut to what the
        /// native string holds.
        /// </summary>
        public unsafe void ToUm(void* um)
        {
            // Treats um as a native string record and writes only into its Chars buffer; the rest
            // of the record is not changed.
            std.basic_string* str = (std.basic_string*)um;
            byte[] text = System.Text.Encoding.Default.GetBytes(Description ?? "");
            // The limit counts encoded bytes, not characters. A 100-byte description writes bytes
            // 0–62 and the terminator at 63, while a 5-byte one writes bytes 0–4 and the
            // terminator at 5.
            int n = System.Math.Min(text.Length, 63);
            for (int i = 0; i < n; i++)
                str->Chars[i] = (sbyte)text[i];
            str->Chars[n] = 0;
        }
    }
    public class M_LoadUserData
    {
        /// <summary>
        /// Written as is to byte 0; ToUm still fills all 16 slots whatever this value is.
        /// </summary>
        public int ItemsCount;
        public M_UserInstallParam[] LoadUserParams;
        public M_LoadUserData()
        {
            // All sixteen slots are pre-created, so ToUm never meets a null entry.
            LoadUserParams = new M_UserInstallParam[16];
            for(int i=0;i < 16;i++)
                LoadUserParams[i]=new M_UserInstallParam();
        }
        /// <summary>
        /// Puts ItemsCount at byte 0. Each slot's address then comes from Module1.cxi, given the
        /// address at byte 4 and the slot index, and that slot's description is written there.
        /// </summary>
        public unsafe void ToUm(_LoadUserData_* um)
        {
            *(int*)um=ItemsCount;
            for (int i = 0; i < 16; i++)
                LoadUserParams[i].ToUm(Module1.cxi((std.cg*)((byte*)um+4),( uint)i));
        }
    }
    /// <summary>
    /// 校准点数据
    /// </summary>
    public class M_CsCalibPoints
    {
        /// <summary>
        /// 标定的使用的方法类型
        /// </summary>
        public int MethodType;
        /// <summary>
        /// 存放示教点
        /// </summary>
        public M_RobPos[] Points;
        public M_CsCalibPoints()
        {
            // All six points are created so ToUm can write each one.
            Points = new M_RobPos[6];
            for (int i = 0; i < 6; i++)
                Points[i]= new M_RobPos();
        }
        /// <summary>
        /// MethodType goes to byte 0 and the six M_RobPos records to 4 + i×112, where 112 is the
        /// span M_RobPos.ToUm writes. The sixth point starts at 4 + 5×112 = 564, so the record
        /// covers 676 bytes.
        /// </summary>
        public unsafe void ToUm(_CsCalibPoints_* um)
        {
            *(int*)um = MethodType;
            for (int i = 0; i < 6; i++)
                Points[i].ToUm((void*)((byte*)um + 4 + i * 112));
        }
    }

    public class M_ToolParamData
    {
        public int ItemsCount;
        public M_ToolData[] Items;
        public M_CsCalibPoints[] MethodDatas;
        public M_ToolParamData()
        {
            // Sixteen tool slots and sixteen calibration slots, each created here so ToUm can fill
            // them all.
            Items = new M_ToolData[16]; 
            MethodDatas= new M_CsCalibPoints [16];
            for (int i = 0; i < 16; i++)
            {
                Items[i] = new M_ToolData();
                MethodDatas[i] = new M_CsCalibPoints();
            }

        }
        /// <summary>
        /// Puts ItemsCount at byte 0. For each of the 16 slots, the tool address comes from
        /// Module1.cxg on the address at byte 4 and the calibration address from Module1.cxe on the
        /// one at byte 16; the tool record is filled before its calibration record.
        /// </summary>
        public unsafe void ToUm(_ToolParamData_* um)
        {
            *(int*)um = ItemsCount;
            for (int i = 0; i < 16; i++)
            {
                Items[i].ToUm((void*)Module1.cxg((std.cf*)((byte*)um+4),(uint)i));
                MethodDatas[i].ToUm(Module1.cxe((std.ce*)((byte*)um + 16), (uint)i));
            }
        }
    }
    /// <summary>
    /// 用户安装的工具标定参数
    /// </summary>
    public class M_ToolCalibData
    {
        /// <summary>
        /// 标定数据长度
        /// </summary>
        public int ItemsCount;
        /// <summary>
        /// 保存的标定方法和标定点
        /// </summary>
        public M_CsCalibPoints[] MethodDatas;
        /// <summary>
        /// 使用者提供的描述信息
        /// </summary>
        public M_UserInstallParam[] ToolUserParams;
        public M_ToolCalibData()
        {
            // Both 16-slot arrays are filled with new objects so ToUm can write every slot.
            MethodDatas = new M_CsCalibPoints[16];
            ToolUserParams = new M_UserInstallParam[16];
            for (int i = 0; i < 16; i++)
            {
                MethodDatas[i] = new M_CsCalibPoints();
                ToolUserParams[i] = new M_UserInstallParam();
            }
        }
        /// <summary>
        /// Puts ItemsCount at byte 0, then for each of 16 slots writes the calibration record via
        /// Module1.cxe on byte 4 and the description via Module1.cxi on byte 16.
        /// </summary>
        public unsafe void ToUm(_ToolCalibData_* um)
        {
            *(int*)um = ItemsCount;
            for (int i = 0; i < 16; i++)
            {
                MethodDatas[i].ToUm(Module1.cxe((std.ce*)((byte*)um + 4), (uint)i));
                ToolUserParams[i].ToUm(Module1.cxi((std.cg*)((byte*)um + 16), (uint)i));
            }
        }
    }
    /// <summary>
    /// 工件安装参数
    /// </summary>
    public class M_WobjParamData
    {
        /// <summary>
        /// 工件使用数量
        /// </summary>
        public  int ItemsCount;
        /// <summary>
        /// 工件参数列表
        /// </summary>
        public M_WobjData[] Items;
        /// <summary>
        /// U标定方法和点的数据
        /// </summary>
        public M_CsCalibPoints[] UMethodDatas;
        /// <summary>
        /// W标定方法和点的数据
        /// </summary>
        public M_CsCalibPoints[] OMethodDatas;
        public M_WobjParamData()
        {
            // Each of the three arrays gets sixteen new entries, so every slot exists before ToUm
            // runs.
            Items = new M_WobjData[16];
            UMethodDatas = new M_CsCalibPoints[16];
            OMethodDatas = new M_CsCalibPoints[16];

            for (int i = 0; i < 16; i++)
            {
                Items[i] = new M_WobjData();
                UMethodDatas[i] = new M_CsCalibPoints();
                OMethodDatas[i] = new M_CsCalibPoints();
            }
        }
        /// <summary>
        /// Puts ItemsCount at byte 0. For each of 16 slots it writes the workpiece via Module1.cxc
        /// on byte 4, the U calibration via Module1.cxe on byte 16 and the O calibration via
        /// Module1.cxe on byte 28.
        /// </summary>
        public unsafe void ToUm(_WobjParamData_* um)
        {
            *(int*)um = ItemsCount;
            for (int i = 0; i < 16; i++)
            {
                Items[i].ToUm((void*)Module1.cxc((std.cd*)((byte*)um + 4), (uint)i));
                UMethodDatas[i].ToUm(Module1.cxe((std.ce*)((byte*)um + 16), (uint)i));
                OMethodDatas[i].ToUm(Module1.cxe((std.ce*)((byte*)um + 28), (uint)i));
            }
        }
    }
    /// <summary>
    /// 用户工件标定参数
    /// </summary>
    public class M_WobjCalibData
    {
        /// <summary>
        /// 点数
        /// </summary>
        public int ItemsCount;
        /// <summary>
        /// U标定方法和点的数据
        /// </summary>
        public M_CsCalibPoints[] UMethodDatas;
        /// <summary>
        /// W标定方法和点的数据
        /// </summary>
        public M_CsCalibPoints[] OMethodDatas;
        /// <summary>
        /// 使用者提供的描述信息
        /// </summary>
        public M_UserInstallParam[] WobjUserParams;
        public M_WobjCalibData()
        {
            // All three 16-slot arrays are filled with new objects.
            UMethodDatas = new M_CsCalibPoints[16];
            OMethodDatas = new M_CsCalibPoints[16];
            WobjUserParams = new M_UserInstallParam[16];
            for (int i = 0; i < 16; i++)
            {
                UMethodDatas[i] = new M_CsCalibPoints();
                OMethodDatas[i] = new M_CsCalibPoints();
                WobjUserParams[i] = new M_UserInstallParam();
            }
        }
        /// <summary>
        /// Puts ItemsCount at byte 0. For each of 16 slots it writes the U calibration on byte 4
        /// and the O calibration on byte 16, both via Module1.cxe, and the description via
        /// Module1.cxi on byte 28.
        /// </summary>
        public unsafe void ToUm(_WobjCalibData_* um)
        {
            *(int*)um = ItemsCount;
            for (int i = 0; i < 16; i++)
            {
                UMethodDatas[i].ToUm(Module1.cxe((std.ce*)((byte*)um + 4), (uint)i));
                OMethodDatas[i].ToUm(Module1.cxe((std.ce*)((byte*)um + 16), (uint)i));
                WobjUserParams[i].ToUm(Module1.cxi((std.cg*)((byte*)um + 28), (uint)i));
            }
        }
    }
    /// <summary>
    /// 机械臂负载参数
    /// </summary>
    public class M_ArmLoadPara
    {
        /// <summary>
        /// 机械臂连杆号
        /// </summary>
        public short linkNum;
        /// <summary>
        ///  预留
        /// </summary>
        public short reserved;
        /// <summary>
        /// 负载参数
        /// </summary>
        public M_LoadData load;
        /// <summary>
        /// Only allocates the load; this type has no native conversion.
        /// </summary>
        public M_ArmLoadPara()
        {
            load = new M_LoadData();
        }
    }
    /// <summary>
    /// 机械臂负载参数
    /// </summary>
    public class M_GripLoadPara
    {
        public ushort gripLoadNo;
        /// <summary>
        ///  预留
        /// </summary>
        public short reserved;
        /// <summary>
        /// 负载参数
        /// </summary>
        public M_LoadData load;
       public M_GripLoadPara()
        {
            load = new M_LoadData();
        }     
        /// <summary>
        /// gripLoadNo goes to byte 0 and reserved to byte 2, and the load starts at byte 4, so mass
        /// lands at byte 4 and inertia[2] at 4 + 72 = 76.
        /// </summary>
        public unsafe void ToUm(_Grip_Load_Para* other)
        {
            *(ushort*)other = gripLoadNo;
            *(short*)((byte*)other+2) = reserved;
            load.ToUm((_Load_Para*)((byte*)other+4));
        }
    }
    /// <summary>
    /// 机械臂末端工具负载参数
    /// </summary>
    public class M_ToolLoadPara
    {
        /// <summary>
        ///  机械臂末端工具号
        /// </summary>
        public short toolNum;
        /// <summary>
        /// 预留
        /// </summary>
        public short reserved;
        /// <summary>
        /// 负载参数
        /// </summary>
        public M_LoadData load;
        /// <summary>
        /// Only allocates the load; like the arm variant, it has no native conversion.
        /// </summary>
        public M_ToolLoadPara()
        {
            load = new M_LoadData();
        }
    }
}
