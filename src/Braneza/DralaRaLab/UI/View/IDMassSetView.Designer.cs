using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class IDMassSetView
    {
        /// <summary>
        /// 设计器变量。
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelIDMassSet = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel13 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelIDSetMass = new SyvaTia.Business.InoLabelControl();
            this.txtPage5Mass = new SyvaTia.Business.InoTextEdit();
            this.labelIDMassKnow = new SyvaTia.Business.InoLabelControl();
            this.labelIDEnterMass = new SyvaTia.Business.InoLabelControl();
            this.radiobtnMassNo = new SyvaTia.Business.InoCheckEdit();
            this.radiobtnMassYes = new SyvaTia.Business.InoCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelIDMassSet)).BeginInit();
            this.panelIDMassSet.SuspendLayout();
            this.inoTableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage5Mass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiobtnMassNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiobtnMassYes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelIDMassSet
            // 
            this.panelIDMassSet.AutoSize = true;
            this.panelIDMassSet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIDMassSet.Controls.Add(this.inoTableLayoutPanel13);
            this.panelIDMassSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIDMassSet.Location = new System.Drawing.Point(0, 0);
            this.panelIDMassSet.Margin = new System.Windows.Forms.Padding(5);
            this.panelIDMassSet.MinimumSize = new System.Drawing.Size(566, 266);
            this.panelIDMassSet.Name = "panelIDMassSet";
            this.panelIDMassSet.Padding = new System.Windows.Forms.Padding(5);
            this.panelIDMassSet.Size = new System.Drawing.Size(566, 266);
            this.panelIDMassSet.TabIndex = 1;
            this.panelIDMassSet.Text = UITools.GTR("质量设置");
            // 
            // inoTableLayoutPanel13
            // 
            this.inoTableLayoutPanel13.AutoSize = true;
            this.inoTableLayoutPanel13.ColumnCount = 5;
            this.inoTableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel13.Controls.Add(this.labelIDSetMass, 1, 1);
            this.inoTableLayoutPanel13.Controls.Add(this.txtPage5Mass, 2, 3);
            this.inoTableLayoutPanel13.Controls.Add(this.labelIDMassKnow, 1, 2);
            this.inoTableLayoutPanel13.Controls.Add(this.labelIDEnterMass, 1, 3);
            this.inoTableLayoutPanel13.Controls.Add(this.radiobtnMassNo, 3, 2);
            this.inoTableLayoutPanel13.Controls.Add(this.radiobtnMassYes, 2, 2);
            this.inoTableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel13.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel13.Name = "inoTableLayoutPanel13";
            this.inoTableLayoutPanel13.RowCount = 5;
            this.inoTableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel13.Size = new System.Drawing.Size(552, 231);
            this.inoTableLayoutPanel13.TabIndex = 101;
            // 
            // labelIDSetMass
            // 
            this.labelIDSetMass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIDSetMass.Location = new System.Drawing.Point(136, 78);
            this.labelIDSetMass.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDSetMass.Name = "labelIDSetMass";
            this.labelIDSetMass.Size = new System.Drawing.Size(144, 14);
            this.labelIDSetMass.TabIndex = 0;
            this.labelIDSetMass.Text = UITools.GTR("安装负载并设置负载质量：");
            // 
            // txtPage5Mass
            // 
            this.txtPage5Mass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPage5Mass.EditValue = "0.00";
            this.txtPage5Mass.Enabled = false;
            this.txtPage5Mass.Location = new System.Drawing.Point(290, 132);
            this.txtPage5Mass.Margin = new System.Windows.Forms.Padding(5);
            this.txtPage5Mass.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtPage5Mass.Name = "txtPage5Mass";
            this.txtPage5Mass.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtPage5Mass.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.txtPage5Mass.Properties.MaskSettings.Set("mask", "f");
            this.txtPage5Mass.Size = new System.Drawing.Size(70, 20);
            this.txtPage5Mass.TabIndex = 6;
            // 
            // labelIDMassKnow
            // 
            this.labelIDMassKnow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIDMassKnow.Location = new System.Drawing.Point(136, 105);
            this.labelIDMassKnow.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDMassKnow.Name = "labelIDMassKnow";
            this.labelIDMassKnow.Size = new System.Drawing.Size(84, 14);
            this.labelIDMassKnow.TabIndex = 1;
            this.labelIDMassKnow.Text = UITools.GTR("质量是否已知：");
            // 
            // labelIDEnterMass
            // 
            this.labelIDEnterMass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIDEnterMass.Location = new System.Drawing.Point(136, 135);
            this.labelIDEnterMass.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDEnterMass.Name = "labelIDEnterMass";
            this.labelIDEnterMass.Size = new System.Drawing.Size(71, 14);
            this.labelIDEnterMass.TabIndex = 2;
            this.labelIDEnterMass.Text = UITools.GTR("输入质量(kg)");
            // 
            // radiobtnMassNo
            // 
            this.radiobtnMassNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radiobtnMassNo.EditValue = true;
            this.radiobtnMassNo.Location = new System.Drawing.Point(370, 102);
            this.radiobtnMassNo.Margin = new System.Windows.Forms.Padding(5);
            this.radiobtnMassNo.Name = "radiobtnMassNo";
            this.radiobtnMassNo.Properties.Caption = UITools.GTR("否");
            this.radiobtnMassNo.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            this.radiobtnMassNo.Properties.RadioGroupIndex = 1;
            this.radiobtnMassNo.Size = new System.Drawing.Size(45, 20);
            this.radiobtnMassNo.TabIndex = 5;
            // 
            // radiobtnMassYes
            // 
            this.radiobtnMassYes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radiobtnMassYes.Location = new System.Drawing.Point(290, 102);
            this.radiobtnMassYes.Margin = new System.Windows.Forms.Padding(5);
            this.radiobtnMassYes.Name = "radiobtnMassYes";
            this.radiobtnMassYes.Properties.Caption = UITools.GTR("是");
            this.radiobtnMassYes.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            this.radiobtnMassYes.Properties.RadioGroupIndex = 1;
            this.radiobtnMassYes.Size = new System.Drawing.Size(45, 20);
            this.radiobtnMassYes.TabIndex = 3;
            this.radiobtnMassYes.TabStop = false;
            // 
            // IDMassSetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelIDMassSet);
            this.DoubleBuffered = true;
            this.Name = "IDMassSetView";
            this.Size = new System.Drawing.Size(566, 266);
            ((System.ComponentModel.ISupportInitialize)(this.panelIDMassSet)).EndInit();
            this.panelIDMassSet.ResumeLayout(false);
            this.panelIDMassSet.PerformLayout();
            this.inoTableLayoutPanel13.ResumeLayout(false);
            this.inoTableLayoutPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage5Mass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiobtnMassNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiobtnMassYes.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public InoGroupControl panelIDMassSet;
        public InoTableLayoutPanel inoTableLayoutPanel13;
        public InoLabelControl labelIDSetMass;
        public InoTextEdit txtPage5Mass;
        public InoLabelControl labelIDMassKnow;
        public InoLabelControl labelIDEnterMass;
        public InoCheckEdit radiobtnMassNo;
        public InoCheckEdit radiobtnMassYes;
    }
}
