/*
 * Mirrors boundary, calibration-height and encoder-point settings between managed classes and
 * InSideService structs reached through a pointer. Each class offers the same four operations:
 * FromUm reads fields out of the struct at fixed offsets, ToUm writes them back at the same
 * offsets, From copies another instance field by field into objects it already holds, and
 * Initialize zeroes every value. Composite classes allocate their nested objects in the
 * constructor and hand each child a pointer moved to that child's byte offset. Every hard-coded
 * offset here must stay in step with the layout of the matching struct.
 */
namespace MelraLia
{
    /// <summary>
    /// Holds six doubles and one sbyte flag; the struct behind um is read as doubles 0–5 (bytes
    /// 0–47) followed by the flag at byte 48.
    /// </summary>
    public class M_OrdinaryBoundaryCfg
    {
        public double WorkUpBoundary;
        public double WorkDownBoundary;
        public double PickDownBoundary;
        public double StopLen;
        public double dWorkUpBoundaryY;
        public double dWorkDownBoundaryY;
        public sbyte i8IsYLimit;

        /// <summary>
        /// Casting um to double* makes each step 8 bytes, so index 4 is byte 32; the flag is read
        /// through an sbyte*, so its offset 48 counts single bytes.
        /// </summary>
        public unsafe void FromUm(InSideService.OrdinaryBoundaryCfg* um)
        {
            WorkUpBoundary = *(double*)um;
            WorkDownBoundary = *((double*)um + 1);
            PickDownBoundary = *((double*)um + 2);
            StopLen = *((double*)um + 3);
            dWorkUpBoundaryY = *((double*)um + 4);
            dWorkDownBoundaryY = *((double*)um + 5);
            i8IsYLimit = *((sbyte*)um + 48);
        }
        /// <summary>
        /// Copies values only; data must be non-null, and no reference to it is kept.
        /// </summary>
        public void From(M_OrdinaryBoundaryCfg data)
        {
            WorkUpBoundary = data.WorkUpBoundary;
            WorkDownBoundary = data.WorkDownBoundary;
            PickDownBoundary = data.PickDownBoundary;
            StopLen = data.StopLen;
            dWorkUpBoundaryY = data.dWorkUpBoundaryY;
            dWorkDownBoundaryY = data.dWorkDownBoundaryY;
            i8IsYLimit = data.i8IsYLimit;
        }
        /// <summary>
        /// Exact mirror of FromUm; an offset changed in one method must change in the other or the
        /// two sides read different bytes.
        /// </summary>
        public unsafe void ToUm(InSideService.OrdinaryBoundaryCfg* um)
        {
            *(double*)um = WorkUpBoundary;
            *((double*)um + 1) = WorkDownBoundary;
            *((double*)um + 2) = PickDownBoundary;
            *((double*)um + 3) = StopLen;
            *((double*)um + 4) = dWorkUpBoundaryY;
            *((double*)um + 5) = dWorkDownBoundaryY;
            *((sbyte*)um + 48) = i8IsYLimit;
        }
        public void Initialize()
        {
            WorkUpBoundary = 0;
            WorkDownBoundary = 0;
            PickDownBoundary = 0;
            StopLen = 0;
            dWorkUpBoundaryY = 0;
            dWorkDownBoundaryY = 0;
            i8IsYLimit = 0;
        }
    }
    /// <summary>
    /// Same pattern as M_OrdinaryBoundaryCfg, with five doubles in bytes 0–39 and the flag at byte
    /// 40.
    /// </summary>
    public class M_ArcBoundaryCfg
    {
        public double dWorkUpBoundary;
        public double dWorkDownBoundary;
        public double dPickDownBoundary;
        public double dStopLen;
        public double dRadius;
        public sbyte i8IsRLimit;

        public unsafe void FromUm(InSideService.ArcBoundaryCfg * um)
        {
            dWorkUpBoundary = *(double*)um;
            dWorkDownBoundary = *((double*)um+1);
            dPickDownBoundary = *((double*)um+2);
            dStopLen = *((double*)um + 3);
            dRadius = *((double*)um + 4);
            // Byte 40 equals double index 5, so the flag sits directly after dRadius.
            i8IsRLimit = *((sbyte*)um + 40);
        }
        public void From(M_ArcBoundaryCfg data)
        {
            dWorkUpBoundary = data.dWorkUpBoundary;
            dWorkDownBoundary = data.dWorkDownBoundary;
            dPickDownBoundary = data.dPickDownBoundary;
            dStopLen = data.dStopLen;
            dRadius = data.dRadius;
            i8IsRLimit = data.i8IsRLimit;
        }
        public unsafe void ToUm(InSideService.ArcBoundaryCfg* um)
        {
            *(double*)um = dWorkUpBoundary;
            *((double*)um + 1) = dWorkDownBoundary;
            *((double*)um + 2) = dPickDownBoundary;
            *((double*)um + 3) = dStopLen;
            *((double*)um + 4) = dRadius;
            *((sbyte*)um + 40) = i8IsRLimit;
        }
        public void Initialize()
        {
            dWorkUpBoundary = 0;
            dWorkDownBoundary = 0;
            dPickDownBoundary = 0;
            dStopLen = 0;
            dRadius = 0;
            i8IsRLimit = 0;
        }
    }
    /// <summary>
    /// A 16-byte pair of doubles; M_TiltBoundaryCfg relies on that size when it steps a
    /// BoundaryPoint* by one element per corner point.
    /// </summary>
    public class M_BoundaryPoint
    {
        public double X;
        public double Y;

