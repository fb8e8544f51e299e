/*
 * Gives the default state of the five debug operation buttons: back-to-start, start, stop,
 * step-into and exit. All are shown and enabled, except that step-into is hidden on a virtual
 * controller. It matches the operation-area entries of the control-authority strategy but leaves
 * out the ribbon pages and the run buttons. The finish, inactive and no-authority strategies list
 * the same five buttons with some of them disabled.
 */
using Braneza.DralaRaLab.UI.Presenter;
using DTO = Braneza.DralaRaLab.DTO;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// 显示界面操作按钮时界面显示控制
    /// </summary>
    public class DebugOpBtnShowDefaultStrategy : UIShowingStrategy
    {
        /// <summary>
        /// ctor
        /// </summary>
        public DebugOpBtnShowDefaultStrategy()
        {
            this.InitShowingStrategy();
        }

        /// <summary>
        /// 初始化显示策略
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
            // Back-to-start is typed Page here, as in the other op-button strategies, while the
            // breakpoint and exit-menu strategies type it Item.
            this.ShowingStrategy.Add("barButtonTasksBackToStart", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonTasksBackToStart",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Page,
                Visible = true,
                Enable = true
            });
            this.ShowingStrategy.Add("barButtonStart", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStart",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
            this.ShowingStrategy.Add("barButtonStop", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStop",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
            // With IsVritualController true, this gives Visible false and Enable true; the flag is
            // read once, when the instance is built.
            this.ShowingStrategy.Add("barButtonStepInto", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStepInto",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = !RobotController.IsVritualController,
                Enable = true
            });
            this.ShowingStrategy.Add("barButtonExit", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonExit",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
        }
    }
}
