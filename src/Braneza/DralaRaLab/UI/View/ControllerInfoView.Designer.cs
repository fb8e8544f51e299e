namespace Braneza.DralaRaLab.UI.View
{
    partial class ControllerInfoView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupCtrInfo = new SyvaTia.Business.InoGroupControl();
            this.tableLayoutInfo = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelCaption1 = new SyvaTia.Business.InoLabelControl();
            this.labelProductName = new SyvaTia.Business.InoLabelControl();
            this.labelCaption2 = new SyvaTia.Business.InoLabelControl();
            this.labelVendorName = new SyvaTia.Business.InoLabelControl();
            this.labelCaption3 = new SyvaTia.Business.InoLabelControl();
            this.labelVendorNumber = new SyvaTia.Business.InoLabelControl();
            this.labelCaption4 = new SyvaTia.Business.InoLabelControl();
            this.labelProductNumber = new SyvaTia.Business.InoLabelControl();
            this.labelCaption5 = new SyvaTia.Business.InoLabelControl();
            this.labelRevisionNumber = new SyvaTia.Business.InoLabelControl();
            this.labelCaption6 = new SyvaTia.Business.InoLabelControl();
            this.labelDescription = new SyvaTia.Business.InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrInfo)).BeginInit();
            this.groupCtrInfo.SuspendLayout();
            this.tableLayoutInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupCtrInfo
            // 
            this.groupCtrInfo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupCtrInfo.AppearanceCaption.Options.UseFont = true;
            this.groupCtrInfo.Controls.Add(this.tableLayoutInfo);
            this.groupCtrInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupCtrInfo.Location = new System.Drawing.Point(5, 5);
            this.groupCtrInfo.Name = "groupCtrInfo";
            this.groupCtrInfo.Padding = new System.Windows.Forms.Padding(5);
            this.groupCtrInfo.Size = new System.Drawing.Size(410, 200);
            this.groupCtrInfo.TabIndex = 0;
            this.groupCtrInfo.Text = global::SyvaTia.Business.UITools.GTR("设备信息");
            // 
            // tableLayoutInfo
            // 
            this.tableLayoutInfo.AutoSize = true;
            this.tableLayoutInfo.ColumnCount = 2;
            this.tableLayoutInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutInfo.Controls.Add(this.labelCaption1, 0, 0);
            this.tableLayoutInfo.Controls.Add(this.labelProductName, 1, 0);
            this.tableLayoutInfo.Controls.Add(this.labelCaption2, 0, 1);
            this.tableLayoutInfo.Controls.Add(this.labelVendorName, 1, 1);
            this.tableLayoutInfo.Controls.Add(this.labelCaption3, 0, 2);
            this.tableLayoutInfo.Controls.Add(this.labelVendorNumber, 1, 2);
            this.tableLayoutInfo.Controls.Add(this.labelCaption4, 0, 3);
            this.tableLayoutInfo.Controls.Add(this.labelProductNumber, 1, 3);
            this.tableLayoutInfo.Controls.Add(this.labelCaption5, 0, 4);
            this.tableLayoutInfo.Controls.Add(this.labelRevisionNumber, 1, 4);
            this.tableLayoutInfo.Controls.Add(this.labelCaption6, 0, 5);
            this.tableLayoutInfo.Controls.Add(this.labelDescription, 1, 5);
            this.tableLayoutInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutInfo.Name = "tableLayoutInfo";
            this.tableLayoutInfo.RowCount = 6;
            this.tableLayoutInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutInfo.TabIndex = 0;
            // 
            // labelCaption1
            // 
            this.labelCaption1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCaption1.Margin = new System.Windows.Forms.Padding(5);
            this.labelCaption1.Name = "labelCaption1";
            this.labelCaption1.TabIndex = 0;
            this.labelCaption1.Text = global::SyvaTia.Business.UITools.GTR("设备名称：");
            // 
            // labelProductName
            // 
            this.labelProductName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProductName.Margin = new System.Windows.Forms.Padding(5);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.TabIndex = 1;
            // 
            // labelCaption2
            // 
            this.labelCaption2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCaption2.Margin = new System.Windows.Forms.Padding(5);
            this.labelCaption2.Name = "labelCaption2";
            this.labelCaption2.TabIndex = 2;
            this.labelCaption2.Text = global::SyvaTia.Business.UITools.GTR("厂商名称：");
            // 
            // labelVendorName
            // 
            this.labelVendorName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVendorName.Margin = new System.Windows.Forms.Padding(5);
            this.labelVendorName.Name = "labelVendorName";
            this.labelVendorName.TabIndex = 3;
            // 
            // labelCaption3
            // 
            this.labelCaption3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCaption3.Margin = new System.Windows.Forms.Padding(5);
            this.labelCaption3.Name = "labelCaption3";
            this.labelCaption3.TabIndex = 4;
            this.labelCaption3.Text = global::SyvaTia.Business.UITools.GTR("厂商代码：");
            // 
            // labelVendorNumber
            // 
            this.labelVendorNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVendorNumber.Margin = new System.Windows.Forms.Padding(5);
            this.labelVendorNumber.Name = "labelVendorNumber";
            this.labelVendorNumber.TabIndex = 5;
            // 
            // labelCaption4
            // 
            this.labelCaption4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCaption4.Margin = new System.Windows.Forms.Padding(5);
            this.labelCaption4.Name = "labelCaption4";
            this.labelCaption4.TabIndex = 6;
            this.labelCaption4.Text = global::SyvaTia.Business.UITools.GTR("产品代码：");
            // 
            // labelProductNumber
            // 
            this.labelProductNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProductNumber.Margin = new System.Windows.Forms.Padding(5);
            this.labelProductNumber.Name = "labelProductNumber";
            this.labelProductNumber.TabIndex = 7;
            // 
            // labelCaption5
            // 
            this.labelCaption5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCaption5.Margin = new System.Windows.Forms.Padding(5);
            this.labelCaption5.Name = "labelCaption5";
            this.labelCaption5.TabIndex = 8;
            this.labelCaption5.Text = global::SyvaTia.Business.UITools.GTR("版本号：");
            // 
            // labelRevisionNumber
            // 
            this.labelRevisionNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRevisionNumber.Margin = new System.Windows.Forms.Padding(5);
            this.labelRevisionNumber.Name = "labelRevisionNumber";
            this.labelRevisionNumber.TabIndex = 9;
            // 
            // labelCaption6
            // 
            this.labelCaption6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCaption6.Margin = new System.Windows.Forms.Padding(5);
            this.labelCaption6.Name = "labelCaption6";
            this.labelCaption6.TabIndex = 10;
            this.labelCaption6.Text = global::SyvaTia.Business.UITools.GTR("描述：");
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDescription.Margin = new System.Windows.Forms.Padding(5);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.TabIndex = 11;
            // 
            // ControllerInfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupCtrInfo);
            this.Name = "ControllerInfoView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(420, 300);
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrInfo)).EndInit();
            this.groupCtrInfo.ResumeLayout(false);
            this.groupCtrInfo.PerformLayout();
            this.tableLayoutInfo.ResumeLayout(false);
            this.tableLayoutInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private SyvaTia.Business.InoGroupControl groupCtrInfo;
        private SyvaTia.Business.InoTableLayoutPanel tableLayoutInfo;
        private SyvaTia.Business.InoLabelControl labelCaption1;
        private SyvaTia.Business.InoLabelControl labelProductName;
        private SyvaTia.Business.InoLabelControl labelCaption2;
        private SyvaTia.Business.InoLabelControl labelVendorName;
        private SyvaTia.Business.InoLabelControl labelCaption3;
        private SyvaTia.Business.InoLabelControl labelVendorNumber;
        private SyvaTia.Business.InoLabelControl labelCaption4;
        private SyvaTia.Business.InoLabelControl labelProductNumber;
        private SyvaTia.Business.InoLabelControl labelCaption5;
        private SyvaTia.Business.InoLabelControl labelRevisionNumber;
        private SyvaTia.Business.InoLabelControl labelCaption6;
        private SyvaTia.Business.InoLabelControl labelDescription;
    }
}
