/*
 * Contract for the combined camera and sensor detection page. The presenter reads and writes the
 * sensor DI and camera DO settings, the trigger types, the distances and the IO hold time.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IDetectSettingCameraAndSensorPage : IView
    {
        /// <summary>传感器DI编号</summary>
        int SensorDINo { get; set; }
        /// <summary>传感器触发方式</summary>
        int SensorTriggerType { get; set; }
        /// <summary>传感器物体剔除距离</summary>
        double SensorRepRejectDist { get; set; }
        /// <summary>视觉控制器DO编号</summary>
        int CameraDONo { get; set; }
        /// <summary>视觉拍照类型</summary>
        int CameraDataType { get; set; }
        /// <summary>传感器延迟距离/视觉数据采样距离</summary>
        double CameraDelayDist { get; set; }
        /// <summary>视觉重检测距离</summary>
        double CameraRepDetectDist { get; set; }
        //触发方式
        int CameraTriggerType { get; set; }
        /// <summary>检测输出IO保持时间(ms)</summary>
        double IOHoldTime { get; set; }
        /// <summary>
        /// BeltType has no getter, so the presenter can push a belt type in but never read it back.
        /// </summary>
        int BeltType { set; }
        /// <summary>
        /// By its parameter names, SetImage takes one file for a line picture and one for a circle
        /// picture. ShowImage is given a belt type separately from the write-only BeltType
        /// property.
        /// </summary>
        void SetImage(string lineFileName, string circleFileName);
        void ShowImage(int beltType);
    }
}
