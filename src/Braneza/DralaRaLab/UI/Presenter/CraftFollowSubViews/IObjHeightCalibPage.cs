/*
 * Object height calibration page. The selected object number is read-only and the height is
 * read-write.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IObjHeightCalibPage : IView
    {
        void SetImage(string fileName);

        int CurSeletObjNum { get; }
        double ObjHeight { get; set; }
    }
}
