/*
 * Two sample modes backed by a uint, with CLOSED as 0 and OPEN as 1.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum SampleModeEnum : uint
    {
        CLOSED = 0,
        OPEN = 1,
    }
}
