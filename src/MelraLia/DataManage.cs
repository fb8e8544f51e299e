/*
 * Mirrors packed native records as managed classes and copies them field by field to and from raw
 * memory at fixed byte offsets. Most classes pair ToUm, which writes the managed fields into a
 * caller-supplied native buffer, with FromUm, which reads them back. Container classes build
 * fixed-size child arrays in their constructors, then walk the native block at a constant stride
 * and hand each child the address of its own record. The offsets assume a layout with no alignment
 * padding, such as a double at byte 2. Callers must pass a pointer to memory at least as large as
 * the layout described here.
 */
using System;

namespace MelraLia
{
    /// <summary>
    /// 末端扩展模组提供的模拟量数据
    /// </summary>
    public class M_AVELS
    {
        /// <summary>
        /// Always holds exactly 8 entries, all created by the constructor; ToUm and FromUm index
        /// all 8 without null checks.
        /// </summary>
        public M_AVEL[] AVELS;

        public M_AVELS()
        {
            AVELS = new M_AVEL[8];
            for (uint index = 0; index < 8; index++)
            {
                AVELS[index] = new M_AVEL();
            }
        }

        /// <summary>
        /// Treats the native block as 8 consecutive 50-byte AVEL records, so entry i goes to other
        /// + i*50; index 2 lands at byte 100, and the whole block spans 400 bytes.
        /// </summary>
        public unsafe void ToUm(AVEL* other)
        {
            for (uint index = 0; index < 8; index++)
            {
                AVELS[index].ToUm((AVEL*)((nint)other + index * 50));
            }
        }

        /// <summary>
        /// Reads in the reverse direction using the same 50-byte stride, so each managed entry is
        /// refreshed from its matching native record.
        /// </summary>
        public unsafe void FromUm(AVEL* other)
        {
            for (uint index = 0; index < 8; index++)
            {
                AVELS[index].FromUm((AVEL*)((nint)other + index * 50));
            }
        }
    }


    /// <summary>
    /// 末端扩展模组提供的模拟量数据
    /// </summary>
    public class M_APOSES
    {
        /// <summary>
        /// Fixed array of 8 entries, created in the constructor and walked at a 98-byte stride by
        /// ToUm and FromUm.
        /// </summary>
        public M_APOS[] APOSES;

        public M_APOSES()
        {
            APOSES = new M_APOS[8];
            for (uint index = 0; index < 8; index++)
            {
                APOSES[index] = new M_APOS();
            }
        }

        public unsafe void ToUm(APOS* other)
        {
            for (uint index = 0; index < 8; index++)
            {
                // Each APOS record occupies 98 bytes, so index 7 starts at byte 686 and the full
                // block spans 784 bytes.
                APOSES[index].ToUm((APOS*)((nint)other + index * 98));
            }
        }

        public unsafe void FromUm(APOS* other)
        {
            for (uint index = 0; index < 8; index++)
            {
                APOSES[index].FromUm((APOS*)((nint)other + index * 98));
            }
        }
    }

    /// <summary>
    /// Three single-byte fields packed into a 3-byte record in the order u8Attr, u8AMcuValue,
    /// u8BMcuValue; the container classes below depend on this 3-byte size for their stride.
    /// </summary>
    public class M_S_IO
    {
        public Byte u8Attr;
        public Byte u8AMcuValue;
        public Byte u8BMcuValue;

        public M_S_IO()
        {
            u8Attr = 0;
            u8AMcuValue = 0;
            u8BMcuValue = 0;
        }

        /// <summary>
        /// Writes the three fields to bytes 0, 1 and 2 of the record the caller points at.
        /// </summary>
        public unsafe void ToUm(IO* um)
        {
            *(Byte*)um = u8Attr;
            *(Byte*)((nint)um + 1) = u8AMcuValue;
            *(Byte*)((nint)um + 2) = u8BMcuValue;
        }

        public unsafe void FromUm(IO* um)
        {
            u8Attr = *(Byte*)um;
            u8AMcuValue = *(Byte*)((nint)um + 1);
            u8BMcuValue = *(Byte*)((nint)um + 2);
        }
    }

    /// <summary>
    /// Eight 3-byte IO records laid out back to back, 24 bytes in all.
    /// </summary>
    public class M_S_SAFEIO_DI
    {
        public M_S_IO[] DI;

        public M_S_SAFEIO_DI()
        {
            DI = new M_S_IO[8];
            for (uint uIndex = 0; uIndex < 8; uIndex++)
            {
                DI[uIndex] = new M_S_IO();
            }
        }

        public unsafe void ToUm(IO* um)
        {
            for (uint uIndex = 0; uIndex < 8; uIndex++)
            {
                // Index 5 starts at byte 15, because each M_S_IO record is 3 bytes.
                DI[uIndex].ToUm((IO*)((nint)um + uIndex * 3));
            }
        }

        public unsafe void FromUm(IO* um)
        {
            for (uint uIndex = 0; uIndex < 8; uIndex++)
            {
                DI[uIndex].FromUm((IO*)((nint)um + uIndex * 3));
            }
        }

    }

    /// <summary>
    /// Same scheme as M_S_SAFEIO_DI but with 5 records, so the native block is 15 bytes.
    /// </summary>
    public class M_S_SAFEIO_DOUT
    {
        public M_S_IO[] DO;

