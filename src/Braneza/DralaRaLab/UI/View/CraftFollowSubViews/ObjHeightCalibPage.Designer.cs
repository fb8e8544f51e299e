using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    partial class ObjHeightCalibPage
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.pictureEdit = new InoPictureEdit();
            this.btnGetCurHeight = new InoSimpleButton();
            this.comboObjNum = new InoComboBoxEdit();
            this.labelControl3 = new InoLabelControl();
            this.editHeight = new InoTextEdit();
            this.labelControl1 = new InoLabelControl();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboObjNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editHeight.Properties)).BeginInit();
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
            this.inoTableLayoutPanel1.Controls.Add(this.pictureEdit, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetCurHeight, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.comboObjNum, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.editHeight, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 2);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(504, 280);
            this.inoTableLayoutPanel1.TabIndex = 8;
            // 
            // pictureEdit
            // 
            this.pictureEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.pictureEdit, 4);
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(5, 5);
            this.pictureEdit.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit.MinimumSize = new System.Drawing.Size(494, 175);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowFocused = false;
            this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit.Size = new System.Drawing.Size(494, 175);
            this.pictureEdit.TabIndex = 1;
            // 
            // btnGetCurHeight
            // 
            this.btnGetCurHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetCurHeight.AutoSize = true;
            this.btnGetCurHeight.Location = new System.Drawing.Point(154, 250);
            this.btnGetCurHeight.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetCurHeight.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetCurHeight.Name = "btnGetCurHeight";
            this.btnGetCurHeight.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnGetCurHeight.Size = new System.Drawing.Size(85, 25);
            this.btnGetCurHeight.TabIndex = 5;
            this.btnGetCurHeight.Text = UITools.GTR("取当前高度");
            this.btnGetCurHeight.Click += new System.EventHandler(this.btnGetCurHeight_Click);
            // 
            // comboObjNum
            // 
            this.comboObjNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboObjNum.Location = new System.Drawing.Point(249, 190);
            this.comboObjNum.Margin = new System.Windows.Forms.Padding(5);
            this.comboObjNum.Name = "comboObjNum";
            this.comboObjNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboObjNum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboObjNum.Size = new System.Drawing.Size(100, 20);
            this.comboObjNum.TabIndex = 7;
            this.comboObjNum.SelectedValueChanged += new System.EventHandler(this.comboObjNum_SelectedValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(154, 193);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = UITools.GTR("工件编号");
            // 
            // editHeight
            // 
            this.editHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editHeight.EditValue = "0.000";
            this.editHeight.Location = new System.Drawing.Point(249, 220);
            this.editHeight.Margin = new System.Windows.Forms.Padding(5);
            this.editHeight.MinimumSize = new System.Drawing.Size(70, 20);
            this.editHeight.Name = "editHeight";
            this.editHeight.Properties.Mask.EditMask = "f3";
            this.editHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editHeight.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editHeight.Properties.MaskSettings.Set("mask", "f3");
            this.editHeight.Size = new System.Drawing.Size(100, 20);
            this.editHeight.TabIndex = 3;
            this.editHeight.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(154, 223);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(78, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = UITools.GTR("工件高度(mm)");
            // 
            // ObjHeightCalibPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "ObjHeightCalibPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(514, 290);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboObjNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editHeight.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private InoPictureEdit pictureEdit;
        private InoLabelControl labelControl1;
        private InoTextEdit editHeight;
        private InoSimpleButton btnGetCurHeight;
        private InoLabelControl labelControl3;
        private InoComboBoxEdit comboObjNum;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
