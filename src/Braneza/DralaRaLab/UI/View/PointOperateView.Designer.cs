using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class PointOperateView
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
            this.panel_Top = new System.Windows.Forms.Panel();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.buttonTeach = new InoSimpleButton();
            this.buttonMove = new InoSimpleButton();
            this.edit_DestP = new InoTextEdit();
            this.moveMethod = new InoComboBoxEdit();
            this.labelMoveToPoint = new InoLabelControl();
            this.label_DestP = new InoLabelControl();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.edit_RH = new InoTextEdit();
            this.label_LH = new InoLabelControl();
            this.label_RH = new InoLabelControl();
            this.edit_MH = new InoTextEdit();
            this.edit_LH = new InoTextEdit();
            this.label_MH = new InoLabelControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.panel_Top.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_DestP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveMethod.Properties)).BeginInit();
            this.panel_bottom.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_RH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_MH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_LH.Properties)).BeginInit();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.AutoSize = true;
            this.panel_Top.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Top.Controls.Add(this.inoTableLayoutPanel2);
            this.panel_Top.Location = new System.Drawing.Point(3, 3);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(453, 35);
            this.panel_Top.TabIndex = 4;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 7;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.buttonTeach, 5, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.buttonMove, 4, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.edit_DestP, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.moveMethod, 3, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelMoveToPoint, 2, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.label_DestP, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 2;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(453, 35);
            this.inoTableLayoutPanel2.TabIndex = 7;
            // 
            // buttonTeach
            // 
            this.buttonTeach.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonTeach.AutoSize = true;
            this.buttonTeach.Location = new System.Drawing.Point(368, 5);
            this.buttonTeach.Margin = new System.Windows.Forms.Padding(5);
            this.buttonTeach.MinimumSize = new System.Drawing.Size(80, 25);
            this.buttonTeach.Name = "buttonTeach";
            this.buttonTeach.Size = new System.Drawing.Size(80, 25);
            this.buttonTeach.TabIndex = 6;
            this.buttonTeach.Text = UITools.GTR("取点");
            this.buttonTeach.Click += new System.EventHandler(this.buttonTeach_Click);
            // 
            // buttonMove
            // 
            this.buttonMove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonMove.AutoSize = true;
            this.buttonMove.Location = new System.Drawing.Point(278, 5);
            this.buttonMove.Margin = new System.Windows.Forms.Padding(5);
            this.buttonMove.MinimumSize = new System.Drawing.Size(80, 25);
            this.buttonMove.Name = "buttonMove";
            this.buttonMove.Size = new System.Drawing.Size(80, 25);
            this.buttonMove.TabIndex = 7;
            this.buttonMove.Text = UITools.GTR("执行运动");
            this.buttonMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMove_MouseDown);
            this.buttonMove.MouseLeave += new System.EventHandler(this.buttonMove_MouseLeave);
            this.buttonMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMove_MouseUp);
            // 
            // edit_DestP
            // 
            this.edit_DestP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edit_DestP.Enabled = false;
            this.edit_DestP.Location = new System.Drawing.Point(51, 7);
            this.edit_DestP.Margin = new System.Windows.Forms.Padding(5);
            this.edit_DestP.MinimumSize = new System.Drawing.Size(70, 20);
            this.edit_DestP.Name = "edit_DestP";
            this.edit_DestP.Properties.ReadOnly = true;
            this.edit_DestP.Size = new System.Drawing.Size(70, 20);
            this.edit_DestP.TabIndex = 9;
            // 
            // moveMethod
            // 
            this.moveMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.moveMethod.Location = new System.Drawing.Point(193, 7);
            this.moveMethod.Margin = new System.Windows.Forms.Padding(5);
            this.moveMethod.Name = "moveMethod";
            this.moveMethod.Properties.AllowFocused = false;
            this.moveMethod.Properties.AllowMouseWheel = false;
            this.moveMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.moveMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.moveMethod.Size = new System.Drawing.Size(75, 20);
            this.moveMethod.TabIndex = 4;
            this.moveMethod.SelectedIndexChanged += new System.EventHandler(this.moveMethod_SelectedIndexChanged);
            this.moveMethod.EditValueChanged += new System.EventHandler(this.moveMethod_EditValueChanged);
            this.moveMethod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.moveMethod_KeyDown);
            this.moveMethod.MouseHover += new System.EventHandler(this.moveMethod_MouseHover);
            // 
            // labelMoveToPoint
            // 
            this.labelMoveToPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMoveToPoint.Location = new System.Drawing.Point(131, 10);
            this.labelMoveToPoint.Margin = new System.Windows.Forms.Padding(5);
            this.labelMoveToPoint.Name = "labelMoveToPoint";
            this.labelMoveToPoint.Size = new System.Drawing.Size(52, 14);
            this.labelMoveToPoint.TabIndex = 5;
            this.labelMoveToPoint.Text = UITools.GTR("运动方式");
            // 
            // label_DestP
            // 
            this.label_DestP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DestP.Location = new System.Drawing.Point(5, 10);
            this.label_DestP.Margin = new System.Windows.Forms.Padding(5);
            this.label_DestP.Name = "label_DestP";
            this.label_DestP.Size = new System.Drawing.Size(36, 14);
            this.label_DestP.TabIndex = 8;
            this.label_DestP.Text = UITools.GTR("目标点");
            // 
            // panel_bottom
            // 
            this.panel_bottom.AutoSize = true;
            this.panel_bottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_bottom.Controls.Add(this.inoTableLayoutPanel1);
            this.panel_bottom.Location = new System.Drawing.Point(3, 44);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(316, 30);
            this.panel_bottom.TabIndex = 5;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 7;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.edit_RH, 5, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.label_LH, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.label_RH, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.edit_MH, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.edit_LH, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.label_MH, 2, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(316, 30);
            this.inoTableLayoutPanel1.TabIndex = 6;
            // 
            // edit_RH
            // 
            this.edit_RH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edit_RH.EditValue = 0D;
            this.edit_RH.Location = new System.Drawing.Point(241, 5);
            this.edit_RH.Margin = new System.Windows.Forms.Padding(5);
            this.edit_RH.MinimumSize = new System.Drawing.Size(70, 20);
            this.edit_RH.Name = "edit_RH";
            this.edit_RH.Properties.Mask.EditMask = "((([1-9]{1}\\d{0,2})|([1]{1}\\d{3})|(0{1}))(\\.\\d{1,3})?)|((2{1}0{3})(\\.0{1,3})?)";
            this.edit_RH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edit_RH.Properties.Mask.ShowPlaceHolders = false;
            this.edit_RH.Size = new System.Drawing.Size(70, 20);
            this.edit_RH.TabIndex = 23;
            // 
            // label_LH
            // 
            this.label_LH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_LH.Location = new System.Drawing.Point(5, 8);
            this.label_LH.Margin = new System.Windows.Forms.Padding(5);
            this.label_LH.Name = "label_LH";
            this.label_LH.Size = new System.Drawing.Size(14, 14);
            this.label_LH.TabIndex = 19;
            this.label_LH.Text = UITools.GTR("LH");
            // 
            // label_RH
            // 
            this.label_RH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_RH.Location = new System.Drawing.Point(216, 8);
            this.label_RH.Margin = new System.Windows.Forms.Padding(5);
            this.label_RH.Name = "label_RH";
            this.label_RH.Size = new System.Drawing.Size(15, 14);
            this.label_RH.TabIndex = 21;
            this.label_RH.Text = UITools.GTR("RH");
            // 
            // edit_MH
            // 
            this.edit_MH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edit_MH.EditValue = 0D;
            this.edit_MH.Location = new System.Drawing.Point(136, 5);
            this.edit_MH.Margin = new System.Windows.Forms.Padding(5);
            this.edit_MH.MinimumSize = new System.Drawing.Size(70, 20);
            this.edit_MH.Name = "edit_MH";
            this.edit_MH.Properties.Mask.EditMask = "-?(((([1-9]{1}\\d{0,2})|([1]{1}\\d{3})|(0{1}))(\\.\\d{1,3})?)|((2{1}0{3})(\\.0{1,3})?))";
            this.edit_MH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edit_MH.Properties.Mask.ShowPlaceHolders = false;
            this.edit_MH.Size = new System.Drawing.Size(70, 20);
            this.edit_MH.TabIndex = 22;
            // 
            // edit_LH
            // 
            this.edit_LH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edit_LH.EditValue = "0";
            this.edit_LH.Location = new System.Drawing.Point(29, 5);
            this.edit_LH.Margin = new System.Windows.Forms.Padding(5);
            this.edit_LH.MinimumSize = new System.Drawing.Size(70, 20);
            this.edit_LH.Name = "edit_LH";
            this.edit_LH.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.edit_LH.Properties.Mask.BeepOnError = true;
            this.edit_LH.Properties.Mask.EditMask = "((([1-9]{1}\\d{0,2})|([1]{1}\\d{3})|(0{1}))(\\.\\d{1,3})?)|((2{1}0{3})(\\.0{1,3})?)";
            this.edit_LH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edit_LH.Properties.Mask.ShowPlaceHolders = false;
            this.edit_LH.Size = new System.Drawing.Size(70, 20);
            this.edit_LH.TabIndex = 18;
            // 
            // label_MH
            // 
            this.label_MH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MH.Location = new System.Drawing.Point(109, 8);
            this.label_MH.Margin = new System.Windows.Forms.Padding(5);
            this.label_MH.Name = "label_MH";
            this.label_MH.Size = new System.Drawing.Size(17, 14);
            this.label_MH.TabIndex = 20;
            this.label_MH.Text = UITools.GTR("MH");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 2;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.panel_Top, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.panel_bottom, 0, 1);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 3;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(459, 77);
            this.inoTableLayoutPanel3.TabIndex = 6;
            // 
            // PointOperateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Name = "PointOperateView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(479, 97);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_DestP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveMethod.Properties)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_RH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_MH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_LH.Properties)).EndInit();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel_Top;
        public InoSimpleButton buttonMove;
        public InoSimpleButton buttonTeach;
        private InoLabelControl labelMoveToPoint;
        public InoComboBoxEdit moveMethod;
        public System.Windows.Forms.Panel panel_bottom;
        private InoTextEdit edit_RH;
        private InoTextEdit edit_MH;
        private InoTextEdit edit_LH;
        private InoLabelControl label_RH;
        private InoLabelControl label_MH;
        private InoLabelControl label_LH;
        private InoTextEdit edit_DestP;
        private InoLabelControl label_DestP;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel3;
    }
}
