namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public partial class Controller
    {
        /// <summary>
        /// 是否可切换工具/工件/负载: not while the program runs (自动运行时不允许操作); showTips logs the
        /// refusal.
        /// </summary>
        public bool ConfirmCanChangeToolOrUser(bool showTips = true)
        {
            return ConfirmIsRunning(false, showTips);
        }
    }
}
