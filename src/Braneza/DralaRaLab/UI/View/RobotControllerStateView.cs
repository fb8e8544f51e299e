/*
 * Shows a robot controller's connection, enable, alarm, run-mode and emergency-stop state as
 * accordion items, and forwards clicks on those items to a RobotControllerStateViewPresenter. The
 * constructor builds the controls and creates an MVVMContext whose presenter receives this view as
 * its constructor argument. It then subscribes the presenter's handlers to the view's private
 * events and arranges for the context to be disposed with the control. State comes in through
 * Refresh and its per-item methods, which move themselves onto the UI thread. Clicks, load and
 * handle destruction go the other way, through EventTrigger into the presenter.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.ViewInterface;
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotControllerStateView : DevExpress.XtraEditors.XtraUserControl, IRobotControllerStateView
    {
        /// <summary>
        /// Created in InitMvvmContext and disposed with the control; DoDataBind reads the presenter
        /// from it, so it must exist before that call.
        /// </summary>
        private MVVMContext _mvvmContext = null;
        /// <summary>
        /// Built by GetControlList only outside design mode and walked by ViewShowRefresh; the
        /// connection and alarm items have no entry here.
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem;

        public RobotControllerStateView()
        {
            // Must run first, because GetControlList and every Refresh method touch the accordion
            // elements it creates.
            InitializeComponent();
            // Must precede DoDataBind, which would otherwise read the presenter from a null
            // context.
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }


        public void InitMvvmContext()
        {
            // The presenter type is created with this view passed to its constructor.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(RobotControllerStateViewPresenter)
            };
        }

        /// <summary>
        /// 视图相关的数据绑定方法:绑定ViewPresenter中的方法
        /// </summary>
        public void DoDataBind()
        {
            // The presenter learns of clicks, load and destruction only through the subscriptions
            // made below.
            var presenter = _mvvmContext.GetViewModel<RobotControllerStateViewPresenter>();

            // Destruction of the window handle, not Dispose, is what raises ViewDestroyEvent,
            // through OnViewHandleDestroyed.
            this.HandleDestroyed += OnViewHandleDestroyed;

            this.ControllerEnableStateClick += presenter.OnChangeControllerEnableState;
            this.ControllerRunModeClick += presenter.OnChangeControllerRunMode;
            this.ControllerWarningStateClick += presenter.OnChangeControllerWarningState;
            this.ControllerEmergencyStopClick += presenter.OnChangeEmergencyStopState;

            this.ViewLoadEvent += presenter.OnViewLoad;
            this.ViewDestroyEvent += presenter.OnViewDestroyed;

            // In the designer the method stops here, so ListControlItem stays null and no initial
            // refresh happens; the subscriptions above have already been made.
            if (EnvironmentInitializer.IsDesignMode) return;
            GetControlList(presenter.Controller);
            // Applies each strategy once against the presenter's controller; ViewShowRefresh never
            // reads the refreshType value 0.
            ViewShowRefresh(presenter.Controller, 0);
        }

        /// <summary>
        /// 通过连接状态判断所有控件的权限
        /// </summary>
        private void GetControlList(Controller Controller)
        {
            // Replaces any earlier list, so a repeated call does not accumulate entries.
            ListControlItem = new List<ControlItemShowStrategy>();
            ControlItemShowStrategy btn;
            // Enable item: edit user mode, with the CtrlAuthority and RmtManualEnable flags both
            // set to true.
            btn = new ControlItemShowStrategy(enableState, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_EDIT, CtrlAuthority = true, RmtManualEnable = true };
            ListControlItem.Add(btn);
            // Emergency-stop item sets only UserMode in its initializer.
            btn = new ControlItemShowStrategy(emergencyStopState, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_EDIT };
            ListControlItem.Add(btn);
            // Run-mode item sets UserMode and CtrlAuthority but not RmtManualEnable.
            btn = new ControlItemShowStrategy(runMode, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_EDIT, CtrlAuthority = true};
            ListControlItem.Add(btn);
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // refreshType is ignored; each strategy receives the controller and false, in list
            // order: enable, emergency stop, run mode.
            foreach (ControlItemShowStrategy item in ListControlItem)
                item.RefreshShow(controller, false);
        }

        /// <summary>
        /// 视图销毁后释放资源
        /// </summary>
        public void DoAfterDisposed()
        {
            // Setting the field to null after disposal keeps the context from being disposed a
            // second time.
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        //视图持有ViewModel接口引用
        public IPresenter<IView> Presenter { get; private set; }

        #region 更新显示机器人状态
        /// <summary>
        /// Lets each Refresh method call itself again through Control.Invoke with the same state
        /// argument.
        /// </summary>
        private delegate void RefreshDelegate(RobotControllerState controllerState);

        /// <summary>
        /// 更新显示机器人状态
        /// </summary>
        public void Refresh(RobotControllerState controllerState)
        {
            // Invoke blocks the caller until the UI thread has run Refresh with the same state. On
            // that pass InvokeRequired is false, so the per-item methods run directly and do not
            // marshal again.
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshDelegate(this.Refresh), new object[] { controllerState });
            }
            else
            {
                // Each call updates its own element. A null controllerState throws at this first
                // call, before any item has changed.
                this.RefreshConectState(controllerState);
                this.RefreshEnableState(controllerState);
                this.RefreshErrorStop(controllerState);
                this.RefreshRunMode(controllerState);
                this.RefreshEmergency(controllerState);
            }
        }

        /// <summary>
        /// 更新显示机器人连接
        /// </summary>
        public void RefreshConectState(RobotControllerState controllerState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshDelegate(this.RefreshConectState), new object[] { controllerState });
            }
            else
            {
                // When Communication is false, the item shows the offline image; when it is true,
                // the item shows the online image.
                if (!controllerState.Communication)
                {
                    this.conectState.Image = Properties.Resources.Offline;
                    this.conectState.Text = UITools.GTR("断开");
                }
                else
                {
                    this.conectState.Image = Properties.Resources.Online;
                    this.conectState.Text = UITools.GTR("已连接");
                }
            }
        }

        /// <summary>
        /// 更新显示机器人使能
        /// </summary>
        public void RefreshEnableState(RobotControllerState controllerState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshDelegate(this.RefreshEnableState), new object[] { controllerState });
            }
            else
            {
                if (controllerState.Enable)
                {
                    this.enableState.Image = Properties.Resources.StateEnable;
                    this.enableState.Text = UITools.GTR("使能:ON");
                }
                else
                {
                    this.enableState.Image = Properties.Resources.StateDisable;
                    this.enableState.Text = UITools.GTR("使能:OFF");
                }
            }
        }

        /// <summary>
        /// 更新显示机器人故障状态
        /// </summary>
        public void RefreshErrorStop(RobotControllerState controllerState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshDelegate(this.RefreshErrorStop), new object[] { controllerState });
            }
            else
            {
                // ErrorStop is checked first, so when both ErrorStop and Warning are true the
                // alarm image wins. Warning alone shows the warning image, and neither flag shows
                // the normal image. Each branch compares the current Text first, so repeated
                // ErrorStop updates change nothing after the first.
                if (controllerState.ErrorStop)
                {
                    if (warningState.Text != UITools.GTR("状态:报警"))
                    {
                        this.warningState.Image = Properties.Resources.StateErrorStop;
                        this.warningState.Text = UITools.GTR("状态:报警");
                    }
                }
                else if (controllerState.Warning)
                {
                    if (warningState.Text != UITools.GTR("状态:警告"))
                    {
                        this.warningState.Image = Properties.Resources.StateWarning;
                        this.warningState.Text = UITools.GTR("状态:警告");
                    }
                }
                else
                {
                    if (warningState.Text != UITools.GTR("状态:正常"))
                    {
                        this.warningState.Image = Properties.Resources.StateNormal;
                        this.warningState.Text = UITools.GTR("状态:正常");
                    }
                }
            }
        }

        /// <summary>
        /// 更新显示机器人操作模式
        /// </summary>
        public void RefreshRunMode(RobotControllerState controllerState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshDelegate(this.RefreshRunMode), new object[] { controllerState });
            }
            else
            {
                // Only the value 2 counts as automatic; any other RunMode, such as 0, 1 or 3,
                // shows the teach image.
                if (controllerState.RunMode == 2)
                {
                    this.runMode.Image = Properties.Resources.ModeRun;
                    this.runMode.Text = UITools.GTR("模式:自动");
                }
                else
                {
                    this.runMode.Image = Properties.Resources.ModeTeach;
                    this.runMode.Text = UITools.GTR("模式:手动");
                }
            }
        }

        /// <summary>
        /// 更新显示机器人急停状态
        /// </summary>
        public void RefreshEmergency(RobotControllerState controllerState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshDelegate(this.RefreshEmergency), new object[] { controllerState });
            }
            else
            {
                if (controllerState.EmergencyStop)
                {
                    this.emergencyStopState.Image = Properties.Resources.EmergencyStopOn;
                    this.emergencyStopState.Text = UITools.GTR("快速停机:ON");
                }
                else
                {
                    this.emergencyStopState.Image = Properties.Resources.EmergencyStopOff;
                    this.emergencyStopState.Text = UITools.GTR("快速停机:OFF");
                }
            }
        }
        #endregion

        private void OnViewHandleDestroyed(object sender, EventArgs e)
        {
            // Outside design mode, destruction of the window handle raises ViewDestroyEvent, which
            // DoDataBind wired to presenter.OnViewDestroyed.
            if (EnvironmentInitializer.IsDesignMode) return;
            EventTrigger.TriggerEvent(this.ViewDestroyEvent, sender, e);
        }

        #region 视图相关事件回调
        private void enableState_Click(object sender, EventArgs e)
        {
            // Each click handler forwards the element's click, with the element as sender, to the
            // presenter handler subscribed in DoDataBind.
            EventTrigger.TriggerEvent(this.ControllerEnableStateClick, sender, e);
        }

        private void warningState_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(this.ControllerWarningStateClick, sender, e);
        }

        private void runMode_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(this.ControllerRunModeClick, sender, e);
        }

        private void emergencyStopState_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(this.ControllerEmergencyStopClick, sender, e);
        }

        public void RobotControllerStateView_Load(object sender, EventArgs e)
        {
            if (EnvironmentInitializer.IsDesignMode) return;
            // Unlike the click handlers, this passes the view itself as sender to
            // presenter.OnViewLoad.
            EventTrigger.TriggerEvent(this.ViewLoadEvent, this, e);
        }
        #endregion

        #region 视图相关事件定义
        /// <summary>
        /// The events are private, so only code in this class, namely DoDataBind, subscribes to
        /// them.
        /// </summary>
        private event EventHandler ControllerEnableStateClick;
        private event EventHandler ControllerRunModeClick;
        private event EventHandler ControllerWarningStateClick;
        private event EventHandler ControllerEmergencyStopClick;
        private event EventHandler ViewLoadEvent;
        private event EventHandler ViewDestroyEvent;

        /// <summary>
        /// This explicit IView.Name maps straight onto the control's Name, so setting it through
        /// the interface renames the control.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }
        #endregion
    }
}
