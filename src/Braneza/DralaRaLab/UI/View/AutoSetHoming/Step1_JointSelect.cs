/*
 * Shows the first page of the homing wizard, where the user picks a joint group and moves on. The
 * constructor fills the combo box to suit the active controller's robot type. Each change of
 * selection then points the parent view's HomingForm at the matching per-joint form. The Next
 * button stores the chosen text on the parent and asks the parent to open one of two step-2 pages
 * by name. EnterView and ExitView set and clear IsOpening, and EnterView also moves focus to Next
 * after a short delay.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using System;
using Braneza.DralaRaLab.UI.Presenter;
using System.Threading.Tasks;
using System.Threading;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.AutoSetHoming
{
    public class Step1_JointSelect : XtraUserControl, IAutoSetHomingSubViews
    {
        /// <summary>
        /// Read by EnterView, whose focus call runs on a pool thread and has to be posted back
        /// through this context.
        /// </summary>
        SynchronizationContext _synContext;
        /// <summary>
        /// Wizard host that receives SelectJointName and HomingForm and performs every page switch.
        /// </summary>
        AutoSetHomingSubView _parentView;
        private InoLabelControl labelStepDiscrip;
        private InoComboBoxEdit comboxJointSelect;
        private InoSimpleButton btnNextStep;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl4;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        public Step1_JointSelect(AutoSetHomingSubView parentView)
        {
            // Must be constructed on the UI thread. Otherwise Current may be null and EnterView's
            // Post would fail.
            _synContext = SynchronizationContext.Current;
            _parentView = parentView;
            InitializeComponent();
            ComboxShowStrategy();
        }

        private void ComboxShowStrategy()
        {
            // DralaRa_5 offers only J3J4. This replaces the designer's default list.
            if(ControllerManager.GetActiveController().RobotType == MelraLia.M_RBTTYPE_E.RBTYPE_FIVE_A)
            {
                // Clear comes first because InitializeComponent has already added three items, and
                // without it the entries would appear twice.
                comboxJointSelect.Properties.Items.Clear();
                comboxJointSelect.Properties.Items.AddRange(new object[] {
                    "J3J4"});
            }
            else
            {
                comboxJointSelect.Properties.Items.Clear();
                comboxJointSelect.Properties.Items.AddRange(new object[] {
                    "J1",
                    "J2",
                    "J3J4"});
            }
            // Attached only after the item list is rebuilt. Text outside J1, J2 and J3J4 leaves
            // HomingForm unchanged.
            this.comboxJointSelect.SelectedIndexChanged += new System.EventHandler((s, arg) =>
            {
                // Matching on Text rather than SelectedIndex works for both lists, even though
                // J3J4 is index 0 in one list and index 2 in the other.
                string text = comboxJointSelect.Text;

                if (text == "J1")
                    _parentView.HomingForm = _parentView.HomingFormJ1;
                else if (text == "J2")
                    _parentView.HomingForm = _parentView.HomingFormJ2;
                else if (text == "J3J4")
                    _parentView.HomingForm = _parentView.HomingFormJ3J4;
            });

        }

        private void btnNextStep_Click(object sender, EventArgs e)
        {
            string joint= comboxJointSelect.Text;
            // Stored before validation, so an empty or unrecognised name still overwrites
            // SelectJointName.
            _parentView.SelectJointName = joint;
            // Covers the state before any item has been picked, because the text editor is
            // disabled and free typing can't add other values.
            if (string.IsNullOrWhiteSpace(joint))
            {
                Logger.PrintTranslatedMessage("所选轴名称和方向未识别");
                return;
            }
            else if (joint.StartsWith("J1") || joint.StartsWith("J2"))
            {
                // Second guard for DralaRa_5. J1/J2 stays on this page with no log message.
                if (ControllerManager.GetActiveController().RobotType == MelraLia.M_RBTTYPE_E.RBTYPE_FIVE_A)
                    return;
                // J1 and J2 share one range-of-motion page, so only SelectJointName, stored above,
                // tells them apart.
                _parentView.OpenPage("Step2_J1J2CheckRangeOfMotion");
            }
            else if (joint.StartsWith("J3J4"))
            {
                _parentView.OpenPage("Step2_J3J4CheckRangeOfMotion");
            }
            else
                Logger.PrintTranslatedMessage("所选轴名称和方向未识别");
        }

        public async void EnterView()
        {
            // Set before the await, so IsOpening is already true when this async void call returns
            // to its caller.
            IsOpening = true;
            await Task.Run(() =>
            {
                //下面的代码处理界面刷新后 btnNextStep上会有一个焦点框
                // Waits 200 ms off the UI thread, so the focus lands after the page has refreshed.
                Thread.Sleep(200);
                // Calling btnNextStep directly from the pool thread would touch the control from
                // the wrong thread, so the call is queued on the UI thread.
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
        /// Write-only. Reading the state requires the controls themselves.
        /// </summary>
        public bool Editable { set { comboxJointSelect.Enabled = value; btnNextStep.Enabled = value; } }
        /// <summary>
        /// Changed only by EnterView and ExitView.
        /// </summary>
        public bool IsOpening { get; private set; }

        protected override void Dispose(bool disposing)
        {
            // Disposing the control also releases its child controls through base.Dispose, so only
            // the container needs handling here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column, nine-row table with the title in row 0, the combo box in row 1, an
        /// empty 20-pixel spacer in row 2, a note heading and three note lines in rows 3 to 6, and
        /// Next in row 7. All texts pass through UITools.GTR.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStepDiscrip = new InoLabelControl();
            this.comboxJointSelect = new InoComboBoxEdit();
            this.btnNextStep = new InoSimpleButton();
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.comboxJointSelect.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelStepDiscrip
            // 
            this.labelStepDiscrip.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelStepDiscrip.Appearance.Options.UseFont = true;
            this.labelStepDiscrip.Location = new System.Drawing.Point(3, 3);
            this.labelStepDiscrip.Name = "labelStepDiscrip";
            this.labelStepDiscrip.Size = new System.Drawing.Size(206, 18);
            this.labelStepDiscrip.TabIndex = 0;
            this.labelStepDiscrip.Text = UITools.GTR("步骤1 选择需要回零校准的轴");
            // 
            // comboxJointSelect
            // 
            this.comboxJointSelect.EditValue = "";
            this.comboxJointSelect.Location = new System.Drawing.Point(3, 27);
            this.comboxJointSelect.Name = "comboxJointSelect";
            this.comboxJointSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboxJointSelect.Properties.Items.AddRange(new object[] {
                "J1",
                "J2",
                "J3J4"});
            this.comboxJointSelect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboxJointSelect.Size = new System.Drawing.Size(95, 20);
            this.comboxJointSelect.TabIndex = 1;
            // 
            // btnNextStep
            // 
            this.btnNextStep.Location = new System.Drawing.Point(3, 153);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(75, 23);
            this.btnNextStep.TabIndex = 3;
            this.btnNextStep.Text = UITools.GTR("下一步");
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 73);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = UITools.GTR("※ 注意");
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(3, 93);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(351, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = UITools.GTR("1. 提前检查机械状态是否良好（丝杆是否变形、限位块是否完好）");
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(3, 113);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(171, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = UITools.GTR("2. 预判回零运动，确保不会干涉");
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(3, 133);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(212, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = UITools.GTR("3. 对于J3/J4轴，需要额外安装回零工装");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelStepDiscrip, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.comboxJointSelect, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.btnNextStep, 0, 7);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 9;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(357, 179);
            this.inoTableLayoutPanel1.TabIndex = 8;
            // 
            // Step1_JointSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "Step1_JointSelect";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(377, 199);
            ((System.ComponentModel.ISupportInitialize)(this.comboxJointSelect.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
