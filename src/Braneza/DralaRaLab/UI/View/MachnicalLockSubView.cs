/*
 * Panel that shows the machine-lock state reported by a presenter and lets the user pick between
 * normal and lock mode. DataBind attaches the presenter to two events, both raised with null
 * sender and args. On Load the view raises SubViewLoadEvent so the presenter can push the current
 * state through LockStatusCurrent. The switch button raises LockSwitchEvent, and the handler reads
 * the chosen mode from LockStatusSelected. DataBind has to run before the control loads, or no
 * presenter handler sees the load notification. The switch button starts hidden, so only code that
 * makes it visible lets the user raise LockSwitchEvent.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Panel that shows the current machine-lock state and the mode chosen by the user; the
    /// presenter is driven through LockSwitchEvent and SubViewLoadEvent.
    /// </summary>
    public class MachnicalLockSubView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Shows the name of the current state; it keeps its placeholder text until
        /// LockStatusCurrent is set.
        /// </summary>
        private InoLabelControl labelCurent;
        private InoLabelControl labelControl1;
        private InoGroupControl groupControl;
        private InoRadioButton radioMachineLock;
        private InoRadioButton radioNormal;
        private InoSimpleButton btnSwitch;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private System.ComponentModel.IContainer components = null;

        public event EventHandler LockSwitchEvent;
        public event EventHandler SubViewLoadEvent;

        public MachnicalLockSubView()
        {
            InitializeComponent();

            // Starts in normal mode until the presenter pushes a current state.
            radioNormal.Checked = true;

            // Styling is applied after InitializeComponent so these colors replace the defaults
            // the designer code leaves on the button.
            SetSimpleButtonAppearance(btnSwitch);
        }

        /// <summary>
        /// Uses vertical gradients for the normal and pressed looks, and the Use flags make those
        /// colors win over skin defaults. Focus is turned off, so clicking never moves keyboard
        /// focus and no focus rectangle is drawn.
        /// </summary>
        private void SetSimpleButtonAppearance(SimpleButton button)
        {
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false;
        }

        /// <summary>
        /// Subscribes with +=, so each call adds another handler and the presenter method then runs
        /// once per call.
        /// </summary>
        public void DataBind(MachnicalLockPresenter presenter)
        {
            LockSwitchEvent += presenter.OnLockSwitch;
            SubViewLoadEvent += presenter.OnSubViewLoad;
        }

        /// <summary>
        /// 1 when the lock radio is selected, otherwise 0.
        /// </summary>
        public int LockStatusSelected
        {
            get
            {
                return radioMachineLock.Checked ? 1 : 0;
            }
        }

        /// <summary>
        /// Only 1 selects the lock radio; any other value selects normal. The label lookup throws
        /// if the value is not a key in LockStatusNameDict.
        /// </summary>
        public int LockStatusCurrent
        {
            set
            {
                // Both radios are set explicitly, so exactly one ends up checked whatever value
                // arrives; for example, 2 checks normal and unchecks lock.
                radioMachineLock.Checked = value == 1;
                radioNormal.Checked = value != 1;

                // The label is written after the radios, so an unknown key throws only after the
                // radio selection has already changed.
                labelCurent.Text = MachineLock.LockStatusNameDict[value];
            }
        }

        private void btnSwitch_Click(object sender, EventArgs e)
        {
            // Raised with null sender and args; handlers read LockStatusSelected instead.
            EventTrigger.TriggerEvent(LockSwitchEvent, null, null);
        }
        /// <summary>
        /// Load fires when the control first becomes visible, letting the presenter fill in the
        /// current state.
        /// </summary>
        private void MachnicalLockSubView_Load(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(SubViewLoadEvent, null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// An outer table holds the current-state label, the group with both radios spanning two
        /// columns, and the hidden switch button, one per row.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelCurent = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.groupControl = new InoGroupControl();
            this.radioMachineLock = new InoRadioButton();
            this.radioNormal = new InoRadioButton();
            this.btnSwitch = new InoSimpleButton();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            this.labelCurent.Location = new System.Drawing.Point(71, 3);
            this.labelCurent.Name = "labelCurent";
            this.labelCurent.Size = new System.Drawing.Size(24, 14);
            this.labelCurent.TabIndex = 6;
            this.labelCurent.Text = UITools.GTR("未知");
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 14);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = UITools.GTR("当前:");
            this.groupControl.AutoSize = true;
            this.groupControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl, 2);
            this.groupControl.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl.Location = new System.Drawing.Point(3, 23);
            this.groupControl.MinimumSize = new System.Drawing.Size(166, 110);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(166, 110);
            this.groupControl.TabIndex = 4;
            this.groupControl.Text = UITools.GTR("机械锁定状态");
            this.radioMachineLock.AutoSize = true;
            this.radioMachineLock.Location = new System.Drawing.Point(3, 27);
            this.radioMachineLock.Name = "radioMachineLock";
            this.radioMachineLock.Size = new System.Drawing.Size(73, 18);
            this.radioMachineLock.TabIndex = 1;
            this.radioMachineLock.TabStop = true;
            this.radioMachineLock.Text = UITools.GTR("机械锁定");
            this.radioMachineLock.UseVisualStyleBackColor = true;
            this.radioNormal.AutoSize = true;
            this.radioNormal.Location = new System.Drawing.Point(3, 3);
            this.radioNormal.Name = "radioNormal";
            this.radioNormal.Size = new System.Drawing.Size(73, 18);
            this.radioNormal.TabIndex = 0;
            this.radioNormal.TabStop = true;
            this.radioNormal.Text = UITools.GTR("正常模式");
            this.radioNormal.UseVisualStyleBackColor = true;
            this.btnSwitch.Location = new System.Drawing.Point(3, 139);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new System.Drawing.Size(62, 23);
            this.btnSwitch.TabIndex = 7;
            this.btnSwitch.Text = UITools.GTR("切换");
            this.btnSwitch.Visible = false;
            this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.radioNormal, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.radioMachineLock, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(2, 23);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(162, 85);
            this.inoTableLayoutPanel1.TabIndex = 9;
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.btnSwitch, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelCurent, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 4;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(172, 165);
            this.inoTableLayoutPanel2.TabIndex = 10;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "MachnicalLockSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(192, 185);
            this.Load += new System.EventHandler(this.MachnicalLockSubView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
