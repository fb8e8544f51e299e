/*
 * Three user coordinate calibration methods numbered 0 to 2, with Direct as the default.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum UserCoordCalibMethod
    {
        Direct = 0,
        ThreePoint = 1,
        RotationMethod = 2,
    }
}