        public unsafe void FromUm(InSideService.BoundaryPoint* um)
        {
            X = *(double*)um;
            Y = *((double*)um + 1);
        }
        public void From(M_BoundaryPoint data)
        {
            X = data.X;
            Y = data.Y;
        }

        public unsafe void ToUm(InSideService.BoundaryPoint* um)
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
    public class M_TiltBoundaryCfg
    {
        public M_BoundaryPoint WorkUpBoundaryP1;
        public M_BoundaryPoint WorkUpBoundaryP2;
        public M_BoundaryPoint WorkDownBoundaryP3;
        public M_BoundaryPoint WorkDownBoundaryP4;
        public double PickDownBoundary;
        public double StopLen;
        public sbyte i8IsYLimit;
        /// <summary>
        /// The four points are allocated once here; FromUm, From and Initialize all assume they
        /// exist and write into them in place.
        /// </summary>
        public M_TiltBoundaryCfg()
        {
            WorkUpBoundaryP1 = new M_BoundaryPoint();
            WorkUpBoundaryP2 = new M_BoundaryPoint();
            WorkDownBoundaryP3 = new M_BoundaryPoint();
            WorkDownBoundaryP4 = new M_BoundaryPoint();
        }
        public unsafe void FromUm(InSideService.TiltBoundaryCfg* um)
        {
            // Casting um to BoundaryPoint* makes +1 advance 16 bytes, so the four points fill
            // bytes 0–63, which are doubles 0–7.
            WorkUpBoundaryP1.FromUm((InSideService.BoundaryPoint*)um);
            WorkUpBoundaryP2.FromUm((InSideService.BoundaryPoint*)um + 1);
            WorkDownBoundaryP3.FromUm((InSideService.BoundaryPoint*)um + 2);
            WorkDownBoundaryP4.FromUm((InSideService.BoundaryPoint*)um + 3);
            // Double index 8 is byte 64, the first byte after the fourth point; StopLen follows at
            // byte 72 and the flag at byte 80.
            PickDownBoundary = *((double*)um + 8);
            StopLen = *((double*)um + 9);
            i8IsYLimit = *((sbyte*)um + 80);
        }
        public void From(M_TiltBoundaryCfg data)
        {
            WorkUpBoundaryP1.From(data.WorkUpBoundaryP1);
            WorkUpBoundaryP2.From(data.WorkUpBoundaryP2);
            WorkDownBoundaryP3.From(data.WorkDownBoundaryP3);
            WorkDownBoundaryP4.From(data.WorkDownBoundaryP4);
            PickDownBoundary = data.PickDownBoundary;
            StopLen = data.StopLen;
            i8IsYLimit = data.i8IsYLimit;
        }
        public unsafe void ToUm(InSideService.TiltBoundaryCfg* um)
        {
            WorkUpBoundaryP1.ToUm((InSideService.BoundaryPoint*)um);
            WorkUpBoundaryP2.ToUm((InSideService.BoundaryPoint*)um + 1);
            WorkDownBoundaryP3.ToUm((InSideService.BoundaryPoint*)um + 2);
            WorkDownBoundaryP4.ToUm((InSideService.BoundaryPoint*)um + 3);
            *((double*)um + 8) = PickDownBoundary;
            *((double*)um + 9) = StopLen;
            *((sbyte*)um + 80) = i8IsYLimit;
        }
        public void Initialize()
        {
            WorkUpBoundaryP1.Initialize();
            WorkUpBoundaryP2.Initialize();
            WorkDownBoundaryP3.Initialize();
            WorkDownBoundaryP4.Initialize();
            PickDownBoundary = 0;
            StopLen = 0;
            i8IsYLimit = 0;
        }
    }
    /// <summary>
    /// Aggregates the three boundary variants with an int BoundaryType; every operation here copies
    /// all three blocks and none of them branches on BoundaryType.
    /// </summary>
    public class M_BoundaryCfg
    {
        public int BoundaryType;
        public M_OrdinaryBoundaryCfg OrdinaryBoundaryPara;
        public M_TiltBoundaryCfg TiltBoundaryPara;
        public M_ArcBoundaryCfg arcBoundaryPara;
        public M_BoundaryCfg()
        {
            OrdinaryBoundaryPara = new M_OrdinaryBoundaryCfg();
            TiltBoundaryPara = new M_TiltBoundaryCfg();
            arcBoundaryPara = new M_ArcBoundaryCfg();
        }
        public unsafe void FromUm(InSideService.BoundaryCfg* um)
        {
            // BoundaryType is a 4-byte int at byte 0; the child pointers are built from a byte*,
            // so 8, 64 and 152 count bytes from the struct start.
            BoundaryType = *(int*)um;
            // The ordinary block spans byte 8 to its flag at 8 + 48 = 56, ending before the tilt
            // block at 64.
            OrdinaryBoundaryPara.FromUm((InSideService.OrdinaryBoundaryCfg*)((byte*)um + 8));
            // The tilt block's flag lands at 64 + 80 = 144, before the arc block at 152.
            TiltBoundaryPara.FromUm((InSideService.TiltBoundaryCfg*)((byte*)um + 64));
            arcBoundaryPara.FromUm((InSideService.ArcBoundaryCfg*)((byte*)um + 152));
        }
        public void From(M_BoundaryCfg data)
        {
            BoundaryType = data.BoundaryType;
            OrdinaryBoundaryPara.From(data.OrdinaryBoundaryPara);
            TiltBoundaryPara.From(data.TiltBoundaryPara);
            arcBoundaryPara.From(data.arcBoundaryPara);
        }
        /// <summary>
        /// Writes the header and the three children at the same byte offsets FromUm reads.
        /// </summary>
        public unsafe void ToUm(InSideService.BoundaryCfg* um)
        {
            *(int*)um = BoundaryType;
            OrdinaryBoundaryPara.ToUm((InSideService.OrdinaryBoundaryCfg*)((byte*)um + 8));
            TiltBoundaryPara.ToUm((InSideService.TiltBoundaryCfg*)((byte*)um + 64));
            arcBoundaryPara.ToUm((InSideService.ArcBoundaryCfg*)((byte*)um + 152));
        }
        /// <summary>
        /// Resets values in place without reallocating children, so any references held to
        /// OrdinaryBoundaryPara and the other blocks remain valid.
        /// </summary>
        public void Initialize()
        {
            BoundaryType = 0;
            OrdinaryBoundaryPara.Initialize();
            TiltBoundaryPara.Initialize();
            arcBoundaryPara.Initialize();
        }
    }

