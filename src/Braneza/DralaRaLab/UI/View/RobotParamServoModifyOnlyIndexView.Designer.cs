using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamServoModifyOnlyIndexView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotParamServoModifyOnlyIndexView));
            this.labModel = new InoLabelControl();
            this.btnSubmit = new InoSimpleButton();
            this.btnCancel = new InoSimpleButton();
            this.labFuncCode = new InoLabelControl();
            this.txtFuncCode = new InoTextEdit();
            this.labSubIndex = new InoLabelControl();
            this.labIndex = new InoLabelControl();
            this.txtIndex = new InoTextEdit();
            this.txtSubIndex = new InoTextEdit();
            this.tree = new InoTreeList();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.txtFuncCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tree)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labModel
            // 
            this.labModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labModel.Location = new System.Drawing.Point(5, 8);
            this.labModel.Margin = new System.Windows.Forms.Padding(5);
            this.labModel.Name = "labModel";
            this.labModel.Size = new System.Drawing.Size(84, 14);
            this.labModel.TabIndex = 1;
            this.labModel.Text = UITools.GTR("选择对应的机型");
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSubmit.AutoSize = true;
            this.btnSubmit.Location = new System.Drawing.Point(352, 95);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(5);
            this.btnSubmit.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(80, 25);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = UITools.GTR("提交");
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(443, 95);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = UITools.GTR("取消");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labFuncCode
            // 
            this.labFuncCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labFuncCode.Location = new System.Drawing.Point(352, 8);
            this.labFuncCode.Margin = new System.Windows.Forms.Padding(5);
            this.labFuncCode.Name = "labFuncCode";
            this.labFuncCode.Size = new System.Drawing.Size(48, 14);
            this.labFuncCode.TabIndex = 4;
            this.labFuncCode.Text = UITools.GTR("功能码：");
            // 
            // txtFuncCode
            // 
            this.txtFuncCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFuncCode.Location = new System.Drawing.Point(443, 5);
            this.txtFuncCode.Margin = new System.Windows.Forms.Padding(5);
            this.txtFuncCode.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtFuncCode.Name = "txtFuncCode";
            this.txtFuncCode.Properties.MaxLength = 9;
            this.txtFuncCode.Size = new System.Drawing.Size(165, 20);
            this.txtFuncCode.TabIndex = 5;
            // 
            // labSubIndex
            // 
            this.labSubIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labSubIndex.Location = new System.Drawing.Point(352, 68);
            this.labSubIndex.Margin = new System.Windows.Forms.Padding(5);
            this.labSubIndex.Name = "labSubIndex";
            this.labSubIndex.Size = new System.Drawing.Size(81, 14);
            this.labSubIndex.TabIndex = 6;
            this.labSubIndex.Text = UITools.GTR("子索引(16#)：");
            // 
            // labIndex
            // 
            this.labIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labIndex.Location = new System.Drawing.Point(352, 38);
            this.labIndex.Margin = new System.Windows.Forms.Padding(5);
            this.labIndex.Name = "labIndex";
            this.labIndex.Size = new System.Drawing.Size(69, 14);
            this.labIndex.TabIndex = 7;
            this.labIndex.Text = UITools.GTR("索引(16#)：");
            // 
            // txtIndex
            // 
            this.txtIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtIndex.Location = new System.Drawing.Point(443, 35);
            this.txtIndex.Margin = new System.Windows.Forms.Padding(5);
            this.txtIndex.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtIndex.Properties.MaskSettings.Set("mask", "[0-9A-Fa-f]+");
            this.txtIndex.Properties.MaskSettings.Set("placeholder", '\0');
            this.txtIndex.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtIndex.Properties.MaxLength = 9;
            this.txtIndex.Size = new System.Drawing.Size(165, 20);
            this.txtIndex.TabIndex = 13;
            // 
            // txtSubIndex
            // 
            this.txtSubIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSubIndex.Location = new System.Drawing.Point(443, 65);
            this.txtSubIndex.Margin = new System.Windows.Forms.Padding(5);
            this.txtSubIndex.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtSubIndex.Name = "txtSubIndex";
            this.txtSubIndex.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtSubIndex.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtSubIndex.Properties.MaskSettings.Set("placeholder", '\0');
            this.txtSubIndex.Properties.MaskSettings.Set("mask", "[0-9A-Fa-f]+");
            this.txtSubIndex.Properties.MaxLength = 9;
            this.txtSubIndex.Size = new System.Drawing.Size(165, 20);
            this.txtSubIndex.TabIndex = 14;
            // 
            // tree
            // 
            this.tree.Location = new System.Drawing.Point(3, 33);
            this.tree.Name = "tree";
            this.tree.OptionsBehavior.Editable = false;
            this.tree.OptionsCustomization.AllowColumnMoving = false;
            this.tree.OptionsCustomization.AllowFilter = false;
            this.tree.OptionsCustomization.AllowSort = false;
            this.tree.OptionsMenu.EnableColumnMenu = false;
            this.tree.OptionsMenu.EnableFooterMenu = false;
            this.tree.OptionsMenu.ShowAutoFilterRowItem = false;
            this.tree.OptionsView.ShowColumns = false;
            this.tree.OptionsView.ShowIndicator = false;
            this.inoTableLayoutPanel1.SetRowSpan(this.tree, 4);
            this.tree.Size = new System.Drawing.Size(341, 295);
            this.tree.TabIndex = 25;
            this.tree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tree_NodeCellStyle);
            this.tree.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tree_AfterCheckNode);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labFuncCode, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.tree, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.txtFuncCode, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labModel, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCancel, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.txtSubIndex, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSubmit, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labIndex, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labSubIndex, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.txtIndex, 2, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 6;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(654, 357);
            this.inoTableLayoutPanel1.TabIndex = 26;
            // 
            // RobotParamServoModifyOnlyIndexView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 367);
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("RobotParamServoModifyOnlyIndexView.IconOptions.Icon")));
            this.MinimumSize = new System.Drawing.Size(666, 399);
            this.Name = "RobotParamServoModifyOnlyIndexView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = UITools.GTR("修改伺服参数");
            this.Load += new System.EventHandler(this.RobotParamServoModifyView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtFuncCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tree)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private InoLabelControl labModel;
        private InoSimpleButton btnSubmit;
        private InoSimpleButton btnCancel;
        private InoLabelControl labFuncCode;
        private InoTextEdit txtFuncCode;
        private InoLabelControl labSubIndex;
        private InoLabelControl labIndex;
        private InoTextEdit txtIndex;
        private InoTextEdit txtSubIndex;
        private InoTreeList tree;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
