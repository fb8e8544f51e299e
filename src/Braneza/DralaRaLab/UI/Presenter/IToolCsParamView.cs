/*
 * Declares a calibration view for a tool number. The presenter fills Cs number and method items
 * and reads the tool number and current calibration point index. It shows or hides columns by
 * field name in three grids, covering load, calibration points and main, and sets calibration and
 * load images. MoveType, LhValue, MhValue, RhValue, IsClickDown, ReadOnly and IsGetPointData are
 * read-write.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IToolCsParamView : IView
    {
        void InitDataShow();

        void SetCsNoItems(string[] items);

        void SetMethodItems(string[] items);

        int Method { get; set; }

        int ToolNo { get; }

        int CurCalibPointIndex { get; }

        void SetGridViewLoadColVisible(string fieldName, bool flag);

        void SetGridViewCalibPointsColVisible(string fieldName, bool flag);

        void SetGridViewMainColVisible(string fieldName, bool flag);

        void SetCalibImage(string imageName);

        void SetLoadImage(string imageName);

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
