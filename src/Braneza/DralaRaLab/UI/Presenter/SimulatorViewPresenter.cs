using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.UI.Presenter.ViewInterface;

namespace Braneza.DralaRaLab.UI.Presenter
{

    /// <summary>
    /// 模拟器总览窗口
    /// </summary>
    public class SimulatorViewPresenter : Presenter<ISimulatorView>
    {
        /// <summary>
        /// 初始化 SimulatorViewPresenter 类的新实例
        /// </summary>
        /// <param name="view"></param>
        public SimulatorViewPresenter(ISimulatorView view) : base(view)
        {

        }

        #region 事件处理

        /// <summary>
        /// 窗体获得句柄事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRegisterWndHandle(object sender, WndHandleRegisterEventArgs e)
        {

        }
        #endregion
    }
}
