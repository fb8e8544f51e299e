using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class InterferenceToolSetView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelCaption = new InoLabelControl();
            this.nexPageButton = new InoSimpleButton();
            this.returnButton = new InoSimpleButton();
            this.labelControl1 = new InoLabelControl();
            this.textEdit_Description = new InoTextEdit();
            this.labelControl2 = new InoLabelControl();
            this.comboBoxEdit_InterferenceToolType = new InoComboBoxEdit();
            this.panelControl1 = new InoPanelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_InterferenceToolType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCaption.Location = new System.Drawing.Point(5, 10);
            this.labelCaption.Margin = new System.Windows.Forms.Padding(5);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(103, 14);
            this.labelCaption.TabIndex = 44;
            this.labelCaption.Text = UITools.GTR("末端监测对象0设置");
            // 
            // nexPageButton
            // 
            this.nexPageButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nexPageButton.AutoSize = true;
            this.nexPageButton.Location = new System.Drawing.Point(491, 40);
            this.nexPageButton.Margin = new System.Windows.Forms.Padding(5);
            this.nexPageButton.MinimumSize = new System.Drawing.Size(80, 25);
            this.nexPageButton.Name = "nexPageButton";
            this.nexPageButton.Size = new System.Drawing.Size(80, 25);
            this.nexPageButton.TabIndex = 47;
            this.nexPageButton.Text = UITools.GTR("完成并保存");
            this.nexPageButton.Click += new System.EventHandler(this.nexPageButton_Click);
            // 
            // returnButton
            // 
            this.returnButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.returnButton.AutoSize = true;
            this.returnButton.Location = new System.Drawing.Point(491, 5);
            this.returnButton.Margin = new System.Windows.Forms.Padding(5);
            this.returnButton.MinimumSize = new System.Drawing.Size(80, 25);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(80, 25);
            this.returnButton.TabIndex = 46;
            this.returnButton.Text = UITools.GTR("返回");
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 45);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 48;
            this.labelControl1.Text = UITools.GTR("备注");
            // 
            // textEdit_Description
            // 
            this.textEdit_Description.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.textEdit_Description, 2);
            this.textEdit_Description.Location = new System.Drawing.Point(118, 42);
            this.textEdit_Description.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Description.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Description.Name = "textEdit_Description";
            this.textEdit_Description.Size = new System.Drawing.Size(205, 20);
            this.textEdit_Description.TabIndex = 49;
            this.textEdit_Description.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit_Description_Validating);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 78);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 14);
            this.labelControl2.TabIndex = 50;
            this.labelControl2.Text = UITools.GTR("监测对象类型");
            // 
            // comboBoxEdit_InterferenceToolType
            // 
            this.comboBoxEdit_InterferenceToolType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.comboBoxEdit_InterferenceToolType, 2);
            this.comboBoxEdit_InterferenceToolType.EditValue = "TCP";
            this.comboBoxEdit_InterferenceToolType.Location = new System.Drawing.Point(118, 75);
            this.comboBoxEdit_InterferenceToolType.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxEdit_InterferenceToolType.MinimumSize = new System.Drawing.Size(139, 21);
            this.comboBoxEdit_InterferenceToolType.Name = "comboBoxEdit_InterferenceToolType";
            this.comboBoxEdit_InterferenceToolType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_InterferenceToolType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_InterferenceToolType.Size = new System.Drawing.Size(139, 21);
            this.comboBoxEdit_InterferenceToolType.TabIndex = 51;
            this.comboBoxEdit_InterferenceToolType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_InterferenceToolType_SelectedIndexChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.AutoSize = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inoTableLayoutPanel1.SetColumnSpan(this.panelControl1, 4);
            this.panelControl1.Location = new System.Drawing.Point(5, 105);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.panelControl1.MinimumSize = new System.Drawing.Size(566, 266);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(5);
            this.panelControl1.Size = new System.Drawing.Size(566, 266);
            this.panelControl1.TabIndex = 53;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.comboBoxEdit_InterferenceToolType, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_Description, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.panelControl1, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelCaption, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.returnButton, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.nexPageButton, 3, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(576, 376);
            this.inoTableLayoutPanel1.TabIndex = 77;
            // 
            // InterferenceToolSetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "InterferenceToolSetView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(596, 396);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_InterferenceToolType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoLabelControl labelCaption;
        private InoSimpleButton nexPageButton;
        private InoSimpleButton returnButton;
        private InoLabelControl labelControl1;
        private InoTextEdit textEdit_Description;
        private InoLabelControl labelControl2;
        private InoComboBoxEdit comboBoxEdit_InterferenceToolType;
        private InoPanelControl panelControl1;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
