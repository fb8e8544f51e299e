/*
 * Builds the ribbon show/enable table for the run view when the program does not hold control
 * authority. As in the debug variant, the constructor reads the control authority from
 * MController. It enables stopping only for remote Ethernet or remote IO authority whose remote IO
 * stop-enable state is 1. InitShowingStrategy then fills ShowingStrategy keyed by control name.
 * The stop buttons copy _isStopEnable, so the constructor sets that field first.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    #region 系统未控制权限状态菜单策略类
    /// <summary>
    /// 系统未控制权限状态菜单策略类
    /// </summary>
    public class RunUnCtrlAuthorityMenuStrategy : UIShowingStrategy
    {
        /// <summary>
        /// 停止按钮是否可用
        /// </summary>
        private bool _isStopEnable;

        /// <summary>
        /// 未控制权限下菜单策略类构造函数
        /// </summary>
        public RunUnCtrlAuthorityMenuStrategy()
        {
            //判断控制类型
            M_CTL_AUTHORITY authority = MController.GetInstance().GetControlAuthority();
            // Local or any other authority leaves _isStopEnable false, so neither stop button can
            // be used.
            if (authority==M_CTL_AUTHORITY.AUTHORITY_RMT_ETHERNET || authority== M_CTL_AUTHORITY.AUTHORITY_RMT_IO)
            {
                // Compared against exactly 1; for example, a state of 0 keeps both stop buttons
                // disabled.
                if (MController.GetInstance().GetRmtIoStopEnableState() == 1)
                {
                    this._isStopEnable = true;
                }
            }

            // Must follow the authority check, because each stop entry copies _isStopEnable when
            // it is added.
            InitShowingStrategy();
        }

        /// <summary>
        /// 初始化显示策略
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
            // The run speed group and speed page stay visible but disabled. This table adds no
            // entries for ribbonPageRun or ribbonPageDebug, and apart from the two stop buttons
            // every entry here is disabled.
            this.ShowingStrategy.Add("ribbonPageRunSpeed", new RibbonControlState { PageName = "ribbonPageRunSpeed", ControlType = RibbonControlState.RibbonControlType.Group, Visible = true, Enable = false });
            this.ShowingStrategy.Add("ribbonPageSpeed", new RibbonControlState { PageName = "ribbonPageSpeed", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = false });

            //任务停止到第一行
            this.ShowingStrategy.Add("barButtonTasksBackToStart", new RibbonControlState { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = false });

            //运行启动
            this.ShowingStrategy.Add("barButtonRunStart", new RibbonControlState { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });
            //运行停止
            this.ShowingStrategy.Add("barButtonRunStop", new RibbonControlState { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = _isStopEnable });

            //启动
            this.ShowingStrategy.Add("barButtonStart", new RibbonControlState { PageName = "barButtonStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });
            //停止
            this.ShowingStrategy.Add("barButtonStop", new RibbonControlState { PageName = "barButtonStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = _isStopEnable });
            //单步调试
            this.ShowingStrategy.Add("barButtonStepInto", new RibbonControlState { PageName = "barButtonStepInto", ControlType = RibbonControlState.RibbonControlType.Item, Visible = !RobotController.IsVritualController, Enable = false });

            //退出
            this.ShowingStrategy.Add("barButtonExit", new RibbonControlState { PageName = "barButtonExit", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });
        }
    }
    #endregion
}
