/*
 * Holds managed counterparts of robot controller data: I/O module types and parameters, DA, AD and
 * AT transmitter settings, joint and Cartesian positions, per-axis value arrays, conveyor tracking
 * parameters and vision sorting flags. Several classes copy their fields to or from native structs
 * from EvbefenRobotNetInterface through raw pointers at fixed byte offsets, so each managed field
 * and array size must stay in step with the native layout. The classes are reference types, so the
 * copy helpers copy arrays element by element and take poses through Copy instead of assigning
 * references. M_CNVOR_PARA splits its fields into eight numbered groups that its copy and
 * change-detection methods address by id.
 */
using System;
using EvbefenRobotNetInterface;
using System.Runtime.InteropServices;

namespace MelraLia
{
    /*IO模块类型*/
    public enum M_IO_MOD_TYPE
    {
        /// <summary>
        /// Zero marks a module whose type is not known; M_IO_MOD_PARAM and M_RTU_IO_TYPE start
        /// their entries with this value.
        /// </summary>
        UNKNOWN_IO = 0,
        /// <summary>
        /// The named codes run from 0xA1 to 0xAB with no member for 0xA4, so a value cast from
        /// native data can fall outside the named members.
        /// </summary>
        DIO_IN_16_OUT_16 = 0xA1, //DI16mA-16out
        DIO_IN_32_OUT_32 = 0xA2, //DI32mA-32out
        AI_IN = 0xA3, //AI16C
        DIO_IN_16_OUT_RELAY_16 = 0xA5, //DI16mA-16out-Relay
        AIO_4IN_2OUT_100M = 0xA6, //4in2out100μs
        AIO_8IN_4OUT_10M = 0xA7, //8in4out10μs
        IN_16_OUT_16 = 0xA8,  //DI16mA-16out
        IF_DA_MOD = 0xA9, //DA模块
        IF_AD_MOD = 0xAA, //AD模块
        IF_AT_MOD = 0xAB, //AT模块
    }

    /// <summary>
    /// Holds eight int values, the same count as the double array in M_AXIS_DBPARAM.
    /// </summary>
    public class M_AXIS_INTPARAM
    {
        public int[] IntValue;
        public M_AXIS_INTPARAM()
        {
            IntValue = new int[8];
        }
    }

    /// <summary>
    /// Managed copy of one DA output state, filled from a native tagDAState by
    /// UnmanagedPtr2ManagedStru; the int flags use 1 and 0 for on and off.
    /// </summary>
    public class M_DA_STATE
    {
        public int bFavorite;      // 1收藏0未收藏
        public int DAKind;         // DA类型，0点击DA，1扭矩DA, 2压力DA, 3电机转速DA, 4自定义DA
        public double MinValue;       // 输出最小值
        public double MaxValue;       // 输出最大值
        public double ActualValue;    // 实际输出值
        public int bDOut;			// 是否输出模式 0表示未输出物理量 1表示输出
        public M_DA_STATE()
        {
            bFavorite = 0;
            DAKind = 0;
            MinValue = 0.0f;
            // MaxValue starts at 20 while the other numbers start at zero, so a fresh state spans
            // 0 to 20 until a native read replaces it.
            MaxValue = 20.0f;
            ActualValue = 0.0f;
            bDOut = 0;
        }


