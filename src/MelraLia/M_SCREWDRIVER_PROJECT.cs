/*
 * Groups a 64-byte file name buffer with 16 locking and 16 unlocking parameter slots. Those slots
 * start null, and ScrewdriverFacSetting stays null until it is assigned.
 */
namespace MelraLia
{
    public class M_SCREWDRIVER_PROJECT
    {
        public sbyte[] ProFileName = new sbyte[64];
        public M_SCREWDRIVER_FACTORY_SETTING ScrewdriverFacSetting;
        public M_LOCK_SCREW_SET_PARAMS[] LockScrewSetParms;
        public M_UNLOCK_SCREW_SET_PARAMS[] UnLockScrewSetParms;

        public M_SCREWDRIVER_PROJECT()
        {
            LockScrewSetParms = new M_LOCK_SCREW_SET_PARAMS[16];
            UnLockScrewSetParms = new M_UNLOCK_SCREW_SET_PARAMS[16];
        }
    }
}
