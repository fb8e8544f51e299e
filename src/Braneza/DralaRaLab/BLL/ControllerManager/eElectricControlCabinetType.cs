/*
 * Cabinet types start at 1, so the default value 0 names no member.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum eElectricControlCabinetType
    {
        Default = 1,
        MultiAxisServo = 2,
        Vertical20Kg = 3
    }
}
