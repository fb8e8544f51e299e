/*
 * Provides a ping panel: an IP text box with a RegEx input mask, a Ping button and a multi-line
 * result box, laid out in a table. The constructor builds the controls and then restyles the
 * button. DataBind subscribes a NetworkDebugPresenter to two events. The control's Load raises
 * SubViewLoadEvent and each button click raises PingExecuteEvent, both with null sender and
 * arguments. Handlers therefore work only through the Ip property, which reads or fills the
 * address, and the write-only Result property, which shows output.
 */
using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    using System;
    using System.Windows.Forms;
    using Braneza.DralaRaLab.UI.Presenter;

    /// <summary>
    /// Passive view for the ping panel. It holds no logic and forwards the load and the Ping click
    /// to the presenter bound by DataBind.
    /// </summary>
    public class NetworkDebugSubView : DevExpress.XtraEditors.XtraUserControl
    {
        private InoLabelControl labelControl1;
        private InoSimpleButton btnPing;
        /// <summary>
        /// Multi-line box spanning three table columns; code changes it only through Result.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit editResult;
        /// <summary>
        /// Masked by the RegEx set in InitializeComponent and read and written through Ip.
        /// </summary>
        private InoTextEdit editIp;
        private InoLabelControl labelControl2;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        public NetworkDebugSubView()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates btnPing.
            SetSimpleButtonAppearance(btnPing);
        }

        /// <summary>
        /// 设置SimpleButton控件统一外观
        /// </summary>
        /// <param name="button">按钮控件</param>
        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            // 常态样式
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // With the vertical GradientMode below, the face blends from BackColor at the top to
            // BackColor2 at the bottom.
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            // DevExpress applies an appearance colour only when its matching Use flag is true;
            // without these lines the skin's colours would stay.
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // 按下样式  
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            // The pressed state uses a darker gradient pair and darker text, so the press shows
            // while the button is held.
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // 按钮样式属性
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // The button never takes keyboard focus, so clicking it leaves focus where it was, for
            // example in the IP box.
            button.AllowFocus = false;
        }

        /// <summary>
        /// Raised once, from the Load handler.
        /// </summary>
        public event EventHandler SubViewLoadEvent;
        /// <summary>
        /// Raised on every Ping click.
        /// </summary>
        public event EventHandler PingExecuteEvent;

        /// <summary>
        /// Each call adds the handlers again, so binding twice makes the presenter run twice per
        /// action. Bind before the control loads, or OnSubViewLoad is never called.
        /// </summary>
        public void DataBind(NetworkDebugPresenter presenter)
        {
            this.SubViewLoadEvent += presenter.OnSubViewLoad;
            this.PingExecuteEvent += presenter.OnPingClicked;
        }

        /// <summary>
        /// Passes the edit's text straight through with no parsing or trimming.
        /// </summary>
        public string Ip
        {
            get
            {
                return this.editIp.Text;
            }
            set
            {
                this.editIp.Text = value;
            }
        }

        /// <summary>
        /// There is no getter, so the only copy of the output is the memo's own text.
        /// </summary>
        public string Result
        {
            set
            {
                this.editResult.Text = value;
                // Refresh repaints at once, so the text shows even if the caller keeps the UI
                // thread busy right after setting it.
                this.editResult.Refresh();
            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the presenter's load handler runs when the
        /// control loads.
        /// </summary>
        private void NetworkDebugSubView_Load(object sender, EventArgs e)
        {
            // Sender and arguments are always null, so handlers must not rely on them.
            EventTrigger.TriggerEvent(this.SubViewLoadEvent, null, null);
        }

        private void btnPing_Click(object sender, EventArgs e)
        {
            // The arguments carry nothing, so handlers must read the address through Ip.
            EventTrigger.TriggerEvent(this.PingExecuteEvent, null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is row 0 with the IP caption, box and Ping button in columns 0 to 2; row 1 with
        /// the result box spanning three columns; and row 2 with the note label spanning three
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new InoLabelControl();
            this.btnPing = new InoSimpleButton();
            this.editResult = new DevExpress.XtraEditors.MemoEdit();
            this.editIp = new InoTextEdit();
            this.labelControl2 = new InoLabelControl();
            this.evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.editResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editIp.Properties)).BeginInit();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 10);
            this.labelControl1.Margin = new Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(11, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("IP");
            // 
            // btnPing
            // 
            this.btnPing.Anchor = AnchorStyles.Left;
            this.btnPing.AutoSize = true;
            this.btnPing.Location = new System.Drawing.Point(177, 5);
            this.btnPing.Margin = new Padding(5);
            this.btnPing.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPing.Name = "btnPing";
            this.btnPing.Padding = new Padding(9, 0, 9, 0);
            this.btnPing.Size = new System.Drawing.Size(80, 25);
            this.btnPing.TabIndex = 2;
            this.btnPing.Text = UITools.GTR("Ping");
            this.btnPing.Click += new EventHandler(this.btnPing_Click);
            // 
            // editResult
            // 
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.editResult, 3);
            this.editResult.EditValue = "";
            this.editResult.Location = new System.Drawing.Point(3, 38);
            this.editResult.Name = "editResult";
            this.editResult.Size = new System.Drawing.Size(467, 129);
            this.editResult.TabIndex = 3;
            // 
            // editIp
            // 
            this.editIp.Anchor = AnchorStyles.Left;
            this.editIp.Location = new System.Drawing.Point(26, 7);
            this.editIp.Margin = new Padding(5);
            this.editIp.MinimumSize = new System.Drawing.Size(70, 20);
            this.editIp.Name = "editIp";
            this.editIp.Properties.Mask.EditMask = "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)";
            this.editIp.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.editIp.Size = new System.Drawing.Size(141, 20);
            this.editIp.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.labelControl2, 3);
            this.labelControl2.Location = new System.Drawing.Point(5, 175);
            this.labelControl2.Margin = new Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(332, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = UITools.GTR("※ 连接时为控制器Ping功能，断开时为 SydaDex Ping功能");
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel1.ColumnCount = 4;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 2);
            this.evbevioTableLayoutPanel1.Controls.Add(this.editIp, 1, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.editResult, 0, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnPing, 2, 0);
            this.evbevioTableLayoutPanel1.Dock = DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.evbevioTableLayoutPanel1.Margin = new Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 4;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(473, 194);
            this.evbevioTableLayoutPanel1.TabIndex = 5;
            // 
            // NetworkDebugSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.evbevioTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "NetworkDebugSubView";
            this.Padding = new Padding(5);
            this.Size = new System.Drawing.Size(483, 204);
            this.Load += new EventHandler(this.NetworkDebugSubView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.editResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editIp.Properties)).EndInit();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
