/*
 * A flat set of screw-locking settings: a 20-byte name buffer, a validity flag, and speed, torque,
 * turn-count and timing integers, all starting at 0.
 */
namespace MelraLia
{
    public class M_LOCK_SCREW_SET_PARAMS
    {
        public sbyte[] name = new sbyte[20];
        public int ValidFlag = 0;
        public int SearchSpeed = 0;
        public int SearchTorque = 0;
        public int HighSpeed = 0;
        public int HighTorque = 0;
        public int TarSpeed = 0;
        public int TarTorque = 0;
        public int LockMinCircle = 0;
        public int LockMaxCircle = 0;
        public int SoftStartTime = 0;
        public int SearchTimeOut = 0;
        public int TarTorqueHT = 0;
    }
}