        public M_S_SAFEIO_DOUT()
        {
            DO = new M_S_IO[5];
            for (uint uIndex = 0; uIndex < 5; uIndex++)
            {
                DO[uIndex] = new M_S_IO();
            }
        }
        
        public unsafe void ToUm(IO* um)
        {
            for (uint uIndex = 0; uIndex < 5; uIndex++)
            {
                DO[uIndex].ToUm((IO*)((nint)um + uIndex * 3));
            }
        }

        public unsafe void FromUm(IO* um)
        {
            for (uint uIndex = 0; uIndex < 5; uIndex++)
            {
                DO[uIndex].FromUm((IO*)((nint)um + uIndex * 3));
            }
        }
    }

    /// <summary>
    /// Native layout is two UInt16 values at bytes 0 and 2, then five Int16 values from byte 4, 14
    /// bytes in total.
    /// </summary>
    public class M_SafeToolSetting
    {
        public UInt16 SafeToolMode;
        public UInt16 FixedSafeToolNo;
        public Int16[] DoNo;
        public M_SafeToolSetting()
        {
            SafeToolMode = 0;
            FixedSafeToolNo = 0;
            DoNo = new Int16[5];
        }

        public unsafe void FromUm(SafeToolSetting* um)
        {
            SafeToolMode = *(UInt16*)um;
            FixedSafeToolNo = *(UInt16*)((nint)um + 2);
            for (uint i = 0; i < 5; ++i)
            {
                // Element i sits at 4 + i*2, so DoNo[4] is read from bytes 12 to 13.
                DoNo[i] = *(Int16*)((nint)um + 4 + i * sizeof(Int16));
            }
        }
        public unsafe void ToUm(SafeToolSetting* um)
        {
            *(UInt16*)um = SafeToolMode;
            *(UInt16*)((nint)um + 2) = FixedSafeToolNo;
            for (uint i = 0; i < 5; ++i)
            {
                *(Int16*)((nint)um + 4 + i * sizeof(Int16)) = DoNo[i];
            }
        }
    }

    /// <summary>
    /// Combines the DI and DO records into one SAFEIO block: 8 input records first, then 5 output
    /// records straight after them.
    /// </summary>
    public class M_S_SAFEIO
    {
        public M_S_IO[] DI;
        public M_S_IO[] DO;

        public M_S_SAFEIO()
        {
            DI = new M_S_IO[8];
            DO = new M_S_IO[5];
            for (uint uIndex = 0; uIndex < 8; uIndex++)
            {
                DI[uIndex] = new M_S_IO();
            }
            for (uint uIndex = 0; uIndex < 5; uIndex++)
            {
                DO[uIndex] = new M_S_IO();
            }
        }

        public unsafe void ToUm(SAFEIO* um)
        {
            for (uint uIndex = 0; uIndex < 8; uIndex++)
            {
                DI[uIndex].ToUm((IO*)((nint)um + uIndex * 3));
            }

            for (uint uIndex = 0; uIndex < 5; uIndex++)
            {
                // 24 is the size of the 8 preceding 3-byte DI records; DO index 4 therefore starts
                // at byte 36, and the block ends at byte 39.
                DO[uIndex].ToUm((IO*)((nint)um + 24 + uIndex * 3));
            }
        }

        public unsafe void FromUm(SAFEIO* um)
        {
            for (uint uIndex = 0; uIndex < 8; uIndex++)
            {
                DI[uIndex].FromUm((IO*)((nint)um + uIndex * 3));
            }

            for (uint uIndex = 0; uIndex < 5; uIndex++)
            {
                DO[uIndex].FromUm((IO*)((nint)um + 24 + uIndex * 3));
            }
        }
    }

    /// <summary>
    /// Native layout is four 32-bit values at bytes 0, 4, 8 and 12, followed by two bytes at 16 and
    /// 17, 18 bytes in total.
    /// </summary>
    public class M_STOPCONF
    {
        public UInt32 u32TimeOut0;
        public UInt32 u32TimeOut1;
        public UInt32 u32Distance0;
        public UInt32 u32Distance1;
        public Byte u8EStop;
        public Byte u8SafeStop;

        public M_STOPCONF()
        {
            u32TimeOut0 = 0;
            u32TimeOut1 = 0;
            u32Distance0 = 0;
            u32Distance1 = 0;
            u8EStop = 0;
            u8SafeStop = 0;
        }

        public unsafe void FromUm(STOPCONF* um)
        {
            // Reads signed 32-bit values and casts them to UInt32; in the default unchecked
            // context the bit pattern is kept, so -1 becomes 4294967295. ToUm casts back the same
            // way.
            u32TimeOut0 = (UInt32)(*(Int32*)((nint)um));
            u32TimeOut1 = (UInt32)(*(Int32*)((nint)um + 4));
            u32Distance0 = (UInt32)(*(Int32*)((nint)um + 8));
            u32Distance1 = (UInt32)(*(Int32*)((nint)um + 12));
            // The two stop bytes come straight after the four 4-byte values.
            u8EStop = *(Byte*)((nint)um + 16);
            u8SafeStop = *(Byte*)((nint)um + 17);
        }

        public unsafe void ToUm(STOPCONF* um)
        {
            *(Int32*)((nint)um) = (Int32)u32TimeOut0;
            *(Int32*)((nint)um + 4) = (Int32)u32TimeOut1;
            *(Int32*)((nint)um + 8) = (Int32)u32Distance0;
            *(Int32*)((nint)um + 12) = (Int32)u32Distance1;
            *(Byte*)((nint)um + 16) = u8EStop;
            *(Byte*)((nint)um + 17) = u8SafeStop;
        }
    }

