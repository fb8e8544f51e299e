/*
 * A flat set of screw-unlocking settings: a 20-byte name buffer, a validity flag and five
 * integers, all starting at 0.
 */
namespace MelraLia
{
    public class M_UNLOCK_SCREW_SET_PARAMS
    {
        public sbyte[] name = new sbyte[20];
        public int ValidFlag = 0;
        public int UnLockSearchSpeed = 0;
        public int UnLockSearchTorque = 0;
        public int ScrewToothPitch = 0;
        public int UnLockCircle = 0;
        public int UnLockWaitTime = 0;
    }
}
