using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 负载设置的负载辨识视图
    /// </summary>
    public class LoadSettingsLoadIdetifyView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数，完成初始化
        /// </summary>
        public LoadSettingsLoadIdetifyView()
        {
            InitializeComponent();
        }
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
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panelLoadIdtifyMain;
        public SyvaTia.Business.InoGroupControl groupIdentifyStep;
        public SyvaTia.Business.InoTableLayoutPanel tableLayoutPanel5;
        public SyvaTia.Business.InoSimpleButton btnNextStep;
        public SyvaTia.Business.InoLabelControl labelIDCalibStep;
        public SyvaTia.Business.InoSimpleButton btnPrevStep;
        public SyvaTia.Business.InoLabelControl labelIDMassSetStep;
        public SyvaTia.Business.InoLabelControl labelIDidentifyStep;
        public SyvaTia.Business.InoLabelControl labelIDLine2;
        public SyvaTia.Business.InoLabelControl labelIDLine1;
        public InoSimpleButton btnIDExit;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelLoadIdtifyMain = new System.Windows.Forms.Panel();
            this.groupIdentifyStep = new SyvaTia.Business.InoGroupControl();
            this.tableLayoutPanel5 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btnNextStep = new SyvaTia.Business.InoSimpleButton();
            this.labelIDCalibStep = new SyvaTia.Business.InoLabelControl();
            this.btnPrevStep = new SyvaTia.Business.InoSimpleButton();
            this.labelIDMassSetStep = new SyvaTia.Business.InoLabelControl();
            this.labelIDidentifyStep = new SyvaTia.Business.InoLabelControl();
            this.labelIDLine2 = new SyvaTia.Business.InoLabelControl();
            this.labelIDLine1 = new SyvaTia.Business.InoLabelControl();
            this.btnIDExit = new SyvaTia.Business.InoSimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIdentifyStep)).BeginInit();
            this.groupIdentifyStep.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.panelLoadIdtifyMain);            
            this.panel1.Controls.Add(this.groupIdentifyStep);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 366);
            this.panel1.TabIndex = 0;
            // 
            // panelLoadIdtifyMain
            // 
            this.panelLoadIdtifyMain.AutoSize = true;            
            this.panelLoadIdtifyMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;     
            this.panelLoadIdtifyMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLoadIdtifyMain.Location = new System.Drawing.Point(0, 0);
            this.panelLoadIdtifyMain.MinimumSize = new System.Drawing.Size(570, 366);
            this.panelLoadIdtifyMain.Name = "panelLoadIdtifyMain";
            this.panelLoadIdtifyMain.Size = new System.Drawing.Size(590, 366);
            this.panelLoadIdtifyMain.TabIndex = 9;
            //
            // groupIdentifyStep
            //
            this.groupIdentifyStep.AutoSize = true;
            this.groupIdentifyStep.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;                          
            this.groupIdentifyStep.Controls.Add(this.tableLayoutPanel5);
            this.groupIdentifyStep.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupIdentifyStep.Location = new System.Drawing.Point(590, 0);
            this.groupIdentifyStep.Margin = new System.Windows.Forms.Padding(5);
            this.groupIdentifyStep.Name = "groupIdentifyStep";
            this.groupIdentifyStep.Padding = new System.Windows.Forms.Padding(5);
            this.groupIdentifyStep.Size = new System.Drawing.Size(110, 366);
            this.groupIdentifyStep.TabIndex = 8;
            this.groupIdentifyStep.Text = UITools.GTR("步骤引导");
            //
            //tableLayoutPanel5
            //
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.btnNextStep, 1, 7);
            this.tableLayoutPanel5.Controls.Add(this.labelIDCalibStep, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.btnPrevStep, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.labelIDMassSetStep, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelIDidentifyStep, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.labelIDLine2, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.labelIDLine1, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.btnIDExit, 1, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(7, 28);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 8;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(96, 331);
            this.tableLayoutPanel5.TabIndex = 22;
            // 
            // btnNextStep
            // 
            this.btnNextStep.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNextStep.AutoSize = true;
            this.btnNextStep.Location = new System.Drawing.Point(8, 296);
            this.btnNextStep.Margin = new System.Windows.Forms.Padding(5);
            this.btnNextStep.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(80, 25);
            this.btnNextStep.TabIndex = 6;
            this.btnNextStep.Text = UITools.GTR("下一步");
            // 
            // labelIDCalibStep
            // 
            this.labelIDCalibStep.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIDCalibStep.Location = new System.Drawing.Point(24, 54);
            this.labelIDCalibStep.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDCalibStep.Name = "labelIDCalibStep";
            this.labelIDCalibStep.Size = new System.Drawing.Size(48, 14);
            this.labelIDCalibStep.TabIndex = 0;
            this.labelIDCalibStep.Text = UITools.GTR("空载校准");
            // 
            // btnPrevStep
            // 
            this.btnPrevStep.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrevStep.AutoSize = true;
            this.btnPrevStep.Location = new System.Drawing.Point(8, 254);
            this.btnPrevStep.Margin = new System.Windows.Forms.Padding(5);
            this.btnPrevStep.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPrevStep.Name = "btnPrevStep";
            this.btnPrevStep.Size = new System.Drawing.Size(80, 25);
            this.btnPrevStep.TabIndex = 5;
            this.btnPrevStep.Text = UITools.GTR("上一步");
            // 
            // labelIDMassSetStep
            // 
            this.labelIDMassSetStep.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIDMassSetStep.Location = new System.Drawing.Point(24, 136);
            this.labelIDMassSetStep.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDMassSetStep.Name = "labelIDMassSetStep";
            this.labelIDMassSetStep.Size = new System.Drawing.Size(48, 14);
            this.labelIDMassSetStep.TabIndex = 1;
            this.labelIDMassSetStep.Text = UITools.GTR("质量设置");
            // 
            // labelIDidentifyStep
            // 
            this.labelIDidentifyStep.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIDidentifyStep.Location = new System.Drawing.Point(24, 218);
            this.labelIDidentifyStep.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDidentifyStep.Name = "labelIDidentifyStep";
            this.labelIDidentifyStep.Size = new System.Drawing.Size(48, 14);
            this.labelIDidentifyStep.TabIndex = 2;
            this.labelIDidentifyStep.Text = UITools.GTR("负载辨识");
            // 
            // labelIDLine2
            // 
            this.labelIDLine2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIDLine2.Location = new System.Drawing.Point(45, 177);
            this.labelIDLine2.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDLine2.Name = "labelIDLine2";
            this.labelIDLine2.Size = new System.Drawing.Size(5, 14);
            this.labelIDLine2.TabIndex = 4;
            this.labelIDLine2.Text = UITools.GTR("|");
            // 
            // labelIDLine1
            // 
            this.labelIDLine1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIDLine1.Location = new System.Drawing.Point(45, 95);
            this.labelIDLine1.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDLine1.Name = "labelIDLine1";
            this.labelIDLine1.Size = new System.Drawing.Size(5, 14);
            this.labelIDLine1.TabIndex = 3;
            this.labelIDLine1.Text = UITools.GTR("|");
            // 
            // btnIDExit
            // 
            this.btnIDExit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnIDExit.AutoSize = true;
            this.btnIDExit.Location = new System.Drawing.Point(5, 8);
            this.btnIDExit.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDExit.MinimumSize = new System.Drawing.Size(86, 25);
            this.btnIDExit.Name = "btnIDExit";
            this.btnIDExit.Size = new System.Drawing.Size(86, 25);
            this.btnIDExit.TabIndex = 30;
            this.btnIDExit.Text = UITools.GTR("退出负载辨识");
            // 
            // LoadSettingsLoadIdetifyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(700, 360);
            this.Name = "LoadSettingsLoadIdetifyView";
            this.Size = new System.Drawing.Size(700, 366);            
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIdentifyStep)).EndInit();
            this.groupIdentifyStep.ResumeLayout(false);
            this.groupIdentifyStep.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
