/*
 * Managed mirror classes for fixed-layout unmanaged records covering mechanical units, external
 * and independent axes, calibration, custom actions and load identification. Most classes create
 * all their fixed-size arrays and nested objects in the constructor. FromUm then fills them in
 * place from a pointer to the matching unmanaged record, and ToUm writes the same fields back in
 * the same order. The outer configuration and calibration classes drive their children slot by
 * slot, always walking every slot. The custom action classes copy between managed instances with
 * From, and their lists end up sharing the same item objects rather than clones. No method checks
 * the pointer it is given, so a pointer must address a complete record of the right type for the
 * whole copy.
 */
using System;
using System.Collections.Generic;
using TalreTorRunTime;

namespace MelraLia
{
    /// <summary>
    /// Mirror of one mechanical unit record. Every loop in FromUm and ToUm uses fixed lengths: 18
    /// for both names and 6 for the transforms and the axis map. The arrays built in the
    /// constructor must keep at least those lengths.
    /// </summary>
    public unsafe class M_MechUnit
    {
        public sbyte[] Name;		/* 机器人的技术名称名称		*/
        public UInt16 Type;			/* 单元类型					*/
        public byte InstallType;		/* 单元的安装方式			*/
        public sbyte[] MoveMechName;	/* 单元基础坐标名称			*/
        public byte AxisCount;			/* 单元轴的数量				*/
        public M_RelativeTransformat[] Transformat; /* 单元关联的转数				*/
        public byte[] AxisMap;			/* 单元轴的映射方式			*/

        public M_MechUnit()
        {
            Name = new sbyte[18];
            MoveMechName = new sbyte[18];
            // Six transform slots and six axis-map bytes, matching the fixed count of 6 used by
            // both copy methods, not AxisCount.
            Transformat = new M_RelativeTransformat[6];
            AxisMap = new byte[6];
            for (uint i = 0; i < 6; i++)
            {
                // Each slot needs its own object before the first copy, because FromUm calls
                // FromUm on the existing Transformat entries instead of creating new ones. A null
                // slot would throw on the first call.
                Transformat[i] = new M_RelativeTransformat();
            }
        }
        /// <summary>
        /// Copies the three scalars, then all 18 bytes of both names, then the six transform and
        /// axis-map slots. AxisCount does not bound the loop: with AxisCount 3, slots 3 to 5 are
        /// still copied. Names are taken as raw bytes, including any bytes after a zero terminator.
        /// </summary>
        public void FromUm(_MECH_UNIT_* um)
        {
            Type = um->Type;
            InstallType = um->InstallType;
            AxisCount = um->AxisCount;
            uint i;
            for (i = 0; i < 18; i++)
            {
                Name[i] = um->Name[i];
                MoveMechName[i] = um->MoveMechName[i];
            }
            for (i = 0; i < 6; i++)
            {
                Transformat[i].FromUm(&um->Transformat[i]);
                AxisMap[i] = um->AxisMap[i];
            }
        }

        /// <summary>
        /// Reverse of FromUm with the same order and fixed lengths. It overwrites every slot of the
        /// unmanaged record, including the slots past AxisCount and the name bytes after a
        /// terminator.
        /// </summary>
        public void ToUm(_MECH_UNIT_* um)
        {
            um->Type = Type;
            um->InstallType = InstallType;
            um->AxisCount = AxisCount;
            uint i;
            for (i = 0; i < 18; i++)
            {
                um->Name[i] = Name[i];
                um->MoveMechName[i] = MoveMechName[i];
            }
            for (i = 0; i < 6; i++)
            {
                Transformat[i].ToUm(&um->Transformat[i]);
                um->AxisMap[i] = AxisMap[i];
            }
        }
    }

    /// <summary>
    /// Parameter set for one external axis. Each field has a same-named counterpart in the
    /// unmanaged record. FromUm and ToUm copy them one to one with no range, sign or unit
    /// conversion, so PosLimit and NegLimit keep whatever values the record holds.
    /// </summary>
    public class M_ExtAxisParam
    {
        public System.Int16 SvType;      //伺服控制类型
        public System.Int16 OpMode;      //伺服操作模式：绝对式（与机械配置文件中的“AbsType”对应）
        public System.Int16 AxisType;    //外部轴类型：充电机器人、定位器4个选项之一
        public System.Int16 MoveType;
        public float PhyTransRatio;
        public Int32 AbsZero;
        public float PosLimit;
        public float NegLimit;
        public float TeachVel;
        public float TeachAcc;
        public float MaxVel;
        public float MaxAcc;
        public float StopDec;
        public Int32 FollowErr;
        public Int32 InposErr;
        public System.Int16 InposTime;
        public System.Int16 CurrentLimit;
        public System.Int16 AverageLoadRateLimit;

