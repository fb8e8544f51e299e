/*
 * Zero point repair view. It exposes the calibration method and a DevExpress GridView of points,
 * and handles result remark updates and the return to the home page.
 */
using DevExpress.XtraGrid.Views.Grid;

using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{

    public interface IZeroPointRepairView : IParamSettingsChildView, IView
    {
        MZeroPointRepairCalibMethod CalibMethod { get; }
        GridView GridViewPoints { get; }

        void UpdateCalibResultRemark(bool isSuccess);
        void BackZeroRepairHomePage();
    }
}
