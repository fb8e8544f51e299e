namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 消息框服务
    /// </summary>
    public interface IMessageBoxService:IService
    {
        /// <summary>
        /// 显示Modal的消息框
        /// </summary>
        /// <param name="msg">错误信息</param>
        void ShowModal(string msg);

        /// <summary>
        /// 是否要退出
        /// </summary>
        /// <param name="info">信息内容</param>
        /// <param name="title">标题</param>
        /// <returns>是否退出</returns>
        bool ShowYesNoModal(string info,string title);
    }
}
