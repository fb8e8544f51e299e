using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class MechUnitRenameSubView
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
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

        private void InitializeComponent()
        {
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl1 = new InoLabelControl();
            this.text_MechanicalUnitName = new InoTextEdit();
            this.label_MechanicalUnitType = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_MechanicalUnitName.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.text_MechanicalUnitName, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.label_MechanicalUnitType, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 2, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(280, 30);
            this.inoTableLayoutPanel1.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("类型：");
            // 
            // text_MechanicalUnitName
            // 
            this.text_MechanicalUnitName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_MechanicalUnitName.Location = new System.Drawing.Point(155, 5);
            this.text_MechanicalUnitName.Margin = new System.Windows.Forms.Padding(5);
            this.text_MechanicalUnitName.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_MechanicalUnitName.Name = "text_MechanicalUnitName";
            this.text_MechanicalUnitName.Properties.BeepOnError = true;
            this.text_MechanicalUnitName.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.text_MechanicalUnitName.Properties.MaskSettings.Set("mask", "[a-zA-Z][a-zA-Z0-9_]{0,15}");
            this.text_MechanicalUnitName.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            this.text_MechanicalUnitName.Properties.MaskSettings.Set("showPlaceholders", false);
            this.text_MechanicalUnitName.Properties.MaskSettings.Set("allowBlankInput", null);
            this.text_MechanicalUnitName.Properties.UseMaskAsDisplayFormat = true;
            this.text_MechanicalUnitName.Size = new System.Drawing.Size(120, 20);
            this.text_MechanicalUnitName.TabIndex = 3;
            this.text_MechanicalUnitName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_MechanicalUnitName_KeyDown);
            this.text_MechanicalUnitName.Leave += new System.EventHandler(this.text_MechanicalUnitName_Leave);
            // 
            // label_MechanicalUnitType
            // 
            this.label_MechanicalUnitType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MechanicalUnitType.Location = new System.Drawing.Point(43, 8);
            this.label_MechanicalUnitType.Margin = new System.Windows.Forms.Padding(5);
            this.label_MechanicalUnitType.Name = "label_MechanicalUnitType";
            this.label_MechanicalUnitType.Size = new System.Drawing.Size(8, 14);
            this.label_MechanicalUnitType.TabIndex = 1;
            this.label_MechanicalUnitType.Text = UITools.GTR("--");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(61, 8);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(84, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = UITools.GTR("机械单元名称：");
            // 
            // MechUnitRenameSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "MechUnitRenameSubView";
            this.Size = new System.Drawing.Size(280, 30);
            this.Click += new System.EventHandler(this.Control_Click);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_MechanicalUnitName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private InoLabelControl labelControl1;
        private InoLabelControl label_MechanicalUnitType;
        private InoLabelControl labelControl3;
        private InoTextEdit text_MechanicalUnitName;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
