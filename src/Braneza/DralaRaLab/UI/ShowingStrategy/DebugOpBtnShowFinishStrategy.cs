/*
 * Sets the five debug operation buttons for when start has completed. Start and step-into are
 * disabled so neither can be pressed, while back-to-start, stop and exit stay enabled. All five
 * are shown, except step-into on a virtual controller.
 */
using Braneza.DralaRaLab.UI.Presenter;
using DTO = Braneza.DralaRaLab.DTO;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// 操作按钮[开始]显示启动完成时界面显示控制
    /// </summary>
    public class DebugOpBtnShowFinishStrategy : UIShowingStrategy
    {
        /// <summary>
        /// ctor
        /// </summary>
        public DebugOpBtnShowFinishStrategy()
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
                Enable = true
            });
            // Start stays visible but greyed out, and this entry differs from the default strategy
            // only in Enable; stop, below, remains enabled.
            this.ShowingStrategy.Add("barButtonStart", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStart",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = false
            });
            this.ShowingStrategy.Add("barButtonStop", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStop",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
            // Step-into is disabled here whatever the controller. On a virtual controller it is
            // also hidden, since Visible is the negated flag read at construction.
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
