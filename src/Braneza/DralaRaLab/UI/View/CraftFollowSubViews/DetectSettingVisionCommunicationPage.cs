/*
 * The page lets a user edit a vision camera's IP address, port, test string and frame format,
 * connect or disconnect, and run a communication test, while a presenter does the work. The
 * constructor must call InitMvvmContext before DoDataBind, because DoDataBind takes the presenter
 * from that context and hooks each private view event to one presenter handler. The controller is
 * given to the presenter only after that binding. Button clicks and edits go to the presenter
 * through EventTrigger. The presenter writes results back through the public properties and
 * ShowTestString, and the connection label doubles as the stored connection state.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    /// <summary>
    /// This page edits the vision camera's address, port, test string and frame format. It connects
    /// or disconnects, runs a communication test, and reflects the connection state, which is
    /// polled by a timer.
    /// </summary>
    public class DetectSettingVisionCommunicationPage : DevExpress.XtraEditors.XtraUserControl, IDetectSettingVisionCommunicationPage, IView, IStepPage
    {
        #region 变量
        /// <summary>
        /// Presenter
        /// </summary>
        DetectSettingVisionCommunicationPresenter _presenter;

        /// <summary>
        /// MVVM上下文
        /// </summary>
        MVVMContext _mvvmContext;

        /// <summary>
        /// 连接状态刷新定时器
        /// </summary>
        private System.Windows.Forms.Timer _timer;
        #endregion

        #region 事件
        /// <summary>
        /// 返回示教取点通用设置页面
        /// </summary>
        public event EventHandler BackToDetectSettingVisionPointEvent;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public DetectSettingVisionCommunicationPage(object controller)
        {
            // The UI thread's synchronization context is captured before anything else runs, so
            // later work can post back to the thread that created the controls.
            SyncContext = SynchronizationContext.Current;

            //初始化界面组件
            InitializeComponent();

            //初始化MVVM上下文
            InitMvvmContext();

            //界面绑定视图模型属性
            DoDataBind();

            //界面加载事件
            Load += OnViewLoad;

            //视图模型初始化
            _presenter.Controller = controller as Controller;

            //界面退出时MVVM上下文的释放以及事件的解绑
            DoAfterDisposed();
        }
        #endregion

        #region 析构方法
        /// <summary>
        /// 析构方法
        /// </summary>
        ~DetectSettingVisionCommunicationPage()
        {
            // The finalizer disposes the refresh timer if one was created. If the page never
            // loaded, the timer is still null.
            if (_timer != null)
                _timer.Dispose();
        }
        #endregion

        #region 接口实现
        /// <summary>
        /// ViewModel
        /// </summary>
        public IPresenter<IView> Presenter
        {
            // The view model is looked up through the MVVM context on every read, so this is only
            // usable while the context exists; the Disposed handler sets it to null.
            get { return _mvvmContext.GetViewModel<DetectSettingVisionCommunicationPresenter>() as IPresenter<IView>; }
        }

        /// <summary>
        /// 实例化MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            // The view passes itself as the view model constructor argument, so the presenter is
            // created already bound to this page.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(DetectSettingVisionCommunicationPresenter)
            };
        }

        /// <summary>
        /// 界面属性与DettachablePresenter属性绑定
        /// </summary>
        public void DoDataBind()
        {
            //获取视图模型
            _presenter = _mvvmContext.GetViewModel<DetectSettingVisionCommunicationPresenter>();

            //绑定界面上的事件到视图模型上的方法
            ViewLoadEvent += _presenter.OnViewLoad;
            // Each private view event forwards to one presenter handler. Nothing runs if a handler
            // was never attached.
            RefreshDataEvent += _presenter.OnRefreshData;
            SaveDataEvent += _presenter.OnSaveData;
            // The connect handler gets the requested state as a boxed bool in the sender slot, not
            // the page itself.
            ConnectEvent += _presenter.OnConnect;
            CommunicationTestEvent += _presenter.OnCommunicationTest;
            // The settings-changed handler is raised from the EditValueChanged event of all six
            // text editors.
            SettingChangedEvent += _presenter.OnSettingChanged;
        }

        /// <summary>
        /// 权限判断
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // The controller and refreshType arguments are not used here. Every refresh only
            // reapplies the permission state.
            RefreshControlShow();
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public void DoAfterDisposed()
        {
            // The MVVM context is released only when the control is disposed, and it is set to
            // null so it cannot be disposed a second time.
            this.Disposed += (sender, args) =>
            {
                // Because the handler nulls the field after the first pass, a repeated Disposed
                // notification skips the context.
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
                // The timer exists only if Load ran, so a page disposed before it was shown has
                // none to release.
                if (_timer != null)
                    _timer.Dispose();
            };
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置焦点控件
        /// </summary>
        public void SetFocusControl()
        {
            // Initial focus goes to the connect button, the first action on the page.
            btnConnect.Focus();
        }

        /// <summary>
        /// 显示视觉通讯测试返回值
        /// </summary>
        public void ShowTestString(string str)
        {
            // The received text always follows the fixed prompt, so the prompt stays at the top of
            // the receiving area.
            richEditDataReceivingArea.Text = DetectSettingVisionCommunicationPresenter.DataReceivingAreaPrompt + str;
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        private void OnViewLoad(object sender, EventArgs e)
        {
            // The presenter's load handler runs first so it can fill its data before the
            // permission-based enable state is applied.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);

            // Running this after the presenter's load handler means the enable state uses the
            // Authority value that the presenter has just had the chance to set.
            RefreshControlShow();

            // The timer is created only on Load. Every 500 ms it asks the presenter to refresh the
            // connection state on the UI thread, because a WinForms Timer ticks on the message
            // loop.
            _timer = new System.Windows.Forms.Timer();
            // At 500 ms the presenter is asked to refresh the connection state twice per second.
            _timer.Interval = 500;
            _timer.Tick += OnTimer;
            _timer.Start();
        }

        /// <summary>
        /// 界面语种切换主要需要控制的内容
        /// </summary>
        private void Language()
        {
            // Each caption is looked up through UITools.GTR, and a full-width colon is added after
            // the lookup instead of being part of the key.
            labelControl1.Text = UITools.GTR("视觉IP") + "：";
            labelControl2.Text = UITools.GTR("端口号") + "：";
            labelControl3.Text = UITools.GTR("发送的字符串");
            labelControl4.Text = UITools.GTR("接受数据格式") + "：";
            labelControl5.Text = UITools.GTR("帧头");
            labelControl6.Text = UITools.GTR("分隔符");
            labelControl7.Text = UITools.GTR("结束符");
            btnConnect.Text = UITools.GTR("连接");
            btnCommunicationTest.Text = UITools.GTR("相机通讯测试");
            // This resets the receiving area to the bare prompt, which clears any earlier test
            // output.
            richEditDataReceivingArea.Text = UITools.GTR("数据接收区") + "：";
            btnOK.Text = UITools.GTR("确定");
            // Resetting the label to the disconnected text also makes ConSts read false, because
            // the getter compares this label.
            labelConnectState.Text = UITools.GTR("未连接");
        }

        /// <summary>
        /// 定时执行
        /// </summary>
        private void OnTimer(object sender, EventArgs e)
        {
            // The page never checks the connection itself; each tick only hands the check to the
            // presenter.
            _presenter.UpdateConnectState();
        }

        #region 按钮事件
        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The OK button saves without forcing and without asking the user, then returns to the
            // vision point settings page.
            PageDataSave(false, false);
            // PageDataSave returns nothing, so the page goes back to the previous page whatever
            // the save outcome was.
            EventTrigger.TriggerEvent(BackToDetectSettingVisionPointEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 连接按钮单击事件
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The connect button toggles: it passes the opposite of the current state, so true
            // asks the presenter to connect and false asks it to disconnect.
            EventTrigger.TriggerEvent(ConnectEvent, !ConSts, EventArgs.Empty);
        }

        /// <summary>
        /// 视觉通讯测试按钮单击事件
        /// </summary>
        private void btnCommunicationTest_Click(object sender, EventArgs e)
        {
            // The test carries no payload; the presenter reads the send string and address through
            // the view properties.
            EventTrigger.TriggerEvent(CommunicationTestEvent, null, EventArgs.Empty);
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 任何页面内容改变时需要置顶标志
        /// </summary>
        private void OnSettingChanged(object sender, EventArgs e)
        {
            // A single event with no payload covers every editor, so the presenter learns that
            // something changed but not which field.
            EventTrigger.TriggerEvent(SettingChangedEvent, null, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// 根据权限显示控件
        /// </summary>
        private void RefreshControlShow()
        {
            // One permission flag enables or disables every editor and button on the page
            // together.
            bool tmp = _presenter.Authority;
            // RefreshControlShow and the ConSts setter are the two places in this class that set
            // the IP and port editors' Enabled state.
            textVisionIP.Enabled = tmp;
            textVisionPort.Enabled = tmp;
            textSendString.Enabled = tmp;
            textFrameHeader.Enabled = tmp;
            textSeparate.Enabled = tmp;
            textTerminator.Enabled = tmp;
            btnConnect.Enabled = tmp;
            btnCommunicationTest.Enabled = tmp;
            // OK is disabled along with the editors, so a user without permission has no button on
            // this page to save and go back.
            btnOK.Enabled = tmp;
        }

        #region StepViews相关
        /// <summary>
        /// Page进入
        /// </summary>
        public void PageEnter()
        {
            // Entering the page asks the presenter to reload its data into the fields through the
            // view properties.
            EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// Page退出
        /// </summary>
        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            // The save event carries its flags as a two-element bool array: index 0 is isForce and
            // index 1 is isInquireSave. The presenter has to read them in that order.
            bool[] arg = new bool[2] { isForce, isInquireSave };
            // The array goes in the sender slot of the event, not in EventArgs.
            EventTrigger.TriggerEvent(SaveDataEvent, arg, EventArgs.Empty);
        }
        #endregion
        #endregion

        #region 属性
        /// <summary>
        /// Both reading and writing happen on the UI thread, since the property touches the
        /// controls directly.
        /// </summary>
        public bool ConSts
        {
            // Connection state is read back from the label text, so it only reads true while the
            // label holds exactly the translated "已连接" string that the setter writes.
            get { return labelConnectState.Text == UITools.GTR("已连接"); }
            set
            {
                // The button caption, status image and label all switch together, and the getter
                // relies on the label as the source of truth.
                btnConnect.Text = value ? UITools.GTR("断开") : UITools.GTR("连接");
                picConnectState.Image = value ? (System.Drawing.Image)View.Properties.Resources.StatusGreen : (System.Drawing.Image)View.Properties.Resources.StatusRed;
                // The label is written last among the three, and it is the only one the getter
                // reads back.
                labelConnectState.Text = value ? UITools.GTR("已连接") : UITools.GTR("未连接");
                // While connected, the IP and port fields are locked so the address cannot change
                // under an open connection. Disconnecting restores them to the permission state
                // that RefreshControlShow applies.
                textVisionIP.Enabled = value ? false : _presenter.Authority;
                // When disconnecting, both fields go back to whatever Authority the presenter
                // reports at that moment.
                textVisionPort.Enabled = value ? false : _presenter.Authority;
            }
        }

        public string VisionIP
        {
            // The mask allows blank input, so this can return an empty string.
            get { return textVisionIP.Text; }
            set { textVisionIP.Text = value; }
        }

        public int VisionPortNum
        {
            // A blank field returns 0 instead of throwing. The port mask allows only blank or 1 to
            // 65535, so Convert.ToInt32 cannot overflow; for example, "1024" gives 1024.
            get { return textVisionPort.Text == string.Empty ? 0 : Convert.ToInt32(textVisionPort.Text); }
            // The setter writes the number's plain decimal text, so 502 becomes "502", which the
            // mask accepts.
            set { textVisionPort.Text = value.ToString(); }
        }

        public string SendString
        {
            get { return textSendString.Text; }
            set { textSendString.Text = value; }
        }

        public string ReceiveString
        {
            // The text read here includes the fixed prompt; after ShowTestString("OK") it returns
            // the prompt followed by "OK".
            get { return richEditDataReceivingArea.Text; }
            set { richEditDataReceivingArea.Text = value; }
        }

        public string FrameHeader
        {
            // The designer limits this editor to 8 characters through MaxLength.
            get { return textFrameHeader.Text; }
            set { textFrameHeader.Text = value; }
        }

        public string Separate
        {
            // This editor is also limited to 8 characters.
            get { return textSeparate.Text; }
            set { textSeparate.Text = value; }
        }

        public string Terminator
        {
            // This editor is limited to 8 characters, the same as the frame header and separator.
            get { return textTerminator.Text; }
            set { textTerminator.Text = value; }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 界面加载事件
        /// </summary>
        private event EventHandler ViewLoadEvent;

        /// <summary>
        /// 刷新数据事件
        /// </summary>
        private event EventHandler RefreshDataEvent;

        /// <summary>
        /// 保存数据事件
        /// </summary>
        private event EventHandler SaveDataEvent;

        /// <summary>
        /// 连接事件
        /// </summary>
        private event EventHandler ConnectEvent;

        /// <summary>
        /// 相机通讯测试事件
        /// </summary>
        private event EventHandler CommunicationTestEvent;

        /// <summary>
        /// 页面配置信息改变事件
        /// </summary>
        private event EventHandler SettingChangedEvent;
        #endregion

        #region 控件用到的属性和方法
        /// <summary>
        /// 线程通信上下文对象
        /// </summary>
        public SynchronizationContext SyncContext
        {
            // The constructor fills this with the creating thread's context before it builds any
            // controls; the public setter lets other code replace it.
            get;
            set;
        }
        #endregion

        #region 自动生成代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Captions are set in InitializeComponent through UITools.GTR, and Language sets them
        /// again with slightly different keys.
        /// </summary>
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl4;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControl6;
        private InoLabelControl labelControl7;
        /// <summary>
        /// The IP and port editors use regular-expression masks that allow blank input, and the
        /// designer gives them starting values.
        /// </summary>
        private InoTextEdit textVisionIP;
        private InoTextEdit textVisionPort;
        private InoTextEdit textSendString;
        private InoTextEdit textFrameHeader;
        private InoTextEdit textSeparate;
        private InoTextEdit textTerminator;
        /// <summary>
        /// The caption of this button switches between connect and disconnect in the ConSts setter.
        /// </summary>
        private InoSimpleButton btnConnect;
        private InoSimpleButton btnCommunicationTest;
        /// <summary>
        /// The receiving area is read-only, so only ShowTestString, ReceiveString and Language
        /// change its text.
        /// </summary>
        private DevExpress.XtraRichEdit.RichEditControl richEditDataReceivingArea;
        private InoSimpleButton btnOK;
        private InoPictureEdit picConnectState;
        private InoLabelControl labelConnectState;
        private InoTableLayoutPanel inoTableLayoutPanel1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base call below does any
            // work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose raises the Disposed event, and that runs the handler
            // DoAfterDisposed added, which releases the MVVM context and the timer.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.labelControl6 = new InoLabelControl();
            this.labelControl7 = new InoLabelControl();
            this.btnConnect = new InoSimpleButton();
            this.btnCommunicationTest = new InoSimpleButton();
            this.richEditDataReceivingArea = new DevExpress.XtraRichEdit.RichEditControl();
            this.btnOK = new InoSimpleButton();
            this.labelConnectState = new InoLabelControl();
            this.picConnectState = new InoPictureEdit();
            this.textTerminator = new InoTextEdit();
            this.textSeparate = new InoTextEdit();
            this.textFrameHeader = new InoTextEdit();
            this.textSendString = new InoTextEdit();
            this.textVisionPort = new InoTextEdit();
            this.textVisionIP = new InoTextEdit();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((ISupportInitialize)(this.picConnectState.Properties)).BeginInit();
            ((ISupportInitialize)(this.textTerminator.Properties)).BeginInit();
            ((ISupportInitialize)(this.textSeparate.Properties)).BeginInit();
            ((ISupportInitialize)(this.textFrameHeader.Properties)).BeginInit();
            ((ISupportInitialize)(this.textSendString.Properties)).BeginInit();
            ((ISupportInitialize)(this.textVisionPort.Properties)).BeginInit();
            ((ISupportInitialize)(this.textVisionIP.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(39, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("视觉IP:");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(325, 8);
            this.labelControl2.Margin = new Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = UITools.GTR("端口号：");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 73);
            this.labelControl3.Margin = new Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = UITools.GTR("发送的字符串");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(5, 100);
            this.labelControl4.Margin = new Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(84, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = UITools.GTR("接受数据格式：");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(5, 127);
            this.labelControl5.Margin = new Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 14);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = UITools.GTR("帧头");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(189, 127);
            this.labelControl6.Margin = new Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 14);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = UITools.GTR("分隔符");
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(325, 127);
            this.labelControl7.Margin = new Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 14);
            this.labelControl7.TabIndex = 6;
            this.labelControl7.Text = UITools.GTR("结束符");
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = AnchorStyles.Left;
            this.btnConnect.AutoSize = true;
            this.btnConnect.Location = new System.Drawing.Point(5, 35);
            this.btnConnect.Margin = new Padding(5);
            this.btnConnect.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(80, 25);
            this.btnConnect.TabIndex = 13;
            this.btnConnect.Text = UITools.GTR("连接");
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            // 
            // btnCommunicationTest
            // 
            this.btnCommunicationTest.Anchor = AnchorStyles.Left;
            this.btnCommunicationTest.AutoSize = true;
            this.btnCommunicationTest.Location = new System.Drawing.Point(5, 154);
            this.btnCommunicationTest.Margin = new Padding(5);
            this.btnCommunicationTest.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCommunicationTest.Name = "btnCommunicationTest";
            this.btnCommunicationTest.Size = new System.Drawing.Size(80, 25);
            this.btnCommunicationTest.TabIndex = 14;
            this.btnCommunicationTest.Text = UITools.GTR("相机通讯测试");
            this.btnCommunicationTest.Click += new EventHandler(this.btnCommunicationTest_Click);
            // 
            // richEditDataReceivingArea
            // 
            this.richEditDataReceivingArea.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditDataReceivingArea.Appearance.Text.BackColor = System.Drawing.Color.Black;
            this.richEditDataReceivingArea.Appearance.Text.Options.UseBackColor = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.richEditDataReceivingArea, 6);
            this.richEditDataReceivingArea.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEditDataReceivingArea.Location = new System.Drawing.Point(3, 187);
            this.richEditDataReceivingArea.Name = "richEditDataReceivingArea";
            this.richEditDataReceivingArea.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.richEditDataReceivingArea.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditDataReceivingArea.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.richEditDataReceivingArea.ReadOnly = true;
            this.richEditDataReceivingArea.Size = new System.Drawing.Size(593, 147);
            this.richEditDataReceivingArea.TabIndex = 15;
            this.richEditDataReceivingArea.Text = UITools.GTR("数据接收区：");
            this.richEditDataReceivingArea.Views.SimpleView.BackColor = System.Drawing.Color.LightGray;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Left;
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(5, 342);
            this.btnOK.Margin = new Padding(5);
            this.btnOK.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = UITools.GTR("确定");
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // labelConnectState
            // 
            this.labelConnectState.Anchor = AnchorStyles.Left;
            this.labelConnectState.Location = new System.Drawing.Point(189, 40);
            this.labelConnectState.Margin = new Padding(5);
            this.labelConnectState.Name = "labelConnectState";
            this.labelConnectState.Size = new System.Drawing.Size(36, 14);
            this.labelConnectState.TabIndex = 18;
            this.labelConnectState.Text = UITools.GTR("未连接");
            // 
            // picConnectState
            // 
            this.picConnectState.Anchor = AnchorStyles.Left;
            this.picConnectState.Cursor = Cursors.Default;
            this.picConnectState.Location = new System.Drawing.Point(99, 36);
            this.picConnectState.Margin = new Padding(5);
            this.picConnectState.Name = "picConnectState";
            this.picConnectState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picConnectState.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picConnectState.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picConnectState.Size = new System.Drawing.Size(27, 23);
            this.picConnectState.TabIndex = 17;
            // 
            // textTerminator
            // 
            this.textTerminator.Anchor = AnchorStyles.Left;
            this.textTerminator.Location = new System.Drawing.Point(383, 124);
            this.textTerminator.Margin = new Padding(5);
            this.textTerminator.MinimumSize = new System.Drawing.Size(70, 20);
            this.textTerminator.Name = "textTerminator";
            this.textTerminator.Properties.MaxLength = 8;
            this.textTerminator.Size = new System.Drawing.Size(80, 20);
            this.textTerminator.TabIndex = 12;
            this.textTerminator.EditValueChanged += new EventHandler(this.OnSettingChanged);
            // 
            // textSeparate
            // 
            this.textSeparate.Anchor = AnchorStyles.Left;
            this.textSeparate.Location = new System.Drawing.Point(235, 124);
            this.textSeparate.Margin = new Padding(5);
            this.textSeparate.MinimumSize = new System.Drawing.Size(70, 20);
            this.textSeparate.Name = "textSeparate";
            this.textSeparate.Properties.MaxLength = 8;
            this.textSeparate.Size = new System.Drawing.Size(80, 20);
            this.textSeparate.TabIndex = 11;
            this.textSeparate.EditValueChanged += new EventHandler(this.OnSettingChanged);
            // 
            // textFrameHeader
            // 
            this.textFrameHeader.Anchor = AnchorStyles.Left;
            this.textFrameHeader.Location = new System.Drawing.Point(99, 124);
            this.textFrameHeader.Margin = new Padding(5);
            this.textFrameHeader.MinimumSize = new System.Drawing.Size(70, 20);
            this.textFrameHeader.Name = "textFrameHeader";
            this.textFrameHeader.Properties.MaxLength = 8;
            this.textFrameHeader.Size = new System.Drawing.Size(80, 20);
            this.textFrameHeader.TabIndex = 10;
            this.textFrameHeader.EditValueChanged += new EventHandler(this.OnSettingChanged);
            // 
            // textSendString
            // 
            this.textSendString.Anchor = AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.textSendString, 5);
            this.textSendString.Location = new System.Drawing.Point(99, 70);
            this.textSendString.Margin = new Padding(5);
            this.textSendString.MinimumSize = new System.Drawing.Size(70, 20);
            this.textSendString.Name = "textSendString";
            this.textSendString.Size = new System.Drawing.Size(259, 20);
            this.textSendString.TabIndex = 9;
            this.textSendString.EditValueChanged += new EventHandler(this.OnSettingChanged);
            // 
            // textVisionPort
            // 
            this.textVisionPort.Anchor = AnchorStyles.Left;
            this.textVisionPort.EditValue = "1024";
            this.textVisionPort.Location = new System.Drawing.Point(383, 5);
            this.textVisionPort.Margin = new Padding(5);
            this.textVisionPort.MinimumSize = new System.Drawing.Size(70, 20);
            this.textVisionPort.Name = "textVisionPort";
            this.textVisionPort.Properties.Appearance.Options.UseTextOptions = true;
            this.textVisionPort.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textVisionPort.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textVisionPort.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textVisionPort.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textVisionPort.Properties.MaskSettings.Set("mask", "[1-9][0-9]{0,3}|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]{1}|6553[0-5]");
            this.textVisionPort.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textVisionPort.Size = new System.Drawing.Size(70, 20);
            this.textVisionPort.TabIndex = 8;
            this.textVisionPort.EditValueChanged += new EventHandler(this.OnSettingChanged);
            // 
            // textVisionIP
            // 
            this.textVisionIP.Anchor = AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.textVisionIP, 3);
            this.textVisionIP.EditValue = "192.168.0.1";
            this.textVisionIP.Location = new System.Drawing.Point(99, 5);
            this.textVisionIP.Margin = new Padding(5);
            this.textVisionIP.MinimumSize = new System.Drawing.Size(70, 20);
            this.textVisionIP.Name = "textVisionIP";
            this.textVisionIP.Properties.Appearance.Options.UseTextOptions = true;
            this.textVisionIP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textVisionIP.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textVisionIP.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textVisionIP.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textVisionIP.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            this.textVisionIP.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textVisionIP.Size = new System.Drawing.Size(146, 20);
            this.textVisionIP.TabIndex = 7;
            this.textVisionIP.EditValueChanged += new EventHandler(this.OnSettingChanged);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 7;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnOK, 0, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.labelConnectState, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textVisionIP, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCommunicationTest, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.picConnectState, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textTerminator, 5, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl7, 4, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textSeparate, 3, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textFrameHeader, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl6, 2, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.btnConnect, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textSendString, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.richEditDataReceivingArea, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.textVisionPort, 5, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 4, 0);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 9;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(599, 372);
            this.inoTableLayoutPanel1.TabIndex = 19;
            // 
            // DetectSettingVisionCommunicationPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "DetectSettingVisionCommunicationPage";
            this.Padding = new Padding(5);
            this.Size = new System.Drawing.Size(619, 392);
            ((ISupportInitialize)(this.picConnectState.Properties)).EndInit();
            ((ISupportInitialize)(this.textTerminator.Properties)).EndInit();
            ((ISupportInitialize)(this.textSeparate.Properties)).EndInit();
            ((ISupportInitialize)(this.textFrameHeader.Properties)).EndInit();
            ((ISupportInitialize)(this.textSendString.Properties)).EndInit();
            ((ISupportInitialize)(this.textVisionPort.Properties)).EndInit();
            ((ISupportInitialize)(this.textVisionIP.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
