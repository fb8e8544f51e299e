/*
 * Execution states numbered 0 to 5, with STOP as the default zero value.
 */
namespace Braneza.DralaRaLab.BLL.Core
{
    public enum RealRunStat
    {
        STOP = 0x000,
        START_UP = 0x001,
        FORWARD = 0x002,
        BACK = 0x003,
        PAUSE = 0x004,
        BUTT = 0x005
    }
}
