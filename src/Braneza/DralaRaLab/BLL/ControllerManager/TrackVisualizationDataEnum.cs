/*
 * Names six track visualization data fields, numbered 0 to 5 in order.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum TrackVisualizationDataEnum
    {
        IsDraw = 0,
        GroupName = 1,
        ParaName = 2,
        ColorValue =3,
        IsPoint = 4,
        Multiple = 5,
    }
}
