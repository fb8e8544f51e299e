/*
 * Contract for setting tracking boundaries on a circular belt. SetImage shows a picture from a
 * file name. The presenter reads and writes the four edge values, which the member docs give as
 * central angles.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IBoundarySettingForCirclePage:IView
    {
        void SetImage(string fileName);
        /// <summary>跟踪范围上边界圆心角</summary>
        double UpEdge { get; set; }
        /// <summary>跟踪范围下边界圆心角</summary>
        double DownEdge { get; set; }
        /// <summary>跟踪阈值边界圆心角</summary>
        double AcptEdge { get; set; }
        /// <summary>跟踪停止圆心角</summary>
        double StopLength { get; set; }
    }
}
