/*
 * Contract for boundaries on a tilted straight belt. It holds three documented corner points, a
 * fourth point array, a threshold value and a stop distance.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface ITiltBoundarySettingForLinePage:IView
    {
        void SetImage(string fileName);
        /// <summary>斜传送带平行四边形的左上角点 坐标</summary>
        double[] Point1 { get; set; }
        /// <summary>斜传送带平行四边形的右上角点 坐标</summary>
        double[] Point2 { get; set; }
        /// <summary>斜传送带平行四边形的左下角点 坐标</summary>
        double[] Point3 { get; set; }
        /// <summary>
        /// Point4 is an array like the three corners, while Point5 is a single double.
        /// </summary>
        double[] Point4 { get; set; }
        /// <summary>跟踪阈值边界长度</summary>
        double Point5 { get; set; }
        /// <summary>跟踪停止长度</summary>
        double StopDist { get; set; }
    }
}