        /// <summary>
        /// Pure field-by-field read. A limit pair stored with NegLimit greater than PosLimit is
        /// taken over unchanged.
        /// </summary>
        public unsafe void FromUm(_EXT_AXIS_PARAM_* um)
        {
            SvType = um->SvType;
            OpMode = um->OpMode;
            AxisType = um->AxisType;
            MoveType = um->MoveType;
            PhyTransRatio = um->PhyTransRatio;
            AbsZero = um->AbsZero;
            PosLimit = um->PosLimit;
            NegLimit = um->NegLimit;
            TeachVel = um->TeachVel;
            TeachAcc = um->TeachAcc;
            MaxVel = um->MaxVel;
            MaxAcc = um->MaxAcc;
            StopDec = um->StopDec;
            FollowErr = um->FollowErr;
            InposErr = um->InposErr;
            InposTime = um->InposTime;
            CurrentLimit = um->CurrentLimit;
            AverageLoadRateLimit = um->AverageLoadRateLimit;
        }

        public unsafe void ToUm(_EXT_AXIS_PARAM_* um)
        {
            um->SvType = SvType;
            um->OpMode = OpMode;
            um->AxisType = AxisType;
            um->MoveType = MoveType;
            um->PhyTransRatio = PhyTransRatio;
            um->AbsZero = AbsZero;
            um->PosLimit = PosLimit;
            um->NegLimit = NegLimit;
            um->TeachVel = TeachVel;
            um->TeachAcc = TeachAcc;
            um->MaxVel = MaxVel;
            um->MaxAcc = MaxAcc;
            um->StopDec = StopDec;
            um->FollowErr = FollowErr;
            um->InposErr = InposErr;
            um->InposTime = InposTime;
            um->CurrentLimit = CurrentLimit;
            um->AverageLoadRateLimit = AverageLoadRateLimit;
        }
    }

    /// <summary>
    /// Pairs one external axis parameter set with the 18-byte name of its mechanical unit. In the
    /// unmanaged record the name field is called Name, while here it is MechUnitName.
    /// </summary>
    public class M_ExtAxisParamItem
    {
        public sbyte[] MechUnitName;
        public System.Byte ExtAxisID; //外部轴对应机械轴号
        public M_ExtAxisParam Param;

        public M_ExtAxisParamItem()
        {
            MechUnitName = new sbyte[18];
            // Param must exist before FromUm runs, because FromUm fills it in place through a
            // pointer to the nested extAxisParam record.
            Param = new M_ExtAxisParam();
        }

        /// <summary>
        /// Copies the axis ID, then the nested parameters, then all 18 name bytes. ToUm below does
        /// the same steps in the same order in reverse direction.
        /// </summary>
        public unsafe void FromUm(_EXT_AXIS_PARAM_ITEM_* um)
        {
            ExtAxisID = um->ExtAxisID;
            Param.FromUm(&um->extAxisParam);
            for (uint i = 0; i < 18; i++)
            {
                MechUnitName[i] = um->Name[i];
            }
        }

        public unsafe void ToUm(_EXT_AXIS_PARAM_ITEM_* um)
        {
            um->ExtAxisID = ExtAxisID;
            Param.ToUm(&um->extAxisParam);
            for (uint i = 0; i < 18; i++)
            {
                um->Name[i] = MechUnitName[i];
            }
        }
    }

    /// <summary>
    /// Limits and tolerances for one independent axis. The soft limits are doubles, InPositionErr
    /// is 16-bit and InPositionErrTime and FollowErr are 32-bit, each copied as is to or from the
    /// unmanaged record.
    /// </summary>
    public class M_IndAxisParm
    {
        public Int16 IndSupportFlag;		/* 独立轴功能支持标识							*/
        public double NegLimit;            /*伺服负软限位值*/
        public double PosLimit;            /*伺服正软限位值*/
        public System.Int16 InPositionErr;     /*伺服到位允许误差*/
        public Int32 InPositionErrTime;        /*伺服到位允许误差时间*/
        public Int32 FollowErr;                /*跟随误差阈值*/

        public unsafe void FromUm(_IND_AXIS_PARAM_* um)
        {
            IndSupportFlag = um->IndSupportFlag;
            NegLimit = um->NegLimit;
            PosLimit = um->PosLimit;
            InPositionErr = um->InPositionErr;
            InPositionErrTime = um->InPositionErrTime;
            FollowErr = um->FollowErr;
        }
        public unsafe void ToUm(_IND_AXIS_PARAM_* um)
        {
            um->IndSupportFlag = IndSupportFlag;
            um->NegLimit = NegLimit;
            um->PosLimit = PosLimit;
            um->InPositionErr = InPositionErr;
            um->InPositionErrTime = InPositionErrTime;
            um->FollowErr = FollowErr;
        }
        /// <summary>
        /// Defaults that hold until FromUm overwrites them: support flag 0, soft limits -100 and
        /// 100, in-position error 5, in-position time 20 and following-error threshold 10000.
        /// </summary>
        public M_IndAxisParm()
        {
            IndSupportFlag = 0;
            NegLimit = -100.0;
            PosLimit = 100.0;
            InPositionErr = 5;
            InPositionErrTime = 20;
            FollowErr = 10000;
        }
    }
    public class M_IndAxisParamItem
    {
        public sbyte[] MechUnitName; /* 机械单元名称 */
        public Int16 IndAxisID;      /* 独立轴在DSP中的编号，从0开始累加 */
        public Int16 RealAxisID;     /* 独立轴在机械名下从 1~6 的枚举编号 */
        public Int16 AxisSNInMech;   /* 独立轴在机械名下由设计时决定的排序编号 */
        public M_IndAxisParm Param;	/* 独立轴参数 */

