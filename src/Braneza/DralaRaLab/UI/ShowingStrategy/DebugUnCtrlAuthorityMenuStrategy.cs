/*
 * Builds the ribbon show/enable table for the debug view when the program does not hold control
 * authority. The constructor reads the current authority from the MController singleton. It sets
 * _isStopEnable only when the authority is remote Ethernet or remote IO and the remote IO
 * stop-enable state is 1. It then calls InitShowingStrategy, which adds one RibbonControlState per
 * control name to ShowingStrategy. Both stop buttons copy _isStopEnable, so the field must be
 * settled before that call.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// 立教获取权限时，可调试未控制权限状态
    /// </summary>
    public class DebugUnCtrlAuthorityMenuStrategy : UIShowingStrategy
    {
        /// <summary>
        /// 停止按钮是否可用
        /// </summary>
        private bool _isStopEnable;

        /// <summary>
        /// 不具有控制权限时的策略构造函数
        /// </summary>
        public DebugUnCtrlAuthorityMenuStrategy()
        {
            //判断控制类型
            M_CTL_AUTHORITY authority = MController.GetInstance().GetControlAuthority();
            // Any other authority skips the stop-enable query, leaving _isStopEnable at its
            // default of false.
            if (authority == M_CTL_AUTHORITY.AUTHORITY_RMT_ETHERNET || authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO)
            {
                // Only a state of exactly 1 turns stop on; 0 or any other value keeps it off.
                if (MController.GetInstance().GetRmtIoStopEnableState() == 1)
                {
                    this._isStopEnable = true;
                }
            }

            // Runs last because Enable takes the bool's value when each state is built, so setting
            // _isStopEnable afterwards would not change the table.
            InitShowingStrategy();
        }

        /// <summary>
        /// 初始化显示策略
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
            // The run page is hidden and the debug page shown, yet both are disabled. In this
            // table every entry is disabled except barButtonStop and barButtonRunStop, which
            // follow _isStopEnable, and step-into is hidden on a virtual controller.
            this.ShowingStrategy.Add("ribbonPageRun", new RibbonControlState { PageName = "ribbonPageRun", ControlType = RibbonControlState.RibbonControlType.Page, Visible = false, Enable = false });
            this.ShowingStrategy.Add("ribbonPageDebug", new RibbonControlState { PageName = "ribbonPageDebug", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = false });

            //任务停止到第一行
            this.ShowingStrategy.Add("barButtonTasksBackToStart", new RibbonControlState { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = false });
            //启动
            this.ShowingStrategy.Add("barButtonStart", new RibbonControlState { PageName = "barButtonStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });
            //单步调试
            this.ShowingStrategy.Add("barButtonStepInto", new RibbonControlState { PageName = "barButtonStepInto", ControlType = RibbonControlState.RibbonControlType.Item, Visible = !RobotController.IsVritualController, Enable = false });
            //停止
            this.ShowingStrategy.Add("barButtonStop", new RibbonControlState { PageName = "barButtonStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = _isStopEnable });

            //退出
            this.ShowingStrategy.Add("barButtonExit", new RibbonControlState { PageName = "barButtonExit", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });

            //速度
            this.ShowingStrategy.Add("ribbonPageSpeed", new RibbonControlState { PageName = "ribbonPageSpeed", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = false });

            //运行启动
            this.ShowingStrategy.Add("barButtonRunStart", new RibbonControlState { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });
            //运行停止
            this.ShowingStrategy.Add("barButtonRunStop", new RibbonControlState { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = _isStopEnable });
        }
    }
}
