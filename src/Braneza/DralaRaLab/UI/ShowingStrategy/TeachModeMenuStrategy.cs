/*
 * Builds the ribbon show/enable table for teach mode. Unlike the no-authority strategies, it
 * queries no controller state. The constructor only calls InitShowingStrategy, which enables every
 * listed button; the one condition is that step-into is hidden when
 * RobotController.IsVritualController is true.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    #region 示教模式菜单策略类
    /// <summary>
    /// 示教模式菜单策略类
    /// </summary>
    public class TeachModeMenuStrategy : UIShowingStrategy
    {
        #region  构造函数
        /// <summary>
        /// 示教模式菜单策略类构造函数
        /// </summary>
        public TeachModeMenuStrategy()
        {
            // Fills ShowingStrategy during construction, so the table is complete as soon as the
            // object exists.
            InitShowingStrategy();
        }
        #endregion

        #region 初始化显示策略
        /// <summary>
        /// 初始化显示策略
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
            // Page entries set only Visible: the run page is hidden and the debug page shown.
            // Enable is left unset, so these two take whatever default RibbonControlState gives
            // it, whereas every button entry below sets Enable to true.
            this.ShowingStrategy.Add("ribbonPageRun", new RibbonControlState { PageName = "ribbonPageRun", ControlType = RibbonControlState.RibbonControlType.Page, Visible = false });
            // No ribbonPageSpeed entry is added here, though both no-authority tables add one.
            this.ShowingStrategy.Add("ribbonPageDebug", new RibbonControlState { PageName = "ribbonPageDebug", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true });

            //任务停止到第一行
            this.ShowingStrategy.Add("barButtonTasksBackToStart", new RibbonControlState { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
            //启动
            this.ShowingStrategy.Add("barButtonStart", new RibbonControlState { PageName = "barButtonStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
            //停止
            this.ShowingStrategy.Add("barButtonStop", new RibbonControlState { PageName = "barButtonStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
            //单步调试
            this.ShowingStrategy.Add("barButtonStepInto", new RibbonControlState { PageName = "barButtonStepInto", ControlType = RibbonControlState.RibbonControlType.Item, Visible = !RobotController.IsVritualController, Enable = true });

            //退出
            this.ShowingStrategy.Add("barButtonExit", new RibbonControlState { PageName = "barButtonExit", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });

            //运行启动
            this.ShowingStrategy.Add("barButtonRunStart", new RibbonControlState { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
            //运行停止
            this.ShowingStrategy.Add("barButtonRunStop", new RibbonControlState { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
        }
        #endregion
    }
    #endregion
}
