/*
 * Mirrors camera trigger, calibration point, connection and full detection settings between
 * managed classes and InSideService structs. As in the other config classes, FromUm and ToUm copy
 * fields at fixed offsets, From deep-copies into objects allocated by the constructor, and
 * Initialize resets values in place. M_DetectCfg sits on top: it places M_VisionCfg at the start
 * of its struct and M_SensorCfg at byte 608. M_VisionCfg in turn delegates to the camera, point
 * and connection classes. Text fields cross the boundary as one byte per char.
 */
namespace MelraLia
{
    public class M_CameraBasicCfg
    {
        public short TriggerDoId;
        public double ShotDist;
        public double DelayDist;
        public short TriggerEdge;
        public short DataType;
        public double RepDetectDist;
        public double IOHoldTime;
        /// <summary>
        /// Mixes pointer types: the doubles at indexes 1, 2, 4 and 5 are bytes 8, 16, 32 and 40,
        /// while the shorts at indexes 12 and 13 are bytes 24 and 26, between DelayDist and
        /// RepDetectDist.
        /// </summary>
        public unsafe void FromUm(InSideService.CameraBasicCfg* um)
        {
            TriggerDoId = *(short*)um;
            ShotDist = *((double*)um + 1);
            DelayDist = *((double*)um + 2);
            TriggerEdge = *((short*)um + 12);
            DataType = *((short*)um + 13);
            RepDetectDist = *((double*)um + 4);
            IOHoldTime = *((double*)um+ 5);

        }
        public void From(M_CameraBasicCfg data)
        {
            TriggerDoId = data.TriggerDoId;
            ShotDist = data.ShotDist;
            DelayDist = data.DelayDist;
            TriggerEdge = data.TriggerEdge;
            DataType = data.DataType;
            RepDetectDist = data.RepDetectDist;
            IOHoldTime = data.IOHoldTime;
        }
        /// <summary>
        /// Writes the same mixed offsets as FromUm; getting a short index wrong would overwrite
        /// part of a neighbouring double.
        /// </summary>
        public unsafe void ToUm(InSideService.CameraBasicCfg* um)
        {
            *((short*)um) = TriggerDoId;
            *((double*)um + 1)  = ShotDist;
            *((double*)um + 2) = DelayDist;
            *((short*)um + 12) = TriggerEdge;
            *((short*)um + 13) = DataType;
            *((double*)um + 4) = RepDetectDist;
            *((double*)um + 5) = IOHoldTime;
        }
        /// <summary>
        /// Unlike the other Initialize methods, two fields get nonzero defaults here: TriggerDoId
        /// −1 and IOHoldTime 20.0.
        /// </summary>
        public void Initialize()
        {
            TriggerDoId = -1;
            ShotDist = 0.0;
            DelayDist = 0.0;
            TriggerEdge = 0;
            DataType = 0;
            RepDetectDist = 0.0;
            IOHoldTime = 20.0;
        }
    }
    /// <summary>
    /// Two-double point used for both the VisionPoints and RobotPoints lists in M_VisionCfg.
    /// </summary>
    public class M_CaliPoint
    {
        public double X;
        public double Y;

        public unsafe void FromUm(InSideService.CaliPoint* um)
        {
            X = *(double*)um;
            Y = *((double*)um + 1);
        }
        public void From(M_CaliPoint data)
        {
            X = data.X;
            Y = data.Y;
        }

        public unsafe void ToUm(InSideService.CaliPoint* um)
        {
            *(double*)um = X;
            *((double*)um + 1) = Y;
        }
        public void Initialize()
        {
            X = 0;
            Y = 0;
        }
    }
    /// <summary>
    /// The char arrays have fixed lengths of 16, 8, 8, 8 and 256; the constructor sets these sizes
    /// and every loop assumes them.
    /// </summary>
    public class M_VisionConnectCfg
    {
        public char[] IPAddr;
        public int PortNum;
        public char[] Separator;
        public char[] Terminator;
        public char[] HeadTcp;
        public int SendRcvFlag;
        public int TcpState;
        public char[] Data;
        public M_VisionConnectCfg()
        {
            IPAddr = new char[16];
            Separator = new char[8];
            Terminator = new char[8];
            HeadTcp = new char[8];
            Data = new char[256];
        }

