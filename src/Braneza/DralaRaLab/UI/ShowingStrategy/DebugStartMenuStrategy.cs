/*
 * Holds three more fixed ribbon state tables for the debug menu, each filled into the inherited
 * ShowingStrategy collection from its constructor. DebugStartMenuStrategy and
 * DebugStopMenuStrategy list only some controls. The first covers stop, step-into, back-to-start
 * and step-over, and the second covers only step-into and back-to-start. Both register
 * back-to-start as an Item rather than a Page. DebugStepIntoMenuStrategy_HOLD lists the same five
 * controls as the operation-button tables. Step-into visibility again depends on
 * RobotController.IsVritualController at construction time.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// Leaves only barButtonStop enabled; step-into, back-to-start and step-over are disabled, and
    /// start and exit have no entry in this table at all.
    /// </summary>
    public class DebugStartMenuStrategy : UIShowingStrategy
    {
        public DebugStartMenuStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            base.ShowingStrategy.Add("barButtonStop", new RibbonControlState()
            {
                PageName = "barButtonStop",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });

            // The control is hidden on a virtual controller and is disabled either way.
            base.ShowingStrategy.Add("barButtonStepInto", new RibbonControlState()
            {
                PageName = "barButtonStepInto",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = !RobotController.IsVritualController,
                Enable = false
            });

            base.ShowingStrategy.Add("barButtonTasksBackToStart", new RibbonControlState()
            {
                PageName = "barButtonTasksBackToStart",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = false
            });

            // No other strategy class here lists barButtonStepOver; it is kept visible but
            // disabled.
            base.ShowingStrategy.Add("barButtonStepOver", new RibbonControlState()
            {
                PageName = "barButtonStepOver",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = false
            });
        }
    }

    /// <summary>
    /// Matches DebugOpBtnShowRunStrategy except that step-into is enabled, so stop, step-into and
    /// exit are usable while start and back-to-start are disabled.
    /// </summary>
    public class DebugStepIntoMenuStrategy_HOLD : UIShowingStrategy
    {
        public DebugStepIntoMenuStrategy_HOLD()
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

    /// <summary>
    /// Contains only two entries, and both are enabled: step-into, which is still hidden on a
    /// virtual controller, and back-to-start.
    /// </summary>
    public class DebugStopMenuStrategy : UIShowingStrategy
    {
        public DebugStopMenuStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            base.ShowingStrategy.Add("barButtonStepInto", new RibbonControlState()
            {
                PageName = "barButtonStepInto",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = !RobotController.IsVritualController,
                Enable = true
            });

            base.ShowingStrategy.Add("barButtonTasksBackToStart", new RibbonControlState()
            {
                PageName = "barButtonTasksBackToStart",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });
        }
    }
}
