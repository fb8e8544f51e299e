/*
 * Contract for verifying encoder resolution. The presenter reads and writes two belt points with
 * their encoder counts, the resolution, and the resolution and direction errors, which the docs
 * give as percentages. BeltType is write-only.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IEncoderResolutionVerificationPage : IView
    {
        int BeltType { set; }
        /// <summary>传送带匹配点1坐标</summary>
        double[] Point1 { get; set; }
        /// <summary>编码器计数1</summary>
        long Encoder1 { get; set; }
        /// <summary>传送带匹配点2坐标</summary>
        double[] Point2 { get; set; }
        /// <summary>编码器计数2</summary>
        long Encoder2 { get; set; }
        /// <summary>分辨率</summary>
        double Resolution { get; set; }
        /// <summary>分辨率误差(%)</summary>
        double ResolutionErr { get; set; }
        /// <summary>编码器计数方向误差(%)</summary>
        double MovingDirectionErr { get; set; }
    }
}
