namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamBasicInfo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControlTop = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupBoxBase = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.textDefine = new SyvaTia.Business.InoTextEdit();
            this.labelName = new SyvaTia.Business.InoLabelControl();
            this.labelDefine = new SyvaTia.Business.InoLabelControl();
            this.textName = new SyvaTia.Business.InoTextEdit();
            this.groupTypes = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.comboUpdate = new SyvaTia.Business.InoComboBoxEdit();
            this.labelDataType = new SyvaTia.Business.InoLabelControl();
            this.labelUpdate = new SyvaTia.Business.InoLabelControl();
            this.comboDataType = new SyvaTia.Business.InoComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).BeginInit();
            this.groupBoxBase.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTypes)).BeginInit();
            this.groupTypes.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlTop
            // 
            this.panelControlTop.AutoSize = true;
            this.panelControlTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControlTop.ColumnCount = 2;
            this.panelControlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelControlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelControlTop.Controls.Add(this.groupBoxBase, 0, 0);
            this.panelControlTop.Controls.Add(this.groupTypes, 0, 1);
            this.panelControlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlTop.Location = new System.Drawing.Point(10, 10);
            this.panelControlTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelControlTop.Name = "panelControlTop";
            this.panelControlTop.RowCount = 3;
            this.panelControlTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControlTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControlTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControlTop.Size = new System.Drawing.Size(476, 230);
            this.panelControlTop.TabIndex = 8;
            // 
            // groupBoxBase
            // 
            this.groupBoxBase.AutoSize = true;
            this.groupBoxBase.Controls.Add(this.inoTableLayoutPanel2);
            this.groupBoxBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBase.Location = new System.Drawing.Point(5, 5);
            this.groupBoxBase.Margin = new System.Windows.Forms.Padding(5);
            this.groupBoxBase.MinimumSize = new System.Drawing.Size(466, 0);
            this.groupBoxBase.Name = "groupBoxBase";
            this.groupBoxBase.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxBase.Size = new System.Drawing.Size(466, 105);
            this.groupBoxBase.TabIndex = 1;
            this.groupBoxBase.Text = UITools.GTR("基本信息");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.textDefine, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelName, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelDefine, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.textName, 1, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(12, 31);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(442, 62);
            this.inoTableLayoutPanel2.TabIndex = 8;
            // 
            // textDefine
            // 
            this.textDefine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textDefine.Location = new System.Drawing.Point(51, 35);
            this.textDefine.Margin = new System.Windows.Forms.Padding(5);
            this.textDefine.MinimumSize = new System.Drawing.Size(70, 20);
            this.textDefine.Name = "textDefine";
            this.textDefine.Size = new System.Drawing.Size(190, 20);
            this.textDefine.TabIndex = 3;
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.Location = new System.Drawing.Point(5, 8);
            this.labelName.Margin = new System.Windows.Forms.Padding(5);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(36, 14);
            this.labelName.TabIndex = 0;
            this.labelName.Text = UITools.GTR("名称：");
            // 
            // labelDefine
            // 
            this.labelDefine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDefine.Location = new System.Drawing.Point(5, 38);
            this.labelDefine.Margin = new System.Windows.Forms.Padding(5);
            this.labelDefine.Name = "labelDefine";
            this.labelDefine.Size = new System.Drawing.Size(36, 14);
            this.labelDefine.TabIndex = 2;
            this.labelDefine.Text = UITools.GTR("定义：");
            // 
            // textName
            // 
            this.textName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textName.Location = new System.Drawing.Point(51, 5);
            this.textName.Margin = new System.Windows.Forms.Padding(5);
            this.textName.MinimumSize = new System.Drawing.Size(70, 20);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(190, 20);
            this.textName.TabIndex = 1;
            // 
            // groupTypes
            // 
            this.groupTypes.AutoSize = true;
            this.groupTypes.Controls.Add(this.inoTableLayoutPanel1);
            this.groupTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupTypes.Location = new System.Drawing.Point(5, 120);
            this.groupTypes.Margin = new System.Windows.Forms.Padding(5);
            this.groupTypes.MinimumSize = new System.Drawing.Size(466, 0);
            this.groupTypes.Name = "groupTypes";
            this.groupTypes.Padding = new System.Windows.Forms.Padding(5);
            this.groupTypes.Size = new System.Drawing.Size(466, 105);
            this.groupTypes.TabIndex = 0;
            this.groupTypes.Text = UITools.GTR("扩展信息");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.comboUpdate, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelDataType, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelUpdate, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboDataType, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(12, 31);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(442, 62);
            this.inoTableLayoutPanel1.TabIndex = 8;
            // 
            // comboUpdate
            // 
            this.comboUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboUpdate.Location = new System.Drawing.Point(87, 35);
            this.comboUpdate.Margin = new System.Windows.Forms.Padding(5);
            this.comboUpdate.Name = "comboUpdate";
            this.comboUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboUpdate.Size = new System.Drawing.Size(190, 20);
            this.comboUpdate.TabIndex = 8;
            // 
            // labelDataType
            // 
            this.labelDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDataType.Location = new System.Drawing.Point(5, 8);
            this.labelDataType.Margin = new System.Windows.Forms.Padding(5);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(60, 14);
            this.labelDataType.TabIndex = 2;
            this.labelDataType.Text = UITools.GTR("数据类型：");
            // 
            // labelUpdate
            // 
            this.labelUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUpdate.Location = new System.Drawing.Point(5, 38);
            this.labelUpdate.Margin = new System.Windows.Forms.Padding(5);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(72, 14);
            this.labelUpdate.TabIndex = 7;
            this.labelUpdate.Text = UITools.GTR("随版本升级：");
            // 
            // comboDataType
            // 
            this.comboDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboDataType.Location = new System.Drawing.Point(87, 5);
            this.comboDataType.Margin = new System.Windows.Forms.Padding(5);
            this.comboDataType.Name = "comboDataType";
            this.comboDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDataType.Size = new System.Drawing.Size(190, 20);
            this.comboDataType.TabIndex = 4;
            // 
            // RobotParamBasicInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelControlTop);
            this.DoubleBuffered = true;
            this.Name = "RobotParamBasicInfo";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(496, 250);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).EndInit();
            this.groupBoxBase.ResumeLayout(false);
            this.groupBoxBase.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTypes)).EndInit();
            this.groupTypes.ResumeLayout(false);
            this.groupTypes.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SyvaTia.Business.InoGroupControl groupBoxBase;
        private SyvaTia.Business.InoTextEdit textDefine;
        private SyvaTia.Business.InoLabelControl labelDefine;
        private SyvaTia.Business.InoTextEdit textName;
        private SyvaTia.Business.InoLabelControl labelName;
        private SyvaTia.Business.InoComboBoxEdit comboDataType;
        private SyvaTia.Business.InoLabelControl labelDataType;
        private SyvaTia.Business.InoComboBoxEdit comboUpdate;
        private SyvaTia.Business.InoLabelControl labelUpdate;
        private SyvaTia.Business.InoGroupControl groupTypes;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel2;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel1;
        private SyvaTia.Business.InoTableLayoutPanel panelControlTop;
    }
}
