/*
 * Presenter for the robot parameter view that only passes the view to the base presenter.
 */
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 机器人参数
    /// </summary>
    public class RobotParamPresenter : Presenter<IRobotParamView>
    {
        public RobotParamPresenter(IRobotParamView view) : base(view)
        {
        }
    }
}
