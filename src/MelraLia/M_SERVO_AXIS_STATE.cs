/*
 * Holds Module1.zx state items for one axis, each built with its own 12-byte buffer, so no slot is
 * null after construction.
 */
using MMicroSoftDataService;

namespace MelraLia
{
    public class M_SERVO_AXIS_STATE
    {
        public M_SERVOSTATEITEM[] stStateItem;
        public M_SERVO_AXIS_STATE()
        {
            stStateItem = new M_SERVOSTATEITEM[Module1.zx];
            for (int i = 0; i < Module1.zx; i++)
            {
                stStateItem[i] = new M_SERVOSTATEITEM();
            }
        }
        
    }
}
