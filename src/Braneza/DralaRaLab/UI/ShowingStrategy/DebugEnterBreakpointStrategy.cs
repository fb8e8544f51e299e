/*
 * Lists only the step-into and back-to-start buttons, both enabled, for when debugging halts at a
 * breakpoint; step-into is hidden on a virtual controller.
 */
using Braneza.DralaRaLab.UI.Presenter;
using DTO = Braneza.DralaRaLab.DTO;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// Debug抵达断点时的界面显示控制
    /// </summary>
    public class DebugEnterBreakpointStrategy : UIShowingStrategy
    {
        /// <summary>
        /// ctor
        /// </summary>
        public DebugEnterBreakpointStrategy()
        {
            this.InitShowingStrategy();
        }

        /// <summary>
        /// 初始化显示策略
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
            this.ShowingStrategy.Add("barButtonStepInto", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStepInto",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = !RobotController.IsVritualController,
                Enable = true
            });
            // Unlike in the op-button strategies, back-to-start is typed Item here. The
            // exit-breakpoint strategy lists this same pair with Enable false.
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