        /* 构造函数，初始化各参数  */
        public M_IndAxisParamItem()
        {
            MechUnitName = new sbyte[18];
            // Both IDs start at -1, outside the 0-based DSP numbering and the 1~6 range described
            // on the fields, while AxisSNInMech starts at 0.
            IndAxisID = -1;
            RealAxisID = -1;
            AxisSNInMech = 0;
            Param = new M_IndAxisParm();
        }

        /// <summary>
        /// Copies the three IDs, fills the nested Param in place, then copies the 18 name bytes.
        /// ToUm mirrors these steps.
        /// </summary>
        public unsafe void FromUm(_IND_AXIS_PARAM_ITEM_* um)
        {
            IndAxisID = um->IndAxisID;
            RealAxisID = um->RealAxisID;
            AxisSNInMech = um->AxisSNInMech;
            Param.FromUm(&um->indAxisParm);
            for (uint i = 0; i < 18; i++)
            {
                MechUnitName[i] = um->Name[i];
            }
        }
        public unsafe void ToUm(_IND_AXIS_PARAM_ITEM_* um)
        {
            um->IndAxisID = IndAxisID;
            um->RealAxisID = RealAxisID;
            um->AxisSNInMech = AxisSNInMech;
            Param.ToUm(&um->indAxisParm);
            for (uint i = 0; i < 18; i++)
            {
                um->Name[i] = MechUnitName[i];
            }
        }
    }

    /// <summary>
    /// Root of the mechanical unit configuration: seven unit slots, six external-axis slots and
    /// seven independent-axis slots. All slots are created up front so FromUm and ToUm can walk
    /// every one without null checks.
    /// </summary>
    public unsafe class M_MechUnitsCfgData
    {
        /// <summary>
        /// The three counts are copied as plain values. The copy loops below never read them and
        /// always cover every slot.
        /// </summary>
        public byte MechUnitCount;
        public M_MechUnit[] Units;   /* 所有机器人单元 */

        public byte ExtAxisParamItemCount;
        public M_ExtAxisParamItem[] ExtAxisParamItems;

        public byte IndAxisParamItemCount;
        public M_IndAxisParamItem[] IndAxisParamItems; /* 独立轴配置列表*/

        /// <summary>
        /// Major and minor configuration file version, copied as stored. Both start at 0 in the
        /// constructor.
        /// </summary>
        public byte ConfigFileVerMaj;
        public byte ConfigFileVerMin;


        public M_MechUnitsCfgData()
        {
            ConfigFileVerMaj = 0;
            ConfigFileVerMin = 0;
            // Seven unit objects, matching the loop bound of 7 in both copy methods.
            Units = new M_MechUnit[7];
            for (uint i = 0; i < 7; i++)
            {
                Units[i] = new M_MechUnit();
            }

            // Six external-axis items, matching the loop bound of 6 in both copy methods.
            ExtAxisParamItems = new M_ExtAxisParamItem[6];

            for (uint i = 0; i < 6; i++)
            {
                ExtAxisParamItems[i] = new M_ExtAxisParamItem();
            }

            // Seven independent-axis items, matching the loop bound of 7 in both copy methods.
            IndAxisParamItems = new M_IndAxisParamItem[7];
            for (uint i = 0; i < 7; i++)
            {
                IndAxisParamItems[i] = new M_IndAxisParamItem();
            }
        }

        /// <summary>
        /// Copies the counts and version first, then every slot of each array regardless of the
        /// counts. With MechUnitCount 2, all seven Units entries are still overwritten, so unused
        /// slots take whatever the record holds there.
        /// </summary>
        public void FromUm(_MECH_UNITS_CFG_DATA_* um)
        {
            MechUnitCount = um->MechUnitCount;
            ExtAxisParamItemCount = um->ExtAxisParamItemCount;
            IndAxisParamItemCount = um->IndAxisParamItemCount;
            ConfigFileVerMaj = um->ConfigFileVerMaj;
            ConfigFileVerMin = um->ConfigFileVerMin;
            uint i;
            for (i = 0; i < 7; i++)
            {
                Units[i].FromUm(&um->Units[i]);
            }
            for (i = 0; i < 6; i++)
            {
                ExtAxisParamItems[i].FromUm(&um->ExtAxisParamItems[i]);
            }
            for (i = 0; i < 7; i++)
            {
                IndAxisParamItems[i].FromUm(&um->IndAxisParamItems[i]);
            }
        }
        /// <summary>
        /// Writes counts, version and every slot back, so the unmanaged record becomes a full image
        /// of this object, unused slots included.
        /// </summary>
        public void ToUm(_MECH_UNITS_CFG_DATA_* um)
        {
            um->MechUnitCount = MechUnitCount;
            um->ExtAxisParamItemCount = ExtAxisParamItemCount;
            um->IndAxisParamItemCount = IndAxisParamItemCount;
            um->ConfigFileVerMaj = ConfigFileVerMaj;
            um->ConfigFileVerMin = ConfigFileVerMin;
            uint i;
            for (i = 0; i < 7; i++)
            {
                Units[i].ToUm(&um->Units[i]);
            }
            for (i = 0; i < 6; i++)
            {
                ExtAxisParamItems[i].ToUm(&um->ExtAxisParamItems[i]);
            }
            for (i = 0; i < 7; i++)
            {
                IndAxisParamItems[i].ToUm(&um->IndAxisParamItems[i]);
            }
        }
    }

