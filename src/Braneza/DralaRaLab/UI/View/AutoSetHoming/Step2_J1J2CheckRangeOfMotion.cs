/*
 * Shows the J1/J2 range-of-motion page of the homing wizard, with an illustration loaded in the
 * constructor and Previous, Reset and Next buttons. Previous reopens the joint-selection page by
 * name. Next opens the parent's homing form only when the parent's CheckRecordFlag passes. Reset
 * needs an active controller and confirmed edit authority before it shows a modal reset form bound
 * to the parent view. EnterView and ExitView set and clear IsOpening in the same way as on the
 * first page.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.UI.Presenter;
using System.Threading.Tasks;
using System.Threading;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.BLL.ControllerManager;
using MelraLia;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.AutoSetHoming
{
    public class Step2_J1J2CheckRangeOfMotion : XtraUserControl,IAutoSetHomingSubViews
    {
        /// <summary>
        /// Captured on the thread that builds the page and used only by EnterView's Post.
        /// </summary>
        SynchronizationContext _synContext;
        AutoSetHomingSubView _parentView;
        private InoSimpleButton btnNextStep;
        private InoSimpleButton btnPreStep;
        private InoLabelControl labelControl1;
        private InoPictureEdit pictureEdit1;
        private InoSimpleButton btnResetParam;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        public Controller Controller { get; set; }

        public Step2_J1J2CheckRangeOfMotion(AutoSetHomingSubView parentView)
        {
            _synContext = SynchronizationContext.Current;
            _parentView = parentView;
            InitializeComponent();
            // The picture is loaded once here and is not reloaded by later EnterView calls.
            SetImage(ImageHelper.HomingSetForJ1J2);
        }

        private void btnPreStep_Click(object sender, EventArgs e)
        {
            // The page name matches the Name given to Step1_JointSelect in its own
            // InitializeComponent.
            _parentView.OpenPage("Step1_JointSelect");
        }

        private void btnNextStep_Click(object sender, EventArgs e)
        {      
            // A false CheckRecordFlag keeps the wizard on this page and does not open the homing
            // form.
            if (!_parentView.CheckRecordFlag())
                return;

            _parentView.OpenHomingForm();
        }

        public async void EnterView()
        {
            IsOpening = true;
            await Task.Run(() =>
            {
                //下面的代码处理界面刷新后 btnNextStep上会有一个焦点框
                // Waits 200 ms off the UI thread, so the focus is set after the refresh.
                Thread.Sleep(200);
                // The call is posted back to the UI context because the delay above runs on a pool
                // thread.
                _synContext.Post(state =>
                {
                    btnNextStep.Focus();
                }, null);
            });
        }

        public void ExitView()
        {
            IsOpening = false;
        }

        /// <summary>
        /// btnResetParam is not covered and stays enabled.
        /// </summary>
        public bool Editable { set { btnNextStep.Enabled = value; btnPreStep.Enabled = value; } }
        public bool IsOpening { get; private set; }

        /// <summary>
        /// Takes a file path, as in the constructor's call with ImageHelper.HomingSetForJ1J2.
        /// </summary>
        public void SetImage(string imageName)
        {
            try
            {
                // Image.FromFile keeps the file locked while the image lives. A missing or
                // unreadable file is only logged, leaving the picture empty.
                pictureEdit1.Image = Image.FromFile(imageName);
            }
            catch (Exception er)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(er);
            }
        }

        private void btnResetParam_Click(object sender, EventArgs e)
        {                   
            // Fetched fresh on each click instead of being read from the Controller property.
            var controller = ControllerManager.GetActiveController();
            // With no active controller the click does nothing.
            if (controller == null)
                return;

            // Reset is allowed only after the controller confirms Mode2 authority. A refusal ends
            // silently.
            bool ensure = controller.ConfirmUserAuthority(M_EUSER_MODE.USER_EDIT, true);
            if (ensure == false)
                return;
     
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it after the dialog returns.
            using (ResetParamForm form = new ResetParamForm(_parentView))
            {
                // Modal. Returns only after the reset form closes.
                form.ShowDialog();
            }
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
        /// Builds a three-column, six-row table with the title in row 0 and the picture spanning
        /// rows 1 to 4 of column 0. Reset, Previous and Next are stacked in rows 1 to 3 of column
        /// 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnNextStep = new InoSimpleButton();
            this.btnPreStep = new InoSimpleButton();
            this.labelControl1 = new InoLabelControl();
            this.pictureEdit1 = new InoPictureEdit();
            this.btnResetParam = new InoSimpleButton();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNextStep
            // 
            this.btnNextStep.Location = new System.Drawing.Point(227, 110);
            this.btnNextStep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(75, 23);
            this.btnNextStep.TabIndex = 4;
            this.btnNextStep.Text = UITools.GTR("下一步");
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // btnPreStep
            // 
            this.btnPreStep.Location = new System.Drawing.Point(227, 79);
            this.btnPreStep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPreStep.Name = "btnPreStep";
            this.btnPreStep.Size = new System.Drawing.Size(75, 23);
            this.btnPreStep.TabIndex = 5;
            this.btnPreStep.Text = UITools.GTR("上一步");
            this.btnPreStep.Click += new System.EventHandler(this.btnPreStep_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(3, 4);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.MaximumSize = new System.Drawing.Size(333, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(218, 36);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = UITools.GTR("步骤2 确认运动范围，保证后续回零过程中不会发生干涉");
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(3, 47);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.inoTableLayoutPanel1.SetRowSpan(this.pictureEdit1, 4);
            this.pictureEdit1.Size = new System.Drawing.Size(218, 215);
            this.pictureEdit1.TabIndex = 6;
            // 
            // btnResetParam
            // 
            this.btnResetParam.Location = new System.Drawing.Point(227, 48);
            this.btnResetParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnResetParam.Name = "btnResetParam";
            this.btnResetParam.Size = new System.Drawing.Size(75, 23);
            this.btnResetParam.TabIndex = 7;
            this.btnResetParam.Text = UITools.GTR("参数重置");
            this.btnResetParam.Click += new System.EventHandler(this.btnResetParam_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnNextStep, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btnPreStep, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnResetParam, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.pictureEdit1, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 6;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(305, 265);
            this.inoTableLayoutPanel1.TabIndex = 8;
            // 
            // Step2_J1J2CheckRangeOfMotion
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Step2_J1J2CheckRangeOfMotion";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(325, 285);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
