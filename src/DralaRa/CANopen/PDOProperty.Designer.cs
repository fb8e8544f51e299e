namespace DralaRa.CANopen
{
    partial class PDOProperty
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            labelControl6 = new SyvaTia.Business.InoLabelControl();
            labelControl5 = new SyvaTia.Business.InoLabelControl();
            labelControl3 = new SyvaTia.Business.InoLabelControl();
            labelControl4 = new SyvaTia.Business.InoLabelControl();
            labelControl2 = new SyvaTia.Business.InoLabelControl();
            textEditCobId = new SyvaTia.Business.InoTextEdit();
            labelControl1 = new SyvaTia.Business.InoLabelControl();
            comboBoxNumofSync = new SyvaTia.Business.InoComboBoxEdit();
            comboBoxTransType = new SyvaTia.Business.InoComboBoxEdit();
            textEditInhibitTime = new SyvaTia.Business.InoTextEdit();
            textEditEventTimer = new SyvaTia.Business.InoTextEdit();
            simpleBtnConfirm = new SyvaTia.Business.InoSimpleButton();
            simpleBtnCancel = new SyvaTia.Business.InoSimpleButton();
            inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditCobId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxNumofSync.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxTransType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditInhibitTime.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditEventTimer.Properties).BeginInit();
            SuspendLayout();
            // 
            // inoTableLayoutPanel2
            // 
            inoTableLayoutPanel2.AutoSize = true;
            inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            inoTableLayoutPanel2.ColumnCount = 4;
            inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel2.Controls.Add(panelControl1, 0, 0);
            inoTableLayoutPanel2.Controls.Add(simpleBtnConfirm, 1, 1);
            inoTableLayoutPanel2.Controls.Add(simpleBtnCancel, 2, 1);
            inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            inoTableLayoutPanel2.RowCount = 3;
            inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel2.Size = new System.Drawing.Size(433, 289);
            inoTableLayoutPanel2.TabIndex = 20;
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            inoTableLayoutPanel2.SetColumnSpan(panelControl1, 3);
            panelControl1.Controls.Add(inoTableLayoutPanel1);
            panelControl1.Location = new System.Drawing.Point(3, 3);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(375, 198);
            panelControl1.TabIndex = 0;
            // 
            // inoTableLayoutPanel1
            // 
            inoTableLayoutPanel1.AutoSize = true;
            inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            inoTableLayoutPanel1.ColumnCount = 3;
            inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel1.Controls.Add(labelControl6, 1, 1);
            inoTableLayoutPanel1.Controls.Add(labelControl5, 0, 5);
            inoTableLayoutPanel1.Controls.Add(labelControl3, 0, 4);
            inoTableLayoutPanel1.Controls.Add(labelControl4, 0, 3);
            inoTableLayoutPanel1.Controls.Add(labelControl2, 0, 0);
            inoTableLayoutPanel1.Controls.Add(textEditCobId, 1, 0);
            inoTableLayoutPanel1.Controls.Add(labelControl1, 0, 2);
            inoTableLayoutPanel1.Controls.Add(comboBoxNumofSync, 1, 3);
            inoTableLayoutPanel1.Controls.Add(comboBoxTransType, 1, 2);
            inoTableLayoutPanel1.Controls.Add(textEditInhibitTime, 1, 4);
            inoTableLayoutPanel1.Controls.Add(textEditEventTimer, 1, 5);
            inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            inoTableLayoutPanel1.RowCount = 7;
            inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel1.Size = new System.Drawing.Size(375, 198);
            inoTableLayoutPanel1.TabIndex = 20;
            // 
            // labelControl6
            // 
            labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl6.Location = new System.Drawing.Point(128, 35);
            labelControl6.Margin = new System.Windows.Forms.Padding(5);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(63, 14);
            labelControl6.TabIndex = 23;
            labelControl6.Text = SyvaTia.Business.UITools.GTR("(181 - 57F)");
            // 
            // labelControl5
            // 
            labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl5.Location = new System.Drawing.Point(5, 152);
            labelControl5.Margin = new System.Windows.Forms.Padding(5);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(102, 14);
            labelControl5.TabIndex = 20;
            labelControl5.Text = SyvaTia.Business.UITools.GTR("事件时间(x 1ms)：");
            // 
            // labelControl3
            // 
            labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl3.Location = new System.Drawing.Point(5, 122);
            labelControl3.Margin = new System.Windows.Forms.Padding(5);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(113, 14);
            labelControl3.TabIndex = 14;
            labelControl3.Text = SyvaTia.Business.UITools.GTR("抑制时间(x 100us)：");
            // 
            // labelControl4
            // 
            labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl4.Location = new System.Drawing.Point(5, 92);
            labelControl4.Margin = new System.Windows.Forms.Padding(5);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(48, 14);
            labelControl4.TabIndex = 21;
            labelControl4.Text = SyvaTia.Business.UITools.GTR("同步数：");
            // 
            // labelControl2
            // 
            labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl2.Location = new System.Drawing.Point(5, 8);
            labelControl2.Margin = new System.Windows.Forms.Padding(5);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(84, 14);
            labelControl2.TabIndex = 12;
            labelControl2.Text = SyvaTia.Business.UITools.GTR("COB-ID(16#)：");
            // 
            // textEditCobId
            // 
            textEditCobId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            textEditCobId.Location = new System.Drawing.Point(128, 5);
            textEditCobId.Margin = new System.Windows.Forms.Padding(5);
            textEditCobId.MinimumSize = new System.Drawing.Size(70, 20);
            textEditCobId.Name = "textEditCobId";
            textEditCobId.Size = new System.Drawing.Size(191, 20);
            textEditCobId.TabIndex = 15;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl1.Location = new System.Drawing.Point(5, 62);
            labelControl1.Margin = new System.Windows.Forms.Padding(5);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(60, 14);
            labelControl1.TabIndex = 11;
            labelControl1.Text = SyvaTia.Business.UITools.GTR("传输类型：");
            // 
            // comboBoxNumofSync
            // 
            comboBoxNumofSync.Anchor = System.Windows.Forms.AnchorStyles.Left;
            comboBoxNumofSync.Location = new System.Drawing.Point(128, 89);
            comboBoxNumofSync.Margin = new System.Windows.Forms.Padding(5);
            comboBoxNumofSync.Name = "comboBoxNumofSync";
            comboBoxNumofSync.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxNumofSync.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxNumofSync.Size = new System.Drawing.Size(191, 20);
            comboBoxNumofSync.TabIndex = 22;
            // 
            // comboBoxTransType
            // 
            comboBoxTransType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            comboBoxTransType.Location = new System.Drawing.Point(128, 59);
            comboBoxTransType.Margin = new System.Windows.Forms.Padding(5);
            comboBoxTransType.Name = "comboBoxTransType";
            comboBoxTransType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxTransType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxTransType.Size = new System.Drawing.Size(191, 20);
            comboBoxTransType.TabIndex = 13;
            comboBoxTransType.SelectedIndexChanged += new System.EventHandler(comboBoxTransType_SelectedIndexChanged);
            // 
            // textEditInhibitTime
            // 
            textEditInhibitTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            textEditInhibitTime.Location = new System.Drawing.Point(128, 119);
            textEditInhibitTime.Margin = new System.Windows.Forms.Padding(5);
            textEditInhibitTime.MinimumSize = new System.Drawing.Size(70, 20);
            textEditInhibitTime.Name = "textEditInhibitTime";
            textEditInhibitTime.Size = new System.Drawing.Size(191, 20);
            textEditInhibitTime.TabIndex = 16;
            // 
            // textEditEventTimer
            // 
            textEditEventTimer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            textEditEventTimer.Location = new System.Drawing.Point(128, 149);
            textEditEventTimer.Margin = new System.Windows.Forms.Padding(5);
            textEditEventTimer.MinimumSize = new System.Drawing.Size(70, 20);
            textEditEventTimer.Name = "textEditEventTimer";
            textEditEventTimer.Size = new System.Drawing.Size(191, 20);
            textEditEventTimer.TabIndex = 17;
            // 
            // simpleBtnConfirm
            // 
            simpleBtnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            simpleBtnConfirm.AutoSize = true;
            simpleBtnConfirm.Location = new System.Drawing.Point(206, 209);
            simpleBtnConfirm.Margin = new System.Windows.Forms.Padding(5);
            simpleBtnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            simpleBtnConfirm.Name = "simpleBtnConfirm";
            simpleBtnConfirm.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            simpleBtnConfirm.Size = new System.Drawing.Size(80, 25);
            simpleBtnConfirm.TabIndex = 18;
            simpleBtnConfirm.Text = SyvaTia.Business.UITools.GTR("确定");
            simpleBtnConfirm.Click += simpleBtnConfirm_Click;
            // 
            // simpleBtnCancel
            // 
            simpleBtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            simpleBtnCancel.AutoSize = true;
            simpleBtnCancel.Location = new System.Drawing.Point(296, 209);
            simpleBtnCancel.Margin = new System.Windows.Forms.Padding(5);
            simpleBtnCancel.MinimumSize = new System.Drawing.Size(80, 25);
            simpleBtnCancel.Name = "simpleBtnCancel";
            simpleBtnCancel.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            simpleBtnCancel.Size = new System.Drawing.Size(80, 25);
            simpleBtnCancel.TabIndex = 19;
            simpleBtnCancel.Text = SyvaTia.Business.UITools.GTR("取消");
            simpleBtnCancel.Click += simpleBtnCancel_Click;
            // 
            // PDOProperty
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(433, 289);
            Controls.Add(inoTableLayoutPanel2);
            DoubleBuffered = true;
            Name = "PDOProperty";
            Text = SyvaTia.Business.UITools.GTR("PDO属性");
            inoTableLayoutPanel2.ResumeLayout(false);
            inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            inoTableLayoutPanel1.ResumeLayout(false);
            inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEditCobId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxNumofSync.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxTransType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditInhibitTime.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditEventTimer.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private SyvaTia.Business.InoComboBoxEdit comboBoxNumofSync;
        private SyvaTia.Business.InoLabelControl labelControl4;
        private SyvaTia.Business.InoTextEdit textEditCobId;
        private SyvaTia.Business.InoTextEdit textEditEventTimer;
        private SyvaTia.Business.InoLabelControl labelControl2;
        private SyvaTia.Business.InoLabelControl labelControl5;
        private SyvaTia.Business.InoLabelControl labelControl3;
        private SyvaTia.Business.InoTextEdit textEditInhibitTime;
        private SyvaTia.Business.InoComboBoxEdit comboBoxTransType;
        private SyvaTia.Business.InoLabelControl labelControl1;
        private SyvaTia.Business.InoSimpleButton simpleBtnConfirm;
        private SyvaTia.Business.InoSimpleButton simpleBtnCancel;
        private SyvaTia.Business.InoLabelControl labelControl6;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel2;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