        /// <summary>
        /// A null pointer leaves the current values untouched rather than resetting them.
        /// </summary>
        public unsafe void UnmanagedPtr2ManagedStru(System.IntPtr ptr)
        {
            tagDAState* um = (tagDAState*)ptr.ToPointer();
            if (um == null) return;
            // Fields are read by byte offset, not through tagDAState members, so these offsets
            // must be changed by hand if the native struct changes.
            bFavorite = *(int*)um;
            DAKind = *(int*)((nint)um + 4);
            // The doubles begin at offset 8, not 4, because the native struct aligns them to 8
            // bytes after the two ints; bDOut follows at 32.
            MinValue = *(double*)((nint)um + 8);
            MaxValue = *(double*)((nint)um + 16);
            ActualValue = *(double*)((nint)um + 24);
            // With bDOut at 32, the native struct must hold at least 36 readable bytes behind ptr.
            bDOut = *(int*)((nint)um + 32);
        }
    }
    /// <summary>
    /// Only the user mode gets a default; Pwd is left null by the constructor.
    /// </summary>
    public class M_USER_PWD
    {
        public M_EUSER_MODE eUserMode;
        public string Pwd;
        public M_USER_PWD()
        {
            eUserMode = M_EUSER_MODE.USER_UNKNOW;
        }
    }
    public class M_IOMapInfo
    {
        /// <summary>
        /// Each slot holds a signed short index, so -1 can serve as the empty marker.
        /// </summary>
        public short[] IOIndex;
        public sbyte[,] Function;
        public M_IOMapInfo()
        {
            // Seventeen index slots, each starting at -1 so an unassigned slot is distinguishable
            // from index 0.
            IOIndex = new short[17];
            // Function is a five-by-one-hundred table of signed bytes that starts all zero, with
            // no -1 fill like IOIndex.
            Function = new sbyte[5, 100];
            // The loop bound 17 must match the IOIndex length, or slots would keep 0 or the loop
            // would throw.
            for(int i = 0; i < 17; ++i)
            {
                IOIndex[i] = -1;
            }
        }
    }

/// <summary>
/// 调试用的信息
/// </summary>
    public class M_DEBUG_INFO
    {
        public sbyte[] Buf;
        public M_DEBUG_INFO()
        {
            // A fixed 120-entry signed byte buffer, zero-filled when the object is created.
            Buf = new sbyte[120];
        }
    }

/// <summary>
/// 运动参数
/// </summary>
    public class M_MOTION_PARAM
    {
        public ushort uModeFlag;
        public double dbJogDistan;
        public double[] dbJointPos;
        public M_MOTION_PARAM()
        {
            // Eight joint values; uModeFlag and dbJogDistan keep their zero defaults.
            dbJointPos = new double[8];
        }
    }
    public class M_LOGSWITCH
    {
        public short log_mode;
        public short log_level;
        public M_LOGSWITCH()
        {
        }
    }
/// <summary>
/// 坐标型位置数据
/// </summary>
    public class M_Position
    {
        /*坐标系标记。0-轴角度 1-基坐标系 2-工具坐标系 3-用户坐标系*/
        public int Coord;
        /*工具号*/
        public int ToolNo;
        /*用户号*/
        public int UserNo;
        public int[] ArmParm;
        /*单个数据表示一轴数据。如果TypeFlag为轴角度,数据单位为轴的位移：mm或度；
        其他为德卡尔直角坐标系数据，数据单位为：mm*/
        public double[] PosData;

        /// <summary>
        /// Starts in joint coordinates; ToolNo and UserNo default to zero, and ArmParm/PosData
        /// arrays are sized to the native four and eight entries.
        /// </summary>
        public M_Position()
        {
            Coord = (int)CoordSystemType.JOINT_COORD;
            PosData = new double[8];
            ArmParm = new int[4];
        }
        /// <summary>
        /// Native layout: Coord 0, ToolNo 4, UserNo 8, ArmParm 12..24, then PosData from 32 since
        /// the doubles are 8-byte aligned; eight doubles end at byte 96.
        /// </summary>
        public unsafe void ToUm(void* umObj)
        {
            // The _Position cast only types the pointer; every write goes through a byte offset
            // from it, so umObj must point at writable memory laid out like that struct.
            _Position* umPara = (_Position*)umObj;
            *(int*)umPara = Coord;
            *(int*)((nint)umPara + 4) = ToolNo;
            *(int*)((nint)umPara + 8) = UserNo;
            // Entry i lands at 12 + 4i, so entries 0 to 3 go to 12, 16, 20 and 24, leaving bytes
            // 28 to 31 as padding before PosData.
            for(uint i = 0;i < 4;++i)
                *(int*)((nint)umPara + 12 + i*4) = ArmParm[i];
            // Entry i lands at 32 + 8i, so entry 7 is written at 88.
            for (uint i = 0; i < 8; ++i)
                *(double*)((nint)umPara + 32 + i * 8) = PosData[i];
        }
        /// <summary>
        /// Reads the same offsets ToUm writes, so ToUm then FromUm on one buffer restores every
        /// field; it fills the existing arrays, which must already hold four and eight entries.
        /// </summary>
        public unsafe void FromUm(void* umObj)
        {
            _Position* umPara = (_Position*)umObj;
            Coord = *(int*)umPara;
            ToolNo = *(int*)((nint)umPara + 4);
            UserNo = *(int*)((nint)umPara + 8);
            for (uint i = 0; i < 4; ++i)
                ArmParm[i] = *(int*)((nint)umPara + 12 + i * 4);
            for (uint i = 0; i < 8; ++i)
                PosData[i] = *(double*)((nint)umPara + 32 + i * 8);
        }
        /// <summary>
        /// Copies values into this object's own arrays, so the source arrays stay unshared; the
        /// source must have at least four ArmParm and eight PosData entries.
        /// </summary>
        public void From(M_Position position)
        {
            Coord = position.Coord;
            ToolNo = position.ToolNo;
            UserNo = position.UserNo;
            for (uint i = 0; i < 4; ++i)
                ArmParm[i] = position.ArmParm[i];
            for (uint i = 0; i < 8; ++i)
                PosData[i] = position.PosData[i];
        }
        /// <summary>
        /// Returns a new object with its own arrays, so later changes on either side do not reach
        /// the other.
        /// </summary>
        public M_Position Copy()
        {
            M_Position copyObj = null;
            copyObj = new M_Position();
            copyObj.Coord = Coord;
            copyObj.ToolNo = ToolNo;
            copyObj.UserNo = UserNo;
            for (uint i = 0; i < 4; ++i)
                copyObj.ArmParm[i] = ArmParm[i];
            for (uint i = 0; i < 8; ++i)
                copyObj.PosData[i] = PosData[i];
            return copyObj;
        }
    }
/// <summary>
/// 一般参数数据结构System.Double
/// </summary>
    public class M_AXIS_DBPARAM
    {
        public double[] dbValue;