    /// <summary>
    /// One calibration method: a type byte and nine robot positions. FromUm, ToUm and Initialize
    /// all walk the nine positions in full.
    /// </summary>
    public class M_MechUnitsCalibMethodDataItem
    {
        public System.Byte MethodType;		/* 标定方法   */
        public M_RobPos[] MidPos;

        public M_MechUnitsCalibMethodDataItem()
        {
            MidPos = new M_RobPos[9];
            for (uint i = 0; i < 9; i++)
            {
                MidPos[i] = new M_RobPos();
            }
        }

        /// <summary>
        /// Copies MethodType, then each of the nine positions through that position's own FromUm,
        /// writing into the existing M_RobPos objects.
        /// </summary>
        public unsafe void FromUm(_MECH_UNITS_CALIB_METHOD_DATA_ITEM_* um)
        {
            MethodType = um->MethodType;
            for (uint i = 0; i < 9; i++)
            {
                MidPos[i].FromUm(&um->MidPos[i]);
            }
        }

        public unsafe void ToUm(_MECH_UNITS_CALIB_METHOD_DATA_ITEM_* um)
        {
            um->MethodType = MethodType;
            for (uint i = 0; i < 9; i++)
            {
                MidPos[i].ToUm(&um->MidPos[i]);
            }
        }

        /// <summary>
        /// Resets in place. The nine M_RobPos objects are kept and each is reinitialised, so
        /// references held elsewhere see the reset values.
        /// </summary>
        public void Initialize()
        {
            MethodType = 0;
            uint i;
            for (i = 0; i < 9; i++)
            {
                MidPos[i].Initialize();
            }
        }

    }

    /// <summary>
    /// Calibration entry for one robot: an 18-byte name, a type and two method items.
    /// </summary>
    public class M_MechUnitsCalibDataItem
    {
        public sbyte[] MechName;				/* 机器人名称 */
        public UInt16 Type;						/* 机器人类型 */

        public M_MechUnitsCalibMethodDataItem[] MethodItem;/* 标定方法类型 */


        public M_MechUnitsCalibDataItem()
        {
            MechName = new sbyte[18];
            MethodItem = new M_MechUnitsCalibMethodDataItem[2];
            for (uint i = 0; i < 2; i++)
            {
                MethodItem[i] = new M_MechUnitsCalibMethodDataItem();
            }
        }

        /// <summary>
        /// Copies Type, all 18 name bytes, then both method items in place. ToUm below reverses
        /// this with the same lengths.
        /// </summary>
        public unsafe void FromUm(_MECH_UNITS_CALIB_DATA_ITEM_* um)
        {
            Type = um->Type;
            uint i;
            for (i = 0; i < 18; i++)
            {
                MechName[i] = um->MechName[i];
            }
            for (i = 0; i < 2; i++)
            {
                MethodItem[i].FromUm(&um->MethodItem[i]);
            }
        }


        public unsafe void ToUm(_MECH_UNITS_CALIB_DATA_ITEM_* um)
        {
            um->Type = Type;
            uint i;
            for (i = 0; i < 18; i++)
            {
                um->MechName[i] = MechName[i];
            }
            for (i = 0; i < 2; i++)
            {
                MethodItem[i].ToUm(&um->MethodItem[i]);
            }
        }


        /// <summary>
        /// Zeroes every name byte, so the name reads as empty, then clears Type and resets both
        /// method items in place.
        /// </summary>
        public void Initialize()
        {
            uint i;
            for (i = 0; i < 18; i++)
            {
                MechName[i] = 0;
            }
            Type = 0;
            for (i = 0; i < 2; i++)
            {
                MethodItem[i].Initialize();
            }
        }
    }

    /// <summary>
    /// Holds six calibration entries. FromUm, ToUm and Initialize forward to each entry in index
    /// order from 0 to 5.
    /// </summary>
    public class M_MechUnitsCalibData
    {
        public M_MechUnitsCalibDataItem[] Item; /* 标定配置数据 */

        public M_MechUnitsCalibData()
        {
            Item = new M_MechUnitsCalibDataItem[6];
            for (uint i = 0; i < 6; i++)
            {
                Item[i] = new M_MechUnitsCalibDataItem();
            }
        }