        public unsafe void FromUm(InSideService.VisionConnectCfg* um)
        {
            for (int i = 0; i < 16; i++)
            {
                // Each sbyte is widened to char, so bytes 0–127 keep their value while negative
                // bytes become chars from U+FF80 upward; for example, −1 becomes U+FFFF.
                IPAddr[i] = (char)((&um->IPAddr.e0)[i]);
            }
            PortNum = um->PortNum;
            // One loop serves all three 8-element buffers because they share a length.
            for (int i = 0; i < 8; i++)
            {
                Separator[i] = (char)(&um->Separator.e0)[i];
                Terminator[i] = (char)(&um->Terminator.e0)[i];
                HeadTcp[i] = (char)(&um->HeadTcp.e0)[i];
            }
            SendRcvFlag = um->SendRcvFlag;
            TcpState = um->TcpState;
            for (int i = 0; i < 256; i++)
            {
                Data[i] = (char)(&um->Data.e0)[i];
            }
        }
        public void From(M_VisionConnectCfg data)
        {
            for (int i = 0; i < 16; i++)
            {
                IPAddr[i] = data.IPAddr[i];
            }
            PortNum = data.PortNum;
            for (int i = 0; i < 8; i++)
            {
                Separator[i] = data.Separator[i];
                Terminator[i] = data.Terminator[i];
                HeadTcp[i] = data.HeadTcp[i];
            }
            SendRcvFlag = data.SendRcvFlag;
            TcpState = data.TcpState;
            for (int i = 0; i < 256; i++)
            {
                Data[i] = data.Data[i];
            }
        }

        /// <summary>
        /// Each char is narrowed to sbyte and keeps only its low 8 bits, so only chars up to U+007F
        /// survive a ToUm then FromUm round trip. For example, U+00E9 is stored as −23 and read
        /// back as U+FFE9.
        /// </summary>
        public unsafe void ToUm(InSideService.VisionConnectCfg* um)
        {
            for (int i = 0; i < 16; i++)
            {
                (&um->IPAddr.e0)[i] = (sbyte)IPAddr[i];
            }
            um->PortNum = PortNum;
            for (int i = 0; i < 8; i++)
            {
                (&um->Separator.e0)[i] = (sbyte)Separator[i];
                (&um->Terminator.e0)[i] = (sbyte)Terminator[i];
                (&um->HeadTcp.e0)[i] = (sbyte)HeadTcp[i];
            }
            um->SendRcvFlag = SendRcvFlag;
            um->TcpState = TcpState;
            for (int i = 0; i < 256; i++)
            {
                (&um->Data.e0)[i] = (sbyte)Data[i];
            }
        }

        /// <summary>
        /// Fills every buffer with zero chars and zeroes the integers.
        /// </summary>
        public void Initialize()
        {
            for (int i = 0; i < 16; i++)
            {
                IPAddr[i] = (char)0;
            }
            for (int i = 0; i < 8; i++)
            {
                Separator[i] = (char)0;
                Terminator[i] = (char)0;
                HeadTcp[i] = (char)0;
            }
            PortNum = 0;
            SendRcvFlag = 0;
            TcpState = 0;
            for (int i = 0; i < 256; i++)
            {
                Data[i]= (char)0;
            }
        }
    }

    public class M_VisionCfg
    {
        public M_CameraBasicCfg CameraBasicPara;
        public M_CaliPoint[] VisionPoints;
        public M_VisionConnectCfg VisionConnectPara;
        public long BeltPosForVision;
        public M_CaliPoint[] RobotPoints;
        public long BeltPosForTeach;
        public bool HasOffsetForTeach;
        public double BeltPosOffsetDisForTeach;
        public double[] CaliMat;
        public double[] CaliErr;
        /// <summary>
        /// Both point arrays are filled with nine instances up front because FromUm, From and
        /// Initialize call methods on each element and would throw on a null slot.
        /// </summary>
        public M_VisionCfg()
        {
            CameraBasicPara = new M_CameraBasicCfg();
            VisionPoints = new M_CaliPoint[9]{ 
                new M_CaliPoint(),new M_CaliPoint(),new M_CaliPoint(),new M_CaliPoint(),
                new M_CaliPoint(),new M_CaliPoint(),new M_CaliPoint(),new M_CaliPoint(),
                new M_CaliPoint()
            };
            VisionConnectPara = new M_VisionConnectCfg();
            RobotPoints = new M_CaliPoint[9]{
                new M_CaliPoint(),new M_CaliPoint(),new M_CaliPoint(),new M_CaliPoint(),
                new M_CaliPoint(),new M_CaliPoint(),new M_CaliPoint(),new M_CaliPoint(),
                new M_CaliPoint()
            };
            CaliMat = new double[16];
            CaliErr = new double[8];
        }
        public unsafe void FromUm(InSideService.VisionCfg* um)
        {
            // The camera block starts at byte 0, so um is cast to it directly.
            CameraBasicPara.FromUm((InSideService.CameraBasicCfg*)um);
            // The points are reached through the struct's own VisionPoints and RobotPoints
            // members, so their placement follows the struct definition rather than a hard-coded
            // offset.
            for (int i = 0; i < 9; i++)
            {
                VisionPoints[i].FromUm((&um->VisionPoints)->Items+i);
                RobotPoints[i].FromUm((&um->RobotPoints)->Items + i);
            }
            // From here on, the connection block and the scalars after it use hard-coded byte
            // offsets from the struct start.
            VisionConnectPara.FromUm((InSideService.VisionConnectCfg*)((byte*)um + 60));
            BeltPosForVision = *(long*)((byte*)um + 368);
            BeltPosForTeach = *(long*)((byte*)um + 392);
            // Any nonzero byte reads as true, and ToUm writes back 1 or 0, so a stored value of 2
            // becomes 1 after a round trip.
            HasOffsetForTeach = *((byte*)um + 400) != 0;
            BeltPosOffsetDisForTeach = *(double*)((byte*)um + 408);
            for (int i = 0; i < 16; i++)
            {
                // CaliMat occupies bytes 416–543 (16 × 8), ending exactly where CaliErr starts at
                // 544; CaliErr's eight doubles end at byte 607.
                CaliMat[i] = *((double*)((byte*)um + 416) + i);
            }
            for (int i = 0; i < 8; i++)
            {
                CaliErr[i] = *((double*)((byte*)um + 544) + i);
            }

        }

