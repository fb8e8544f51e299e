/*
 * Defines three fixed tables of ribbon control states for the debug operation buttons:
 * DebugOpBtnShowRunStrategy, its _HOLD variant and DebugOpBtnShowStopStrategy. Each class fills
 * the ShowingStrategy collection inherited from UIShowingStrategy from its own constructor.
 * Entries are keyed by control name, and each RibbonControlState gives the control type,
 * visibility and enabled flag. All three tables list the same five controls and differ only in
 * which of them are enabled. Step-into visibility is read from RobotController.IsVritualController
 * when each instance is built, so a later change to that flag does not reach instances that
 * already exist.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// Enables only barButtonStop and barButtonExit; start, step-into and back-to-start stay
    /// visible but disabled.
    /// </summary>
    public class DebugOpBtnShowRunStrategy : UIShowingStrategy
    {
        public DebugOpBtnShowRunStrategy()
        {
            // Filling the table in the constructor means it is complete as soon as the object
            // exists. Because InitShowingStrategy is sealed, no subclass can alter the entries
            // added here.
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            base.ShowingStrategy.Add("barButtonTasksBackToStart", new RibbonControlState()
            {
                PageName = "barButtonTasksBackToStart",
                ControlType = RibbonControlState.RibbonControlType.Page,
                Visible = true,
                Enable = false
            });

            base.ShowingStrategy.Add("barButtonStart", new RibbonControlState()
            {
                PageName = "barButtonStart",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = false
            });

            base.ShowingStrategy.Add("barButtonStop", new RibbonControlState()
            {
                PageName = "barButtonStop",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });

            // Visible is the negation of the virtual-controller flag: with a virtual controller
            // the button is hidden whatever Enable says, and otherwise it is shown but disabled.
            base.ShowingStrategy.Add("barButtonStepInto", new RibbonControlState()
            {
                PageName = "barButtonStepInto",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = !RobotController.IsVritualController,
                Enable = false
            });

            base.ShowingStrategy.Add("barButtonExit", new RibbonControlState()
            {
                PageName = "barButtonExit",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
        }
    }

    /// <summary>
    /// Has the same five entries as DebugOpBtnShowRunStrategy except that barButtonStart is
    /// enabled, so start, stop and exit are usable while step-into and back-to-start remain
    /// disabled.
    /// </summary>
    public class DebugOpBtnShowRunStrategy_HOLD : UIShowingStrategy
    {
        public DebugOpBtnShowRunStrategy_HOLD()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            base.ShowingStrategy.Add("barButtonTasksBackToStart", new RibbonControlState()
            {
                PageName = "barButtonTasksBackToStart",
                ControlType = RibbonControlState.RibbonControlType.Page,
                Visible = true,
                Enable = false
            });

            // This is the only entry that differs from the run table: Enable is true here instead
            // of false.
            base.ShowingStrategy.Add("barButtonStart", new RibbonControlState()
            {
                PageName = "barButtonStart",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });

            base.ShowingStrategy.Add("barButtonStop", new RibbonControlState()
            {
                PageName = "barButtonStop",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });

            base.ShowingStrategy.Add("barButtonStepInto", new RibbonControlState()
            {
                PageName = "barButtonStepInto",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = !RobotController.IsVritualController,
                Enable = false
            });

            base.ShowingStrategy.Add("barButtonExit", new RibbonControlState()
            {
                PageName = "barButtonExit",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
        }
    }

    /// <summary>
    /// Every one of the five controls is enabled in this table. Step-into is still hidden on a
    /// virtual controller, because Visible and Enable are set independently.
    /// </summary>
    public class DebugOpBtnShowStopStrategy : UIShowingStrategy
    {
        public DebugOpBtnShowStopStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            // Among the three tables in this file, back-to-start is enabled only here.
            base.ShowingStrategy.Add("barButtonTasksBackToStart", new RibbonControlState()
            {
                PageName = "barButtonTasksBackToStart",
                ControlType = RibbonControlState.RibbonControlType.Page,
                Visible = true,
                Enable = true
            });

            base.ShowingStrategy.Add("barButtonStart", new RibbonControlState()
            {
                PageName = "barButtonStart",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });

            base.ShowingStrategy.Add("barButtonStop", new RibbonControlState()
            {
                PageName = "barButtonStop",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });

            base.ShowingStrategy.Add("barButtonStepInto", new RibbonControlState()
            {
                PageName = "barButtonStepInto",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = !RobotController.IsVritualController,
                Enable = true
            });

            base.ShowingStrategy.Add("barButtonExit", new RibbonControlState()
            {
                PageName = "barButtonExit",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
        }
    }
}
