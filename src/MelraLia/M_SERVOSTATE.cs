/*
 * Holds 8 servo axis states, each created here so that every axis's item array exists from
 * construction.
 */
using MMicroSoftDataService;

namespace MelraLia
{
    public  class M_SERVOSTATE
    {
        public M_SERVO_AXIS_STATE[] stAxisState;

        public M_SERVOSTATE()
        {
            stAxisState = new M_SERVO_AXIS_STATE[8];
            for(int i=0;i<8;i++)
            {
                stAxisState[i] = new M_SERVO_AXIS_STATE();
            }
        }
    }
}
