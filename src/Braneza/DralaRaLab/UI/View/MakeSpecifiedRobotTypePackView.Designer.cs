using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class MakeSpecifiedRobotTypePackView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxMsg = new System.Windows.Forms.TextBox();
            this.groupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.comboCabType = new InoComboBoxEdit();
            this.labelControl1 = new InoLabelControl();
            this.comboRobotType = new InoComboBoxEdit();
            this.labelControl2 = new InoLabelControl();
            this.btnGetTypeFromRc = new InoSimpleButton();
            this.labelControl3 = new InoLabelControl();
            this.buttonEditPath = new DevExpress.XtraEditors.ButtonEdit();
            this.inoLabelControl3 = new InoLabelControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.btnExport = new InoSimpleButton();
            this.inoLabelControl1 = new InoLabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboCabType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRobotType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPath.Properties)).BeginInit();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxMsg
            // 
            this.textBoxMsg.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textBoxMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inoTableLayoutPanel2.SetColumnSpan(this.textBoxMsg, 2);
            this.textBoxMsg.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxMsg.Location = new System.Drawing.Point(238, 267);
            this.textBoxMsg.Multiline = true;
            this.textBoxMsg.Name = "textBoxMsg";
            this.textBoxMsg.ReadOnly = true;
            this.textBoxMsg.ShortcutsEnabled = false;
            this.textBoxMsg.Size = new System.Drawing.Size(481, 46);
            this.textBoxMsg.TabIndex = 9;
            this.textBoxMsg.Text = UITools.GTR("msg");
            this.textBoxMsg.Enter += new System.EventHandler(this.textBoxMsg_Enter);
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl1.Location = new System.Drawing.Point(240, 62);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(469, 132);
            this.groupControl1.TabIndex = 7;
            this.groupControl1.Text = UITools.GTR("机型选择");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.comboCabType, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboRobotType, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetTypeFromRc, 1, 2);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(455, 99);
            this.inoTableLayoutPanel1.TabIndex = 16;
            // 
            // comboCabType
            // 
            this.comboCabType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboCabType.Location = new System.Drawing.Point(39, 35);
            this.comboCabType.Margin = new System.Windows.Forms.Padding(5);
            this.comboCabType.Name = "comboCabType";
            this.comboCabType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboCabType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboCabType.Size = new System.Drawing.Size(411, 20);
            this.comboCabType.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("机型");
            // 
            // comboRobotType
            // 
            this.comboRobotType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboRobotType.Location = new System.Drawing.Point(39, 5);
            this.comboRobotType.Margin = new System.Windows.Forms.Padding(5);
            this.comboRobotType.Name = "comboRobotType";
            this.comboRobotType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboRobotType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboRobotType.Size = new System.Drawing.Size(411, 20);
            this.comboRobotType.TabIndex = 1;
            this.comboRobotType.SelectedIndexChanged += new System.EventHandler(this.comboRobotType_SelectedIndexChanged);
            this.comboRobotType.EditValueChanged += new System.EventHandler(this.comboRobotType_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 38);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = UITools.GTR("柜型");
            // 
            // btnGetTypeFromRc
            // 
            this.btnGetTypeFromRc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetTypeFromRc.AutoSize = true;
            this.btnGetTypeFromRc.Location = new System.Drawing.Point(39, 65);
            this.btnGetTypeFromRc.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetTypeFromRc.MinimumSize = new System.Drawing.Size(86, 25);
            this.btnGetTypeFromRc.Name = "btnGetTypeFromRc";
            this.btnGetTypeFromRc.Padding = new System.Windows.Forms.Padding(5, 5, 2, 2);
            this.btnGetTypeFromRc.Size = new System.Drawing.Size(86, 29);
            this.btnGetTypeFromRc.TabIndex = 8;
            this.btnGetTypeFromRc.Text = UITools.GTR("从控制器获取");
            this.btnGetTypeFromRc.Click += new System.EventHandler(this.btnGetTypeFromRc_Click);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(240, 205);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = UITools.GTR("导出路径");
            // 
            // buttonEditPath
            // 
            this.buttonEditPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonEditPath.Location = new System.Drawing.Point(328, 202);
            this.buttonEditPath.Name = "buttonEditPath";
            this.buttonEditPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonEditPath.Size = new System.Drawing.Size(497, 20);
            this.buttonEditPath.TabIndex = 4;
            this.buttonEditPath.Click += new System.EventHandler(this.buttonEditPath_Click);
            // 
            // inoLabelControl3
            // 
            this.inoLabelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.inoLabelControl3.Appearance.Options.UseFont = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.inoLabelControl3, 3);
            this.inoLabelControl3.Location = new System.Drawing.Point(210, 5);
            this.inoLabelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl3.Name = "inoLabelControl3";
            this.inoLabelControl3.Size = new System.Drawing.Size(215, 27);
            this.inoLabelControl3.TabIndex = 14;
            this.inoLabelControl3.Text = UITools.GTR("生成指定机型版本包:");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 5;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl1, 2, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.buttonEditPath, 3, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl3, 2, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.textBoxMsg, 2, 5);
            this.inoTableLayoutPanel2.Controls.Add(this.btnExport, 2, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.inoLabelControl3, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.inoLabelControl1, 1, 8);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 10;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(828, 505);
            this.inoTableLayoutPanel2.TabIndex = 15;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExport.AutoSize = true;
            this.btnExport.Location = new System.Drawing.Point(240, 230);
            this.btnExport.Margin = new System.Windows.Forms.Padding(5);
            this.btnExport.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnExport.Name = "btnExport";
            this.btnExport.Padding = new System.Windows.Forms.Padding(5, 5, 2, 2);
            this.btnExport.Size = new System.Drawing.Size(80, 29);
            this.btnExport.TabIndex = 16;
            this.btnExport.Text = UITools.GTR("导出");
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.inoLabelControl1, 3);
            this.inoLabelControl1.Location = new System.Drawing.Point(210, 486);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(222, 14);
            this.inoLabelControl1.TabIndex = 16;
            this.inoLabelControl1.Text = UITools.GTR("点击<导出>按钮，生成指定机型的版本包");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(246, 146, 30);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.MinimumSize = new System.Drawing.Size(199, 499);
            this.panel1.Name = "panel1";
            this.inoTableLayoutPanel2.SetRowSpan(this.panel1, 9);
            this.panel1.Size = new System.Drawing.Size(199, 499);
            this.panel1.TabIndex = 16;
            // 
            // MakeSpecifiedRobotTypePackView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "MakeSpecifiedRobotTypePackView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(838, 515);
            this.Load += new System.EventHandler(this.MakeSpecifiedRobotTypePackView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboCabType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRobotType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPath.Properties)).EndInit();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private InoLabelControl labelControl3;
        private DevExpress.XtraEditors.ButtonEdit buttonEditPath;
        private InoLabelControl labelControl2;
        private InoComboBoxEdit comboCabType;
        private InoComboBoxEdit comboRobotType;
        private InoLabelControl labelControl1;
        private InoGroupControl groupControl1;
        private InoSimpleButton btnGetTypeFromRc;
        private System.Windows.Forms.TextBox textBoxMsg;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoLabelControl inoLabelControl3;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoSimpleButton btnExport;
        private InoLabelControl inoLabelControl1;
        private System.Windows.Forms.Panel panel1;
    }
}
