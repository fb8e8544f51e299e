/*
 * Declares a teach page where robot point doubles and picture paths are write-only. The current
 * index and both button states are read-write.
 */
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISemiNinePointTeachPage : IView
    {
        double[] RobotPoint { set; }

        List<string> PictureFilePathList { set; }

        Int32 CurIndex { get; set; }

        Boolean OneKeyCalibrationBtnState { get; set; }

        Boolean StopCalibrationBtnState { get; set; }
    }
}