        public M_AXIS_DBPARAM()
        {
            dbValue = new double[8];
        }

        /// <summary>
        /// Element-wise exact double comparison; values that differ only by rounding count as
        /// unequal, and a null other throws.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool op_Equality(M_AXIS_DBPARAM other)
        {
            // All eight entries are compared; a NaN on either side makes the pair unequal, since
            // NaN never compares equal, even to itself.
            for (int i = 0; i < 8; ++i)
            {
                if (dbValue[i] != other.dbValue[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The eight doubles are packed back to back, so axis i is at byte i*8.
        /// </summary>
        public unsafe void ToUm(tagAxisDbParam* um)
        {
            for (int i = 0; i < 8; ++i)
                *(double*)((nint)um + i * 8) = dbValue[i];
        }

        /// <summary>
        /// Mirror of ToUm: axis i is read from byte i*8, overwriting every entry of dbValue.
        /// </summary>
        public unsafe void FromUm(tagAxisDbParam* um)
        {
            for (int i = 0; i < 8; ++i)
                dbValue[i] = *(double*)((nint)um + i * 8);
        }
    }

    /// <summary>
    /// Base observer whose hook does nothing; a subclass overrides OnShowIoData and may replace the
    /// caller's string through the ref parameter.
    /// </summary>
    public class M_IUiObServer
    {
        public virtual void OnShowIoData(ref string strInfo)
        {

        }

    }

    public class M_DA_PARAM
    {
        /// <summary>
        /// Every field is set to zero in the constructor, which matches the default a new object
        /// already has.
        /// </summary>
        public uint uTranMod; //变送器工作模式
        /// <summary>
        /// uCfgUnit is a single byte while the other fields are 32-bit, so copying from a wider
        /// source needs an explicit narrowing cast.
        /// </summary>
        public byte uCfgUnit; //工程单位，1-psi, 2-bar
        public uint uStopOutState; //急停/断线状态输出值
        public uint uStopOutValL; //急停/断线状态输出值
        public uint uStopOutValH; //急停/断线状态输出值

        public M_DA_PARAM()
        {
            uTranMod = 0;
            uCfgUnit = 0;
            uStopOutState = 0;
            uStopOutValL = 0;
            uStopOutValH = 0;
        }
    }

    // 变送器AD参数数据结构
    public class M_AD_PARAM
    {
        public uint uTranMod;        //变送器工作模式位
        public uint uFiltParam;        //变送器滤波方式
        /// <summary>
        /// A 16-bit field, unlike the 32-bit mode and filter fields around it.
        /// </summary>
        public ushort wCfgUnit;    //设置当前工程单位 当前只支持电机转速 0.1rpm 和压力转换单位 bar psi kpa Mpa
        public byte uAdjChn;        //需要调零的变送器物理通道索引 0开始计数
        public byte uAdjUnit;        //1-变送器调零单位,1-mA,2-V,3-10K,4-100K
        public short sAdjUpVal;     // 变送器调零顶值 参见uAdjUnit成员的值 使用内部单位
        public short sAdjMidVal;     // 变送器调零中值 参见uAdjUnit成员的值 使用内部单位
        public short sAdjDownVal;   // 变送器调零底值 参见uAdjUnit成员的值 使用内部单位

        /// <summary>
        /// All eight fields start at zero, so a new block has no channel, unit or calibration
        /// values set.
        /// </summary>
        public M_AD_PARAM()
        {
            uTranMod = 0;
            uFiltParam = 0;
            wCfgUnit = 0;
            uAdjChn = 0;
            uAdjUnit = 0;
            sAdjUpVal = 0;
            sAdjMidVal = 0;
            sAdjDownVal = 0;
        }
    }

    // 变送器AT参数数据结构
    public class M_AT_PARAM
    {
        public uint uMeasMod;          // 测量模式
        public uint uFiltParam;        //变送器滤波方式
        public uint uAtOffsetValL;    //变送器AT补偿值
        public uint uAtOffsetValH;    //变送器AT补偿值
        public uint uAdjUpValL;       // 输入单位为 Ω, 最大值为 100，000.00
        public uint uAdjUpValH;       // 输入单位为 Ω, 最大值为 100，000.00
        public uint uAdjDownValL;     // 输入单位为 Ω, 最大值为 100，000.00
        public uint uAdjDownValH;     // 输入单位为 Ω, 最大值为 100，000.00
        public ushort wFlag;          //是否去皮标记
        /// <summary>
        /// All nine fields start at zero, including wFlag.
        /// </summary>
        public M_AT_PARAM()
        {
            uMeasMod = 0;
            uFiltParam = 0;
            uAtOffsetValL = 0;
            uAtOffsetValH = 0;
            uAdjUpValL = 0;
            uAdjUpValH = 0;
            uAdjDownValL = 0;
            uAdjDownValH = 0;
            wFlag = 0;
        }
    }

    /* I/O模块参数*/
    /// <summary>
    /// 模块参数
    /// </summary>
    public class M_IO_MOD_PARAM
    {
        /// <summary>
        /// All three parameter blocks are allocated whatever eType holds, so none of them is null
        /// after construction.
        /// </summary>
        public M_IO_MOD_TYPE eType; //I/O模块类型
        public ushort uSubTypeId;  //隶属于AIO的功能子类型
        public M_DA_PARAM DAParam;
        public M_AD_PARAM ADParam;
        public M_AT_PARAM ATParam;
        public M_IO_MOD_PARAM()
        {
            DAParam = new M_DA_PARAM();
            ADParam = new M_AD_PARAM();
            ATParam = new M_AT_PARAM();
            eType = M_IO_MOD_TYPE.UNKNOWN_IO;
            // A new module starts as UNKNOWN_IO with sub-type 0.
            uSubTypeId = 0;
        }
    }

/// <summary>
/// RTU上的IO工作模式
/// </summary>
    public class M_RTU_IO_TYPE
    {
        /// <summary>
        /// Starts at zero; this code does not tie it to the sixteen slots of eIoTypeArr.
        /// </summary>
        public byte uIoModNumb; //IO模块数量
        public M_IO_MOD_TYPE[] eIoTypeArr;
        public M_RTU_IO_TYPE()
        {
            // Sixteen slots, each set to UNKNOWN_IO by the loop below rather than left at the
            // enum's zero default.
            eIoTypeArr = new M_IO_MOD_TYPE[16];
            uIoModNumb = 0;
            for(int i = 0; i < 16; ++i)
            {
                eIoTypeArr[i] = M_IO_MOD_TYPE.UNKNOWN_IO;
            }
        }
    };
/// <summary>
/// 设备上的IO工作模式
/// </summary>
    public class M_DEV_IO_TYPE
    {
        public byte uRTUNumb; //RTU数量，设备上有多个RTU
        public M_RTU_IO_TYPE[] RTUArr;
        public M_DEV_IO_TYPE()
        {
            // The five RTU slots start as null references, so each must be given an M_RTU_IO_TYPE
            // before its fields are read.
            RTUArr = new M_RTU_IO_TYPE[5];
            uRTUNumb = 0;
        }
    };

    /*主站需要获取的各RTU上IO模块的类型*/
    /*主站通过此指令可以知道RTU有哪些功能*/
    public class M_IR_RTU_SLAVE_NUM
    {
        public byte uRtu;
        public byte[] uRtuSlaveNumArr;
        public M_IR_RTU_SLAVE_NUM()
        {
            // Twenty-six bytes, all zero at construction; uRtu is a separate single byte.
            uRtuSlaveNumArr = new byte[26];
        }
    };

    public class M_DAC_PARAM
    {
        /// <summary>
        /// Four single-byte range settings, one for each of channels a to d, all zero by default.
        /// </summary>
        public byte cha_range;
        public byte chb_range;
        public byte chc_range;
        public byte chd_range;
        public M_DAC_PARAM()
        {
        }
    }

    public class M_ADC_PARAM
    {
        public byte range;
        public byte oversamp;
        public M_ADC_PARAM()
        {
        }
    }

    public class M_ENC_PARAM
    {
        /// <summary>
        /// The reverse flags and sampling settings are single bytes and start at zero.
        /// </summary>
        public byte ch0reverse;
        public byte ch1reverse;
        public byte sampdepth;
        public byte samptime;
        public M_ENC_PARAM()
        {
        }
    }

    public class M_IR_MOD_PARAM
    {
        public M_EIR_IO_TYPE eType;
        public M_DAC_PARAM DACParam;
        public M_ADC_PARAM ADCParam;
        public M_ENC_PARAM ENCParam;
        /// <summary>
        /// eType keeps its enum default, while the three parameter blocks are allocated so none is
        /// null.
        /// </summary>
        public M_IR_MOD_PARAM()
        {
            DACParam = new M_DAC_PARAM();
            ADCParam = new M_ADC_PARAM();
            ENCParam = new M_ENC_PARAM();
        }
    }

    public class M_CPOSITION
    {
        public double[] dPos;
        public M_CPOSITION()
        {
            // Six coordinates, unlike the eight-entry arrays of M_Position and M_AXIS_DBPARAM.
            dPos = new double[6];
        }

        /// <summary>
        /// Stops at the first differing coordinate; only the first six entries are compared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool op_Equality(ref M_CPOSITION other)
        {
            // Exact comparison, so values that differ only by rounding, such as 0.1 + 0.2 against
            // 0.3, count as different.
            bool isEqual = true;
            for (int i = 0; i < 6; ++i)
            {
                if (dPos[i] != other.dPos[i])
                {
                    isEqual = false;
                    break;
                }
            }
            return isEqual;
        }

        /// <summary>
        /// Always the negation of op_Equality for the same pair.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool op_Inequality(ref M_CPOSITION other)
        {
            // Walks the same six entries with the opposite result, so a NaN entry makes this
            // return true.
            bool isDifferent = false;
            for (int i = 0; i < 6; ++i)
            {
                if (dPos[i] != other.dPos[i])
                {
                    isDifferent = true;
                    break;
                }
            }
            return isDifferent;
        }
    }

/// <summary>
/// 传送带参数类型1
/// </summary>
    public class M_CNVOR_PARA
    {
        public short i16BeltIndex;
        public short i16Active;
        public short i16BeltType;
        public short i16CoordNum;
        public short i16EncoderNum;
        public short i16SensType;
        /// <summary>
        /// Pose fields are allocated in the constructor and replaced through Copy in the group
        /// setters, so they are not null after construction.
        /// </summary>
        public M_Pose stPosOffset;

        public double dRatio;
        /// <summary>
        /// Sixteen heights; ToUm writes exactly sixteen and SetParaGrp5 copies exactly sixteen, so
        /// the array must keep that length.
        /// </summary>
        public double[] dCatchHeight;

        public double dUpEdge;
        public double dDownEdge;
        public double dAcptEdge;
        public double dStopLength;
        public short i16VTrigDoNum;
        public short i16VTrigSigType;
        public double dVTrigLen;
        public double dObjRpetRmvLen;
        public short i16VisionDataType;

        public short i16SnsTrigDiNum;
        public short i16SnsSignalType;
        public short i16SnsObjType;
        public M_Pose stSnsTrigPos;

        /// <summary>
        /// 64-bit counters, each written to its own 8-byte slot by ToUm.
        /// </summary>
        public long i64BeltCntPose;
        public long i64BeltTrigPose;

        public M_CNVOR_PARA()
        {
            stPosOffset = new M_Pose();
            dCatchHeight = new double[16];
            stSnsTrigPos = new M_Pose();
            i16BeltIndex = 0;
            i16Active = 0;
            i16BeltType = 0;
            i16CoordNum = 0;
            i16EncoderNum = 0;
            i16SensType = 0;
            dRatio = 0.0;
            for (int i = 0; i < 16; ++i)
                dCatchHeight[i] = 0.0;
            dUpEdge = 0.0;
            dDownEdge = 0.0;
            dAcptEdge = 0.0;
            dStopLength = 0.0;
            // The vision trigger output defaults to -1, unlike the other numeric fields that start
            // at zero.
            i16VTrigDoNum = -1;
            i16VTrigSigType = 0;
            dVTrigLen = 0.0;
            dObjRpetRmvLen = 0.0;
            i16SnsTrigDiNum = 0;
            i16SnsSignalType = 0;
            i16SnsObjType = 0;
            i16VisionDataType = 0;
            i64BeltCntPose = 0;
            i64BeltTrigPose = 0;
        }

        /*注：C#类中的两个M_CNVOR_PARA对象是引用关系，需要逐一赋值*/
        public void SetParaByGrp(M_CNVOR_PARA other,ushort iGrpId)
        {
            // Copies only the fields of one group from other; an id that matches none of the eight
            // group constants falls to the default branch and copies every group.
            switch (iGrpId)
            {
                case (ushort)CNVOR_PARA_GRP.CNVOR_PARA_GRP_0:
                    this.SetParaGrp0(other);
                    break;
                case (ushort)CNVOR_PARA_GRP.CNVOR_PARA_GRP_1:
                    this.SetParaGrp1(other);
                    break;
                case (ushort)CNVOR_PARA_GRP.CNVOR_PARA_GRP_2:
                    this.SetParaGrp2(other);
                    break;
                case (ushort)CNVOR_PARA_GRP.CNVOR_PARA_GRP_3:
                    this.SetParaGrp3(other);
                    break;
                case (ushort)CNVOR_PARA_GRP.CNVOR_PARA_GRP_4:
                    this.SetParaGrp4(other);
                    break;
                case (ushort)CNVOR_PARA_GRP.CNVOR_PARA_GRP_5:
                    this.SetParaGrp5(other);
                    break;
                case (ushort)CNVOR_PARA_GRP.CNVOR_PARA_GRP_6:
                    this.SetParaGrp6(other);
                    break;
                case (ushort)CNVOR_PARA_GRP.CNVOR_PARA_GRP_7:
                    this.SetParaGrp7(other);
                    break;
                // Runs all eight setters in order, so dObjRpetRmvLen is written twice, once by
                // group 3 and again by group 4, with the same value.
                default:
                    this.SetParaGrp0(other);
                    this.SetParaGrp1(other);
                    this.SetParaGrp2(other);
                    this.SetParaGrp3(other);
                    this.SetParaGrp4(other);
                    this.SetParaGrp5(other);
                    this.SetParaGrp6(other);
                    this.SetParaGrp7(other);
                    break;
            }
        }

        /// <summary>
        /// Group 0 is the six short settings plus the pose offset.
        /// </summary>
        public void SetParaGrp0(M_CNVOR_PARA other)
        {
            this.i16BeltIndex = other.i16BeltIndex;
            this.i16Active = other.i16Active;
            this.i16BeltType = other.i16BeltType;
            this.i16CoordNum = other.i16CoordNum;
            this.i16EncoderNum = other.i16EncoderNum;
            this.i16SensType = other.i16SensType;
            // Copies the pose values, so each object keeps its own M_Pose instance.
            this.stPosOffset = other.stPosOffset.Copy();
        }
        public void SetParaGrp1(M_CNVOR_PARA other)
        {
            // Group 1 is the ratio alone.
            this.dRatio = other.dRatio;
        }
        /// <summary>
        /// Group 2 is the four edge and stop-length values.
        /// </summary>
        public void SetParaGrp2(M_CNVOR_PARA other)
        {
            this.dUpEdge = other.dUpEdge;
            this.dDownEdge = other.dDownEdge;
            this.dAcptEdge = other.dAcptEdge;
            this.dStopLength = other.dStopLength;
        }
        /// <summary>
        /// Group 3 is the vision trigger settings and the repeat-removal length.
        /// </summary>
        public void SetParaGrp3(M_CNVOR_PARA other)
        {
            this.i16VTrigDoNum = other.i16VTrigDoNum;
            this.i16VTrigSigType = other.i16VTrigSigType;
            this.dVTrigLen = other.dVTrigLen;
            this.dObjRpetRmvLen = other.dObjRpetRmvLen;
            this.i16VisionDataType = other.i16VisionDataType;
        }
        public void SetParaGrp4(M_CNVOR_PARA other)
        {
            this.i16SnsTrigDiNum = other.i16SnsTrigDiNum;
            this.i16SnsSignalType = other.i16SnsSignalType;
            this.i16SnsObjType = other.i16SnsObjType;
            // Group 4 also copies dObjRpetRmvLen, which group 3 copies too, so either group
            // updates it.
            this.stSnsTrigPos = other.stSnsTrigPos.Copy();
            this.dObjRpetRmvLen = other.dObjRpetRmvLen;
        }
        public void SetParaGrp5(M_CNVOR_PARA other)
        {
            // Copies into this object's existing array rather than taking other's array, so it
            // needs sixteen entries on both sides.
            for (int i = 0; i < 16; ++i)
                this.dCatchHeight[i] = other.dCatchHeight[i];
        }
        /// <summary>
        /// Groups 6 and 7 each hold one 64-bit belt counter.
        /// </summary>
        public void SetParaGrp6(M_CNVOR_PARA other)
        {
            this.i64BeltCntPose = other.i64BeltCntPose;
        }
        public void SetParaGrp7(M_CNVOR_PARA other)
        {
            this.i64BeltTrigPose = other.i64BeltTrigPose;
        }

        /// <summary>
        /// An id outside 0-7 matches no case and reports no change.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsGrpChanged(M_CNVOR_PARA other,short i16GrpId)
        {
            // Each group case ORs its field comparisons into this flag, so one differing field in
            // the group is enough to return true.
            bool IsChanged = false;
            switch (i16GrpId)
            {
                case (short)CNVOR_PARA_GRP.CNVOR_PARA_GRP_0:
                    IsChanged |= (this.i16BeltIndex != other.i16BeltIndex) ? true : false;
                    IsChanged |= (this.i16Active != other.i16Active) ? true : false;
                    IsChanged |= (this.i16BeltType != other.i16BeltType) ? true : false;
                    IsChanged |= (this.i16CoordNum != other.i16CoordNum) ? true : false;
                    IsChanged |= (this.i16EncoderNum != other.i16EncoderNum) ? true : false;
                    IsChanged |= (this.i16SensType != other.i16SensType) ? true : false;
                    // Compare is negated, so the flag is set when the two pose offsets do not
                    // compare equal.
                    IsChanged |= (!this.stPosOffset.Compare(other.stPosOffset)) ? true : false;
                    break;
                case (short)CNVOR_PARA_GRP.CNVOR_PARA_GRP_1:
                    IsChanged |= (this.dRatio != other.dRatio) ? true : false;
                    break;
                case (short)CNVOR_PARA_GRP.CNVOR_PARA_GRP_2:
                    IsChanged |= (this.dUpEdge != other.dUpEdge) ? true : false;
                    IsChanged |= (this.dDownEdge != other.dDownEdge) ? true : false;
                    IsChanged |= (this.dAcptEdge != other.dAcptEdge) ? true : false;
                    IsChanged |= (this.dStopLength != other.dStopLength) ? true : false;
                    break;
                case (short)CNVOR_PARA_GRP.CNVOR_PARA_GRP_3:
                    IsChanged |= (this.i16VTrigDoNum != other.i16VTrigDoNum) ? true : false;
                    IsChanged |= (this.i16VTrigSigType != other.i16VTrigSigType) ? true : false;
                    IsChanged |= (this.dVTrigLen != other.dVTrigLen) ? true : false;
                    IsChanged |= (this.dObjRpetRmvLen != other.dObjRpetRmvLen) ? true : false;
                    IsChanged |= (this.i16VisionDataType != other.i16VisionDataType) ? true : false;
                    break;
                case (short)CNVOR_PARA_GRP.CNVOR_PARA_GRP_4:
                    IsChanged |= (this.i16SnsTrigDiNum != other.i16SnsTrigDiNum) ? true : false;
                    IsChanged |= (this.i16SnsSignalType != other.i16SnsSignalType) ? true : false;
                    IsChanged |= (this.i16SnsObjType != other.i16SnsObjType) ? true : false;
                    IsChanged |= (!this.stSnsTrigPos.Compare(other.stSnsTrigPos)) ? true : false;
                    // Also checked under group 3, so a change to this length is reported for both
                    // groups.
                    IsChanged |= (this.dObjRpetRmvLen != other.dObjRpetRmvLen) ? true : false;
                    break;
                case (short)CNVOR_PARA_GRP.CNVOR_PARA_GRP_5:
                    // Stops at the first differing height, since one difference already decides
                    // the group.
                    for (int i = 0; i < 16; ++i)
                    {
                        if(this.dCatchHeight[i] != other.dCatchHeight[i])
                        {
                            IsChanged = true;
                            break;
                        }
                    }
                    break;
                case (short)CNVOR_PARA_GRP.CNVOR_PARA_GRP_6:
                    IsChanged |= (this.i64BeltCntPose != other.i64BeltCntPose) ? true : false;
                    break;
                case (short)CNVOR_PARA_GRP.CNVOR_PARA_GRP_7:
                    IsChanged |= (this.i64BeltTrigPose != other.i64BeltTrigPose) ? true : false;
                    break;
            }
            // An id that matches no case leaves the flag false, unlike SetParaByGrp, which copies
            // every group for such an id.
            return IsChanged;
        }

        /// <summary>
        /// Writes by fixed byte offsets that must track stCnvorPara; both pose arrays must hold six
        /// values and dCatchHeight sixteen.
        /// </summary>
        public unsafe void ToUm(stCnvorPara* umPara)
        {
            *(short*)umPara = i16BeltIndex;
            *(short*)((nint)umPara + 2) = i16Active;
            *(short*)((nint)umPara + 4) = i16BeltType;
            *(short*)((nint)umPara + 6) = i16CoordNum;
            *(short*)((nint)umPara + 8) = i16EncoderNum;
            *(short*)((nint)umPara + 10) = i16SensType;
            // Pose offset occupies 16..64 for 8-byte alignment; dRatio then starts at 64.
            for (uint i = 0; i < 6; ++i)
                *(double*)((nint)umPara + 16 + i * 8) = stPosOffset.Data[i];
            *(double*)((nint)umPara + 64) = dRatio;
            // Sixteen catch heights take 72..200, so dUpEdge lands at 200.
            for (uint i = 0; i < 16; ++i)
                *(double*)((nint)umPara + 72 + i * 8) = dCatchHeight[i];
            *(double*)((nint)umPara + 200) = dUpEdge;
            *(double*)((nint)umPara + 208) = dDownEdge;
            *(double*)((nint)umPara + 216) = dAcptEdge;
            *(double*)((nint)umPara + 224) = dStopLength;
            *(short*)((nint)umPara + 232) = i16VTrigDoNum;
            *(short*)((nint)umPara + 234) = i16VTrigSigType;
            *(double*)((nint)umPara + 240) = dVTrigLen;
            *(double*)((nint)umPara + 248) = dObjRpetRmvLen;
            *(short*)((nint)umPara + 256) = i16VisionDataType;
            *(short*)((nint)umPara + 258) = i16SnsTrigDiNum;
            *(short*)((nint)umPara + 260) = i16SnsSignalType;
            *(short*)((nint)umPara + 262) = i16SnsObjType;
            // Sensor trigger pose spans 264..312, followed by the two 8-byte belt counters at 312
            // and 320.
            for (uint i = 0; i < 6; ++i)
                *(double*)((nint)umPara + 264 + i * 8) = stSnsTrigPos.Data[i];
            *(long*)((nint)umPara + 312) = i64BeltCntPose;
            *(long*)((nint)umPara + 320) = i64BeltTrigPose;
        }
    }
    /// <summary>
    /// 分拣员结构体
    /// </summary>
    public class M_AllocationINF
    {
        /// <summary>
        /// Five strategy bytes, zero until Initialize or a copy fills them.
        /// </summary>
        public byte[] u8Rate;
        public M_AllocationINF()
        {
            u8Rate = new byte[5];
        }

        /// <summary>
        /// The constructor does not call this, so u8Rate stays zero until Initialize runs.
        /// </summary>
        public void Initialize()
        {
            // Each of the five entries gets the VIS_STRA_NEAR_FAR value; the byte cast keeps only
            // the low eight bits of the enum value.
            for (int i = 0; i < 5; ++i)
                u8Rate[i] = (byte)VISION_OTM_FN_STRATEGY.VIS_STRA_NEAR_FAR;
        }
        /// <summary>
        /// The native struct is read as five consecutive bytes, one per entry.
        /// </summary>
        public unsafe void FromUm(AllocationINF* um)
        {
            for(int i = 0;i < 5;++i)
                u8Rate[i] = *(byte*)((nint)um + i);
        }
        /// <summary>
        /// Copies the bytes into the existing array, so the two objects never share u8Rate.
        /// </summary>
        public void From(M_AllocationINF data)
        {
            for (int i = 0; i < 5; ++i)
                u8Rate[i] = data.u8Rate[i];
        }
        /// <summary>
        /// Writes five bytes in order starting at um, the reverse of FromUm.
        /// </summary>
        public unsafe void ToUm(AllocationINF* um)
        {
            for (int i = 0; i < 5; ++i)
                *(byte*)((nint)um + i) = u8Rate[i];
        }
    }
    /// <summary>
    /// 一次视觉分拣信号仅执行一种模式的标志
    /// </summary>
    public class M_VisionOTMFnMutex
    {

        /// <summary>
        /// Nothing in this class reads this value; the array and loops use the literal 4, so
        /// changing it would not resize them.
        /// </summary>
        public static int STATE_MAX_NUM = 4;

        public byte[] u8Data;
        /// <summary>
        /// Unlike M_AllocationINF, the constructor initializes, so every entry starts enabled.
        /// </summary>
        public M_VisionOTMFnMutex()
        {
            u8Data = new byte[4];
            Initialize();
        }
        /// <summary>
        /// Can be called again later to bring all four entries back to VIS_OTM_FN_MUTEX_ENABLE.
        /// </summary>
        public void Initialize()
        {
            for(int i = 0; i < 4; ++i)
            {
                u8Data[i] = (byte)VISION_OTM_FN_MUTEX.VIS_OTM_FN_MUTEX_ENABLE;
            }
        }
        /// <summary>
        /// Four bytes read in order; the loop bound is the literal 4, matching STATE_MAX_NUM.
        /// </summary>
        public unsafe void FromUm(VisionOTMFnMutex* um)
        {
            for (int i = 0; i < 4; ++i)
                u8Data[i] = *(byte*)((nint)um + i);
        }
        /// <summary>
        /// Writes the four bytes back at offsets 0 to 3, the reverse of FromUm.
        /// </summary>
        public unsafe void ToUm(VisionOTMFnMutex* um)
        {
            for (int i = 0; i < 4; ++i)
                *(byte*)((nint)um + i) = u8Data[i];
        }
    }
}
