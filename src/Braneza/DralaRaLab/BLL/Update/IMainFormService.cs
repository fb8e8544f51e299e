namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// 升级窗体显示服务
    /// </summary>
    /// <remarks></remarks>
    public interface IMainFormService
    {
        /// <summary>
        /// 更新切换按钮描述
        /// </summary>
        void UpdatePageSwitchButton();
        /// <summary>
        /// 弹出等待窗体确认服务
        /// </summary>
        void PopupMessageForm(string caption = "");
        /// <summary>
        /// 更新等待窗体标题服务
        /// </summary>
        void UpdateCaption(string caption);
        /// <summary>
        /// 关闭等待窗体服务
        /// </summary>
        void ClsoeMessageForm();
    }
}
