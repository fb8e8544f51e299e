/*
 * Eight integer screw-locking counters and readings, all starting at 0.
 */
namespace MelraLia
{
    public class M_SCREW_MON
    {
        public int LockScrewCount = 0;
        public int QFCount = 0;
        public int NGCount = 0;
        public int SlippageCount = 0;
        public int FloatLockCount = 0;
        public int LockPeriod = 0;
        public int LockCircle = 0;
        public int EndTorque = 0;
    }
}
