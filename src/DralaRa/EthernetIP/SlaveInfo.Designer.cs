namespace DralaRa.EthernetIP
{
    partial class SlaveInfo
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
            this.evbevioGroupControl1 = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelType = new SyvaTia.Business.InoLabelControl();
            this.labelGroup = new SyvaTia.Business.InoLabelControl();
            this.labelVendor = new SyvaTia.Business.InoLabelControl();
            this.labelName = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl9 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl1 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl2 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl3 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl4 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl5 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl6 = new SyvaTia.Business.InoLabelControl();
            this.labelID = new SyvaTia.Business.InoLabelControl();
            this.labelVersion = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl12 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl10 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl11 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl16 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl15 = new SyvaTia.Business.InoLabelControl();
            this.labelDescription = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl14 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl8 = new SyvaTia.Business.InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.evbevioGroupControl1)).BeginInit();
            this.evbevioGroupControl1.SuspendLayout();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // evbevioGroupControl1
            // 
            this.evbevioGroupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.evbevioGroupControl1.AppearanceCaption.Options.UseFont = true;
            this.evbevioGroupControl1.AutoSize = true;
            this.evbevioGroupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioGroupControl1.Controls.Add(this.evbevioTableLayoutPanel1);
            this.evbevioGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioGroupControl1.Location = new System.Drawing.Point(5, 5);
            this.evbevioGroupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioGroupControl1.Name = "evbevioGroupControl1";
            this.evbevioGroupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.evbevioGroupControl1.Size = new System.Drawing.Size(605, 456);
            this.evbevioGroupControl1.TabIndex = 0;
            this.evbevioGroupControl1.Text = SyvaTia.Business.UITools.GTR("概括：");
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.ColumnCount = 4;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelType, 2, 3);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelGroup, 2, 2);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelVendor, 2, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelName, 2, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl9, 1, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl1, 0, 3);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl2, 0, 4);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl3, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl4, 0, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl5, 0, 2);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl6, 0, 5);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelID, 2, 4);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelVersion, 2, 5);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl12, 1, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl10, 1, 2);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl11, 1, 3);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl16, 1, 4);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl15, 1, 5);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelDescription, 2, 6);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl14, 1, 6);
            this.evbevioTableLayoutPanel1.Controls.Add(this.evbevioLabelControl8, 0, 6);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 8;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(591, 421);
            this.evbevioTableLayoutPanel1.TabIndex = 0;
            // 
            // labelType
            // 
            this.labelType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelType.Location = new System.Drawing.Point(65, 77);
            this.labelType.Margin = new System.Windows.Forms.Padding(5);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(97, 14);
            this.labelType.TabIndex = 25;
            this.labelType.Text = SyvaTia.Business.UITools.GTR("evbevioLabelControl23");
            // 
            // labelGroup
            // 
            this.labelGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGroup.Location = new System.Drawing.Point(65, 53);
            this.labelGroup.Margin = new System.Windows.Forms.Padding(5);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(97, 14);
            this.labelGroup.TabIndex = 23;
            this.labelGroup.Text = SyvaTia.Business.UITools.GTR("evbevioLabelControl21");
            // 
            // labelVendor
            // 
            this.labelVendor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVendor.Location = new System.Drawing.Point(65, 29);
            this.labelVendor.Margin = new System.Windows.Forms.Padding(5);
            this.labelVendor.Name = "labelVendor";
            this.labelVendor.Size = new System.Drawing.Size(97, 14);
            this.labelVendor.TabIndex = 21;
            this.labelVendor.Text = SyvaTia.Business.UITools.GTR("evbevioLabelControl19");
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.Location = new System.Drawing.Point(65, 5);
            this.labelName.Margin = new System.Windows.Forms.Padding(5);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(55, 14);
            this.labelName.TabIndex = 19;
            this.labelName.Text = SyvaTia.Business.UITools.GTR("labelName");
            // 
            // evbevioLabelControl9
            // 
            this.evbevioLabelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl9.Location = new System.Drawing.Point(51, 5);
            this.evbevioLabelControl9.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl9.Name = "evbevioLabelControl9";
            this.evbevioLabelControl9.Size = new System.Drawing.Size(4, 14);
            this.evbevioLabelControl9.TabIndex = 11;
            this.evbevioLabelControl9.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // evbevioLabelControl1
            // 
            this.evbevioLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl1.Location = new System.Drawing.Point(5, 77);
            this.evbevioLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl1.Name = "evbevioLabelControl1";
            this.evbevioLabelControl1.Size = new System.Drawing.Size(24, 14);
            this.evbevioLabelControl1.TabIndex = 3;
            this.evbevioLabelControl1.Text = SyvaTia.Business.UITools.GTR("类型");
            // 
            // evbevioLabelControl2
            // 
            this.evbevioLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl2.Location = new System.Drawing.Point(5, 101);
            this.evbevioLabelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl2.Name = "evbevioLabelControl2";
            this.evbevioLabelControl2.Size = new System.Drawing.Size(12, 14);
            this.evbevioLabelControl2.TabIndex = 4;
            this.evbevioLabelControl2.Text = SyvaTia.Business.UITools.GTR("ID");
            // 
            // evbevioLabelControl3
            // 
            this.evbevioLabelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl3.Location = new System.Drawing.Point(5, 5);
            this.evbevioLabelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl3.Name = "evbevioLabelControl3";
            this.evbevioLabelControl3.Size = new System.Drawing.Size(24, 14);
            this.evbevioLabelControl3.TabIndex = 5;
            this.evbevioLabelControl3.Text = SyvaTia.Business.UITools.GTR("名称");
            // 
            // evbevioLabelControl4
            // 
            this.evbevioLabelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl4.Location = new System.Drawing.Point(5, 29);
            this.evbevioLabelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl4.Name = "evbevioLabelControl4";
            this.evbevioLabelControl4.Size = new System.Drawing.Size(36, 14);
            this.evbevioLabelControl4.TabIndex = 6;
            this.evbevioLabelControl4.Text = SyvaTia.Business.UITools.GTR("供应商");
            // 
            // evbevioLabelControl5
            // 
            this.evbevioLabelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl5.Location = new System.Drawing.Point(5, 53);
            this.evbevioLabelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl5.Name = "evbevioLabelControl5";
            this.evbevioLabelControl5.Size = new System.Drawing.Size(12, 14);
            this.evbevioLabelControl5.TabIndex = 7;
            this.evbevioLabelControl5.Text = SyvaTia.Business.UITools.GTR("组");
            // 
            // evbevioLabelControl6
            // 
            this.evbevioLabelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl6.Location = new System.Drawing.Point(5, 125);
            this.evbevioLabelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl6.Name = "evbevioLabelControl6";
            this.evbevioLabelControl6.Size = new System.Drawing.Size(24, 14);
            this.evbevioLabelControl6.TabIndex = 8;
            this.evbevioLabelControl6.Text = SyvaTia.Business.UITools.GTR("版本");
            // 
            // labelID
            // 
            this.labelID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelID.Location = new System.Drawing.Point(65, 101);
            this.labelID.Margin = new System.Windows.Forms.Padding(5);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(97, 14);
            this.labelID.TabIndex = 24;
            this.labelID.Text = SyvaTia.Business.UITools.GTR("evbevioLabelControl22");
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVersion.Location = new System.Drawing.Point(65, 125);
            this.labelVersion.Margin = new System.Windows.Forms.Padding(5);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(97, 14);
            this.labelVersion.TabIndex = 22;
            this.labelVersion.Text = SyvaTia.Business.UITools.GTR("evbevioLabelControl20");
            // 
            // evbevioLabelControl12
            // 
            this.evbevioLabelControl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl12.Location = new System.Drawing.Point(51, 29);
            this.evbevioLabelControl12.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl12.Name = "evbevioLabelControl12";
            this.evbevioLabelControl12.Size = new System.Drawing.Size(4, 14);
            this.evbevioLabelControl12.TabIndex = 29;
            this.evbevioLabelControl12.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // evbevioLabelControl10
            // 
            this.evbevioLabelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl10.Location = new System.Drawing.Point(51, 53);
            this.evbevioLabelControl10.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl10.Name = "evbevioLabelControl10";
            this.evbevioLabelControl10.Size = new System.Drawing.Size(4, 14);
            this.evbevioLabelControl10.TabIndex = 27;
            this.evbevioLabelControl10.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // evbevioLabelControl11
            // 
            this.evbevioLabelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl11.Location = new System.Drawing.Point(51, 77);
            this.evbevioLabelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl11.Name = "evbevioLabelControl11";
            this.evbevioLabelControl11.Size = new System.Drawing.Size(4, 14);
            this.evbevioLabelControl11.TabIndex = 28;
            this.evbevioLabelControl11.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // evbevioLabelControl16
            // 
            this.evbevioLabelControl16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl16.Location = new System.Drawing.Point(51, 101);
            this.evbevioLabelControl16.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl16.Name = "evbevioLabelControl16";
            this.evbevioLabelControl16.Size = new System.Drawing.Size(4, 14);
            this.evbevioLabelControl16.TabIndex = 33;
            this.evbevioLabelControl16.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // evbevioLabelControl15
            // 
            this.evbevioLabelControl15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl15.Location = new System.Drawing.Point(51, 125);
            this.evbevioLabelControl15.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl15.Name = "evbevioLabelControl15";
            this.evbevioLabelControl15.Size = new System.Drawing.Size(4, 14);
            this.evbevioLabelControl15.TabIndex = 32;
            this.evbevioLabelControl15.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDescription.Location = new System.Drawing.Point(65, 149);
            this.labelDescription.Margin = new System.Windows.Forms.Padding(5);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(97, 14);
            this.labelDescription.TabIndex = 26;
            this.labelDescription.Text = SyvaTia.Business.UITools.GTR("evbevioLabelControl24");
            // 
            // evbevioLabelControl14
            // 
            this.evbevioLabelControl14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl14.Location = new System.Drawing.Point(51, 149);
            this.evbevioLabelControl14.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl14.Name = "evbevioLabelControl14";
            this.evbevioLabelControl14.Size = new System.Drawing.Size(4, 14);
            this.evbevioLabelControl14.TabIndex = 31;
            this.evbevioLabelControl14.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // evbevioLabelControl8
            // 
            this.evbevioLabelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioLabelControl8.Location = new System.Drawing.Point(5, 149);
            this.evbevioLabelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl8.Name = "evbevioLabelControl8";
            this.evbevioLabelControl8.Size = new System.Drawing.Size(24, 14);
            this.evbevioLabelControl8.TabIndex = 10;
            this.evbevioLabelControl8.Text = SyvaTia.Business.UITools.GTR("说明");
            // 
            // SlaveInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.evbevioGroupControl1);
            this.Name = "SlaveInfo";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(615, 466);
            ((System.ComponentModel.ISupportInitialize)(this.evbevioGroupControl1)).EndInit();
            this.evbevioGroupControl1.ResumeLayout(false);
            this.evbevioGroupControl1.PerformLayout();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SyvaTia.Business.InoGroupControl evbevioGroupControl1;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel1;
        private SyvaTia.Business.InoLabelControl labelType;
        private SyvaTia.Business.InoLabelControl labelGroup;
        private SyvaTia.Business.InoLabelControl labelVendor;
        private SyvaTia.Business.InoLabelControl labelName;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl9;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl1;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl2;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl3;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl4;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl5;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl6;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl8;
        private SyvaTia.Business.InoLabelControl labelID;
        private SyvaTia.Business.InoLabelControl labelVersion;
        private SyvaTia.Business.InoLabelControl labelDescription;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl12;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl10;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl11;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl16;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl15;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl14;
    }
}
