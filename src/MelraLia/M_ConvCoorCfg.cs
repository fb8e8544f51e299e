/*
 * Mirrors an unmanaged follow-craft configuration as a tree of managed objects. M_FollowCraftCfgIo
 * holds 16 conveyor coordinate configurations, each M_ConvCoorCfg bundles two flags and seven
 * parameter groups, and M_CapturePosCompensation holds a six-value offset. Every class here offers
 * the same four operations: FromUm reads an unmanaged struct through a pointer, ToUm writes one,
 * From copies from another managed instance, and Initialize resets. Composite classes hand each
 * operation down to their children, so one call on the top object walks the whole tree. Child
 * objects are created in constructors and then refilled in place rather than replaced. Booleans
 * travel as bytes in the unmanaged form.
 */
using System;

namespace MelraLia
{
    /// <summary>
    /// 跟随工艺配置
    /// </summary>
    public class M_FollowCraftCfgIo
    {
        /// <summary>
        /// Builds the fixed set of 16 coordinate configurations that every other method here
        /// indexes from 0 to 15. Each slot starts with CoorId equal to its index.
        /// </summary>
        public M_FollowCraftCfgIo()
        {
            //初始化坐标系个数
            CoorCfgList = new M_ConvCoorCfg[16];
            for (int i = 0; i < 16; i++)
            { CoorCfgList = new M_ConvCoorCfg[16];
                for (int j = 0; j < 16; j++)
                {
                    CoorCfgList[j] = new M_ConvCoorCfg();
                    // Seeding CoorId with j means slot 5 reports coordinate 5 before any load;
                    // FromUm or From may later overwrite it with whatever the source holds.
                    CoorCfgList[j].CoorId = j;
                }
            }
        }

