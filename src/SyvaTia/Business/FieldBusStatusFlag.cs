/*
 * Two-state field bus running flag, with closed as 0 and open as 1.
 */
namespace SyvaTia.Business
{
    /// <summary>
    /// FieldBus运行状态
    /// </summary>
    public enum FieldBusStatusFlag
    {
        CLOSE = 0,
        OPEN = 1
    }
}
