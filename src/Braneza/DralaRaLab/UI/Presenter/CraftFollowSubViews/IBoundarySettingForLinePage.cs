/*
 * Contract for setting tracking boundaries on a straight belt. It has the same members as the
 * circular page, but here the four edge values are documented as lengths.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IBoundarySettingForLinePage : IView
    {
        void SetImage(string fileName);
        /// <summary>跟踪范围上边界长度</summary>
        double UpEdge { get; set; }
        /// <summary>跟踪范围下边界长度</summary>
        double DownEdge { get; set; }
        /// <summary>跟踪阈值边界长度</summary>
        double AcptEdge { get; set; }
        /// <summary>跟踪停止长度</summary>
        double StopLength { get; set; }
    }
}