        public unsafe void FromUm(_MECH_UNITS_CALIB_DATA_* um)
        {
            for (uint i = 0; i < 6; i++)
            {
                Item[i].FromUm(&um->Item[i]);
            }
        }


        public unsafe void ToUm(_MECH_UNITS_CALIB_DATA_* um)
        {
            for (uint i = 0; i < 6; i++)
            {
                Item[i].ToUm(&um->Item[i]);
            }
        }


        public void Initialize()
        {
            for (uint i = 0; i < 6; i++)
            {
                Item[i].Initialize();
            }
        }
    }


    /// <summary>
    /// One I/O condition of a finish item. Relation defaults to 1, while IoNum and IoVal default to
    /// 0.
    /// </summary>
    public unsafe class M_CustomActionFinishIoItem
    {
        public int IoNum;
        public int IoVal;
        public int Relation;

        /// <summary>
        /// Runs Initialize, then overwrites all three fields with the arguments, so the result does
        /// not depend on the defaults.
        /// </summary>
        public M_CustomActionFinishIoItem(int ioNum, int ioVal, int relation)
        {
            Initialize();
            IoNum = ioNum;
            IoVal = ioVal;
            Relation = relation;
        }

        public M_CustomActionFinishIoItem()
        {
            Initialize();
        }

        public void Initialize()
        {
            IoNum = 0;
            IoVal = 0;
            Relation = 1;
        }

        /// <summary>
        /// Copies the three integers from the unmanaged record without range checks. ToUm below
        /// writes them back the same way.
        /// </summary>
        public void FromUm(CustomActionFinishIoItem* um)
        {
            IoNum = um->IoNum;
            IoVal = um->IoVal;
            Relation = um->Relation;
        }

        /// <summary>
        /// Value copy from another managed instance. The source must not be null, or the first read
        /// throws NullReferenceException.
        /// </summary>
        public void From(M_CustomActionFinishIoItem data)
        {
            IoNum = data.IoNum;
            IoVal = data.IoVal;
            Relation = data.Relation;
        }

        public void ToUm(CustomActionFinishIoItem* um)
        {
            um->IoNum = IoNum;
            um->IoVal = IoVal;
            um->Relation = Relation;
        }
    }

    /// <summary>
    /// Finish item made of a number, a description and a list of I/O conditions.
    /// </summary>
    public unsafe class M_CustomActionFinishItem
    {
        public int ItemNo;
        public System.String ItemDesc;
        public List<M_CustomActionFinishIoItem> IoItems;

        public M_CustomActionFinishItem(int itemNo, System.String itemDesc)
        {
            Initialize();
            ItemNo = itemNo;
            ItemDesc = itemDesc;
        }

        public M_CustomActionFinishItem()
        {
            Initialize();
        }

        public void Initialize()
        {
            ItemNo = 0;
            ItemDesc = "";
            // Initialize replaces IoItems with a new empty list instead of clearing it, so a list
            // reference taken before the call keeps its old items.
            IoItems = new List<M_CustomActionFinishIoItem>();
        }

        /// <summary>
        /// Copies the number and description, then refills the existing IoItems list with the
        /// source's own item objects. Editing an item afterwards changes it in both instances.
        /// string.Copy throws ArgumentNullException if the source description is null.
        /// </summary>
        public void From(M_CustomActionFinishItem data)
        {
            ItemNo = data.ItemNo;
            ItemDesc = string.Copy(data.ItemDesc);
            IoItems.Clear();
            for (int i = 0; i < data.IoItems.Count; i++)
            {
                IoItems.Add(data.IoItems[i]);
            }
        }
    }

    /// <summary>
    /// One execution step of a custom action: a number, a description and the I/O number and value
    /// it refers to.
    /// </summary>
    public unsafe class M_CustomActionExecItem
    {
        public int ItemNo;
        public System.String ItemDesc;
        public int IoNum;
        public int IoVal;

        public M_CustomActionExecItem(int itemNo, System.String itemDesc, int ioNum, int ioVal)
        {
            Initialize();
            ItemNo = itemNo;
            ItemDesc = itemDesc;
            IoNum = ioNum;
            IoVal = ioVal;
        }

        public M_CustomActionExecItem()
        {
            Initialize();
        }

        public void Initialize()
        {
            ItemNo = 0;
            ItemDesc = "";
            IoNum = 0;
            IoVal = 0;
        }

        /// <summary>
        /// ItemDesc is read from the record as a zero-terminated byte string through the
        /// String(sbyte*) constructor, which stops at the first zero byte. The other three fields
        /// are copied directly.
        /// </summary>
        public void FromUm(CustomActionExecItem* um)
        {
            ItemNo = um->ItemNo;
            ItemDesc = new String((sbyte*)(&um->ItemDesc));
            IoNum = um->IoNum;
            IoVal = um->IoVal;
        }

        /// <summary>
        /// Value copy from another managed item. The description goes through string.Copy, which
        /// throws if it is null.
        /// </summary>
        public void From(M_CustomActionExecItem data)
        {
            ItemNo = data.ItemNo;
            ItemDesc = string.Copy(data.ItemDesc);
            IoNum = data.IoNum;
            IoVal = data.IoVal;
        }
    }