        /// <summary>
        /// Refreshes each existing managed slot from the matching unmanaged element. The managed
        /// objects are filled in place, so references already held to them stay valid.
        /// </summary>
        public unsafe void FromUm(FollowCraftCfgIo* um)
        {
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    // Passing the address of element j lets the child read that element's fields
                    // directly from the unmanaged struct.
                    CoorCfgList[j].FromUm(&um->CoorCfgList[j]);
                }
            }
        }

        /// <summary>
        /// Copies values, not references: each slot keeps its own child objects, so later edits to
        /// data do not show through here. data must have at least 16 non-null slots.
        /// </summary>
        public void From(M_FollowCraftCfgIo data)
        {
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    CoorCfgList[j].From(data.CoorCfgList[j]);
                }
            }
        }

        /// <summary>
        /// Writes all 16 slots into the unmanaged struct, replacing whatever each element held.
        /// </summary>
        public unsafe void ToUm(FollowCraftCfgIo* um)
        {
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    CoorCfgList[j].ToUm(&um->CoorCfgList[j]);
                }
            }
        }

        public void Initialize()
        {
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    CoorCfgList[j].Initialize();
                    // M_ConvCoorCfg.Initialize sets CoorId to 0, so this line restores the index;
                    // without it all 16 slots would report coordinate 0 after a reset.
                    CoorCfgList[j].CoorId = j;
                }
            }
        }

        #region 数据定义

        /// <summary>
        /// 配置参数
        /// </summary>
        public M_ConvCoorCfg[] CoorCfgList;

        #endregion
    }

    public class M_ConvCoorCfg
    {
        /// <summary>
        /// Allocating every parameter group here lets FromUm, From, ToUm and Initialize call into
        /// them without null checks.
        /// </summary>
        public M_ConvCoorCfg()
        {
            CapPosCompPara = new M_CapturePosCompensation();
            BasicPara = new M_BasicCfg();
            EncoderPara = new M_EncoderCfg();
            ObjCaliPara = new M_ObjectCaliCfg();
            BoundaryPara = new M_BoundaryCfg();
            DetectPara = new M_DetectCfg();
            VisionOTMPara = new M_VisionOneToMoreCfg();
        }

        public unsafe void FromUm(ConvCoorCfg* um)
        {
            CoorId = um->CoorId;
            // Any nonzero byte reads as true; for example, 2 becomes true. ToUm writes it back as
            // 1, so a round trip normalizes the flag to 0 or 1.
            IsEnable = (um->IsEnable != 0);
            IsMonitor = (um->IsMonitor != 0);
            CapPosCompPara.FromUm(&um->CapPosCompPara);
            BasicPara.FromUm(&um->BasicPara);
            EncoderPara.FromUm(&um->EncoderPara);
            ObjCaliPara.FromUm(&um->ObjCaliPara);
            BoundaryPara.FromUm(&um->BoundaryPara);
            DetectPara.FromUm(&um->DetectPara);
            VisionOTMPara.FromUm(&um->VisionOTMPara);
        }

        /// <summary>
        /// CoorId is copied too, so copying a source whose CoorId is 3 into a slot at index 5 makes
        /// that slot report 3.
        /// </summary>
        public void From(M_ConvCoorCfg data)
        {
            CoorId = data.CoorId;
            IsEnable = data.IsEnable;
            IsMonitor = data.IsMonitor;
            CapPosCompPara.From(data.CapPosCompPara);
            BasicPara.From(data.BasicPara);
            EncoderPara.From(data.EncoderPara);
            ObjCaliPara.From(data.ObjCaliPara);
            BoundaryPara.From(data.BoundaryPara);
            DetectPara.From(data.DetectPara);
            VisionOTMPara.From(data.VisionOTMPara);
        }

        public unsafe void ToUm(ConvCoorCfg* um)
        {
            um->CoorId = CoorId;
            um->IsEnable = (byte)(IsEnable ? 1 : 0);
            um->IsMonitor = (byte)(IsMonitor ? 1 : 0);
            CapPosCompPara.ToUm(&um->CapPosCompPara);
            BasicPara.ToUm(&um->BasicPara);
            EncoderPara.ToUm(&um->EncoderPara);
            ObjCaliPara.ToUm(&um->ObjCaliPara);
            BoundaryPara.ToUm(&um->BoundaryPara);
            DetectPara.ToUm(&um->DetectPara);
            VisionOTMPara.ToUm(&um->VisionOTMPara);
        }

        /// <summary>
        /// Resets the flags and every parameter group, and drops CoorId to 0 rather than to any
        /// position. An owner that keys slots by CoorId must reassign it afterwards, as
        /// M_FollowCraftCfgIo.Initialize does.
        /// </summary>
        public void Initialize()
        {
            CoorId = 0;
            IsEnable = false;
            IsMonitor = false;
            CapPosCompPara.Initialize();
            BasicPara.Initialize();
            EncoderPara.Initialize();
            ObjCaliPara.Initialize();
            BoundaryPara.Initialize();
            DetectPara.Initialize();
            VisionOTMPara.Initalize();
        }

        /// <summary>
        /// 结构体定义
        /// </summary>
        public int CoorId;            //传送带坐标系
        public Boolean IsEnable;           //使能
        public Boolean IsMonitor;          //监控使能
        public M_CapturePosCompensation CapPosCompPara;//拍照/检测位置补偿
        public M_BasicCfg BasicPara;         //皮带基本属性
        public M_EncoderCfg EncoderPara;       //编码器
        public M_ObjectCaliCfg ObjCaliPara;      //手眼标定
        public M_BoundaryCfg BoundaryPara;      //工件边界
        public M_DetectCfg DetectPara;        //比对
        public M_VisionOneToMoreCfg VisionOTMPara;  //视觉参数-一对多训练
    }

    /// <summary>
    /// Six doubles, dX to dC, copied one to one in each direction. Because there is no constructor,
    /// a new instance already holds zeros, the same state Initialize produces.
    /// </summary>
    public class M_CapturePosCompensation
    {
        public unsafe void FromUm(CapturePosCompensation* um)
        {
            dX = um->dX;
            dY = um->dY;
            dZ = um->dZ;
            dA = um->dA;
            dB = um->dB;
            dC = um->dC;
        }

        public void From(M_CapturePosCompensation data)
        {
            dX = data.dX;
            dY = data.dY;
            dZ = data.dZ;
            dA = data.dA;
            dB = data.dB;
            dC = data.dC;
        }

        public unsafe void ToUm(CapturePosCompensation* um)
        {
            um->dX = dX;
            um->dY = dY;
            um->dZ = dZ;
            um->dA = dA;
            um->dB = dB;
            um->dC = dC;
        }

        public void Initialize()
        {
            dX = 0;
            dY = 0;
            dZ = 0;
            dA = 0;
            dB = 0;
            dC = 0;
        }
        #region 数据定义
        public double dX;
        public double dY;
        public double dZ;
        public double dA;
        public double dB;
        public double dC;
        #endregion
    }
}
