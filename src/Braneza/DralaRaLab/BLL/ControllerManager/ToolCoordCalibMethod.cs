/*
 * Five tool coordinate calibration methods numbered 0 to 4, with Direct as the default value.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum ToolCoordCalibMethod
    {
        Direct = 0,
        ThreePointTcp = 1,
        FivePointTcp = 2,
        ThreePointTcpZx = 3,
        FivePointTcpZx = 4,
    }
}
