/*
 * View contract for the tracking accuracy check page. The presenter reads and writes the vision
 * and robot point arrays, both belt positions, the error array, the distance and the vision
 * result. Title, ratio and distance unit text only go into the view.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IAccuracyVerificationPage:IView
    {
        /// <summary>跟踪前点视觉坐标</summary>
        double[] VisionPoint { get; set; }
        /// <summary>跟踪前点机械臂坐标</summary>
        double[] RobotPoint { get; set; }
        /// <summary>相机拍照当前位置</summary>
        long BeltPhotographPos { get; set; }
        /// <summary>机械臂示教当前位置</summary>
        long BeltTeachPos { get; set; }
        /// <summary>精度误差</summary>
        double[] AccuracyErr { get; set; }
        /// <summary>顶部标题信息</summary>
        string TitleInfo { set; }
        /// <summary>显示比例提示</summary>
        string RatioDesc { set; }
        /// <summary>两点距离</summary>
        double Distance { get; set; }
        /// <summary>视觉识别坐标</summary>
        double[] VisionResualt { get; set; }
        /// <summary>两点距离单位</summary>
        string DistanceUnit { set;}

        /// <summary>
        /// ChangeText takes no arguments, so any text it refreshes must come from state the view
        /// already holds.
        /// </summary>
        void ChangeText();
    }
}
