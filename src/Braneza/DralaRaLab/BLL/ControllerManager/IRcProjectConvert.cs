/*
 * Contract for converting an RcProject from one major.minor version to another, with the result
 * reported as a bool.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public interface IRcProjectConvert
    {
        bool Excute(RcProject project);

        int SrcMajorV { get; }

        int SrcMinorV { get; }

        int DestMajorV { get; }

        int DestMinorV { get; }
    }
}
