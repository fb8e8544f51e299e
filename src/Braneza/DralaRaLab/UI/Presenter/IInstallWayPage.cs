/*
 * Page contract that carries a CameraStyle, an image path and an axis count. The image path is
 * write-only, so the page cannot report it back.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IInstallWayPage : IView
    {
        /// <summary>
        /// 传给桌面的相机安装方式
        /// </summary>
        CameraStyle CameraStyle { get; set; }

        /// <summary>
        /// 机械手图片路径
        /// </summary>
        string ImagePath { set; }

        int AxisCount { get; set; }
    }
}
