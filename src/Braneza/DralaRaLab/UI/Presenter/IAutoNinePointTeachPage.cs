/*
 * Contract for a nine-point teaching page. Several members are write-only, so the presenter can
 * push robot points and picture paths into the page but cannot read them back.
 */
using System.Collections.Generic;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IAutoNinePointTeachPage : IView
    {
        double CentrlDistance { get; set; }

        double[] RobotPoint { set; }

        M_JPos CenterPosInfo { get; set; }

        bool IsCentrlPointDefined { get; set; }

        bool OneKeyCalibrationBtnState { get; set; }
        bool StopCalibrationBtnState { get; set; }

        List<string> PictureFilePathList { set; }
    }
}