    /// <summary>
    /// Packed 10-byte layout: two flag bytes, then a double that starts at byte 2 with no padding.
    /// </summary>
    public class M_SAFELOWSPEED
    {
        public Byte u8Active;
        public Byte u8StopCat;
        public double f64Speed;

        public M_SAFELOWSPEED()
        {
            u8Active = 0;
            u8StopCat = 0;
            f64Speed = 0;
        }

        public unsafe void FromUm(SAFELOWSPEED* um)
        {
            u8Active = *(Byte*)((nint)um);
            u8StopCat = *(Byte*)((nint)um + 1);
            // The double is read from offset 2, which is not 8-byte aligned, because the native
            // record is packed.
            f64Speed = *(double*)((nint)um + 2);
        }

        public unsafe void ToUm(SAFELOWSPEED* um)
        {
            *(Byte*)((nint)um) = u8Active;
            *(Byte*)((nint)um + 1) = u8StopCat;
            *(double*)((nint)um + 2) = f64Speed;
        }
    }

    /// <summary>
    /// Read-only mirror: there is FromUm but no ToUm, so changes made here never reach native
    /// memory.
    /// </summary>
    public class M_INTERFER_ZONE_STATUS
    {
        public UInt16 uint16IZoneIndex;
        public string cRemarks;

        public M_INTERFER_ZONE_STATUS()
        {
            uint16IZoneIndex = 0;
            cRemarks = "";
        }

        public unsafe void FromUm(INTERFER_ZONE_STATUS* um)
        {
            uint16IZoneIndex = *(UInt16*)((nint)um);
            // new string(sbyte*) reads bytes from offset 2 up to the first zero byte, so the
            // native remarks field must be zero-terminated, and its length is limited only by
            // where that zero appears.
            cRemarks = new string((sbyte*)((nint)um + 2));
        }
    }
    
    /// <summary>
    /// Packed layout: double at 0, float at 8, 18 time bytes at 12 to 29, and a status byte at 30.
    /// </summary>
    public class MBalCylinderSpringUsePara
    {
        public double d64SpringUseCount;
        public float f32UsePercentage;
        public char[] cTime;
        public bool bStatus;

        public MBalCylinderSpringUsePara()
        {
            d64SpringUseCount = 0;
            f32UsePercentage = 0;
            bStatus = true;
            // bStatus starts as true, unlike the numeric fields; cTime must keep 18 slots because
            // both copy loops index 0 to 17.
            cTime = new char[18];
        }
        public unsafe void FromUm(BalCylinderSpringUsePara* um)
        {
            d64SpringUseCount = *(double*)((nint)um + 0);
            f32UsePercentage = *(float*)((nint)um + 8);
            // Any non-zero byte counts as true, not only 1.
            bStatus = *(byte*)((nint)um + 30) == 0 ? false : true;
            for (int i = 0; i < 18; ++i)
            {
                // Each byte is read as sbyte and widened to char, so 0x41 becomes 'A', but 0x80
                // becomes -128 and then char 0xFF80; ToUm's (sbyte) cast truncates it back to
                // 0x80.
                cTime[i] = (char)(*(sbyte*)((nint)um + 12 + i));
            }
        }

        public unsafe void ToUm(BalCylinderSpringUsePara* um)
        {
            *(double*)((nint)um + 0) = d64SpringUseCount;
            *(float*)((nint)um + 8) = f32UsePercentage;
            *(bool*)((nint)um + 30) = bStatus;
            // Only the low byte of each char is written, so characters above 0xFF lose their upper
            // bits.
            for (int i = 0; i < 18; ++i)
            {
                *(sbyte*)((nint)um + 12 + i) = (sbyte)cTime[i];
            }
        }
    };

    //---平衡缸弹簧参数
    public class MBalCylinderSpringPara
    {
        public Int16 i16SwitchMode; // 模式切换 0 无配置状态 1 弹簧参数模式 2 UsePara模式

        public double d64Threshold; // 次数门限
        public float f32LimitStress; // 许用应力
        public float f32SpringDiameter; // 弹簧直径
        public float f32SpringWireDiameter; // 弹簧丝径
        public float f32MaxJoint2Angle; // 二轴最大角度

        public MBalCylinderSpringPara()
        {
            i16SwitchMode = 0;
            d64Threshold = 0;
            f32LimitStress = 0;
            f32SpringDiameter = 0;
            f32SpringWireDiameter = 0;
            f32MaxJoint2Angle = 0;
        }


        /// <summary>
        /// Packed 26-byte layout: Int16 mode at 0, double at 2, then four floats at 10, 14, 18 and
        /// 22.
        /// </summary>
        public unsafe void FromUm(BalCylinderSpringPara* um)
        {
            i16SwitchMode = *(Int16*)((nint)um + 0);

            d64Threshold = *(double*)((nint)um + 2);
            f32LimitStress = *(float*)((nint)um + 10);
            f32SpringDiameter = *(float*)((nint)um + 14);
            f32SpringWireDiameter = *(float*)((nint)um + 18);
            f32MaxJoint2Angle = *(float*)((nint)um + 22);
        }

