/*
 * Converts sensor trigger settings and two calibration poses between managed objects and
 * InSideService structs, using the same FromUm, ToUm, From and Initialize pattern. M_SensorCfg
 * creates its two M_SensorCaliPos instances in its constructor and hands each a pointer at its
 * fixed offset inside the sensor struct.
 */
namespace MelraLia
{
    /// <summary>
    /// Three doubles in bytes 0–23, stored in the order X, Y, A.
    /// </summary>
    public class M_SensorCaliPos
    {
        public double X;
        public double Y;
        public double A;

        public unsafe void FromUm(InSideService.SensorCaliPos* um)
        {
            X = *(double*)um;
            Y = *((double*)um + 1);
            A = *((double*)um + 2);
        }
        public void From(M_SensorCaliPos data)
        {
            X = data.X;
            Y = data.Y;
            A = data.A;
        }

        public unsafe void ToUm(InSideService.SensorCaliPos* um)
        {
            *(double*)um = X;
            *((double*)um + 1) = Y;
            *((double*)um + 2) = A;
        }
        public void Initialize()
        {
            X = 0;
            Y = 0;
            A = 0;
        }
    }

    public class M_SensorCfg
    {
        public short TriggerDiId;
        public short TriggerEdge;
        public short ObjId;
        public double RepRejectDist;
        public M_SensorCaliPos TeachPos;
        public M_SensorCaliPos DetectPos;
        public M_SensorCfg()
        {
            TeachPos = new M_SensorCaliPos();
            DetectPos = new M_SensorCaliPos();
        }
        /// <summary>
        /// The three shorts take bytes 0–5; RepRejectDist is read at double index 1, byte 8.
        /// TeachPos starts at double index 2 (byte 16) and, at three doubles long, ends at byte 39,
        /// so DetectPos begins at index 5 (byte 40).
        /// </summary>
        public unsafe void FromUm(InSideService.SensorCfg* um)
        {
            TriggerDiId = *(short*)um;
            TriggerEdge = *((short*)um + 1);
            ObjId= *((short*)um + 2);
            RepRejectDist= *((double*)um + 1);
            TeachPos.FromUm((InSideService.SensorCaliPos*)((double*)um + 2));
            DetectPos.FromUm((InSideService.SensorCaliPos*)((double*)um + 5));
        }
        public void From(M_SensorCfg data)
        {
            TriggerDiId = data.TriggerDiId;
            TriggerEdge = data.TriggerEdge;
            ObjId = data.ObjId;
            RepRejectDist = data.RepRejectDist;
            TeachPos.From(data.TeachPos);
            DetectPos.From(data.DetectPos);
        }

        /// <summary>
        /// Uses exactly the offsets of FromUm; bytes 6–7 are never written and keep their previous
        /// contents.
        /// </summary>
        public unsafe void ToUm(InSideService.SensorCfg* um)
        {
            *(short*)um = TriggerDiId;
            *((short*)um + 1)= TriggerEdge;
            *((short*)um + 2)= ObjId;
            *((double*)um + 1)= RepRejectDist;
            TeachPos.ToUm((InSideService.SensorCaliPos*)((double*)um + 2));
            DetectPos.ToUm((InSideService.SensorCaliPos*)((double*)um + 5));
        }
        /// <summary>
        /// Zeroes the scalars and resets both poses in place.
        /// </summary>
        public void Initialize()
        {
            TriggerDiId = 0;
            TriggerEdge = 0;
            ObjId = 0;
            RepRejectDist = 0.0;
            TeachPos.Initialize();
            DetectPos.Initialize();
        }
    }
}
