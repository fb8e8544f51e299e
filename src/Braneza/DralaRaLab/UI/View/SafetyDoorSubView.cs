/*
 * Shows and edits two settings, a safety door state (close or open) and a stop method (stop or
 * pause), each as a pair of radio buttons with a label for the current value. Logic lives in a
 * presenter: DataBind stores it, wires the load, confirm, state-query and timer callbacks to it,
 * and its lookup dictionaries supply the label text. DataBind must run before either state
 * property is set. A 200 ms timer started in the constructor forwards every tick to TimerAct.
 * Choosing Close hides the stop-method panel and any other choice shows it.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 安全门设置子视图
    /// </summary>
    public partial class SafetyDoorSubView : UserControl
    {
        /// <summary>
        /// 安全门界面控制器
        /// </summary>
        private SafetyDoorPresenter _presenter;

        /// <summary>
        /// 安全门设置子视图时会触发的事件
        /// </summary>
        public event EventHandler SubViewLoadEvent;

        /// <summary>
        /// 确认选择事件
        /// </summary>
        public System.Action ConfirmSelectEvent;
        /// <summary>
        /// 获取已勾选的状态
        /// </summary>
        public System.Action GetStateAct;
        /// <summary>
        /// 定时器
        /// </summary>
        public System.Action TimerAct;

        /// <summary>
        /// 安全门模块构造函数
        /// </summary>
        public SafetyDoorSubView()
        {
            // InitializeComponent must run first, because the next call styles btnConfirm, which
            // it creates.
            InitializeComponent();
            SetButtonAppearance(this.btnConfirm);

            // The timer starts here, before DataBind can have assigned TimerAct, so the first
            // ticks may pass an unassigned delegate to EventTrigger.
            InitTime();

            // IsConfirm starts true, and btnConfirm_Click sets it true again; nothing in this
            // class sets it false.
            IsConfirm = true;
        }

        /// <summary>
        /// 运行状态
        /// </summary>
        public string OperateState
        {
            get
            {
                // The getter always returns an empty string, so text written through the setter
                // cannot be read back here.
                return "";
            }
            set
            {
                this.labelOperateState.Text = value;
            }
        }

        /// <summary>
        /// 是否点击了确认按钮
        /// </summary>
        public bool IsConfirm
        {
            get; set;
        }

        /// <summary>
        /// 已选中的安全门状态
        /// </summary>
        public SafetyDoorState SafetyDoorChecked
        {
            get
            {
                // Both buttons sit in inoTableLayoutPanel1, so WinForms lets at most one be
                // checked; Default is returned when neither is.
                if (this.radioButtonClose.Checked)
                {
                    return SafetyDoorState.Close;
                }
                else if (this.radioButtonOpen.Checked)
                {
                    return SafetyDoorState.Open;
                }
                else return SafetyDoorState.Default;
            }
            set
            {
                // Values other than Close and Open, such as Default, check no button and keep the
                // current selection, but the label below is still rewritten.
                switch (value)
                {
                    case SafetyDoorState.Close:
                        // Setting Checked raises CheckedChanged, so this also runs
                        // SafetyDoorRadioSelect and toggles the stop-method panel.
                        this.radioButtonClose.Checked = true;
                        // The Tag changes from the designer's string to the enum's int;
                        // SafetyDoorRadioSelect reads either form through Convert.ToInt32.
                        this.radioButtonClose.Tag = (int)value;
                        break;

                    case SafetyDoorState.Open:
                        this.radioButtonOpen.Checked = true;
                        this.radioButtonOpen.Tag = (int)value;
                        break;
                }
                // This is a reverse lookup that takes the first dictionary key whose value equals
                // the state; if none matches, the Key of the default pair is used. It needs
                // _presenter, so DataBind must run first.
                this.labelSafetyState.Text = _presenter.SafetyDoorStateDic.FirstOrDefault(t => t.Value == value).Key;

            }
        }

        /// <summary>
        /// 已选中的停机方式
        /// </summary>
        public StopMachineState StopMachineChecked
        {
            get
            {
                if (this.radioButtonStop.Checked)
                {
                    return StopMachineState.Stop;
                }
                else if (this.radioButtonPause.Checked)
                {
                    return StopMachineState.Pause;
                }
                else return StopMachineState.Default;
            }
            set
            {
                switch (value)
                {
                    case StopMachineState.Stop:
                        this.radioButtonStop.Checked = true;
                        this.radioButtonStop.Tag = (int)value;
                        break;

                    case StopMachineState.Pause:
                        this.radioButtonPause.Checked = true;
                        this.radioButtonPause.Tag = (int)value;
                        break;
                }
                // The same reverse lookup as for the safety door. Setting Checked above raises
                // StopMachineMethodRadioChange, whose body is empty.
                this.labelStopMachineState.Text = _presenter.StopMachineStateDic.FirstOrDefault(t => t.Value == value).Key;
            }
        }
        /// <summary>
        /// Applies a vertical white-to-grey gradient for the normal state and a darker one for the
        /// pressed state; AllowFocus false keeps the button from taking keyboard focus.
        /// </summary>
        private void SetButtonAppearance(SimpleButton button)
        {
            // 设置按钮的常规颜色
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            // 设置按下状态的颜色
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            button.AllowFocus = false;
        }

        /// <summary>
        /// 控制器未连接时页面设置
        /// </summary>
        /// <param name="controller"></param>
        public void SetFrame(Controller controller)
        {
            // Only the disconnected case changes the view; nothing here shows the panel again,
            // which happens only when SafetyDoorRadioSelect handles a button whose Tag is not
            // Close.
            if (!controller.IsConnected())
            {
                this.panelStopMachineMehtod.Visible = false;
                this.labelSafetyState.Text = "";
                this.labelStopMachineState.Text = "";
            }
        }

        /// <summary>
        /// 安全门数据
        /// </summary>
        /// <param name="presenter"></param>
        public void DataBind(SafetyDoorPresenter presenter)
        {
            // ConfirmSelectEvent and SubViewLoadEvent are subscribed with +=, so a second DataBind
            // call adds the presenter handlers twice, while GetStateAct and TimerAct are replaced.
            _presenter = presenter;
            ConfirmSelectEvent += presenter.OnConfirmSelect;
            SubViewLoadEvent += new EventHandler(presenter.OnSubViewLoad);
            GetStateAct = presenter.OnGetState;
            TimerAct = presenter.OnTimer;
        }

        /// <summary>
        /// 安全门确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The flag is set before the confirm event is raised, so the presenter's handler
            // already sees it as true.
            this.IsConfirm = true;
            EventTrigger.TriggerEvent(ConfirmSelectEvent, null, null);
        }

        /// <summary>
        /// 选中的安全门状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SafetyDoorRadioSelect(object sender, EventArgs e)
        {
            RadioButton radioBtn = sender as RadioButton;
            if (radioBtn == null) return;
            // The handler runs for both the button being checked and the one being unchecked, and
            // decides only by the sender's Tag, not by its Checked value.
            if (Convert.ToInt32(radioBtn.Tag) == (int)SafetyDoorState.Close)
            {
                this.panelStopMachineMehtod.Visible = false;
            }
            else
            {
                this.panelStopMachineMehtod.Visible = true;
            }
        }

        /// <summary>
        /// 选中的停机方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopMachineMethodRadioChange(object sender, EventArgs e)
        {
        }

        #region 检查状态
        /// <summary>
        /// 获取已勾选的状态
        /// </summary>
        public void GetSelectState()
        {
            // Runs whatever DataBind assigned to GetStateAct, through EventTrigger, with null
            // sender and arguments.
            EventTrigger.TriggerEvent(GetStateAct, null, null);
        }
        #endregion

        #region 定时器刷新数据
        /// <summary>
        /// 初始化timer
        /// </summary>
        private void InitTime()
        {
            // With System.Windows.Forms imported, this is the WinForms timer, so Tick runs on the
            // UI thread. The Disposed handler holds the only reference to the timer and disposes
            // it together with the control.
            Timer timer = new Timer();
            {
                this.Disposed += (s, e) => timer.Dispose();
                // 200 ms gives five presenter refreshes per second.
                timer.Interval = 200; // 设置Timer的Tick间隔时间为200毫秒
                timer.Tick += timer_Tick; // 创建Timer的Tick事件处理程序
                timer.Start(); // 启动Timer
            }
        }

        /// <summary>
        /// 定时器时间处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Forwards each tick to TimerAct, which DataBind sets to the presenter's OnTimer.
            EventTrigger.TriggerEvent(TimerAct, null, null);
        }
        #endregion

        private void SafetyDoorSubView_Load(object sender, EventArgs e)
        {
            // The presenter's OnSubViewLoad runs on Load only if DataBind was called before the
            // control loaded.
            EventTrigger.TriggerEvent(SubViewLoadEvent, null, null);
        }
    }
}