        public unsafe void ToUm(BalCylinderSpringPara* um)
        {
            *(Int16*)((nint)um + 0) = i16SwitchMode;
            *(double*)((nint)um + 2) = d64Threshold;
            *(float*)((nint)um + 10) = f32LimitStress;
            *(float*)((nint)um + 14) = f32SpringDiameter;
            *(float*)((nint)um + 18) = f32SpringWireDiameter;
            *(float*)((nint)um + 22) = f32MaxJoint2Angle;
        }
    }


    //---设置平衡缸弹簧使用次数
    public class MBalCylinderSpringSetPara
    {
        /// <summary>
        /// The count occupies bytes 0 to 7, and the nested spring parameters start at byte 8.
        /// </summary>
        public double d64SpringCount;

        public MBalCylinderSpringPara stBalCylinderSpring;


        public MBalCylinderSpringSetPara()
        {
            d64SpringCount = 0;
            stBalCylinderSpring = new MBalCylinderSpringPara();
        }

        public unsafe void FromUm(BalCylinderSpringSetPara* um)
        {
            d64SpringCount = *(double*)((nint)um + 0);
            // The nested object is given a pointer moved forward by 8, so its own offsets are
            // relative; for example, the spring diameter ends up at absolute byte 8 + 14 = 22.
            stBalCylinderSpring.FromUm((BalCylinderSpringPara*)((nint)um + 8));
        }

        public unsafe void ToUm(BalCylinderSpringSetPara* um)
        {
            *(double*)((nint)um + 0) = d64SpringCount;
            stBalCylinderSpring.ToUm((BalCylinderSpringPara*)((nint)um + 8));
        }
    };

    /// <summary>
    /// Packed 40-byte layout: two Int32 at 0 and 4, two Int16 at 8 and 10, three doubles at 12, 20
    /// and 28, and an Int32 at 36.
    /// </summary>
    public class M_EcatAdDaState
    {
        public Int32 i32EnableChannel;
        public Int32 i32DAKind;
        public Int16 i16TransformMode;
        public Int16 i16OutputRange;
        public double f64MinValue;
        public double f64MaxValue;
        public double f64ActualValue;
        public Int32 i32OutSwitch;

        public M_EcatAdDaState()
        {
            i32EnableChannel = 0;
            i32DAKind = 0;
            i16TransformMode = 0;
            i16OutputRange = 0;
            f64MinValue = 0;
            f64MaxValue = 0;
            f64ActualValue = 0;
            i32OutSwitch = 0;
        }

        public unsafe void FromUm(void* um)
        {
            // The cast only changes the pointer type; every offset below is added to the raw
            // address, so the declared struct's own field layout is never consulted.
            _EcatAdDaState_* util = (_EcatAdDaState_*)um;
            i32EnableChannel = *(Int32*)((nint)util + 0);
            i32DAKind = *(Int32*)((nint)util + 4);
            i16TransformMode = *(Int16*)((nint)util + 8);
            i16OutputRange = *(Int16*)((nint)util + 10);
            f64MinValue = *(double*)((nint)util + 12);
            f64MaxValue = *(double*)((nint)util + 20);
            f64ActualValue = *(double*)((nint)util + 28);
            i32OutSwitch = *(Int32*)((nint)util + 36);
        }

        public unsafe void ToUm(void* um)
        {
            _EcatAdDaState_* util = (_EcatAdDaState_*)um;
            *(Int32*)((nint)util + 0) = i32EnableChannel;
            *(Int32*)((nint)util + 4) = i32DAKind;
            *(Int16*)((nint)util + 8) = i16TransformMode;
            *(Int16*)((nint)util + 10) = i16OutputRange;
            *(double*)((nint)util + 12) = f64MinValue;
            *(double*)((nint)util + 20) = f64MaxValue;
            *(double*)((nint)util + 28) = f64ActualValue;
            *(Int32*)((nint)util + 36) = i32OutSwitch;
        }

        /// <summary>
        /// Resets every field to the same zeros the constructor sets, so an existing instance can
        /// be reused without allocating a new one.
        /// </summary>
        public void Initialize()
        {
            i32EnableChannel = 0;
            i32DAKind = 0;
            i16TransformMode = 0;
            i16OutputRange = 0;
            f64MinValue = 0;
            f64MaxValue = 0;
            f64ActualValue = 0;
            i32OutSwitch = 0;
        }
    };

    /// <summary>
    /// Write-only mirror of a 33-byte record: 30 name bytes at 0 to 29, then the three status bytes
    /// at 30, 31 and 32.
    /// </summary>
    public class M_EcatSlaveInfo
    {
        public SByte[] slaveName;
        public Byte u8IsSupport;
        public Byte u8ManageStatus;
        public Byte u8comStatus;

        public M_EcatSlaveInfo()
        {
            slaveName = new SByte[30];
            u8IsSupport = 0;
            // u8ManageStatus defaults to 1, while the other status bytes default to 0.
            u8ManageStatus = 1;
            u8comStatus = 0;
        }

        public unsafe void ToUm(_EcatSlaveInfo_* um)
        {
            *(Byte*)((nint)um + 30) = u8IsSupport;
            *(Byte*)((nint)um + 31) = u8ManageStatus;
            *(Byte*)((nint)um + 32) = u8comStatus;

            // Copies exactly 30 bytes as stored, so any zero terminator has to be present in
            // slaveName already.
            for (int i = 0; i < 30; i++)
            {
                *(sbyte*)((nint)um + i) = slaveName[i];
            }
        }
    };

