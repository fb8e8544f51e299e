/*
 * Contract for the camera base settings page. The trigger number, signal type, vision data type,
 * trigger length, repeat removal length, IO hold time and vision coordinate number are all
 * read-write.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IDetectSettingCameraBaseSettingPage:IView
    {
        /// <summary>DI编号</summary>
        int DoNum { get; set; }
        /// <summary>跟踪开始线长度(mm)/开始圆心角(°)（兼容检测开到原1.00）</summary>
        double TrigLength { get; set; }
        /// <summary>触发信号类型</summary>
        int TrigSignalType { get; set; }
        /// <summary>视觉数据类型</summary>
        int VisionDataType { get; set; }
        /// <summary>物体重复剔除长度(mm)/角度（兼容检测开到原1.00）</summary>
        double ObjRepeatRemoveLength { get; set; }
        /// <summary>IO信号保持时间</summary>
        double IOHoldTime { get; set; }
        /// <summary>视觉坐标系编号</summary>
        short VisionCoordNum { get; set; }

        /// <summary>
        /// The docs give TrigLength and ObjRepeatRemoveLength in mm or in degrees depending on the
        /// belt. SetLabelShow receives both the belt type and the detect type.
        /// </summary>
        void SetLabelShow(int beltType,int DetectType);
    }
}