    /// <summary>
    /// A space given by the coordinates X, Y, Z and a side length, switched on or off by
    /// SafeSpaceEnable.
    /// </summary>
    public unsafe class M_CustomActionSafeSpace
    {
        public bool SafeSpaceEnable;
        public float X;
        public float Y;
        public float Z;
        public float SideLength;

        public M_CustomActionSafeSpace()
        {
            Initialize();
        }

        public void Initialize()
        {
            SafeSpaceEnable = false;
            X = 0;
            Y = 0;
            Z = 0;
            SideLength = 0;
        }

        /// <summary>
        /// The unmanaged flag is a byte, so any nonzero value, for example 2, becomes true.
        /// </summary>
        public void FromUm(CustomActionSafeSpace* um)
        {
            SafeSpaceEnable = um->SafeSpaceEnable != 0;
            X = um->X;
            Y = um->Y;
            Z = um->Z;
            SideLength = um->SideLength;
        }

        public void From(M_CustomActionSafeSpace data)
        {
            SafeSpaceEnable = data.SafeSpaceEnable;
            X = data.X;
            Y = data.Y;
            Z = data.Z;
            SideLength = data.SideLength;
        }

        /// <summary>
        /// Writes the flag back as exactly 1 or 0. A stored 2 therefore comes back as 1 after a
        /// FromUm and ToUm round trip.
        /// </summary>
        public void ToUm(CustomActionSafeSpace* um)
        {
            um->SafeSpaceEnable = (byte)(SafeSpaceEnable ? 1 : 0);
            um->X = X;
            um->Y = Y;
            um->Z = Z;
            um->SideLength = SideLength;
        }
    }

    /// <summary>
    /// One custom action: number, description, command text and flag, a safe space, and the lists
    /// of exec and finish items.
    /// </summary>
    public unsafe class M_CustomActionItem
    {
        public int ItemNo;
        public System.String ItemDesc;
        public System.String Cmd;
        public int CmdFlag;
        public M_CustomActionSafeSpace SafeSpace;
        public List<M_CustomActionExecItem> ExecItems;
        public List<M_CustomActionFinishItem> FinishItems;


        public M_CustomActionItem()
        {
            Initialize();
        }

        /// <summary>
        /// Creates a fresh SafeSpace and fresh lists. This lets From copy into them later without
        /// null checks, and it drops any objects held before.
        /// </summary>
        public void Initialize()
        {
            ItemNo = 0;
            ItemDesc = "";
            Cmd = "";
            CmdFlag = 0;
            SafeSpace = new M_CustomActionSafeSpace();
            ExecItems = new List<M_CustomActionExecItem>();
            FinishItems = new List<M_CustomActionFinishItem>();
        }

        /// <summary>
        /// SafeSpace is copied by value through its own From. ExecItems and FinishItems, however,
        /// end up holding the same objects as the source lists, not clones. Both descriptions go
        /// through string.Copy, which throws on null.
        /// </summary>
        public void From(M_CustomActionItem data)
        {
            ItemNo = data.ItemNo;
            ItemDesc = string.Copy(data.ItemDesc);
            Cmd = string.Copy(data.Cmd);
            CmdFlag = data.CmdFlag;
            SafeSpace.From(data.SafeSpace);
            ExecItems.Clear();
            for (int i = 0; i < data.ExecItems.Count; i++)
            {
                ExecItems.Add(data.ExecItems[i]);
            }
            FinishItems.Clear();
            for (int i = 0; i < data.FinishItems.Count; i++)
            {
                FinishItems.Add(data.FinishItems[i]);
            }
        }


    }

    /// <summary>
    /// Top-level custom action settings: an enable flag, a limit, a timeout and the list of action
    /// items.
    /// </summary>
    public unsafe class M_CustomAction
    {
        public bool ActionEnable;
        public int ActionMaxLimit;
        public int ExecTimeout;
        public List<M_CustomActionItem> Items;

        public M_CustomAction()
        {
            Initialize();
        }
        /// <summary>
        /// Defaults are disabled, ActionMaxLimit 16 and ExecTimeout 3000. Nothing here compares
        /// Items.Count with ActionMaxLimit.
        /// </summary>
        public void Initialize()
        {
            ActionEnable = false;
            ActionMaxLimit = 16;
            ExecTimeout = 3000;
            Items = new List<M_CustomActionItem>();
        }

        /// <summary>
        /// Copies the three settings and refills Items with the source's item objects. Because the
        /// items are shared, a later edit to an item through either instance shows in both.
        /// </summary>
        public void From(M_CustomAction data)
        {
            ActionEnable = data.ActionEnable;
            ActionMaxLimit = data.ActionMaxLimit;
            ExecTimeout = data.ExecTimeout;
            Items.Clear();
            for (int i = 0; i < data.Items.Count; i++)
            {
                Items.Add(data.Items[i]);
            }

        }


    }

