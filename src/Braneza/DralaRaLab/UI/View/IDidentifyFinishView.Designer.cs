using DevExpress.XtraEditors;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class IDidentifyFinishView : XtraUserControl
    {
        public InoGroupControl panelIDidentifyFinish;
        public InoTableLayoutPanel inoTableLayoutPanel16;
        public InoLabelControl labelPage8Tips;
        public InoLabelControl labelIDCurIdentify;
        public InoSimpleButton btnIDidentifyApply;
        public InoSimpleButton btnPage8GoBack;
        public InoLabelControl labelControl8;
        public InoLabelControl labelControl10;
        public InoLabelControl labelControl9;
        public InoLabelControl labelControl11;
        public InoTextEdit txtIDResultMass;
        public InoLabelControl labelIDCurToolNum;
        public LoadEdit IDResult;
        private System.ComponentModel.IContainer components = null;

        public IDidentifyFinishView()
        {
            InitializeComponent();

            string[] temp = new string[9];
            for (int i=0; i<9; i++)
                temp[i] = "txtIDResult" + PosEditMsg.LoadNameSimple[i];
            IDResult.SetName(temp);
            bool[] ifEnable = new System.Boolean[9];
            for (int i = 0; i < 9; i++)
                ifEnable[i] = false;
            IDResult.SetEnable(ifEnable);
        }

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
            this.panelIDidentifyFinish = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel16 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelPage8Tips = new SyvaTia.Business.InoLabelControl();
            this.labelIDCurIdentify = new SyvaTia.Business.InoLabelControl();
            this.labelControl8 = new SyvaTia.Business.InoLabelControl();
            this.labelControl10 = new SyvaTia.Business.InoLabelControl();
            this.labelControl9 = new SyvaTia.Business.InoLabelControl();
            this.labelControl11 = new SyvaTia.Business.InoLabelControl();
            this.labelIDCurToolNum = new SyvaTia.Business.InoLabelControl();
            this.txtIDResultMass = new SyvaTia.Business.InoTextEdit();
            this.btnPage8GoBack = new SyvaTia.Business.InoSimpleButton();
            this.btnIDidentifyApply = new SyvaTia.Business.InoSimpleButton();
            this.IDResult = new Braneza.DralaRaLab.UI.View.LoadEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelIDidentifyFinish)).BeginInit();
            this.panelIDidentifyFinish.SuspendLayout();
            this.inoTableLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDResultMass.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelIDidentifyFinish
            // 
            this.panelIDidentifyFinish.AutoSize = true;
            this.panelIDidentifyFinish.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIDidentifyFinish.Controls.Add(this.inoTableLayoutPanel16);
            this.panelIDidentifyFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIDidentifyFinish.Location = new System.Drawing.Point(0, 0);
            this.panelIDidentifyFinish.Margin = new System.Windows.Forms.Padding(5);
            this.panelIDidentifyFinish.MinimumSize = new System.Drawing.Size(566, 266);
            this.panelIDidentifyFinish.Name = "panelIDidentifyFinish";
            this.panelIDidentifyFinish.Padding = new System.Windows.Forms.Padding(5);
            this.panelIDidentifyFinish.Size = new System.Drawing.Size(623, 266);
            this.panelIDidentifyFinish.TabIndex = 1;
            this.panelIDidentifyFinish.Text = UITools.GTR("辨识结果");
            // 
            // inoTableLayoutPanel16
            // 
            this.inoTableLayoutPanel16.AutoSize = true;
            this.inoTableLayoutPanel16.ColumnCount = 4;
            this.inoTableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel16.Controls.Add(this.labelPage8Tips, 0, 0);
            this.inoTableLayoutPanel16.Controls.Add(this.labelIDCurIdentify, 0, 1);
            this.inoTableLayoutPanel16.Controls.Add(this.labelControl8, 0, 5);
            this.inoTableLayoutPanel16.Controls.Add(this.labelControl10, 0, 3);
            this.inoTableLayoutPanel16.Controls.Add(this.labelControl9, 0, 4);
            this.inoTableLayoutPanel16.Controls.Add(this.labelControl11, 0, 2);
            this.inoTableLayoutPanel16.Controls.Add(this.labelIDCurToolNum, 1, 1);
            this.inoTableLayoutPanel16.Controls.Add(this.txtIDResultMass, 1, 2);
            this.inoTableLayoutPanel16.Controls.Add(this.btnPage8GoBack, 2, 6);
            this.inoTableLayoutPanel16.Controls.Add(this.btnIDidentifyApply, 1, 6);
            this.inoTableLayoutPanel16.Controls.Add(this.IDResult, 1, 3);
            this.inoTableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel16.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel16.Name = "inoTableLayoutPanel16";
            this.inoTableLayoutPanel16.RowCount = 8;
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F)); // 20
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F)); // 20
            this.inoTableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F)); // 20
            this.inoTableLayoutPanel16.Size = new System.Drawing.Size(609, 233);
            this.inoTableLayoutPanel16.TabIndex = 101;
            // 
            // labelPage8Tips
            // 
            this.labelPage8Tips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage8Tips.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPage8Tips.Appearance.Options.UseFont = true;
            this.inoTableLayoutPanel16.SetColumnSpan(this.labelPage8Tips, 4);
            this.labelPage8Tips.Location = new System.Drawing.Point(5, 5);
            this.labelPage8Tips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage8Tips.Name = "labelPage8Tips";
            this.labelPage8Tips.Size = new System.Drawing.Size(96, 14);
            this.labelPage8Tips.TabIndex = 120;
            this.labelPage8Tips.Text = UITools.GTR("负载辨识已完成！");
            // 
            // labelIDCurIdentify
            // 
            this.labelIDCurIdentify.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIDCurIdentify.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIDCurIdentify.Appearance.Options.UseFont = true;
            this.labelIDCurIdentify.Location = new System.Drawing.Point(5, 29);
            this.labelIDCurIdentify.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDCurIdentify.Name = "labelIDCurIdentify";
            this.labelIDCurIdentify.Size = new System.Drawing.Size(52, 14);
            this.labelIDCurIdentify.TabIndex = 116;
            this.labelIDCurIdentify.Text = UITools.GTR("当前辨识");
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(5, 135);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(98, 14);
            this.labelControl8.TabIndex = 115;
            this.labelControl8.Text = UITools.GTR("负载惯量(kg·m²)");
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(5, 84);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(84, 14);
            this.labelControl10.TabIndex = 113;
            this.labelControl10.Text = UITools.GTR("质心位置(mm)");
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(5, 109);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(68, 14);
            this.labelControl9.TabIndex = 114;
            this.labelControl9.Text = UITools.GTR("质心姿态(°)");
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Location = new System.Drawing.Point(5, 56);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(51, 14);
            this.labelControl11.TabIndex = 112;
            this.labelControl11.Text = UITools.GTR("质量(kg)");
            // 
            // labelIDCurToolNum
            // 
            this.labelIDCurToolNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIDCurToolNum.Location = new System.Drawing.Point(113, 29);
            this.labelIDCurToolNum.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDCurToolNum.Name = "labelIDCurToolNum";
            this.labelIDCurToolNum.Size = new System.Drawing.Size(31, 14);
            this.labelIDCurToolNum.TabIndex = 117;
            this.labelIDCurToolNum.Text = UITools.GTR("ToolX");
            // 
            // txtIDResultMass
            // 
            this.txtIDResultMass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtIDResultMass.EditValue = "0.000";
            this.txtIDResultMass.Enabled = false;
            this.txtIDResultMass.Location = new System.Drawing.Point(113, 53);
            this.txtIDResultMass.Margin = new System.Windows.Forms.Padding(5);
            this.txtIDResultMass.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtIDResultMass.Name = "txtIDResultMass";
            this.txtIDResultMass.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtIDResultMass.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.txtIDResultMass.Properties.MaskSettings.Set("mask", "f3");
            this.txtIDResultMass.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.txtIDResultMass.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.txtIDResultMass.Properties.UseMaskAsDisplayFormat = true;
            this.txtIDResultMass.Size = new System.Drawing.Size(70, 20);
            this.txtIDResultMass.TabIndex = 79;
            // 
            // btnPage8GoBack
            // 
            this.btnPage8GoBack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPage8GoBack.AutoSize = true;
            this.btnPage8GoBack.Location = new System.Drawing.Point(203, 161);
            this.btnPage8GoBack.Margin = new System.Windows.Forms.Padding(5);
            this.btnPage8GoBack.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPage8GoBack.Name = "btnPage8GoBack";
            this.btnPage8GoBack.Size = new System.Drawing.Size(80, 25);
            this.btnPage8GoBack.TabIndex = 118;
            this.btnPage8GoBack.Text = UITools.GTR("返回");
            // 
            // btnIDidentifyApply
            // 
            this.btnIDidentifyApply.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDidentifyApply.AutoSize = true;
            this.btnIDidentifyApply.Location = new System.Drawing.Point(113, 161);
            this.btnIDidentifyApply.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDidentifyApply.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDidentifyApply.Name = "btnIDidentifyApply";
            this.btnIDidentifyApply.Size = new System.Drawing.Size(80, 25);
            this.btnIDidentifyApply.TabIndex = 119;
            this.btnIDidentifyApply.Text = UITools.GTR("应用此结果");
            // 
            // IDResult
            // 
            this.IDResult.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel16.SetColumnSpan(this.IDResult, 2);
            this.IDResult.Location = new System.Drawing.Point(111, 81);
            this.IDResult.Name = "IDResult";
            this.inoTableLayoutPanel16.SetRowSpan(this.IDResult, 3);
            this.IDResult.Size = new System.Drawing.Size(495, 72);
            this.IDResult.TabIndex = 124;
            this.IDResult.Text = UITools.GTR("loadEdit1");
            // 
            // IDidentifyFinishView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelIDidentifyFinish);
            this.DoubleBuffered = true;
            this.Name = "IDidentifyFinishView";
            this.Size = new System.Drawing.Size(623, 266);
            ((System.ComponentModel.ISupportInitialize)(this.panelIDidentifyFinish)).EndInit();
            this.panelIDidentifyFinish.ResumeLayout(false);
            this.panelIDidentifyFinish.PerformLayout();
            this.inoTableLayoutPanel16.ResumeLayout(false);
            this.inoTableLayoutPanel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDResultMass.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
