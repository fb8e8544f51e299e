/*
 * Contract for setting encoder resolution from two belt points and their encoder counts. The
 * direction and filter flags and the resolution are read-write. BeltType can only be pushed in.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IEncoderResolutionSettingPage:IView
    {
        /// <summary>传送带匹配点1坐标</summary>
        double[] Point1 { get; set; }
        /// <summary>编码器计数1</summary>
        long Encoder1 { get; set; }
        /// <summary>传送带匹配点2坐标</summary>
        double[] Point2 { get; set; }
        /// <summary>编码器计数2</summary>
        long Encoder2 { get; set; }
        bool EncoderDir { get; set; }
        bool EncoderFilt { get; set; }
        /// <summary>分辨率</summary>
        double Resolution { get; set; }
        int BeltType { set; }
    }
}
