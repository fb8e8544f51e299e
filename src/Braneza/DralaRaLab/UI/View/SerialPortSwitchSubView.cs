/*
 * Shows the serial port's status in a label and offers open and closed choices as two radio
 * buttons, with a confirm button beneath them in a table layout. The presenter passed to DataBind
 * is subscribed to ConfirmSelectEvent, which the button's click raises with null sender and
 * arguments. The presenter pushes status text through the write-only SerialPortStatusStr and reads
 * or sets the choice through IsOpenSelected, which maps the radios to 1 or 0. The confirm button
 * is created hidden, so it cannot be clicked until something sets it visible.
 */
using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    using System;
    using System.Windows.Forms;
    using Braneza.DralaRaLab.UI.Presenter;

    /// <summary>
    /// Passive view for the serial port switch. It shows the status text and forwards the confirm
    /// click to the presenter bound by DataBind.
    /// </summary>
    public class SerialPortSwitchSubView : DevExpress.XtraEditors.XtraUserControl
    {
        private InoLabelControl labelControl1;
        private InoLabelControl labelStatus;
        private InoRadioButton radioOpen;
        private InoRadioButton radioClose;
        private InoSimpleButton btnOk;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        public SerialPortSwitchSubView()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates btnOk.
            SetSimpleButtonAppearance(btnOk);
        }

        /// <summary>
        /// 设置SimpleButton控件统一外观
        /// </summary>
        /// <param name="button">按钮控件</param>
        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            // 常态样式
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // The vertical GradientMode blends from BackColor at the top to BackColor2 at the
            // bottom.
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            // DevExpress uses each of these colours only when its Use flag is true.
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // 按下样式  
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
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
            // Clicking the button therefore leaves keyboard focus on the control that had it.
            button.AllowFocus = false;
        }

        /// <summary>
        /// Raised only from btnOk_Click, which cannot fire while btnOk stays hidden.
        /// </summary>
        public event EventHandler ConfirmSelectEvent;

        public void DataBind(SerialPortSwitchPresenter presenter)
        {
            // Each call adds the handler again, so binding twice makes OnConfirmSelect run twice
            // per click.
            this.ConfirmSelectEvent += presenter.OnConfirmSelect;
        }

        public string SerialPortStatusStr
        {
            set
            {
                // Replaces the initial text that InitializeComponent sets through UITools.GTR.
                this.labelStatus.Text = value;
            }
        }

        /// <summary>
        /// 1 means open and any other value means closed. For example, setting 2 checks radioClose
        /// and the getter then returns 0. Neither radio starts checked, so the getter gives 0 until
        /// one is set.
        /// </summary>
        public int IsOpenSelected
        {
            get
            {
                // Only radioOpen is read, so a state with neither radio checked also reads as 0,
                // the same as closed.
                return this.radioOpen.Checked ? 1 : 0;
            }
            set
            {
                this.radioOpen.Checked = (value == 1);
                // Both radios are set explicitly so exactly one is checked after every assignment.
                this.radioClose.Checked = !(value == 1);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Sender and arguments are always null, so handlers must not rely on them.
            EventTrigger.TriggerEvent(this.ConfirmSelectEvent, null, null);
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
        /// Row 0 holds the caption in column 0 and the status label in column 1. Rows 1 to 3 hold
        /// radioOpen, radioClose and the hidden btnOk, each spanning two columns and centred by
        /// AnchorStyles.None.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new InoLabelControl();
            this.labelStatus = new InoLabelControl();
            this.radioOpen = new InoRadioButton();
            this.radioClose = new InoRadioButton();
            this.btnOk = new InoSimpleButton();
            this.evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("当前串口状态 :");
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(89, 3);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(24, 14);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = UITools.GTR("未知");
            // 
            // radioOpen
            // 
            this.radioOpen.Anchor = AnchorStyles.None;
            this.radioOpen.AutoSize = true;
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.radioOpen, 2);
            this.radioOpen.Location = new System.Drawing.Point(21, 23);
            this.radioOpen.Name = "radioOpen";
            this.radioOpen.Size = new System.Drawing.Size(73, 18);
            this.radioOpen.TabIndex = 2;
            this.radioOpen.TabStop = true;
            this.radioOpen.Text = UITools.GTR("串口打开");
            this.radioOpen.UseVisualStyleBackColor = true;
            // 
            // radioClose
            // 
            this.radioClose.Anchor = AnchorStyles.None;
            this.radioClose.AutoSize = true;
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.radioClose, 2);
            this.radioClose.Location = new System.Drawing.Point(21, 47);
            this.radioClose.Name = "radioClose";
            this.radioClose.Size = new System.Drawing.Size(73, 18);
            this.radioClose.TabIndex = 3;
            this.radioClose.TabStop = true;
            this.radioClose.Text = UITools.GTR("串口关闭");
            this.radioClose.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.None;
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.btnOk, 2);
            this.btnOk.Location = new System.Drawing.Point(20, 71);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = UITools.GTR("确认");
            this.btnOk.Visible = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel1.ColumnCount = 3;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnOk, 0, 3);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelStatus, 1, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.radioClose, 0, 2);
            this.evbevioTableLayoutPanel1.Controls.Add(this.radioOpen, 0, 1);
            this.evbevioTableLayoutPanel1.Dock = DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.evbevioTableLayoutPanel1.Margin = new Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 5;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(116, 97);
            this.evbevioTableLayoutPanel1.TabIndex = 5;
            // 
            // SerialPortSwitchSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.evbevioTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "SerialPortSwitchSubView";
            this.Padding = new Padding(5);
            this.Size = new System.Drawing.Size(136, 117);
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