    /// <summary>
    /// Native layout is two header bytes, then 24 slave records of 33 bytes from byte 2, 794 bytes
    /// in total.
    /// </summary>
    public class M_EcatSlaveManageState
    {
        public Byte u8funtionSwitch;
        public Byte u8SlaveNum;
        public M_EcatSlaveInfo[] sEcatSlaveInfo;

        public M_EcatSlaveManageState()
        {
            u8funtionSwitch = 0;
            u8SlaveNum = 0;
            sEcatSlaveInfo = new M_EcatSlaveInfo[24];
            for(int i= 0; i < 24; i += 1)
            {
                sEcatSlaveInfo[i] = new M_EcatSlaveInfo();
            }
        }

        public unsafe void ToUm(_EcatSlaveManageState_* um)
        {
            *(Byte*)((nint)um + 0) = u8funtionSwitch;
            *(Byte*)((nint)um + 1) = u8SlaveNum;
            // All 24 records are written whatever u8SlaveNum holds.
            for(int i = 0; i < 24; i += 1)
            {
                // Record i starts at 2 + i*33, so record 23 starts at byte 761 and the block ends
                // at byte 794.
                sEcatSlaveInfo[i].ToUm((_EcatSlaveInfo_*)((nint)um + 2 + i * 33));
            }
        }
    };

    /// <summary>
    /// Uses the same 33-byte record layout as M_EcatSlaveInfo but supports reading as well as
    /// writing.
    /// </summary>
    public class  M_EIPSlaveInfo
    {
        public SByte[] slaveName;
        public Byte u8IsSupport;
        public Byte u8ManageStatus;
        public Byte u8comStatus;
        public M_EIPSlaveInfo()
        {
            slaveName = new SByte[30];
            u8IsSupport = 0;
            u8ManageStatus = 1;
            u8comStatus = 0;
        }

        public unsafe void FromUm(_EIPSlaveInfo_* um)
        {
            u8IsSupport = *(Byte*)((nint)um + 30);
            u8ManageStatus = *(Byte*)((nint)um + 31);
            u8comStatus = *(Byte*)((nint)um + 32);

            for (int i = 0; i < 30; i++)
            {
                // The bytes are copied as raw sbyte values, with no conversion and no terminator
                // handling.
                slaveName[i] = (SByte)(*(sbyte*)((nint)um + i));
            }
        }

        public unsafe void ToUm(_EIPSlaveInfo_* um)
        {
            *(Byte*)((nint)um + 30) = u8IsSupport;
            *(Byte*)((nint)um + 31) = u8ManageStatus;
            *(Byte*)((nint)um + 32) = u8comStatus;

            for (int i = 0; i < 30; i++)
            {
                *(SByte*)((nint)um + i) = slaveName[i];
            }
        }
    };

    /// <summary>
    /// Native layout is one count byte, then 8 records of 33 bytes from byte 1, 265 bytes in total.
    /// </summary>
    public class  M_EIPSlaveManageState
    {
        public Byte u8SlaveNum;
        public M_EIPSlaveInfo[] sEIPSlaveInfo;

        public M_EIPSlaveManageState()
        {
            u8SlaveNum = 0;
            sEIPSlaveInfo = new M_EIPSlaveInfo[8];
            for (int i = 0; i < 8; i += 1)
            {
                sEIPSlaveInfo[i] = new M_EIPSlaveInfo();
            }
        }

        public unsafe void FromUm(_EIPSlaveManageState_* um)
        {
            u8SlaveNum = *(Byte*)((nint)um + 0);
            for (int i = 0; i < 8; i += 1)
            {
                // Record i starts at 1 + i*33, so record 7 starts at byte 232.
                sEIPSlaveInfo[i].FromUm((_EIPSlaveInfo_*)((nint)um + 1 + i * 33));
            }
        }

        public unsafe void ToUm(_EIPSlaveManageState_* um)
        {
            *(Byte*)((nint)um + 0) = u8SlaveNum;
            for (int i = 0; i < 8; i += 1)
            {
                sEIPSlaveInfo[i].ToUm((_EIPSlaveInfo_*)((nint)um + 1 + i * 33));
            }
        }
    }

    /// <summary>
    /// 19-byte record: instance byte at 0, 16 IP text bytes at 1 to 16, connState at 17 and
    /// connIfCfg at 18.
    /// </summary>
    public class M_EipSlaveConnState
    {
        public Byte u8Instance;
        public char[] slaveConnIP;
        public Byte connState;  // enum eEIPConnState{notConnected=0, connected};
        public Byte connIfCfg;  // 0, not cfg; 1, cfg;
        public M_EipSlaveConnState()
        {
            slaveConnIP = new char[16];
            u8Instance = 0;
            connState = 0;
            connIfCfg = 0;
        }

        public unsafe void FromUm(_EIPSlaveConnState_* um)
        {
            // The fields are independent offsets, so the order in which they are read does not
            // matter.
            connIfCfg = (Byte)(*(Byte*)((nint)um + 18));
            u8Instance = (Byte)(*(Byte*)((nint)um + 0));
            connState = (Byte)(*(Byte*)((nint)um + 17));
            for (int i = 0; i < 16; i++)
            {
                // Same sbyte-to-char widening as the other text fields; a byte of 0x80 or above
                // becomes a char from 0xFF80 upward, and ToUm truncates it back.
                slaveConnIP[i] = (char)(*(sbyte*)((nint)um + 1 + i));
            }
        }