    /// <summary>
    /// Sixteen doubles copied one by one through the struct's HightList member; the count 16 is
    /// repeated in the constructor and in every loop, so all must change together.
    /// </summary>
    public class M_ObjectCaliCfg
    {
        public double[] HightList;
        public M_ObjectCaliCfg()
        {
            HightList = new double[16];
        }
        public unsafe void FromUm(InSideService.ObjectCaliCfg* um)
        {
            for (int i = 0; i < 16; i++)
            {
                // Reads through the address of the HightList member, so each element is taken
                // straight from the struct's memory.
                HightList[i] = (&um->HightList)->Items[i];
            }
        }
        public void From(M_ObjectCaliCfg data)
        {
            for (int i = 0; i < 16; i++)
            {
                // Throws IndexOutOfRangeException if either HightList array has been replaced by
                // one shorter than 16.
                HightList[i] = data.HightList[i];
            }
        }
        public unsafe void ToUm(InSideService.ObjectCaliCfg* um)
        {
            for (int i = 0; i < 16; i++)
            {
                (&um->HightList)->Items[i] = HightList[i];
            }
        }
        public void Initialize()
        {
            for (int i = 0; i < 16; i++)
            {
                HightList[i] =0;
            }
        }
    }
    /// <summary>
    /// Three doubles followed by a long; long* and double* both step 8 bytes, so EncoderPos at long
    /// index 3 is byte 24, right after RobotZ.
    /// </summary>
    public class M_EncoderPoint
    {
        public double RobotX;
        public double RobotY;
        public double RobotZ;
        public long EncoderPos;

        public unsafe void FromUm(InSideService.EncoderPoint * um)
        {
            RobotX = *(double*)um;
            RobotY = *((double*)um+1);
            RobotZ = *((double*)um+2);
            EncoderPos= *((long*)um+3);
        }
        public void From(M_EncoderPoint data)
        {
            RobotX = data.RobotX;
            RobotY = data.RobotY;
            RobotZ = data.RobotZ;
            EncoderPos = data.EncoderPos;
        }
        public unsafe void ToUm(InSideService.EncoderPoint* um)
        {
            *(double*)um = RobotX;
            *((double*)um + 1) = RobotY;
            *((double*)um + 2) = RobotZ;
            *((long*)um + 3) = EncoderPos;
        }
        public void Initialize()
        {
            RobotX = 0;
            RobotY = 0;
            RobotZ = 0;
            EncoderPos = 0;
        }
    }

}