    /// <summary>
    /// 工具标定误差
    /// </summary>
    public unsafe class M_ToolCalibError
    {
        /// <summary>
        /// Maximum, average and minimum calibration error, copied one to one to and from the
        /// unmanaged record and starting at 0.
        /// </summary>
        public double dMax;
        public double dAve;
        public double dMin;

        public M_ToolCalibError()
        {
            dMax = 0;
            dAve = 0;
            dMin = 0;
        }

        public void FromUm(tagToolCalibError* um)
        {
            dMax = um->dMax;
            dAve = um->dAve;
            dMin = um->dMin;
        }

        public void ToUm(tagToolCalibError* um)
        {
            um->dMax = dMax;
            um->dAve = dAve;
            um->dMin = dMin;
        }
    }

    public unsafe class M_LoadIdentifyData
    {
        public byte idOrCalFlag;   //指向负载辨识或负载验证的shared内存
        public byte calibrateFlag;   //是否标定工具坐标系 
        //当负载辨识时：
        //负载辨识时，是否标定工具坐标系，当标定工具坐标系时，
        //identifyMass必需为0。示教轨迹为有六个自由度的正方体。正方体边长一般为数百毫米
        //RecommendTraj返回推荐的辨识轨迹点。
        //当负载验证时：
        //=1时必须辨识X、Ynull，且辨识的值自动加入到已有工具数据上，identifyMass值不能为0，
        //辨识过程中机器人角度必须小于45度，辨识轨迹为圆，圆直径为identifyCircleDiameter值

        public double identifyMass;    //机器人负载的质量。
        public short toolNumber;    //需要辨识的工具坐标系编号 工具号为1~32
        public short loadNumber; //负载对应的编号,在工具数据对应的12个负载中选择,全为0表示内存中辨识出的值。
        //当idOrCalFlag等于1时：辨识的最少点数是7个。最多点数是100个。
        public M_JPos[] jPos;
        public float InstallAngleX;//负载安装角度X
        public float InstallAngleY;//负载安装角度Y
        public double traj3Speed;//三维轨迹运动速度，取值范围：20~200
        public double traj2Speed;//角速度轨迹运动速度
        public short wobjNumber; //工件坐标系编号 -1或者99不指定工件坐标系，0~8起作用。
        /* 构造函数，初始化各参数  */
        public M_LoadIdentifyData()
        {
            // Six joint positions are created and Init is called on each, because FromUm and ToUm
            // copy into all six slots in place.
            jPos = new M_JPos[6];
            for (int i = 0; i < 6; i++)
            {
                jPos[i] = new M_JPos();
                jPos[i].Init();
            }
            // Every scalar starts at 0 except traj3Speed at 100 and traj2Speed at 30.
            idOrCalFlag = 0;   //指向负载辨识或负载验证的shared内存
            calibrateFlag = 0;   //是否标定工具坐标系 负载辨识时无效
            identifyMass = 0; //实际质量
            toolNumber = 0;  //实际工具号
            loadNumber = 0;  //负载号 
            InstallAngleX = 0;//负载安装角度X
            InstallAngleY = 0;//负载安装角度Y
            traj3Speed = 100;//三维轨迹运动速度，取值范围：20~200
            traj2Speed = 30;//角速度轨迹运动速度
            wobjNumber = 0; //工件坐标系编号 
        }

        /// <summary>
        /// Copies the header fields, the six joint positions, then the angles, speeds and workpiece
        /// number. Values are taken as stored, so a traj3Speed outside 20~200 or a toolNumber of 0
        /// is not rejected here.
        /// </summary>
        public void FromUm(_LOAD_IDENTIFY_DATA_* um)
        {
            idOrCalFlag = um->idOrCalFlag;   //指向负载辨识或负载验证的shared内存
            calibrateFlag = um->calibrateFlag;   //是否标定工具坐标系
            identifyMass = um->identifyMass; //实际质量
            toolNumber = um->toolNumber;  //实际工具号
            loadNumber = um->loadNumber;  //负载号

            for (int i = 0; i < 6; i++)
            {
                jPos[i].FromUm(&um->jPos[i]);
            }

            InstallAngleX = um->InstallAngleX;//负载安装角度X
            InstallAngleY = um->InstallAngleY;//负载安装角度Y
            traj3Speed = um->traj3Speed;//三维轨迹运动速度，取值范围：20~200
            traj2Speed = um->traj2Speed;//角速度轨迹运动速度
            wobjNumber = um->wobjNumber; //工件坐标系编号 
        }

        /// <summary>
        /// Writes the same fields back in the same order, each jPos entry through its own ToUm.
        /// </summary>
        public void ToUm(_LOAD_IDENTIFY_DATA_* um)
        {
            um->idOrCalFlag = idOrCalFlag;   //指向负载辨识或负载验证的shared内存
            um->calibrateFlag = calibrateFlag;   //是否标定工具坐标系
            um->identifyMass = identifyMass; //实际质量
            um->toolNumber = toolNumber;  //实际工具号
            um->loadNumber = loadNumber;  //负载号

            for (int i = 0; i < 6; i++)
            {
                jPos[i].ToUm(&um->jPos[i]);
            }

            um->InstallAngleX = InstallAngleX;//负载安装角度X
            um->InstallAngleY = InstallAngleY;//负载安装角度Y
            um->traj3Speed = traj3Speed;//三维轨迹运动速度，取值范围：20~200
            um->traj2Speed = traj2Speed;//角速度轨迹运动速度
            um->wobjNumber = wobjNumber; //工件坐标系编号 
        }
    }