        public unsafe void ToUm(_EIPSlaveConnState_* um)
        {
            *(Byte*)((nint)um + 18) = connIfCfg;
            *(Byte*)((nint)um + 0) = u8Instance;
            *(Byte*)((nint)um + 17) = connState;
            for (int i = 0; i < 16; i++)
            {
                *(sbyte*)((nint)um + 1 + i) = (sbyte)slaveConnIP[i];
            }
        }
    };

    /// <summary>
    /// 32 connection records of 19 bytes each, 608 bytes in total.
    /// </summary>
    public class M_EipSlaveConnsState
    {
        public M_EipSlaveConnState[] connsState;
        public M_EipSlaveConnsState()
        {
            connsState = new M_EipSlaveConnState[32];
            for (int i = 0; i < 32; i += 1)
            {
                connsState[i] = new M_EipSlaveConnState();
            }
        }
        public unsafe void FromUm(_EIPSlaveConnsState_* um)
        {
            for (int i = 0; i < 32; i += 1)
            {
                // Record i starts at i*19, so record 10 starts at byte 190.
                connsState[i].FromUm((_EIPSlaveConnState_*)((nint)um + i * 19));
            }
        }

        public unsafe void ToUm(_EIPSlaveConnsState_* um)
        {
            for (int i = 0; i < 32; i += 1)
            {
                connsState[i].ToUm((_EIPSlaveConnState_*)((nint)um + i * 19));
            }
        }
    };

    /// <summary>
    /// 用于零点校正的参数结构
    /// </summary>
    public class M_ZeroPointCalibrateParam
    {
        /// <summary>
        /// (读取/设置) 轴索引
        /// </summary>
        public Int16 i16Axis;
        /// <summary>
        /// (读取/设置) 校正参数值
        /// </summary>
        public Int32 i32Value;
        /// <summary>
        /// (读取/设置) 当前状态
        /// </summary>
        public Int16 i16Status;
        /// <summary>
        /// (仅设置) 是否选中
        /// </summary>
        public bool bChecked;
        /// <summary>
        /// (读取/设置) 校正是否成功
        /// </summary>
        public bool bCalibrateIsSuccessed;


        /// <summary>
        /// Native layout is Int16 at 0, Int32 at 2, Int16 at 6, and two flag bytes at 8 and 9, 10
        /// bytes in total.
        /// </summary>
        public M_ZeroPointCalibrateParam()
        {
            i16Axis = 0;
            i32Value = 0;
            i16Status = 0;
            bChecked = false;
            bCalibrateIsSuccessed = false;
        }

        public unsafe void FromUm(ZeroPointCalibrateParam* um)
        {
            i16Axis = *(Int16*)((nint)um + 0);
            i32Value = *(Int32*)((nint)um + 2);
            i16Status = *(Int16*)((nint)um + 6);
            // Any non-zero byte is read as true.
            bChecked = *(byte*)((nint)um + 8) == 0 ? false : true;
            bCalibrateIsSuccessed = *(byte*)((nint)um + 9) == 0 ? false : true;
        }

        /// <summary>
        /// The bools are written through bool*, so each takes one byte, and true is stored as 1.
        /// </summary>
        public unsafe void ToUm(ZeroPointCalibrateParam* um)
        {
            *(Int16*)((nint)um + 0) = i16Axis;
            *(Int32*)((nint)um + 2) = i32Value;
            *(Int16*)((nint)um + 6) = i16Status;
            *(bool*)((nint)um + 8) = bChecked;
            *(bool*)((nint)um + 9) = bCalibrateIsSuccessed;
        }
    }
    
    /// <summary>
    /// 零点校正命令结构
    /// </summary>
    public class M_ZeroPointCommand
    {
        /// <summary>
        /// (仅设置) 轴索引
        /// </summary>
        public Int16 i16Axis;
        /// <summary>
        /// (仅设置) 运行方向，1 正方向，-1 负方向
        /// </summary>
        public Int16 i16Direction;
        /// <summary>
        /// (仅设置) 运行命令
        /// </summary>
        public Int16 i16Command;
        /// <summary>
        /// (仅设置) 校正方式
        /// </summary>
        public Int16 i16Type;


        /// <summary>
        /// Stores the given values as they are, with no range checks on axis, direction, command or
        /// type.
        /// </summary>
        public M_ZeroPointCommand(Int16 axisNo, Int16 direction, Int16 command, Int16 type)
        {
            i16Axis = axisNo;
            i16Direction = direction;
            i16Command = command;
            i16Type = type;
        }

        public M_ZeroPointCommand()
        {
            i16Axis = 0;
            // The default direction is 1, where every other field defaults to 0.
            i16Direction = 1;
            i16Command = 0;
            i16Type = 0;
        }

        /// <summary>
        /// Four Int16 values packed back to back into 8 bytes.
        /// </summary>
        public unsafe void FromUm(ZeroPointCommand* um)
        {
            i16Axis = *(Int16*)((nint)um + 0);
            i16Direction = *(Int16*)((nint)um + 2);
            i16Command = *(Int16*)((nint)um + 4);
            i16Type = *(Int16*)((nint)um + 6);
        }

