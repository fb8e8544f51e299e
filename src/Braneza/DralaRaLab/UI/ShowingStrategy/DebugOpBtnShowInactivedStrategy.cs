/*
 * Sets the five debug operation buttons for the inactive case: back-to-start, start and step-into
 * are disabled, while stop and exit stay enabled. All five are shown apart from step-into on a
 * virtual controller. Compared with the finish strategy, the only change is that back-to-start is
 * also disabled.
 */
using Braneza.DralaRaLab.UI.Presenter;
using DTO = Braneza.DralaRaLab.DTO;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// 操作按钮[激活]不可用时界面显示控制
    /// </summary>
    public class DebugOpBtnShowInactivedStrategy : UIShowingStrategy
    {
        /// <summary>
        /// ctor
        /// </summary>
        public DebugOpBtnShowInactivedStrategy()
        {
            this.InitShowingStrategy();
        }

        /// <summary>
        /// 初始化显示策略
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
            // Back-to-start keeps its Page control type but is greyed out; it is the one entry
            // whose Enable differs from the finish strategy.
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
            // Stop and exit are the only enabled buttons in this table, so stopping and leaving
            // stay available while the others are locked.
            this.ShowingStrategy.Add("barButtonStop", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStop",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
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
                Enable = true
            });
        }
    }
}
