/*
 * A DevExpress user control shows a robot controller's network address and port, with Save,
 * Connect and Disconnect buttons and a message line. The constructor takes the controller from the
 * DocumentInfo Tag and builds the layout. It then creates an MVVM context whose presenter receives
 * this view, and routes the view's private and public events to the presenter's handlers. Button
 * clicks clear the message and raise events for the presenter, which talks back through Ip, Port,
 * IsConnected, Msg and the wait-form methods. Connection status changes from the controller are
 * posted to the UI thread, where they toggle the buttons and, for the active controller, reload
 * the network settings. A Disposed handler unsubscribes from the controller and disposes the
 * context.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Threading;
using Braneza.DralaRaLab.BLL.Core;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The view's state lives in the editor controls; Ip and Port read and write their Text
    /// directly rather than keeping separate fields.
    /// </summary>
    public class RobotControllerAttrView : XtraUserControl, IRobotControllerAttrView
    {
        #region 字段
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private RobotControllerAttrPresenter _presenter;
        private SynchronizationContext _synContext;
        /// <summary>
        /// Only P_SetIsConnected writes this. The designer code sets no Enabled state, so until
        /// IsConnected is first assigned, all three buttons stay enabled.
        /// </summary>
        private bool _isConnected = false;

        /// <summary>
        /// Its mask accepts four dot-separated numbers from 0 to 255, or blank input.
        /// </summary>
        private InoTextEdit textEdit_Ip;
        private InoLabelControl label_Ip;
        private InoTextEdit textEdit_Port;
        private InoLabelControl label_Port;
        private InoSimpleButton Btn_Save;
        private InoSimpleButton Btn_Connect;
        private InoSimpleButton Btn_Disconnect;
        /// <summary>
        /// Created with this control as owner and FrameWaiting as the wait form; ShowFrameWaiting
        /// and CloseFrameWaiting drive it.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenMgr_Waiting;
        private InoLabelControl label_Msg;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// 控制器属性视图
        /// </summary>
        /// <param name="param"></param>
        public RobotControllerAttrView(DocumentInfo param)
        {
            // Set before InitializeComponent and set again in InitView with the same cast; if Tag
            // is not a Controller this is null and the subscription below throws.
            this.Controller = param.Tag as BLL.ControllerManager.Controller;

            // Runs before InitView because it sets Name to the type name, which InitView then
            // replaces with the document's name.
            InitializeComponent();             // 界面设计加载

            InitView(param);                    // 初始化视图，根据传入的参数赋值

            InitMvvmContext();              // 初始化mvvm上下文

            DoDataBind();                       // 初始化数据绑定

            // Captured after InitializeComponent on the constructing thread; if the control is
            // built off the UI thread, Current may be null and OnConnectedChanged would throw.
            _synContext = SynchronizationContext.Current;
            // Subscribed only after _synContext is captured, so OnConnectedChanged never runs with
            // the field unset.
            this.Controller.ConnectedStatusChanged += OnConnectedChanged;

            // Unsubscribing on Disposed lets the controller stop holding this view after it
            // closes.
            DoAfterDisposed();                  // 窗口释放后的逻辑
        }

        #region IRobotControllerAttrView接口

        /// <summary>
        /// Returns the raw masked text, which may be empty because the mask allows blank input.
        /// </summary>
        public string Ip
        {
            get
            {
                return textEdit_Ip.Text;
            }
            set
            {
                textEdit_Ip.Text = value;
            }
        }

        public int Port
        {
            get
            {
                // Throws FormatException on an empty box, which the mask allows, and
                // OverflowException past int range; the mask permits up to five digits, so 99999
                // passes as text.
                return Convert.ToInt32(textEdit_Port.Text);
            }
            set
            {
                // Writes plain decimal text, e.g. 8080 becomes "8080". The box is read-only, so
                // only code sets it.
                textEdit_Port.Text = String.Format("{0}", value);
            }
        }

        private void OnConnectedChanged(object sender, EventArgs e)
        {
            // The sender is posted as the state and unboxed as bool in P_SetIsConnected, so this
            // event must always be raised with a boxed bool as sender. The post moves the update
            // onto the UI thread that built the control, because the event can fire on another
            // thread.
            _synContext.Post((state) =>
            {
                // For a virtual controller any status change closes this panel instead of updating
                // the buttons.
                if (RobotController.IsVritualController)
                    this.Dispose();
                else
                    IsConnected = (bool)state;
            }, sender);
        }

        public bool IsConnected
        {
            // The getter is private, so only this class reads the cached state; outside code can
            // only push a new value.
            private get
            {
                return _isConnected;
            }
            set
            {
                P_SetIsConnected(value);
            }
        }

        /// <summary>
        /// Takes object so a posted state can be passed straight through; a non-bool value throws
        /// InvalidCastException.
        /// </summary>
        private void P_SetIsConnected(object state)
        {
            _isConnected = (bool)state;

            // Save and Connect stay enabled only while disconnected, Disconnect only while
            // connected.
            Btn_Connect.Enabled = !_isConnected;
            
            Btn_Disconnect.Enabled = _isConnected;
            
            Btn_Save.Enabled = !_isConnected;

            /// 当网络连接成功之后，首先保存网络设置
            if (this.Controller == BLL.ControllerManager.ControllerManager.GetActiveController())
            {
                string ipAddr = string.Empty;
                // Filled by the ref call; if it returns 0 unchanged, the port box shows "0".
                ushort port = 0;
                // Reads the configured address and port into the locals through ref, then shows
                // them in the boxes.
                MelraLia.DataSerManage.Inst().MReadNetworkConfig(ref ipAddr, ref port);
                Ip = ipAddr;
                // Widens the ushort to int, so the displayed port is always between 0 and 65535.
                Port = port;
                ///同时更新工程下的轴群配置
                AxisGroupManager.Instance.UpdateAxisGroupFile();
            }
        }

        #region 信息提示
        /// <summary>
        /// Write-only; the presenter sets it to report results, and each button click blanks it
        /// first.
        /// </summary>
        public string Msg
        {
            set
            {
                label_Msg.Text = value;
                // Forces an immediate repaint so the text shows even when the caller blocks the UI
                // thread right after.
                label_Msg.Update();
            }
        }

        #endregion


        #endregion

        #region 界面操作
        private void InitView(DocumentInfo param)
        {
            // Overrides the designer's Name with the document's, which IView.Name then returns.
            Name = param.Name;
            Text = param.Text;

            this.Controller = param.Tag as BLL.ControllerManager.Controller;
        }

        /// <summary>
        /// 初始化MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            // The presenter is constructed with this view as its argument, so it can call back
            // into the members here.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(RobotControllerAttrPresenter),
            };
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // Must run after InitMvvmContext, which creates the context this reads.
            _presenter = _mvvmContext.GetViewModel<RobotControllerAttrPresenter>();

            // The three public button events get their presenter handler here. Other subscribers
            // may add themselves too, since these events are public.
            BtnSaveClickEvent += _presenter.OnSaveBtnClick;

            BtnConnectClickEvent += _presenter.OnConnectBtnClick;

            BtnDisconnectClickEvent += _presenter.OnDisconnectBtnClick;
            
            // Raised from the control's Load handler, so the presenter's load logic runs when the
            // control first loads, not during construction.
            ViewLoadEvent += _presenter.OnViewLoad;
            
            // ConnectEvent is private and raised only by pressing Enter in the address box.
            ConnectEvent+= _presenter.OnConnectEvent;
            
            // HandleDestroyed fires before Disposed, so the presenter hears about teardown while
            // the MVVM context still exists.
            this.HandleDestroyed += _presenter.OnViewHandleDistroyed;
        }

        /// <summary>
        /// 刷新View
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        /// <summary>
        /// Each call adds another Disposed handler; the constructor calls it once.
        /// </summary>
        public void DoAfterDisposed()
        {
            // The handler unsubscribes before disposing the context; the context is nulled so a
            // second Disposed does not dispose it twice.
            this.Disposed += (sender, args) =>
            {
                // Uses the same Controller instance that the constructor subscribed to, so this
                // removes that exact subscription.
                this.Controller.ConnectedStatusChanged -= this.OnConnectedChanged;
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        #endregion

        /// <summary>
        /// 表示界面的逻辑
        /// </summary>
        public IPresenter<IView> Presenter
        {
            // Throws once the control is disposed, because the context is then null.
            get { return _mvvmContext.GetViewModel<RobotControllerAttrPresenter>(); }
        }

        /// <summary>
        /// Explicit interface member that forwards to Control.Name, so IView and WinForms see one
        /// name.
        /// </summary>
        string IView.Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        #region 操作事件
        /// <summary>
        /// Set in both the constructor and InitView from the same Tag; the private setter keeps
        /// other code from rebinding it.
        /// </summary>
        public BLL.ControllerManager.Controller Controller { get; private set; }
        
        #region 事件定义
        /// <summary>
        /// Private events, so only handlers added in DoDataBind receive them.
        /// </summary>
        private event EventHandler ViewLoadEvent;

        private event EventHandler ConnectEvent;

        ///保存当前工程
        public event EventHandler BtnSaveClickEvent;
        ///连接机器人
        public event EventHandler BtnConnectClickEvent;
        ///断开连接
        public event EventHandler BtnDisconnectClickEvent;
        #endregion

        #region 触发事件
        /// <summary>
        /// 保存按钮点击
        /// </summary>
        private void Btn_SaveClick(object sender, EventArgs e)
        {
            // Each button clears the previous message before raising its event, so any message
            // shown afterwards comes from this action.
            Msg = "";
            // Sender and arguments are passed as null, so handlers cannot tell which control
            // raised the event.
            EventTrigger.TriggerEvent(BtnSaveClickEvent, null, null);
        }

        private void Btn_DisconnectClick(object sender, EventArgs e)
        {
            Msg = "";
            EventTrigger.TriggerEvent(BtnDisconnectClickEvent, null, null);
        }


        private void Btn_ConnectClick(object sender, EventArgs e)
        {
            Msg = "";
            EventTrigger.TriggerEvent(BtnConnectClickEvent, null, null);
        }
        #endregion

        /// <summary>
        /// 弹出提示窗口
        /// </summary>
        /// <param name="caption">标题</param>
        /// <param name="description">描述</param>
        public void ShowFrameWaiting(string caption, string description)
        {
            // Caption and description are set after ShowWaitForm, since the wait form exists only
            // once shown.
            splashScreenMgr_Waiting.ShowWaitForm();
            splashScreenMgr_Waiting.SetWaitFormCaption(caption);
            splashScreenMgr_Waiting.SetWaitFormDescription(description);
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        public void CloseFrameWaiting()
        {
            splashScreenMgr_Waiting.CloseWaitForm();
            // Blocks until the wait form is gone; ClosingDelay of 500 ms means it can linger about
            // half a second.
            splashScreenMgr_Waiting.WaitForSplashFormClose();
        }

        /// <summary>
        /// The only raiser of ViewLoadEvent.
        /// </summary>
        private void RobotControllerAttrView_Load(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
        }

        private void textEdit_Ip_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the address box raises the connect event, not the Connect button event, so
            // it bypasses the message reset done by Btn_ConnectClick.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                EventTrigger.TriggerEvent(ConnectEvent, null, null);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Component disposal raises Disposed here, which runs the handler from DoAfterDisposed
            // to unsubscribe and dispose the MVVM context.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 5-column, 6-row table whose first column and row are fixed at 50 pixels as
        /// margins. Labels sit in column 1, edit boxes span columns 2 and 3, buttons occupy row 3,
        /// and the message spans three columns in row 4. The port mask accepts one to five digits,
        /// so values up to 99999 fit the text even though the box is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.splashScreenMgr_Waiting = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FrameWaiting), true, true, typeof(System.Windows.Forms.UserControl));
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.label_Ip = new InoLabelControl();
            this.label_Msg = new InoLabelControl();
            this.textEdit_Ip = new InoTextEdit();
            this.Btn_Connect = new InoSimpleButton();
            this.Btn_Disconnect = new InoSimpleButton();
            this.label_Port = new InoLabelControl();
            this.textEdit_Port = new InoTextEdit();
            this.Btn_Save = new InoSimpleButton();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Port.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splashScreenMgr_Waiting
            // 
            this.splashScreenMgr_Waiting.ClosingDelay = 500;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.label_Ip, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.label_Msg, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_Ip, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.Btn_Connect, 3, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.Btn_Disconnect, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.label_Port, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_Port, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.Btn_Save, 1, 3);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 6;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(320, 169);
            this.inoTableLayoutPanel1.TabIndex = 9;
            // 
            // label_Ip
            // 
            this.label_Ip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Ip.Location = new System.Drawing.Point(55, 58);
            this.label_Ip.Margin = new System.Windows.Forms.Padding(5);
            this.label_Ip.Name = "label_Ip";
            this.label_Ip.Size = new System.Drawing.Size(35, 14);
            this.label_Ip.TabIndex = 1;
            this.label_Ip.Text = UITools.GTR("IP地址");
            // 
            // label_Msg
            // 
            this.label_Msg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.label_Msg, 3);
            this.label_Msg.Location = new System.Drawing.Point(55, 150);
            this.label_Msg.Margin = new System.Windows.Forms.Padding(5);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(21, 14);
            this.label_Msg.TabIndex = 8;
            this.label_Msg.Text = UITools.GTR("***");
            // 
            // textEdit_Ip
            // 
            this.textEdit_Ip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.textEdit_Ip, 2);
            this.textEdit_Ip.Location = new System.Drawing.Point(145, 55);
            this.textEdit_Ip.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Ip.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Ip.Name = "textEdit_Ip";
            this.textEdit_Ip.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ip.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Ip.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.textEdit_Ip.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textEdit_Ip.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textEdit_Ip.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            this.textEdit_Ip.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textEdit_Ip.Size = new System.Drawing.Size(146, 20);
            this.textEdit_Ip.TabIndex = 0;
            this.textEdit_Ip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_Ip_KeyDown);
            // 
            // Btn_Connect
            // 
            this.Btn_Connect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Connect.AutoSize = true;
            this.Btn_Connect.Location = new System.Drawing.Point(235, 115);
            this.Btn_Connect.Margin = new System.Windows.Forms.Padding(5);
            this.Btn_Connect.MinimumSize = new System.Drawing.Size(80, 25);
            this.Btn_Connect.Name = "Btn_Connect";
            this.Btn_Connect.Size = new System.Drawing.Size(80, 25);
            this.Btn_Connect.TabIndex = 5;
            this.Btn_Connect.Text = UITools.GTR("连接");
            this.Btn_Connect.Click += new System.EventHandler(this.Btn_ConnectClick);
            // 
            // Btn_Disconnect
            // 
            this.Btn_Disconnect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Disconnect.AutoSize = true;
            this.Btn_Disconnect.Location = new System.Drawing.Point(145, 115);
            this.Btn_Disconnect.Margin = new System.Windows.Forms.Padding(5);
            this.Btn_Disconnect.MinimumSize = new System.Drawing.Size(80, 25);
            this.Btn_Disconnect.Name = "Btn_Disconnect";
            this.Btn_Disconnect.Size = new System.Drawing.Size(80, 25);
            this.Btn_Disconnect.TabIndex = 6;
            this.Btn_Disconnect.Text = UITools.GTR("断开");
            this.Btn_Disconnect.Click += new System.EventHandler(this.Btn_DisconnectClick);
            // 
            // label_Port
            // 
            this.label_Port.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Port.Location = new System.Drawing.Point(55, 88);
            this.label_Port.Margin = new System.Windows.Forms.Padding(5);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(40, 14);
            this.label_Port.TabIndex = 3;
            this.label_Port.Text = UITools.GTR("端口号");
            // 
            // textEdit_Port
            // 
            this.textEdit_Port.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.textEdit_Port, 2);
            this.textEdit_Port.Location = new System.Drawing.Point(145, 85);
            this.textEdit_Port.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Port.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Port.Name = "textEdit_Port";
            this.textEdit_Port.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Port.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Port.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.textEdit_Port.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textEdit_Port.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textEdit_Port.Properties.MaskSettings.Set("mask", "[0-9]?[0-9]?[0-9]?[0-9]?[0-9]");
            this.textEdit_Port.Properties.ReadOnly = true;
            this.textEdit_Port.Size = new System.Drawing.Size(146, 20);
            this.textEdit_Port.TabIndex = 2;
            // 
            // Btn_Save
            // 
            this.Btn_Save.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Save.AutoSize = true;
            this.Btn_Save.Location = new System.Drawing.Point(55, 115);
            this.Btn_Save.Margin = new System.Windows.Forms.Padding(5);
            this.Btn_Save.MinimumSize = new System.Drawing.Size(80, 25);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(80, 25);
            this.Btn_Save.TabIndex = 4;
            this.Btn_Save.Text = UITools.GTR("保存");
            this.Btn_Save.Click += new System.EventHandler(this.Btn_SaveClick);
            // 
            // RobotControllerAttrView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "RobotControllerAttrView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(340, 189);
            this.Load += new System.EventHandler(this.RobotControllerAttrView_Load);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Port.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