        public unsafe void ToUm(ZeroPointCommand* um)
        {
            *(Int16*)((nint)um + 0) = i16Axis;
            *(Int16*)((nint)um + 2) = i16Direction;
            *(Int16*)((nint)um + 4) = i16Command;
            *(Int16*)((nint)um + 6) = i16Type;
        }
    };

    /// <summary>
    /// 零点校正结果
    /// </summary>
    public class M_ZeroPointResult
    {
        /// <summary>
        /// (读取) 当前工作的轴号
        /// </summary>
        public Int16 i16Axis;
        /// <summary>
        /// 零点校正状态
        /// </summary>
        public Int16 i16Status;
        /// <summary>
        /// 零点越转结果
        /// </summary>
        public Int32 i32ZeroAbsPos;


        public M_ZeroPointResult()
        {
            i16Axis = 0;
            i16Status = 0;
            i32ZeroAbsPos = 0;
        }

        /// <summary>
        /// 8-byte layout: axis Int16 at 0, status Int16 at 2, Int32 position at 4.
        /// </summary>
        public unsafe void FromUm(ZeroPointResult* um)
        {
            i16Axis = *(Int16*)((nint)um);
            i16Status = *(Int16*)((nint)um + 2);
            i32ZeroAbsPos = *(Int32*)((nint)um + 4);
        }

        public unsafe void ToUm(ZeroPointResult* um)
        {
            *(Int16*)((nint)um) = i16Axis;
            *(Int16*)((nint)um + 2) = i16Status;
            *(Int32*)((nint)um + 4) = i32ZeroAbsPos;
        }
    };

    /// <summary>
    /// Native layout is six Int32 offsets at 0 to 23, then six doubles from byte 24 to 71.
    /// </summary>
    public class M_ZeroPointResetParam
    {
        // Input parameter.
        public Int32[] i32PosOffset; // 清零偏移
        public Double[] f64NoLoadCurrent; // 空载电流

        public M_ZeroPointResetParam()
        {
            // The constructor delegates to Initialize, so the arrays exist before FromUm or ToUm
            // is called.
            Initialize();
        }

        /// <summary>
        /// Allocates new arrays, so any reference kept elsewhere to the old arrays will not see the
        /// reset values.
        /// </summary>
        public void Initialize()
        {
            i32PosOffset = new Int32[6];
            f64NoLoadCurrent = new double[6];
            //---init
            for (int i = 0; i < 6; i++)
            {
                i32PosOffset[i] = 0;
                f64NoLoadCurrent[i] = 0;
            }
        }

        public unsafe void FromUm(ZeroPointResetParam* um)
        {
            for (int i = 0; i < 6; i++)
            {
                i32PosOffset[i] = *(Int32*)((nint)um + i * sizeof(Int32));
                // The doubles start after the 24 bytes of offsets; index 5 is read from byte 24 +
                // 40 = 64.
                f64NoLoadCurrent[i] = *(Double*)((nint)um + 24 + i * sizeof(Double));
            }
        }

        public unsafe void ToUm(ZeroPointResetParam* um)
        {
            for (int i = 0; i < 6; i++)
            {
                *(Int32*)((nint)um + i * sizeof(Int32)) = i32PosOffset[i];
                *(Double*)((nint)um + 24 + i * sizeof(Double)) = f64NoLoadCurrent[i];
            }
        }
    };

    /// <summary>
    /// 2-byte record: axis number at 0 and switch flag at 1.
    /// </summary>
    public class M_ZeroPointSensorSwitch
    {
        public Byte i8AxisNo;
        public bool bSwitchFlag;

        public M_ZeroPointSensorSwitch()
        {
            i8AxisNo = 0;
            bSwitchFlag = false;
        }

        public unsafe void FromUm(_ZEROPOINT_SENSOR_SWITCH_* um)
        {
            i8AxisNo = *(Byte*)((nint)um);
            // Any non-zero byte is read as true.
            bSwitchFlag = *(byte*)((nint)um + 1) == 0 ? false : true;
        }

        public unsafe void ToUm(_ZEROPOINT_SENSOR_SWITCH_* um)
        {
            *(Byte*)((nint)um) = i8AxisNo;
            *(bool*)((nint)um + 1) = bSwitchFlag;
        }
    };

    /// <summary>
    /// Native layout is two Int16 values at 0 and 2, then eight six-element 4-byte arrays of 24
    /// bytes each, starting at 4, 28, 52, 76, 100, 124, 148 and 172, 196 bytes in total.
    /// </summary>
    public class M_ZeroPointParamDeveloper
    {
        // Input parameter.
        public Int16 i16LoadState; // 负载模式
        public Int16 i16Mode; // Compensation
        public Int32[] i32OffSetLoad0; // 负载0偏移
        public Int32[] i32OffSetLoad1; // 负载1偏移
        public Int32[] i32OffSetLoad2; // 负载2偏移
        public Single[] f32TrqLoad0; // 负载0下的额定扭矩
        public Single[] f32TrqLoad1; // 负载1下的额定扭矩
        public Single[] f32TrqLoad2; // 负载2下的额定扭矩
        public Single[] f32CompensationK; // 线性补偿Kp
        public Single[] f32CompensationB; // 线性补偿b

        public M_ZeroPointParamDeveloper()
        {
            Initialize();
        }

