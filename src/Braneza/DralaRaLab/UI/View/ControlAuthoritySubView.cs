/*
 * Presents a set of control-authority option buttons, shows a start-speed field for three remote
 * authorities, and passes load and confirm actions to a presenter through two public event fields.
 * The DocumentInfo constructor first builds an MVVM context and gets the presenter from it. It
 * then subscribes the presenter to both events and runs the load handler itself. That handler
 * hides options based on a fieldbus read and the controller version, then raises ViewLoadEvent.
 * The field radio holds the selection: clicks and the CtrlAuthoritySelected setter both assign it,
 * and the getter maps its Text back through CtrlAuthority.CtrlAuthorityDict. _isInitFinished keeps
 * the remote-I/O-manual warning from showing for selections made before loading finishes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using DralaRa.Business;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Operator panel for picking which source holds control authority over the robot. It shows a
    /// start-speed field only for sources that need one, and hides options the controller's
    /// firmware or fieldbus setup does not support.
    /// </summary>
    public class ControlAuthoritySubView : DevExpress.XtraEditors.XtraUserControl, IControlAuthorityView
    {
        /// <summary>
        /// Raised with null sender and args by the change button's click handler. It reaches the
        /// presenter only after DataBind has subscribed OnConfirmChange.
        /// </summary>
        public EventHandler ConfirmChangeEvent;

        /// <summary>
        /// Raised at the end of the load handler, while _isInitFinished is still false.
        /// </summary>
        public EventHandler ViewLoadEvent;

        /// <summary>
        /// Set by GetPresenter and then again by DataBind. It stays null on the parameterless
        /// constructor path unless DataBind is called.
        /// </summary>
        private ControlAuthorityPresenter _presenter;
        /// <summary>
        /// Created by InitMvvmContext and disposed by the Disposed handler that DoAfterDisposed
        /// adds.
        /// </summary>
        private MVVMContext _mvvmContext;

        /// <summary>
        /// Read by the load handler to query the fieldbus configuration, and copied to the
        /// presenter in the DocumentInfo constructor.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 该值可以阻止由于软件InitializeComponet内部对Checked的设置导致的单选按钮改变，
        /// 只有在窗体初始化设置完毕，才能让某个单选按钮Checked=true.该属性只能写
        /// </summary>
        private bool _isInitFinished;

        /// <summary>
        /// Used as the minimum ReleaseNum when the version is 4.24, as in the check in the load
        /// handler.
        /// </summary>
        private const int VIRSION_25 = 2;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ControlAuthoritySubView()
        {
            // Builds the same default controls as the DocumentInfo constructor. It creates no
            // presenter, subscribes no events, leaves the change button hidden and does not run
            // the load handler.
            InitializeComponent();
            // The speed label and field stay hidden until a click selects remote I/O, remote I/O
            // auto or remote Modbus.
            labelStartSpeed.Visible = false;

            editSpeed.Visible = false;
            // The default of 30 falls inside the 1 to 100 range the edit mask accepts.
            editSpeed.Text = "30";
            SetSimpleButtonAppearance(btnChangeCtrlAuthority);
            // With no load handler on this path, the first click sets the flag, so only later
            // clicks can show the manual-mode warning.
            _isInitFinished = false;//!
        }

        //获取所在窗体的Text属性
        public string ParenFormCaption
        {
            get
            {
                // Null when the control is not hosted in a form.
                return ParentForm == null ? null : ParentForm.Text;
            }
        }

        /// <summary>
        /// param must not be null, because param.Tag is read below.
        /// </summary>
        public ControlAuthoritySubView(DocumentInfo param)
        {
            InitializeComponent();

            // The MVVM context has to exist before GetPresenter. It passes this view to the
            // presenter constructor.
            InitMvvmContext();
            GetPresenter();

            // Controller is null when Tag is not a Controller. The load handler then skips the
            // Modbus check.
            Controller = param.Tag as Controller;
            // The presenter gets the same Controller reference, including null.
            _presenter.Controller = Controller;
            // The events must be wired to the presenter before the load handler runs below.
            // Otherwise its ViewLoadEvent reaches no subscriber.
            DataBind(_presenter);

            labelStartSpeed.Visible = false;

            editSpeed.Visible = false;
            editSpeed.Text = "30";
            SetSimpleButtonAppearance(btnChangeCtrlAuthority);
            // The designer hides this button. Only this constructor makes it visible.
            btnChangeCtrlAuthority.Visible = true;
            // The load handler called at the end of this constructor sets the flag back to true
            // when it finishes.
            _isInitFinished = false;//!

            // Only this constructor registers disposal of the MVVM context.
            DoAfterDisposed();

            // The load handler is called directly instead of waiting for the Load event, so the
            // visibility rules and the presenter's load step run during construction.
            ControlAuthoritySubView_Load(null, null);
        }

        private void GetPresenter()
        {
            // Requires _mvvmContext to be set first. If it is null, this line throws
            // NullReferenceException.
            _presenter = _mvvmContext.GetViewModel<ControlAuthorityPresenter>();
        }

        /// <summary>
        /// Returns null when neither GetPresenter nor DataBind has assigned the presenter.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return _presenter; }
        }

        /// <summary>
        /// Only configures the context; no presenter exists until GetViewModel is called.
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ControlAuthorityPresenter),
            };
        }

        public void DoDataBind()
        {
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        /// <summary>
        /// Each call adds another Disposed handler.
        /// </summary>
        public void DoAfterDisposed()
        {
            // The MVVM context is disposed with the control. Setting it to null makes a second
            // Disposed call harmless.
            Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 统一设置按键样式
        /// </summary>
        /// <param name="button">要设置的按键</param>
        private void SetSimpleButtonAppearance(SimpleButton button)
        {
            // Normal state: a vertical gradient from white to light grey with blue text. The Use*
            // options must be true for these colours to take effect.
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            // Pressed state uses a darker gradient, border and text than the normal state.
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            // Focus is disabled as well, so clicking never draws a focus frame.
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;//设置点击按钮时不会显示虚线框
            button.AllowFocus = false;
        }

        /// <summary>
        /// 数据绑定视图与Presenter
        /// </summary>
        /// <param name="presenter">数据绑定对象</param>
        public void DataBind(ControlAuthorityPresenter presenter)
        {
            // Replaces any presenter already held, including the one from GetPresenter.
            _presenter = presenter;
            // Each DataBind call adds another subscription. Binding twice makes each event reach
            // the presenter twice.
            ConfirmChangeEvent += presenter.OnConfirmChange;
            ViewLoadEvent += presenter.OnViewLoad;
        }

        /// <summary>
        /// 显示等待框
        /// </summary>
        /// <param name="caption">标题</param>
        /// <param name="description">描述</param>
        public void ShowFrameWaiting(string caption, string description)
        {
            // Without a splash manager this does nothing.
            if (splashScreenMgr == null) return;

            // An existing wait form is reused and only its texts change.
            if (!splashScreenMgr.IsSplashFormVisible)
                splashScreenMgr.ShowWaitForm();

            // Caption and description are set on every call, whether the wait form was just opened
            // or already showing.
            splashScreenMgr.SetWaitFormCaption(caption);
            splashScreenMgr.SetWaitFormDescription(description);
        }

        /// <summary>
        /// 关闭等待框
        /// </summary>
        public void CloseFrameWaiting()
        {
            // Does nothing when there is no splash manager or no wait form is showing.
            if (splashScreenMgr != null && splashScreenMgr.IsSplashFormVisible)
            {
                this.splashScreenMgr.CloseWaitForm();
                // Blocks until the wait form has closed. Code after CloseFrameWaiting therefore
                // never overlaps it.
                this.splashScreenMgr.WaitForSplashFormClose();
            }
        }

        public void CloseView()
        {
            // When the control has no parent form, nothing is closed.
            var form = ParentForm;
            if (ParentForm != null)
            {
                form.Close();
            }
        }

        /// <summary>
        /// 单选按钮点击事件处理
        /// </summary>
        private void OnRadioCliked(object sender, EventArgs e)
        {
            // Every Click subscription in InitializeComponent is on one of the six option buttons.
            // If sender is not a RadioButton, radio becomes null and reading radio.Text throws. A
            // Text that is not a key in CtrlAuthorityDict throws KeyNotFoundException.
            radio = sender as RadioButton;
            // The setter then re-checks the button and reassigns the same radio, so clicked and
            // programmatic selections share one path.
            CtrlAuthoritySelected = CtrlAuthority.CtrlAuthorityDict[radio.Text];

            //当选择的控制权要求输入速度比例时，为ture
            if (CtrlAuthoritySelected == MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_IO || CtrlAuthoritySelected == MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO ||
                 CtrlAuthoritySelected == MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_MODBUS)
            {
                // These are the three authorities whose branch here shows the start-speed field.
                // SpeedValue is read from that field.
                labelStartSpeed.Visible = true;
                editSpeed.Visible = true;
            }
            else
            {
                // All other authorities hide the field, including teach pad, Ethernet client and
                // InoRobShop.
                labelStartSpeed.Visible = false;
                editSpeed.Visible = false;
            }

            //当选择的控制权为远程IO单元,手动模式时，提示
            if (_isInitFinished && CtrlAuthoritySelected == MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO)
            {
                // The message is modal, so the flag below is set only after the user closes it.
                MessageBox.Show(UITools.GTR("此控制权下，在手动模式下远程急停指令将失效！"));
            }
            // The flag is also set to true at the end of the load handler, so clicks after a load
            // show the remote-I/O-manual warning.
            _isInitFinished = true;
        }

        /// <summary>
        /// 当前选择的控制权
        /// </summary>
        public MelraLia.M_CTL_AUTHORITY CtrlAuthoritySelected
        {
            get
            {
                // Looks up the authority by the checked button's display text. radio must already
                // be set by a click or by the setter, and its Text must be a key in
                // CtrlAuthorityDict.
                return CtrlAuthority.CtrlAuthorityDict[radio.Text];
            }
            set
            {
                // A value not listed here leaves radio and every Checked state as they were.
                switch (value)
                {

                    // AUTHORITY_CTL_NULL reuses the InoRobShop button but does not check it. Only the
                    // tracked radio changes.
                    case MelraLia.M_CTL_AUTHORITY.AUTHORITY_CTL_NULL:
                        // After this, the getter returns the dictionary entry for the InoRobShop
                        // button's text. That is AUTHORITY_CTL_NULL only if the dictionary maps
                        // that text to it.
                        radio = radioInoRobShop;
                        break;

                    case MelraLia.M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP:
                        // Assigning Checked does not raise Click, so OnRadioCliked does not run.
                        // The speed field keeps the visibility set by the last click.
                        radioInoRobShop.Checked = true;
                        radio = radioInoRobShop;
                        break;

                    case MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_ETHERNET:
                        radioRemoteNetDevClient.Checked = true;
                        radio = radioRemoteNetDevClient;
                        break;

                    case MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_IO:
                        radioRemoteIO.Checked = true;
                        radio = radioRemoteIO;
                        break;

                    case MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO:
                        radioRemoteIOAuto.Checked = true;
                        radio = radioRemoteIOAuto;
                        break;

                    case MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_MODBUS:
                        radioRemoteModbus.Checked = true;
                        radio = radioRemoteModbus;
                        break;

                    // The teach-pad authority is shown on radioPcPlatform. A round trip through
                    // the getter returns AUTHORITY_TEACHPAD only if the dictionary maps that
                    // button's text to it.
                    case MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD:
                        radioPcPlatform.Checked = true;
                        radio = radioPcPlatform;
                        break;
                }
            }
        }

        /// <summary>
        /// 当前选择的速度
        /// </summary>
        public int SpeedValue
        {
            get
            {
                // The mask on editSpeed allows only 1 to 100. Empty text makes Convert.ToInt32
                // throw FormatException.
                return Convert.ToInt32(editSpeed.Text);
            }
            set
            {
                // Writes the decimal text of value, which the getter later parses with
                // Convert.ToInt32.
                editSpeed.Text = Convert.ToString(value);
            }
        }

        /// <summary>
        /// 当前控制权的字符串
        /// </summary>
        public string CtrlAuthorityNameCurrent
        {
            set
            {
                // Write-only. The label shows its designer text until this is assigned.
                labelCurrent.Text = value;
            }
        }

        private void btnChangeCtrlAuthority_Click(object sender, EventArgs e)
        {
            // Raises the confirm event with null sender and args. The presenter reads the
            // selection and speed through the view properties.
            EventTrigger.TriggerEvent(ConfirmChangeEvent, null, null);
        }

        /// <summary>
        /// 视图加载事件处理函数
        /// </summary>
        public void ControlAuthoritySubView_Load(object sender, EventArgs e)
        {
            // Reset so the selection restored during load does not trigger the manual-mode
            // warning.
            _isInitFinished = false;

            // InoRobShop is hidden on every load. The setter can still point radio at it for
            // M_CA_INOROB_SHOP and M_CA_IRS_HMI.
            radioInoRobShop.Visible = false;

            //Modbus存在且为Param寻址时才显示
            if (Controller != null)
            {
                // ReadParam fills cfg through the ref parameter, and the Modbus visibility below
                // is read from it. Controller.RobotCollect.CurrentRobot must be non-null here.
                FieldBusSwitchCfgIo cfg = new FieldBusSwitchCfgIo();
                bool result = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref cfg, false);
                // Modbus is offered only when the fieldbus config reports ModbusAddrType 0. This
                // check is skipped when no Controller is attached.
                radioRemoteModbus.Visible = cfg.ModbusParaConfig.ModbusAddrType == 0;
            }

            //当前控制器的版本>=4.24.2时才显示
            int Inova_8168_MajorVer = 0;
            int Inova_8168_MinorVer = 0;
            int ReleaseNum = 0;
            // Fills the three numbers by ref from the MController singleton. If the call returns 0
            // and leaves them at their starting 0, the test below sees 0.0.0 (0 > 4 is false) and
            // hides the option.
            var sdk = MelraLia.MController.GetInstance().GetRcVersionNum(ref Inova_8168_MajorVer, ref Inova_8168_MinorVer, ref ReleaseNum);
            // Worked example: firmware 4.24.2 or 4.25.0 shows the option, and 4.24.1 hides it. A
            // nonzero sdk return also shows it, whatever version numbers came back.
            if (sdk != 0 || Inova_8168_MajorVer > 4
                || (Inova_8168_MajorVer == 4 && (Inova_8168_MinorVer > 24 || (Inova_8168_MinorVer == 24 && ReleaseNum >= VIRSION_25))))
            {
                // Visibility is recomputed on every load, so a version or SDK result that changes
                // between loads flips it.
                radioRemoteIOAuto.Visible = true;
            }
            else
            {
                radioRemoteIOAuto.Visible = false;
            }

            ////产生一个“视图加载完毕事件”
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);

            // Set only after ViewLoadEvent returns, so anything the presenter does while handling
            // that event still runs with the flag false.
            _isInitFinished = true;
        }

        #region 设计器生成

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose raises the Disposed event, which runs the handler added by
            // DoAfterDisposed and disposes the MVVM context.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splashScreenMgr = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FrameWaiting), true, true, typeof(System.Windows.Forms.UserControl));
            this.radioPcPlatform = new InoRadioButton();
            this.groupControl = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.radioInoRobShop = new InoRadioButton();
            this.radioRemoteModbus = new InoRadioButton();
            this.radioRemoteIOAuto = new InoRadioButton();
            this.radioRemoteNetDevClient = new InoRadioButton();
            this.radioRemoteIO = new InoRadioButton();
            this.labelControl1 = new InoLabelControl();
            this.labelCurrent = new InoLabelControl();
            this.labelStartSpeed = new InoLabelControl();
            this.editSpeed = new InoTextEdit();
            this.btnChangeCtrlAuthority = new InoSimpleButton();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editSpeed.Properties)).BeginInit();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splashScreenMgr
            // 
            this.splashScreenMgr.ClosingDelay = 500;
            // 
            // radioPcPlatform
            // 
            this.radioPcPlatform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioPcPlatform.AutoSize = true;
            this.radioPcPlatform.Location = new System.Drawing.Point(5, 5);
            this.radioPcPlatform.Margin = new System.Windows.Forms.Padding(5);
            this.radioPcPlatform.Name = "radioPcPlatform";
            this.radioPcPlatform.Size = new System.Drawing.Size(95, 18);
            this.radioPcPlatform.TabIndex = 0;
            this.radioPcPlatform.TabStop = true;
            this.radioPcPlatform.Text = UITools.GTR("DralaRaLab");
            this.radioPcPlatform.UseVisualStyleBackColor = true;
            this.radioPcPlatform.Click += new System.EventHandler(this.OnRadioCliked);
            // 
            // groupControl
            // 
            this.groupControl.AutoSize = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl, 2);
            this.groupControl.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl.Location = new System.Drawing.Point(5, 29);
            this.groupControl.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl.Name = "groupControl";
            this.groupControl.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl.Size = new System.Drawing.Size(252, 201);
            this.groupControl.TabIndex = 1;
            this.groupControl.Text = UITools.GTR("控制权切换");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.radioInoRobShop, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.radioRemoteModbus, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.radioPcPlatform, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.radioRemoteIOAuto, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.radioRemoteNetDevClient, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.radioRemoteIO, 0, 2);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 7;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(238, 168);
            this.inoTableLayoutPanel1.TabIndex = 7;
            // 
            // radioInoRobShop
            // 
            this.radioInoRobShop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioInoRobShop.AutoSize = true;
            this.radioInoRobShop.Location = new System.Drawing.Point(5, 145);
            this.radioInoRobShop.Margin = new System.Windows.Forms.Padding(5);
            this.radioInoRobShop.Name = "radioInoRobShop";
            this.radioInoRobShop.Size = new System.Drawing.Size(92, 18);
            this.radioInoRobShop.TabIndex = 1;
            this.radioInoRobShop.TabStop = true;
            this.radioInoRobShop.Text = UITools.GTR("InoRobShop");
            this.radioInoRobShop.UseVisualStyleBackColor = true;
            this.radioInoRobShop.Click += new System.EventHandler(this.OnRadioCliked);
            // 
            // radioRemoteModbus
            // 
            this.radioRemoteModbus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioRemoteModbus.AutoSize = true;
            this.radioRemoteModbus.Location = new System.Drawing.Point(5, 117);
            this.radioRemoteModbus.Margin = new System.Windows.Forms.Padding(5);
            this.radioRemoteModbus.Name = "radioRemoteModbus";
            this.radioRemoteModbus.Size = new System.Drawing.Size(115, 18);
            this.radioRemoteModbus.TabIndex = 4;
            this.radioRemoteModbus.TabStop = true;
            this.radioRemoteModbus.Text = UITools.GTR("远程Modbus单元");
            this.radioRemoteModbus.UseVisualStyleBackColor = true;
            this.radioRemoteModbus.Click += new System.EventHandler(this.OnRadioCliked);
            // 
            // radioRemoteIOAuto
            // 
            this.radioRemoteIOAuto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioRemoteIOAuto.AutoSize = true;
            this.radioRemoteIOAuto.Location = new System.Drawing.Point(5, 89);
            this.radioRemoteIOAuto.Margin = new System.Windows.Forms.Padding(5);
            this.radioRemoteIOAuto.Name = "radioRemoteIOAuto";
            this.radioRemoteIOAuto.Size = new System.Drawing.Size(192, 18);
            this.radioRemoteIOAuto.TabIndex = 3;
            this.radioRemoteIOAuto.TabStop = true;
            this.radioRemoteIOAuto.Text = UITools.GTR("远程I/O单元(仅自动模式下生效)");
            this.radioRemoteIOAuto.UseVisualStyleBackColor = true;
            this.radioRemoteIOAuto.Click += new System.EventHandler(this.OnRadioCliked);
            // 
            // radioRemoteNetDevClient
            // 
            this.radioRemoteNetDevClient.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioRemoteNetDevClient.AutoSize = true;
            this.radioRemoteNetDevClient.Location = new System.Drawing.Point(5, 33);
            this.radioRemoteNetDevClient.Margin = new System.Windows.Forms.Padding(5);
            this.radioRemoteNetDevClient.Name = "radioRemoteNetDevClient";
            this.radioRemoteNetDevClient.Size = new System.Drawing.Size(121, 18);
            this.radioRemoteNetDevClient.TabIndex = 2;
            this.radioRemoteNetDevClient.TabStop = true;
            this.radioRemoteNetDevClient.Text = UITools.GTR("远程以太网客户端");
            this.radioRemoteNetDevClient.UseVisualStyleBackColor = true;
            this.radioRemoteNetDevClient.Click += new System.EventHandler(this.OnRadioCliked);
            // 
            // radioRemoteIO
            // 
            this.radioRemoteIO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioRemoteIO.AutoSize = true;
            this.radioRemoteIO.Location = new System.Drawing.Point(5, 61);
            this.radioRemoteIO.Margin = new System.Windows.Forms.Padding(5);
            this.radioRemoteIO.Name = "radioRemoteIO";
            this.radioRemoteIO.Size = new System.Drawing.Size(228, 18);
            this.radioRemoteIO.TabIndex = 3;
            this.radioRemoteIO.TabStop = true;
            this.radioRemoteIO.Text = UITools.GTR("远程I/O单元(自动与手动模式下均生效)");
            this.radioRemoteIO.UseVisualStyleBackColor = true;
            this.radioRemoteIO.Click += new System.EventHandler(this.OnRadioCliked);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = UITools.GTR("当前:");
            // 
            // labelCurrent
            // 
            this.labelCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrent.Location = new System.Drawing.Point(63, 5);
            this.labelCurrent.Margin = new System.Windows.Forms.Padding(5);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(24, 14);
            this.labelCurrent.TabIndex = 3;
            this.labelCurrent.Text = UITools.GTR("未知");
            // 
            // labelStartSpeed
            // 
            this.labelStartSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStartSpeed.Location = new System.Drawing.Point(5, 243);
            this.labelStartSpeed.Margin = new System.Windows.Forms.Padding(5);
            this.labelStartSpeed.Name = "labelStartSpeed";
            this.labelStartSpeed.Size = new System.Drawing.Size(48, 14);
            this.labelStartSpeed.TabIndex = 4;
            this.labelStartSpeed.Text = UITools.GTR("启动速度");
            // 
            // editSpeed
            // 
            this.editSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editSpeed.Location = new System.Drawing.Point(63, 240);
            this.editSpeed.Margin = new System.Windows.Forms.Padding(5);
            this.editSpeed.MinimumSize = new System.Drawing.Size(70, 20);
            this.editSpeed.Name = "editSpeed";
            this.editSpeed.Properties.Mask.EditMask = "[1-9]|([1-9][0-9])|(100)";
            this.editSpeed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.editSpeed.Size = new System.Drawing.Size(70, 20);
            this.editSpeed.TabIndex = 5;
            // 
            // btnChangeCtrlAuthority
            // 
            this.btnChangeCtrlAuthority.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChangeCtrlAuthority.AutoSize = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.btnChangeCtrlAuthority, 2);
            this.btnChangeCtrlAuthority.Location = new System.Drawing.Point(5, 270);
            this.btnChangeCtrlAuthority.Margin = new System.Windows.Forms.Padding(5);
            this.btnChangeCtrlAuthority.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnChangeCtrlAuthority.Name = "btnChangeCtrlAuthority";
            this.btnChangeCtrlAuthority.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnChangeCtrlAuthority.Size = new System.Drawing.Size(80, 25);
            this.btnChangeCtrlAuthority.TabIndex = 6;
            this.btnChangeCtrlAuthority.Text = UITools.GTR("切换");
            this.btnChangeCtrlAuthority.Visible = false;
            this.btnChangeCtrlAuthority.Click += new System.EventHandler(this.btnChangeCtrlAuthority_Click);
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.btnChangeCtrlAuthority, 0, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.labelCurrent, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelStartSpeed, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.editSpeed, 1, 2);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 5;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(262, 300);
            this.inoTableLayoutPanel2.TabIndex = 7;
            // 
            // ControlAuthoritySubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "ControlAuthoritySubView";
            this.Size = new System.Drawing.Size(262, 300);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editSpeed.Properties)).EndInit();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        /// <summary>
        /// The option button currently tracked as selected. It is null until a click or the
        /// CtrlAuthoritySelected setter assigns it, and until then the CtrlAuthoritySelected getter
        /// throws.
        /// </summary>
        private System.Windows.Forms.RadioButton radio;

        /// <summary>
        /// 分组框
        /// </summary>
        private InoGroupControl groupControl;

        /// <summary>
        /// PC平台，单选按钮
        /// </summary>
        private InoRadioButton radioPcPlatform;

        /// <summary>
        /// 远程Modbus单元
        /// </summary>
        private InoRadioButton radioRemoteModbus;

        /// <summary>
        /// 远程IO单元
        /// </summary>
        private InoRadioButton radioRemoteIO;

        /// <summary>
        /// 远程以太网客户端
        /// </summary>
        private InoRadioButton radioRemoteNetDevClient;

        /// <summary>
        /// InoRobShop
        /// </summary>
        private InoRadioButton radioInoRobShop;

        /// <summary>
        /// 当前
        /// </summary>
        private InoLabelControl labelControl1;

        /// <summary>
        /// 当前控制权
        /// </summary>
        private InoLabelControl labelCurrent;

        /// <summary>
        /// 启动速度
        /// </summary>
        private InoLabelControl labelStartSpeed;

        /// <summary>
        /// 速度编辑文本框
        /// </summary>
        private InoTextEdit editSpeed;

        /// <summary>
        /// 切换按钮
        /// </summary>
        private InoSimpleButton btnChangeCtrlAuthority;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Created in InitializeComponent with FrameWaiting as its wait form and a 500 ms closing
        /// delay. Used by ShowFrameWaiting and CloseFrameWaiting.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenMgr;

        /// <summary>
        /// Its visibility is decided by the version check in the load handler. When the version
        /// check hides it, the setter can still check it.
        /// </summary>
        private InoRadioButton radioRemoteIOAuto;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }

}
