/*
 * Builds the ribbon state table for ReappearModeMenuStrategy from its constructor. The run page is
 * shown and the debug page is hidden. Among the run buttons, only barButtonRunStart is enabled,
 * while pause and continue are visible but disabled.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    public class ReappearModeMenuStrategy : UIShowingStrategy
    {
        public ReappearModeMenuStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            // The two page entries set only Visible; their Enable is left at whatever
            // RibbonControlState initializes it to.
            base.ShowingStrategy.Add("ribbonPageRun", new RibbonControlState()
            {
                PageName = "ribbonPageRun",
                ControlType = RibbonControlState.RibbonControlType.Page,
                Visible = true
            });

            base.ShowingStrategy.Add("ribbonPageDebug", new RibbonControlState()
            {
                PageName = "ribbonPageDebug",
                ControlType = RibbonControlState.RibbonControlType.Page,
                Visible = false
            });

            // Pause and continue begin disabled, which leaves start as the single enabled run
            // action in this table.
            base.ShowingStrategy.Add("barButtonRunPause", new RibbonControlState()
            {
                PageName = "barButtonRunPause",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = false
            });

            base.ShowingStrategy.Add("barButtonRunStart", new RibbonControlState()
            {
                PageName = "barButtonRunStart",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = true
            });

            base.ShowingStrategy.Add("barButtonRunContinue", new RibbonControlState()
            {
                PageName = "barButtonRunContinue",
                ControlType = RibbonControlState.RibbonControlType.Item,
                Visible = true,
                Enable = false
            });
        }
    }
}
