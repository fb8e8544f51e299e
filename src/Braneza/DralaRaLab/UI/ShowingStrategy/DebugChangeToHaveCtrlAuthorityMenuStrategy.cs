/*
 * Fills a table of ribbon control states, keyed by control name, for the debug view once control
 * authority is held. The run page is hidden and disabled, and the debug and speed pages are shown
 * and enabled. Every listed button is shown and enabled, except that the step-into button is
 * hidden when the robot controller is virtual. The constructor fills the table, so each new
 * instance carries the full set and reads the virtual-controller flag at that moment.
 */
using Braneza.DralaRaLab.UI.Presenter;
using DTO = Braneza.DralaRaLab.DTO;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// 切换界面到有控制权限时界面显示控制
    /// </summary>
    public class DebugChangeToHaveCtrlAuthorityMenuStrategy : UIShowingStrategy
    {
        /// <summary>
        /// ctor
        /// </summary>
        public DebugChangeToHaveCtrlAuthorityMenuStrategy()
        {
            // Runs the sealed override during construction, so the entries exist as soon as the
            // object does; no other member of this class adds them.
            this.InitShowingStrategy();
        }

        /// <summary>
        /// 初始化显示策略
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
            #region 菜单栏 Ribbon
            // Each key repeats the PageName it maps to, so a lookup by control name yields the
            // state for that same control; keep both strings in step when renaming one.
            this.ShowingStrategy.Add("ribbonPageRun", new DTO.Core.RibbonControlState()
            {
                PageName = "ribbonPageRun",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Page,
                Visible = false,
                Enable = false
            });
            this.ShowingStrategy.Add("ribbonPageDebug", new DTO.Core.RibbonControlState()
            {
                PageName = "ribbonPageDebug",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Page,
                Visible = true,
                Enable = true
            });
            this.ShowingStrategy.Add("ribbonPageSpeed", new DTO.Core.RibbonControlState()
            {
                PageName = "ribbonPageSpeed",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Page,
                Visible = true,
                Enable = true
            });
            #endregion
            #region Debug状态软件操作区
            // The back-to-start button is entered with the Page control type, while the other
            // buttons use Item. Keep that in mind before code that switches on ControlType is
            // changed.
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
            // The flag is read once, when this instance is built. With a virtual controller,
            // Visible becomes false while Enable stays true, so the button is hidden rather than
            // greyed out. A later change to the flag does not reach an existing instance.
            this.ShowingStrategy.Add("barButtonStepInto", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStepInto",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = !RobotController.IsVritualController,
                Enable = true
            });
            this.ShowingStrategy.Add("barButtonStop", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonStop",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
            this.ShowingStrategy.Add("barButtonExit", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonExit",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
            #endregion
            #region Run状态软件操作区
            // The run-mode start and stop buttons are set shown and enabled even though the run
            // page itself is set hidden above.
            this.ShowingStrategy.Add("barButtonRunStart", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonRunStart",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
            this.ShowingStrategy.Add("barButtonRunStop", new DTO.Core.RibbonControlState()
            {
                PageName = "barButtonRunStop",
                ControlType = DTO.Core.RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
            #endregion
        }
    }
}