        /// <summary>
        /// Replaces every array with a new six-element array; FromUm and ToUm index 0 to 5 of each
        /// without length checks.
        /// </summary>
        public void Initialize()
        {
            i16LoadState = 0;
            i16Mode = 0;
            i32OffSetLoad0 = new Int32[6];
            i32OffSetLoad1 = new Int32[6];
            i32OffSetLoad2 = new Int32[6];
            f32TrqLoad0 = new Single[6];
            f32TrqLoad1 = new Single[6];
            f32TrqLoad2 = new Single[6];
            f32CompensationK = new Single[6];
            f32CompensationB = new Single[6];
        }

        public unsafe void FromUm(_ZEROPOINT_PARAMETER_DEVELOPER_* um)
        {
            i16LoadState = *(Int16*)((nint)um + 0);
            i16Mode = *(Int16*)((nint)um + 2);
            for (int i = 0; i < 6; i++)
            {
                i32OffSetLoad0[i] = *(Int32*)((nint)um + 4 + i * sizeof(Int32));
                i32OffSetLoad1[i] = *(Int32*)((nint)um + 28 + i * sizeof(Int32));
                i32OffSetLoad2[i] = *(Int32*)((nint)um + 52 + i * sizeof(Int32));
                // Each array's base offset is the previous one plus 24, so f32TrqLoad0[2] is read
                // from 76 + 8 = 84.
                f32TrqLoad0[i] = *(Single*)((nint)um + 76 + i * sizeof(Single));
                f32TrqLoad1[i] = *(Single*)((nint)um + 100 + i * sizeof(Single));
                f32TrqLoad2[i] = *(Single*)((nint)um + 124 + i * sizeof(Single));
                f32CompensationK[i] = *(Single*)((nint)um + 148 + i * sizeof(Single));
                f32CompensationB[i] = *(Single*)((nint)um + 172 + i * sizeof(Single));
            }
        }

        public unsafe void ToUm(_ZEROPOINT_PARAMETER_DEVELOPER_* um)
        {
            *(Int16*)((nint)um + 0) = i16LoadState;
            *(Int16*)((nint)um + 2) = i16Mode;
            for (int i = 0; i < 6; i++)
            {
                *(Int32*)((nint)um + 4 + i * sizeof(Int32)) = i32OffSetLoad0[i];
                *(Int32*)((nint)um + 28 + i * sizeof(Int32)) = i32OffSetLoad1[i];
                *(Int32*)((nint)um + 52 + i * sizeof(Int32)) = i32OffSetLoad2[i];
                *(Single*)((nint)um + 76 + i * sizeof(Single)) = f32TrqLoad0[i];
                *(Single*)((nint)um + 100 + i * sizeof(Single)) = f32TrqLoad1[i];
                *(Single*)((nint)um + 124 + i * sizeof(Single)) = f32TrqLoad2[i];
                *(Single*)((nint)um + 148 + i * sizeof(Single)) = f32CompensationK[i];
                *(Single*)((nint)um + 172 + i * sizeof(Single)) = f32CompensationB[i];
            }
        }
    };

    /// <summary>
    /// 7-byte native layout: UInt16 year at 0, then month, day, hour, minute and second as single
    /// bytes at 2 to 6.
    /// </summary>
    public class M_MaintenanceTime
    {
        // 当前系统维护已运行时间
        public UInt16 Year;
        public Byte Month;
        public Byte Day;
        public Byte Hour;
        public Byte Minute;
        public Byte Second;

        /// <summary>
        /// Calls Initialize and then overwrites every field, storing the values with no range
        /// checks, so a month of 0 or 13 is accepted.
        /// </summary>
        public M_MaintenanceTime(UInt16 year, Byte month, Byte day, Byte hour, Byte minute, Byte second)
        {
            Initialize();

            Year = year;
            Month = month;
            Day = day;
            Hour = hour;
            Minute = minute;
            Second = second;
        }

        public M_MaintenanceTime()
        {
            Initialize();
        }

        public void Initialize()
        {
            Year = 0;
            Month = 0;
            Day = 0;
            Hour = 0;
            Minute = 0;
            Second = 0;
        }

        public unsafe void FromUm(_MaintenanceTime_* um)
        {
            Year = *(UInt16*)((nint)um + 0);
            Month = *(Byte*)((nint)um + 2);
            Day = *(Byte*)((nint)um + 3);
            Hour = *(Byte*)((nint)um + 4);
            Minute = *(Byte*)((nint)um + 5);
            Second = *(Byte*)((nint)um + 6);
        }

        /// <summary>
        /// Copies the fields from another managed instance; a null argument throws
        /// NullReferenceException on the first field access.
        /// </summary>
        public void From(M_MaintenanceTime data)
        {
            Year = data.Year;
            Month = data.Month;
            Day = data.Day;
            Hour = data.Hour;
            Minute = data.Minute;
            Second = data.Second;
        }

        /// <summary>
        /// Writes the same 7-byte layout that FromUm reads, so a FromUm followed by ToUm on the
        /// same buffer leaves it unchanged.
        /// </summary>
        public unsafe void ToUm(_MaintenanceTime_* um)
        {
            *(UInt16*)((nint)um + 0) = Year;
            *(Byte*)((nint)um + 2) = Month;
            *(Byte*)((nint)um + 3) = Day;
            *(Byte*)((nint)um + 4) = Hour;
            *(Byte*)((nint)um + 5) = Minute;
            *(Byte*)((nint)um + 6) = Second;
        }
    };

}
