/*
 * Nine-point teaching page contract. Camera enable, robot position and picture paths are
 * write-only, while the check index, the save flag and the vision coordinate are read-write.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IManualNinePointTeachPage : IView
    {
        bool CoordCamaraEnable { set; }
        double[] RobotPosition { set; }

        int CheckPointIndex { get; set; }
        List<string> PictureFilePathList { set; }
        bool IsSaveCameraPoint { get; set; }

        double[] VisionCoord { get; set; }
    }
}
