/*
 * A DevExpress user control showing a row of buttons, each of which raises a parameterless event
 * for the hosting view to handle: take the current value, take the default, and move to the point.
 * The move button raises MoveToPointEvent on mouse press and StopToPointEvent on release, but only
 * while the controller is in teach run mode, stopped, and the active controller is not debugging.
 * SetViewState decides whether the move button is visible. The constructor builds the controls
 * first, then applies the initial state, then restyles the buttons.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.ControllerManager;
using MelraLia;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class ZeroPointSetView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// AbsZeroPoint hides the move button; any other value, such as WorkOrigin, shows it.
        /// </summary>
        public enum ZeroSetViewState
        {
            AbsZeroPoint = 0,
            WorkOrigin,
        }

        /// <summary>
        /// Handlers get no arguments, so subscribers must fetch whatever values they need
        /// themselves.
        /// </summary>
        public delegate void ClickDelegate();
        public event ClickDelegate GetCurrentEvent;
        public event ClickDelegate GetDefaultEvent;
        public event ClickDelegate MoveToPointEvent;
        public event ClickDelegate StopToPointEvent;

        private InoSimpleButton buttonGetCurrent;
        private InoSimpleButton buttonDefault;
        private InoSimpleButton btnToPoint;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        public ZeroPointSetView()
        {
            InitializeComponent();
            // This must run after InitializeComponent, since it touches buttons that are null
            // before then; the control therefore starts with the move button hidden until the host
            // passes WorkOrigin.
            SetViewState(ZeroSetViewState.AbsZeroPoint);

            SetSimpleButtonAppearance(buttonDefault);
            SetSimpleButtonAppearance(buttonGetCurrent);
            SetSimpleButtonAppearance(btnToPoint);
        }
        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            // Set the button appearance 
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = LinearGradientMode.Vertical;

            // Set the appearance when a button is pressed down (optional)
            button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = LinearGradientMode.Vertical;

            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;

            // The following code prevents obtaining focus and invoking the FocusRectangle, i.e. a dashed rectangle around the control's text
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false;
        }
        public void SetViewState(ZeroSetViewState viewState)
        {
            if (viewState == ZeroSetViewState.AbsZeroPoint)
            {
                btnToPoint.Visible = false;
            }
            else
            {
                btnToPoint.Visible = true;
            }
            // The default button is hidden in every state, so GetDefaultEvent cannot be raised
            // from the UI while this holds.
            buttonDefault.Visible = false;
        }
        private void buttonGetCurrent_Click(object sender, EventArgs e)
        {
            // Copying the event to a local before the null check keeps the invoked delegate from
            // becoming null between check and call; with no subscribers, the click does nothing.
            ClickDelegate click = this.GetCurrentEvent;
            if (click != null)
            {
                click();
            }
        }

        private void buttonDefault_Click(object sender, EventArgs e)
        {
            ClickDelegate click = this.GetDefaultEvent;
            if (click != null)
            {
                click();
            }
        }

        private void btnToPoint_MouseDown(object sender, MouseEventArgs e)
        {
            // The move is refused unless all three hold: teach run mode, stopped run status, and
            // an active controller that is not debugging; the warning is logged on press only.
            if (MelraLia.MController.GetInstance().GetRunMode().GetMode() != M_RunMode.RUN_MODE_TEACH
                || MelraLia.MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP
                || ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintTranslatedWarning("请在手动模式，非调试状态下，进行运动到点操作.");
                return;
            }
            ClickDelegate click = this.MoveToPointEvent;
            if (click != null)
            {
                click();
            }
        }

        private void btnToPoint_MouseUp(object sender, MouseEventArgs e)
        {
            // The same check is made again on release, so if the mode or status changed while the
            // button was held, StopToPointEvent is not raised for a MoveToPointEvent that already
            // was.
            if (MelraLia.MController.GetInstance().GetRunMode().GetMode() != M_RunMode.RUN_MODE_TEACH
                || MelraLia.MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP
                || ControllerManager.GetActiveController().IsDebugging)
            {
                return;
            }
            ClickDelegate click = this.StopToPointEvent;
            if (click != null)
            {
                click();
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.buttonDefault = new InoSimpleButton();
            this.buttonGetCurrent = new InoSimpleButton();
            this.btnToPoint = new InoSimpleButton();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.buttonDefault, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.buttonGetCurrent, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnToPoint, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(270, 35);
            this.inoTableLayoutPanel1.TabIndex = 3;
            // 
            // buttonDefault
            // 
            this.buttonDefault.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonDefault.AutoSize = true;
            this.buttonDefault.Location = new System.Drawing.Point(5, 5);
            this.buttonDefault.Margin = new System.Windows.Forms.Padding(5);
            this.buttonDefault.MinimumSize = new System.Drawing.Size(80, 25);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.buttonDefault.Size = new System.Drawing.Size(80, 25);
            this.buttonDefault.TabIndex = 1;
            this.buttonDefault.Text = UITools.GTR("默认值");
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // buttonGetCurrent
            // 
            this.buttonGetCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonGetCurrent.AutoSize = true;
            this.buttonGetCurrent.Location = new System.Drawing.Point(185, 5);
            this.buttonGetCurrent.Margin = new System.Windows.Forms.Padding(5);
            this.buttonGetCurrent.MinimumSize = new System.Drawing.Size(80, 25);
            this.buttonGetCurrent.Name = "buttonGetCurrent";
            this.buttonGetCurrent.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.buttonGetCurrent.Size = new System.Drawing.Size(80, 25);
            this.buttonGetCurrent.TabIndex = 0;
            this.buttonGetCurrent.Text = UITools.GTR("取当前值");
            this.buttonGetCurrent.Click += new System.EventHandler(this.buttonGetCurrent_Click);
            // 
            // btnToPoint
            // 
            this.btnToPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnToPoint.AutoSize = true;
            this.btnToPoint.Location = new System.Drawing.Point(95, 5);
            this.btnToPoint.Margin = new System.Windows.Forms.Padding(5);
            this.btnToPoint.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnToPoint.Name = "btnToPoint";
            this.btnToPoint.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnToPoint.Size = new System.Drawing.Size(80, 25);
            this.btnToPoint.TabIndex = 2;
            this.btnToPoint.Text = UITools.GTR("运动到点");
            this.btnToPoint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnToPoint_MouseDown);
            this.btnToPoint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnToPoint_MouseUp);
            // 
            // ZeroPointSetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "ZeroPointSetView";
            this.Size = new System.Drawing.Size(270, 35);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
