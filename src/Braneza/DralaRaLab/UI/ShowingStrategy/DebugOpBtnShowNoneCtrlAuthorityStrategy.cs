/*
 * Sets the five debug operation buttons for when control authority is not held. Every one of them
 * is shown but disabled, and step-into is also hidden on a virtual controller. It is the
 * counterpart of the default strategy, which lists the same five controls all enabled, and of the
 * control-authority strategy, whose operation area enables them again.
 */
using Braneza.DralaRaLab.UI.Presenter;
using DTO = Braneza.DralaRaLab.DTO;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// 显示界面操作按钮时界面显示控制（没有控制权限）
    /// </summary>
    public class DebugOpBtnShowNoneCtrlAuthorityStrategy : UIShowingStrategy
    {
        /// <summary>
        /// ctor
        /// </summary>
        public DebugOpBtnShowNoneCtrlAuthorityStrategy()
        {
            this.InitShowingStrategy();
        }

        /// <summary>
        /// 初始化显示策略
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
            this.ShowingStrategy.Add("barButtonTasksBackToStart", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonTasksBackToStart",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Page,
                Visible = true,
                Enable = false
            });
            this.ShowingStrategy.Add("barButtonStart", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStart",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = false
            });
            // Unlike in the inactive strategy, stop and exit are disabled too, so no button in
            // this table can be pressed.
            this.ShowingStrategy.Add("barButtonStop", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStop",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = false
            });
            // On a virtual controller Visible is false as well; with a real controller the button
            // is visible but greyed out.
            this.ShowingStrategy.Add("barButtonStepInto", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStepInto",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = !RobotController.IsVritualController,
                Enable = false
            });
            this.ShowingStrategy.Add("barButtonExit", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonExit",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = false
            });
        }
    }
}
