/*
 * Holds a single motor direction integer that starts at 0.
 */
namespace MelraLia
{
    public class M_SCREWDRIVER_FACTORY_SETTING
    {
        public int MotorDir = 0;
    }
}
