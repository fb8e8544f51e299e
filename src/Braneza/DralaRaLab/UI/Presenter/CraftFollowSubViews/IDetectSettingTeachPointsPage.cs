/*
 * Contract for the teach points page. The belt position is a long and the robot teach position an
 * int. OffsetValue is write-only, while IsNoOffSet can be read back.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IDetectSettingTeachPointsPage:IView
    {
        /// <summary>跟踪对象点位置</summary>
        long CurTeachBeltPos { get; set; }
        /// <summary>机械臂示教位置</summary>
        int CurRobotTeachPos { get; set; }
        bool IsNoOffSet { get; set; }
        double OffsetValue { set; }
    }
}
