/*
 * Declares a calibration view that fills Cs number and method items and reads the current
 * calibration point index. It shows or hides calibration point columns by field name and sets a
 * calibration image. MoveType, LhValue, MhValue, RhValue, IsClickDown, ReadOnly and IsGetPointData
 * are read-write.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IUserCsParamView : IView
    {
        void InitViewShow();

        void SetCsNoItems(string[] items);

        void SetMethodItems(string[] items);

        int Method { get; set; }

        int CurCalibPointIndex { get; }

        void SetCalibImage(string imageName);

        void SetGridViewCalibPointsColVisible(string fieldName, bool flag);

        MoveType MoveType { get; set; }

        double LhValue { get; set; }

        double MhValue { get; set; }

        double RhValue { get; set; }

        bool IsClickDown { get; set; }

        bool ReadOnly { get; set; }

        void CloseEditors();

        bool IsGetPointData { get; set; }
    }
}
