using MelraLia;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 控制器状态视图
    /// </summary>
    public interface IControllerStatusView : IView
    {
        /// <summary>
        /// Triggers the refresh again.
        /// </summary>
        void Retrigger();

        /// <summary>
        /// 清除浮动面板
        /// </summary>
        /// <param name="tag">底层tab切面板</param>
        void ClearPanel(object tag);
        /// <summary>
        /// 刷新浮动面板数据
        /// </summary>
        /// <param name="tag">底层tab切面板</param>
        /// <param name="info">数据源信息</param>
        void RefreshPanel(object tag, object info);
        void InitControls();
        void InitTreeList();
        /// <summary>
        /// 显示对应浮动面板
        /// </summary>
        /// <param name="tag">底层tab切面板</param>
        void ShowPanel(object tag);

        /// <summary>
        /// 创建文档
        /// </summary>
        /// <param name="document">文档对象</param>
        void AddPanel(object document);

        /// <summary>
        /// 关闭当前视图
        /// </summary>
        void Close();
        /// <summary>
        /// 选中对应的节点
        /// </summary>
        void FocusNode(uint nodeType);

        /// <summary>
        /// 将当前tab 带到前台
        /// </summary>
        void BringToTop();

        /// <summary>
        /// The user mode needed to access the current node.
        /// </summary>
        M_EUSER_MODE CurNodeAccessMode { get; }

        string CurrentSelectPath { get; set; }

        /// <summary>
        /// Directory info for the controller status files.
        /// </summary>
        ControllerStatusDirInfo ControllerStatusDirInfo { get; set; }

        /// <summary>
        /// 弹出提示信息
        /// </summary>
        void PopupTipMessage(string tipMsg);
    }
}
