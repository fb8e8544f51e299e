using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class NewTaskView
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.labelTaskId = new InoLabelControl();
            this.btnOk = new InoSimpleButton();
            this.btnCancel = new InoSimpleButton();
            this.labelInputProg = new InoLabelControl();
            this.labelTaskType = new InoLabelControl();
            this.comboTaskId = new InoComboBoxEdit();
            this.comboTaskType = new InoComboBoxEdit();
            this.editEnterProgarm = new InoTextEdit();
            this.treeList = new InoTreeList();
            this.labelControl2 = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.panelOp = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.comboTaskId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTaskType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editEnterProgarm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.panelOp.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTaskId
            // 
            this.labelTaskId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTaskId.Location = new System.Drawing.Point(5, 275);
            this.labelTaskId.Margin = new System.Windows.Forms.Padding(5);
            this.labelTaskId.Name = "labelTaskId";
            this.labelTaskId.Size = new System.Drawing.Size(36, 14);
            this.labelTaskId.TabIndex = 0;
            this.labelTaskId.Text = UITools.GTR("任务ID");
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.AutoSize = true;
            this.btnOk.Location = new System.Drawing.Point(366, 270);
            this.btnOk.Margin = new System.Windows.Forms.Padding(5);
            this.btnOk.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = UITools.GTR("确定");
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(366, 305);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = UITools.GTR("取消");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelInputProg
            // 
            this.labelInputProg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInputProg.Location = new System.Drawing.Point(5, 310);
            this.labelInputProg.Margin = new System.Windows.Forms.Padding(5);
            this.labelInputProg.Name = "labelInputProg";
            this.labelInputProg.Size = new System.Drawing.Size(87, 14);
            this.labelInputProg.TabIndex = 7;
            this.labelInputProg.Text = UITools.GTR("入口程序(*.pro)");
            // 
            // labelTaskType
            // 
            this.labelTaskType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTaskType.Location = new System.Drawing.Point(205, 275);
            this.labelTaskType.Margin = new System.Windows.Forms.Padding(5);
            this.labelTaskType.Name = "labelTaskType";
            this.labelTaskType.Size = new System.Drawing.Size(48, 14);
            this.labelTaskType.TabIndex = 9;
            this.labelTaskType.Text = UITools.GTR("任务类型");
            // 
            // comboTaskId
            // 
            this.comboTaskId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboTaskId.Location = new System.Drawing.Point(102, 272);
            this.comboTaskId.Margin = new System.Windows.Forms.Padding(5);
            this.comboTaskId.Name = "comboTaskId";
            this.comboTaskId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboTaskId.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboTaskId.Size = new System.Drawing.Size(93, 20);
            this.comboTaskId.TabIndex = 11;
            this.comboTaskId.SelectedValueChanged += new System.EventHandler(this.comboTaskId_SelectedValueChanged);
            // 
            // comboTaskType
            // 
            this.comboTaskType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboTaskType.Location = new System.Drawing.Point(263, 272);
            this.comboTaskType.Margin = new System.Windows.Forms.Padding(5);
            this.comboTaskType.Name = "comboTaskType";
            this.comboTaskType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboTaskType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboTaskType.Size = new System.Drawing.Size(93, 20);
            this.comboTaskType.TabIndex = 12;
            // 
            // editEnterProgarm
            // 
            this.editEnterProgarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelOp.SetColumnSpan(this.editEnterProgarm, 3);
            this.editEnterProgarm.Location = new System.Drawing.Point(102, 307);
            this.editEnterProgarm.Margin = new System.Windows.Forms.Padding(5);
            this.editEnterProgarm.MinimumSize = new System.Drawing.Size(70, 20);
            this.editEnterProgarm.Name = "editEnterProgarm";
            this.editEnterProgarm.Properties.Mask.EditMask = "[a-zA-Z][a-zA-Z0-9_]{0,27}";
            this.editEnterProgarm.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.editEnterProgarm.Properties.Mask.ShowPlaceHolders = false;
            this.editEnterProgarm.Size = new System.Drawing.Size(247, 20);
            this.editEnterProgarm.TabIndex = 15;
            // 
            // treeList
            // 
            this.treeList.ActiveFilterEnabled = false;
            this.treeList.Appearance.FocusedCell.BorderColor = System.Drawing.Color.FromArgb(41, 153, 255);
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelOp.SetColumnSpan(this.treeList, 5);
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.treeList.Location = new System.Drawing.Point(3, 3);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsBehavior.ReadOnly = true;
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsFilter.AllowColumnMRUFilterList = false;
            this.treeList.OptionsFilter.AllowFilterEditor = false;
            this.treeList.OptionsFilter.AllowMRUFilterList = false;
            this.treeList.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
            this.treeList.OptionsFind.AllowFindPanel = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsMenu.EnableNodeMenu = false;
            this.treeList.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeList.OptionsView.AutoWidth = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.Size = new System.Drawing.Size(505, 259);
            this.treeList.TabIndex = 17;
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelOp.SetColumnSpan(this.labelControl2, 5);
            this.labelControl2.Location = new System.Drawing.Point(5, 340);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(296, 14);
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = UITools.GTR("备注：选择当前任务的主函数Main/Start所在的程序文件");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 364);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(0, 14);
            this.labelControl1.TabIndex = 16;
            // 
            // panelOp
            // 
            this.panelOp.AutoSize = true;
            this.panelOp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelOp.ColumnCount = 5;
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.Controls.Add(this.btnCancel, 4, 2);
            this.panelOp.Controls.Add(this.treeList, 0, 0);
            this.panelOp.Controls.Add(this.labelTaskId, 0, 1);
            this.panelOp.Controls.Add(this.comboTaskId, 1, 1);
            this.panelOp.Controls.Add(this.btnOk, 4, 1);
            this.panelOp.Controls.Add(this.labelTaskType, 2, 1);
            this.panelOp.Controls.Add(this.labelInputProg, 0, 2);
            this.panelOp.Controls.Add(this.comboTaskType, 3, 1);
            this.panelOp.Controls.Add(this.editEnterProgarm, 1, 2);
            this.panelOp.Controls.Add(this.labelControl1, 1, 3);
            this.panelOp.Controls.Add(this.labelControl2, 0, 3);
            this.panelOp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOp.Location = new System.Drawing.Point(5, 5);
            this.panelOp.Margin = new System.Windows.Forms.Padding(0);
            this.panelOp.Name = "panelOp";
            this.panelOp.RowCount = 4;
            this.panelOp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelOp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelOp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelOp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelOp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelOp.Size = new System.Drawing.Size(511, 383);
            this.panelOp.TabIndex = 19;
            // 
            // NewTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelOp);
            this.DoubleBuffered = true;
            this.Name = "NewTaskView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(521, 393);
            ((System.ComponentModel.ISupportInitialize)(this.comboTaskId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTaskType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editEnterProgarm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.panelOp.ResumeLayout(false);
            this.panelOp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private InoLabelControl labelTaskId;
        private InoSimpleButton btnOk;
        private InoSimpleButton btnCancel;
        private InoLabelControl labelInputProg;
        private InoLabelControl labelTaskType;
        private InoComboBoxEdit comboTaskId;
        private InoComboBoxEdit comboTaskType;
        private InoTextEdit editEnterProgarm;
        private InoTreeList treeList;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoTableLayoutPanel panelOp;
    }
}