    /// <summary>
    /// 负载辨识 辨识结果信息
    /// </summary>
    public unsafe class M_LoadIdentifyResult
    {
        public Int16 identifyType;                   //辨识类型，0-动态负载辨识，1-静态负载辨识
        public ushort loadNumber;                   //负载号（1- 12）
        public M_LoadData resultData;               //负载辩识计算结果

        public M_LoadIdentifyResult()
        {
            identifyType = 0;                   //辨识类型，0-动态负载辨识，1-静态负载辨识
            loadNumber = 0;                   //负载号（1- 12）
            resultData = new M_LoadData();               //负载辩识计算结果
        }
        /// <summary>
        /// resultData.FromUm receives the nested record itself rather than its address. ToUm below
        /// passes the address, so the nested record is written in place.
        /// </summary>
        public void FromUm(_LOAD_IDENTIFY_RESULT_* um)
        {
            identifyType = um->identifyType;                   //辨识类型，0-动态负载辨识，1-静态负载辨识
            loadNumber = um->loadNumber;                   //负载号（1- 12）
            resultData.FromUm(um->resultData);               //负载辩识计算结果
        }
        public void ToUm(_LOAD_IDENTIFY_RESULT_* um)
        {
            um->identifyType = identifyType;                   //辨识类型，0-动态负载辨识，1-静态负载辨识
            um->loadNumber = loadNumber;                   //负载号（1- 12）
            resultData.ToUm(&um->resultData);               //负载辩识计算结果
        }
    }

    /// <summary>
    /// 负载辨识 轨迹推荐
    /// </summary>
    public unsafe class M_LoadIdentifyRecommendTraj
    {
        public byte cmdFlag;                             //pc端命令标志
        public byte trajPointType; //轨迹类型，0为辨识其他负载时使用的轨迹点，1为安装角度不为0时的辨识轨迹点
        public byte trajNo;       //安装角度不为0的轨迹点类型，0为角度变化轨迹点，1为姿态变化轨迹点
        public float installAngleX;//负载安装角度X
        public float installAngleY;//负载安装角度Y
        /// <summary>
        /// Six rows of six values each, kept as a jagged array. The constructor allocates every
        /// row, so the copy loops can index [i][k] for i and k from 0 to 5.
        /// </summary>
        public float[][] recommenPoint;//辨识时机器人推荐轨迹

        public M_LoadIdentifyRecommendTraj()
        {
            cmdFlag = 0;
            trajPointType = 0;
            trajNo = 0;
            installAngleX = 0;
            installAngleY = 0;
            recommenPoint = new float[6][];
            for (uint i = 0; i < 6; i++)
            {
                recommenPoint[i] = new float[6];
            }
        }
        /// <summary>
        /// Copies the flags and angles, then all 36 point values row by row. For example,
        /// recommenPoint[2][4] comes from um-&gt;recommenPoint[2][4].
        /// </summary>
        public void FromUm(LoadIdentifyRecommendTraj* um)
        {
            cmdFlag = um->cmdFlag;
            trajPointType = um->trajPointType;
            trajNo = um->trajNo;
            installAngleX = um->installAngleX;
            installAngleY = um->installAngleY;
            for (uint i = 0; i < 6; i++)
            {
                for (uint k = 0; k < 6; k++)
                {
                    recommenPoint[i][k] = um->recommenPoint[i][k];
                }

            }
        }
        /// <summary>
        /// Writes all 36 values back in the same row order. If a row is replaced with an array
        /// shorter than six, this loop throws IndexOutOfRangeException.
        /// </summary>
        public void ToUm(LoadIdentifyRecommendTraj* um)
        {
            um->cmdFlag = cmdFlag;
            um->trajPointType = trajPointType;
            um->trajNo = trajNo;
            um->installAngleX = installAngleX;
            um->installAngleY = installAngleY;
            for (uint i = 0; i < 6; i++)
            {
                for (uint k = 0; k < 6; k++)
                {
                    um->recommenPoint[i][k] = recommenPoint[i][k];
                }

            }
        }
    }

    //窗体弹出消息结构到显示弹窗信息
    public unsafe class M_MessageBoxInfo
    {
        /// <summary>
        /// Holder for a message box request: task id, caption, content and button type. The
        /// defaults are 0 and empty strings, and there are no conversion methods.
        /// </summary>
        public int taskid;
        public string caption;
        public string content;
        public int btnType;

        public M_MessageBoxInfo()
        {
            taskid = 0;
            caption = "";
            content = "";
            btnType = 0;
        }
    }

}