        /// <summary>
        /// Deep copy into existing elements; data must be non-null and its arrays must hold at
        /// least 9, 16 and 8 elements.
        /// </summary>
        public void From(M_VisionCfg data)
        {
            CameraBasicPara.From(data.CameraBasicPara);
            for (int i = 0; i < 9; i++)
            {
                VisionPoints[i].From(data.VisionPoints[i]);
                RobotPoints[i].From(data.RobotPoints[i]);
            }
            VisionConnectPara.From(data.VisionConnectPara);
            BeltPosForVision = data.BeltPosForVision;
            BeltPosForTeach = data.BeltPosForTeach;
            HasOffsetForTeach = data.HasOffsetForTeach;
            BeltPosOffsetDisForTeach = data.BeltPosOffsetDisForTeach;
            for (int i = 0; i < 16; i++)
            {
                CaliMat[i] = data.CaliMat[i];
            }
            for (int i = 0; i < 8; i++)
            {
                CaliErr[i] = data.CaliErr[i];
            }
        }

        /// <summary>
        /// Writes every field back at the offsets FromUm reads; any offset changed here must change
        /// there too.
        /// </summary>
        public unsafe void ToUm(InSideService.VisionCfg* um)
        {
            CameraBasicPara.ToUm((InSideService.CameraBasicCfg*)um);
            for (int i = 0; i < 9; i++)
            {
                VisionPoints[i].ToUm((&um->VisionPoints)->Items + i);
                RobotPoints[i].ToUm((&um->RobotPoints)->Items + i);
            }
            VisionConnectPara.ToUm((InSideService.VisionConnectCfg*)((byte*)um + 60));
            *(long*)((byte*)um + 368) = BeltPosForVision;
            *(long*)((byte*)um + 392) = BeltPosForTeach;
            *((byte*)um + 400) = HasOffsetForTeach ? (byte)1 : (byte)0;
            *(double*)((byte*)um + 408) = BeltPosOffsetDisForTeach;
            for (int i = 0; i < 16; i++)
            {
                *((double*)((byte*)um + 416) + i) = CaliMat[i];
            }
            for (int i = 0; i < 8; i++)
            {
                *((double*)((byte*)um + 544) + i) = CaliErr[i];
            }
        }

        /// <summary>
        /// Delegating to CameraBasicPara restores its nonzero defaults; everything else here is
        /// zeroed.
        /// </summary>
        public void Initialize()
        {
            CameraBasicPara.Initialize();
            for (int i = 0; i < 9; i++)
            {
                VisionPoints[i].Initialize();
                RobotPoints[i].Initialize();
            }
            VisionConnectPara.Initialize();
            BeltPosForVision = 0;
            BeltPosForTeach = 0;
            HasOffsetForTeach = false;
            BeltPosOffsetDisForTeach = 0;
            for (int i = 0;i < 16; i++)
            {
                CaliMat[i] = 0;
            }
            for(int i = 0; i < 8; i++)
            {
                CaliErr[i] = 0;
            }
        }
    }

    /// <summary>
    /// SensorCfg begins at byte 608, the first byte after CaliErr (544 + 8 × 8), so the vision
    /// block's last field and the sensor block are contiguous.
    /// </summary>
    public class M_DetectCfg
    {
        public M_VisionCfg VisionPara;
        public M_SensorCfg SensorPara;
        public M_DetectCfg()
        {
            VisionPara = new M_VisionCfg();
            SensorPara = new M_SensorCfg();
        }
        public unsafe void FromUm(InSideService.DetectCfg* um)
        {
            VisionPara.FromUm((InSideService.VisionCfg*)um);
            SensorPara.FromUm((InSideService.SensorCfg*)((byte*)um + 608));
        }

        public void From(M_DetectCfg data)
        {
            VisionPara.From(data.VisionPara);
            SensorPara.From(data.SensorPara);
        }

        public unsafe void ToUm(InSideService.DetectCfg* um)
        {
            VisionPara.ToUm((InSideService.VisionCfg*)um);
            SensorPara.ToUm((InSideService.SensorCfg*)((byte*)um + 608));
        }
        public void Initialize()
        {
            VisionPara.Initialize();
            SensorPara.Initialize();
        }
    }

}
