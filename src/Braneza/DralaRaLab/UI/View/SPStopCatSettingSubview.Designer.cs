namespace Braneza.DralaRaLab.UI.View
{
    partial class SPStopCatSettingSubview
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.TextEdit zerostoptextEdit;
        private DevExpress.XtraEditors.TextEdit onestoptextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_EmerStop;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SafeDoor;
        private DevExpress.XtraEditors.LabelControl zerostoplabel;
        private DevExpress.XtraEditors.LabelControl onestoplabel;
        private DevExpress.XtraEditors.LabelControl safestoplabel;
        private DevExpress.XtraEditors.LabelControl emergencylabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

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
            this.zerostoptextEdit = new DevExpress.XtraEditors.TextEdit();
            this.onestoptextEdit = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_EmerStop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_SafeDoor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.zerostoplabel = new DevExpress.XtraEditors.LabelControl();
            this.onestoplabel = new DevExpress.XtraEditors.LabelControl();
            this.safestoplabel = new DevExpress.XtraEditors.LabelControl();
            this.emergencylabel = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.zerostoptextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onestoptextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_EmerStop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SafeDoor.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zerostoptextEdit
            // 
            this.zerostoptextEdit.EditValue = "250";
            this.zerostoptextEdit.Location = new System.Drawing.Point(191, 5);
            this.zerostoptextEdit.Margin = new System.Windows.Forms.Padding(5);
            this.zerostoptextEdit.Name = "zerostoptextEdit";
            this.zerostoptextEdit.Size = new System.Drawing.Size(80, 20);
            this.zerostoptextEdit.TabIndex = 0;
            // 
            // onestoptextEdit
            // 
            this.onestoptextEdit.EditValue = "250";
            this.onestoptextEdit.Location = new System.Drawing.Point(191, 35);
            this.onestoptextEdit.Margin = new System.Windows.Forms.Padding(5);
            this.onestoptextEdit.Name = "onestoptextEdit";
            this.onestoptextEdit.Size = new System.Drawing.Size(80, 20);
            this.onestoptextEdit.TabIndex = 1;
            // 
            // comboBoxEdit_EmerStop
            // 
            this.comboBoxEdit_EmerStop.Location = new System.Drawing.Point(191, 65);
            this.comboBoxEdit_EmerStop.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxEdit_EmerStop.Name = "comboBoxEdit_EmerStop";
            this.comboBoxEdit_EmerStop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_EmerStop.Size = new System.Drawing.Size(113, 20);
            this.comboBoxEdit_EmerStop.TabIndex = 2;
            // 
            // comboBoxEdit_SafeDoor
            // 
            this.comboBoxEdit_SafeDoor.Location = new System.Drawing.Point(191, 95);
            this.comboBoxEdit_SafeDoor.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxEdit_SafeDoor.Name = "comboBoxEdit_SafeDoor";
            this.comboBoxEdit_SafeDoor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_SafeDoor.Size = new System.Drawing.Size(113, 20);
            this.comboBoxEdit_SafeDoor.TabIndex = 3;
            // 
            // zerostoplabel
            // 
            this.zerostoplabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.zerostoplabel.Location = new System.Drawing.Point(5, 8);
            this.zerostoplabel.Margin = new System.Windows.Forms.Padding(5);
            this.zerostoplabel.Name = "zerostoplabel";
            this.zerostoplabel.Size = new System.Drawing.Size(176, 14);
            this.zerostoplabel.TabIndex = 4;
            this.zerostoplabel.Text = UITools.GTR("0类停机合抱闸最长延迟时间(ms)");
            // 
            // onestoplabel
            // 
            this.onestoplabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.onestoplabel.Location = new System.Drawing.Point(5, 38);
            this.onestoplabel.Margin = new System.Windows.Forms.Padding(5);
            this.onestoplabel.Name = "onestoplabel";
            this.onestoplabel.Size = new System.Drawing.Size(176, 14);
            this.onestoplabel.TabIndex = 5;
            this.onestoplabel.Text = UITools.GTR("1类停机合抱闸最长延迟时间(ms)");
            // 
            // safestoplabel
            // 
            this.safestoplabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.safestoplabel.Location = new System.Drawing.Point(5, 68);
            this.safestoplabel.Margin = new System.Windows.Forms.Padding(5);
            this.safestoplabel.Name = "safestoplabel";
            this.safestoplabel.Size = new System.Drawing.Size(96, 14);
            this.safestoplabel.TabIndex = 6;
            this.safestoplabel.Text = UITools.GTR("DI 外部急停: 停机方式");
            // 
            // emergencylabel
            // 
            this.emergencylabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.emergencylabel.Location = new System.Drawing.Point(5, 98);
            this.emergencylabel.Margin = new System.Windows.Forms.Padding(5);
            this.emergencylabel.Name = "emergencylabel";
            this.emergencylabel.Size = new System.Drawing.Size(108, 14);
            this.emergencylabel.TabIndex = 7;
            this.emergencylabel.Text = UITools.GTR("DI 外部保护性停止: 停机方式");
            this.emergencylabel.UseWaitCursor = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.zerostoplabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEdit_SafeDoor, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.emergencylabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.zerostoptextEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.safestoplabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEdit_EmerStop, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.onestoplabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.onestoptextEdit, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(100, 60);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(309, 120);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // SPStopCatSettingSubview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "SPStopCatSettingSubview";
            this.Padding = new System.Windows.Forms.Padding(100, 60, 5, 5);
            this.Size = new System.Drawing.Size(414, 185);
            ((System.ComponentModel.ISupportInitialize)(this.zerostoptextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onestoptextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_EmerStop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SafeDoor.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
