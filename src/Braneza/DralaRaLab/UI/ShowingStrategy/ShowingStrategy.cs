/*
 * Builds fixed tables that say, for each named ribbon page or button, whether it is shown and
 * whether it can be used, with one table per run-mode situation. Each class derives from
 * UIShowingStrategy, and its constructor calls InitShowingStrategy, which adds RibbonControlState
 * entries to the inherited ShowingStrategy collection. Each entry's key is the same string stored
 * in its PageName. Most tables are constant, but the first reads
 * RobotController.IsVritualController and the no-authority table queries MController, so those two
 * reflect controller state only at construction time. The run-operation tables all cover the same
 * three buttons, all visible, and differ only in their Enable values.
 */
namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    using Braneza.DralaRaLab.BLL.Core;
    using Braneza.DralaRaLab.DTO.Core;
    using Braneza.DralaRaLab.UI.Presenter;
    using MelraLia;

    /// <summary>
    /// 运行模式已切换为获得控制权显示策略
    /// </summary>
    public class RunChangeToHaveCtrlAuthorityMenuStrategy : UIShowingStrategy
    {
        /// <summary>
        /// Construction fills the table at once, so a new instance holds its complete state without
        /// any further call.
        /// </summary>
        public RunChangeToHaveCtrlAuthorityMenuStrategy()
        {
            InitShowingStrategy();
        }

        /// <summary>
        /// The override is sealed, so subclasses cannot replace the table that the constructor
        /// fills. The keys here are distinct, and each key repeats its PageName, so a lookup by key
        /// and the stored name agree.
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
            // Pages come first: Run and Speed are shown and usable, while Debug is both hidden and
            // disabled, so its actions are out of reach in this situation.
            ShowingStrategy.Add("ribbonPageRun",
                new RibbonControlState() { PageName = "ribbonPageRun", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = true });

            ShowingStrategy.Add("ribbonPageDebug",
                new RibbonControlState() { PageName = "ribbonPageDebug", ControlType = RibbonControlState.RibbonControlType.Page, Visible = false, Enable = false });

            ShowingStrategy.Add("ribbonPageSpeed",
                new RibbonControlState() { PageName = "ribbonPageSpeed", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = true });

            ShowingStrategy.Add("barButtonTasksBackToStart",
                new RibbonControlState() { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = true });

            ShowingStrategy.Add("barButtonRunStart",
                new RibbonControlState() { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
            ShowingStrategy.Add("barButtonRunStop",
                new RibbonControlState() { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });

            ShowingStrategy.Add("barButtonStart",
               new RibbonControlState() { PageName = "barButtonStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });

            // Step-into is shown only when RobotController.IsVritualController is false, and it
            // stays enabled either way, so on a virtual controller the button is hidden rather
            // than greyed. The flag is read once, when the table is built.
            ShowingStrategy.Add("barButtonStepInto",
                new RibbonControlState() { PageName = "barButtonStepInto", ControlType = RibbonControlState.RibbonControlType.Item, Visible = !RobotController.IsVritualController, Enable = true });

            ShowingStrategy.Add("barButtonStop",
                new RibbonControlState() { PageName = "barButtonStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });

            ShowingStrategy.Add("barButtonExit",
                new RibbonControlState() { PageName = "barButtonExit", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });

        }
    }

    /// <summary>
    /// 运行模式菜单策略
    /// </summary>
    public class RunOpBtnShowNoneCtrlAuthorityStrategy : UIShowingStrategy
    {
        /// <summary>
        /// Holds the result of the authority check. It must be set before InitShowingStrategy runs,
        /// because the Stop entry copies its value at that moment.
        /// </summary>
        private bool _isStopEnable = false;
        public RunOpBtnShowNoneCtrlAuthorityStrategy()
        {
            M_CTL_AUTHORITY ctlAuthority = MController.GetInstance().GetControlAuthority();
            // Stop can only be enabled when authority is none or remote I/O auto. For any other
            // authority value the field stays false, and Stop is disabled here.
            if(ctlAuthority == M_CTL_AUTHORITY.AUTHORITY_CTL_NULL || ctlAuthority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO)
            {
                // Both conditions must hold to enable Stop. For example, authority
                // AUTHORITY_RMT_IO_AUTO with a state of 1 enables it. Authority AUTHORITY_CTL_NULL
                // with a state of 0, or with any value other than 1, leaves it false.
                if(MController.GetInstance().GetRmtIoStopEnableState() == 1) //远程IO停止有效时
                {
                    _isStopEnable = true;
                }
            }

            // This call comes last on purpose: moved above the check, it would build the Stop
            // entry from the default false.
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            // Back-to-start and Run Start are disabled in this table whatever the authority is;
            // only Stop depends on the controller query.
            ShowingStrategy.Add("barButtonTasksBackToStart", //工程回到起点
                new RibbonControlState() { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = false });

            ShowingStrategy.Add("barButtonRunStart",  //运行启动
                new RibbonControlState() { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });

            ShowingStrategy.Add("barButtonRunStop",  //运行停止
                new RibbonControlState() { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = _isStopEnable });
        }
    }


    /// <summary>
    /// 运行模式已失效策略
    /// </summary>
    public class RunOpBtnShowInactivedStrategy : UIShowingStrategy
    {
        /// <summary>
        /// Inactive state: only Stop remains enabled, while Back-to-start and Run Start stay
        /// visible but greyed.
        /// </summary>
        public RunOpBtnShowInactivedStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            ShowingStrategy.Add("barButtonTasksBackToStart", //工程回到起点
                new RibbonControlState() { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = false });

            ShowingStrategy.Add("barButtonRunStart",  //运行启动
                new RibbonControlState() { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });

            ShowingStrategy.Add("barButtonRunStop",  //运行停止
                new RibbonControlState() { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
        }
    }

    /// <summary>
    /// 运行模式未同步策略
    /// </summary>
    public class RunOpBtnShowUnsyncStrategy : UIShowingStrategy
    {
        /// <summary>
        /// Unsynchronised state: same Enable values as the inactive table, with Stop as the only
        /// usable button.
        /// </summary>
        public RunOpBtnShowUnsyncStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            ShowingStrategy.Add("barButtonTasksBackToStart", //工程回到起点
                new RibbonControlState() { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = false });

            ShowingStrategy.Add("barButtonRunStart",  //运行启动
                new RibbonControlState() { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });

            ShowingStrategy.Add("barButtonRunStop",  //运行停止
                new RibbonControlState() { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
        }
    }

    /// <summary>
    /// 运行模式为完成状态策略
    /// </summary>
    public class RunOpBtnShowFinishStrategy : UIShowingStrategy
    {
        /// <summary>
        /// Finished state: the project can be sent back to its start or stopped, but Run Start is
        /// disabled in this table.
        /// </summary>
        public RunOpBtnShowFinishStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            ShowingStrategy.Add("barButtonTasksBackToStart", //工程回到起点
                new RibbonControlState() { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = true });

            ShowingStrategy.Add("barButtonRunStart",  //运行启动
                new RibbonControlState() { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });

            ShowingStrategy.Add("barButtonRunStop",  //运行停止
                new RibbonControlState() { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
        }
    }

    /// <summary>
    /// 运行模式为暂停状态策略
    /// </summary>
    public class RunOpBtnShowStopStrategy : UIShowingStrategy
    {
        /// <summary>
        /// Paused state: all three buttons are enabled, so the run can be started again, stopped,
        /// or returned to its start.
        /// </summary>
        public RunOpBtnShowStopStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            ShowingStrategy.Add("barButtonTasksBackToStart", //工程回到起点
                new RibbonControlState() { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = true });

            ShowingStrategy.Add("barButtonRunStart",  //运行启动
                new RibbonControlState() { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });

            ShowingStrategy.Add("barButtonRunStop",  //运行停止
                new RibbonControlState() { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
        }
    }

    /// <summary>
    /// 运行模式为运行状态策略
    /// </summary>
    public class RunOpBtnShowRunStrategy : UIShowingStrategy
    {
        /// <summary>
        /// Running state: only Stop is enabled, so starting again or returning to the start is
        /// blocked while this table applies.
        /// </summary>
        public RunOpBtnShowRunStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            ShowingStrategy.Add("barButtonTasksBackToStart", //工程回到起点
                new RibbonControlState() { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = false });

            ShowingStrategy.Add("barButtonRunStart",  //运行启动
                new RibbonControlState() { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });

            ShowingStrategy.Add("barButtonRunStop",  //运行停止
                new RibbonControlState() { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
        }
    }

    /// <summary>
    /// 运行模式默认策略
    /// </summary>
    public class RunOpBtnShowDefaultStrategy : UIShowingStrategy
    {
        /// <summary>
        /// Default state: all three buttons are enabled, giving the same Enable values as the
        /// paused table.
        /// </summary>
        public RunOpBtnShowDefaultStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            ShowingStrategy.Add("barButtonTasksBackToStart", //工程回到起点
                new RibbonControlState() { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Page, Visible = true, Enable = true });

            ShowingStrategy.Add("barButtonRunStart",  //运行启动
                new RibbonControlState() { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });

            ShowingStrategy.Add("barButtonRunStop",  //运行停止
                new RibbonControlState() { PageName = "barButtonRunStop", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
        }
    }

    /// <summary>
    /// 启动菜单策略
    /// </summary>
    public class RunStartMenuStrategy : UIShowingStrategy
    {
        /// <summary>
        /// Covers only Run Start and Back-to-start, both disabled. There is no Stop entry here, so
        /// this table sets nothing for Stop.
        /// </summary>
        public RunStartMenuStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            ShowingStrategy.Add("barButtonRunStart",
                new RibbonControlState() { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });

            ShowingStrategy.Add("barButtonTasksBackToStart",
                new RibbonControlState() { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = false });

        }
    }

    /// <summary>
    /// 停止菜单策略
    /// </summary>
    public class RunStopMenuStrategy : UIShowingStrategy
    {
        /// <summary>
        /// Counterpart of the start-menu table with the same two keys, but with both entries
        /// enabled. Again there is no Stop entry.
        /// </summary>
        public RunStopMenuStrategy()
        {
            InitShowingStrategy();
        }

        protected sealed override void InitShowingStrategy()
        {
            ShowingStrategy.Add("barButtonRunStart",
                new RibbonControlState() { PageName = "barButtonRunStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });

            ShowingStrategy.Add("barButtonTasksBackToStart",
                new RibbonControlState() { PageName = "barButtonTasksBackToStart", ControlType = RibbonControlState.RibbonControlType.Item, Visible = true, Enable = true });
        }
    }
}
