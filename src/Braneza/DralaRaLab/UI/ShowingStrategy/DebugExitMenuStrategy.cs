/*
 * Sets the start, stop, step-into and back-to-start buttons to shown and enabled for when the
 * debug view is exited, with step-into hidden on a virtual controller. The exit button and the
 * ribbon pages are not listed, unlike in the control-authority strategy.
 */
using Braneza.DralaRaLab.UI.Presenter;
using DTO = Braneza.DralaRaLab.DTO;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// Debug退出界面时界面显示控制
    /// </summary>
    public class DebugExitMenuStrategy : UIShowingStrategy
    {
        /// <summary>
        /// ctor
        /// </summary>
        public DebugExitMenuStrategy()
        {
            this.InitShowingStrategy();
        }

        /// <summary>
        /// 初始化显示策略
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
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
            // Visible is the negated virtual flag, so with a real controller this button is both
            // shown and enabled.
            this.ShowingStrategy.Add("barButtonStepInto", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStepInto",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = !RobotController.IsVritualController,
                Enable = true
            });
            // Back-to-start is typed Item in this table, while the op-button strategies give it
            // Page, so code that switches on ControlType treats the two entries differently.
            this.ShowingStrategy.Add("barButtonTasksBackToStart", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonTasksBackToStart",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
        }
    }
}
