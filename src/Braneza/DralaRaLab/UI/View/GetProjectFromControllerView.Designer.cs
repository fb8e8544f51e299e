using SyvaTia.Business;
#pragma warning disable  1591

namespace Braneza.DralaRaLab.UI.View
{
    partial class GetProjectFromControllerView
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
            this.btn_Ok = new InoSimpleButton();
            this.edit_ProjectName = new InoTextEdit();
            this.label_ProjectName = new InoLabelControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.panel = new InoTableLayoutPanel();
            this.btn_Cancel = new InoSimpleButton();
            this.btnBrowse = new InoSimpleButton();
            this.editRemoteName = new InoTextEdit();
            this.labelControl1 = new InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edit_ProjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editRemoteName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Ok.AutoSize = true;
            this.btn_Ok.Location = new System.Drawing.Point(590, 479);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Ok.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(80, 25);
            this.btn_Ok.TabIndex = 17;
            this.btn_Ok.Text = UITools.GTR("确认");
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // edit_ProjectName
            // 
            this.edit_ProjectName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel.SetColumnSpan(this.edit_ProjectName, 2);
            this.edit_ProjectName.Location = new System.Drawing.Point(87, 446);
            this.edit_ProjectName.Margin = new System.Windows.Forms.Padding(5);
            this.edit_ProjectName.MinimumSize = new System.Drawing.Size(70, 20);
            this.edit_ProjectName.Name = "edit_ProjectName";
            this.edit_ProjectName.Properties.ReadOnly = true;
            this.edit_ProjectName.Size = new System.Drawing.Size(583, 20);
            this.edit_ProjectName.TabIndex = 13;
            // 
            // label_ProjectName
            // 
            this.label_ProjectName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ProjectName.Location = new System.Drawing.Point(5, 449);
            this.label_ProjectName.Margin = new System.Windows.Forms.Padding(5);
            this.label_ProjectName.Name = "label_ProjectName";
            this.label_ProjectName.Size = new System.Drawing.Size(60, 14);
            this.label_ProjectName.TabIndex = 12;
            this.label_ProjectName.Text = UITools.GTR("本地工程名");
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BorderColor = System.Drawing.Color.FromArgb(41, 153, 255);
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel.SetColumnSpan(this.treeList, 4);
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(3, 3);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsFind.AllowFindPanel = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeList.Size = new System.Drawing.Size(849, 403);
            this.treeList.TabIndex = 11;
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDoubleClick);
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.ColumnCount = 4;
            this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panel.Controls.Add(this.btn_Cancel, 3, 3);
            this.panel.Controls.Add(this.treeList, 0, 0);
            this.panel.Controls.Add(this.btnBrowse, 3, 2);
            this.panel.Controls.Add(this.editRemoteName, 1, 1);
            this.panel.Controls.Add(this.labelControl1, 0, 1);
            this.panel.Controls.Add(this.label_ProjectName, 0, 2);
            this.panel.Controls.Add(this.edit_ProjectName, 1, 2);
            this.panel.Controls.Add(this.btn_Ok, 2, 3);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(5, 5);
            this.panel.Margin = new System.Windows.Forms.Padding(0);
            this.panel.Name = "panel";
            this.panel.RowCount = 4;
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panel.Size = new System.Drawing.Size(855, 509);
            this.panel.TabIndex = 20;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Cancel.AutoSize = true;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(680, 479);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Cancel.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
            this.btn_Cancel.TabIndex = 18;
            this.btn_Cancel.Text = UITools.GTR("取消");
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBrowse.AutoSize = true;
            this.btnBrowse.Location = new System.Drawing.Point(680, 444);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(5);
            this.btnBrowse.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 25);
            this.btnBrowse.TabIndex = 19;
            this.btnBrowse.Text = UITools.GTR("浏览");
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // editRemoteName
            // 
            this.editRemoteName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel.SetColumnSpan(this.editRemoteName, 2);
            this.editRemoteName.Location = new System.Drawing.Point(87, 414);
            this.editRemoteName.Margin = new System.Windows.Forms.Padding(5);
            this.editRemoteName.MinimumSize = new System.Drawing.Size(70, 20);
            this.editRemoteName.Name = "editRemoteName";
            this.editRemoteName.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editRemoteName.Properties.MaskSettings.Set("allowBlankInput", true);
            this.editRemoteName.Properties.MaskSettings.Set("mask", "[A-Za-z_]([A-Za-z0-9_]?)+");
            this.editRemoteName.Properties.MaskSettings.Set("showPlaceholders", false);
            this.editRemoteName.Properties.ReadOnly = true;
            this.editRemoteName.Size = new System.Drawing.Size(583, 20);
            this.editRemoteName.TabIndex = 21;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 417);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = UITools.GTR("控制器工程名");
            // 
            // GetProjectFromControllerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(865, 519);
            this.Controls.Add(this.panel);
            this.DoubleBuffered = true;
            this.Name = "GetProjectFromControllerView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = UITools.GTR("选择需要打开的控制器工程");
            this.Activated += new System.EventHandler(this.GetProjectFromControllerView_Activated);
            this.Load += new System.EventHandler(this.GetProjectFromControllerView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edit_ProjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editRemoteName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();



        }



        #endregion
        private InoSimpleButton btn_Ok;
        private InoTextEdit edit_ProjectName;
        private InoLabelControl label_ProjectName;
        private DevExpress.XtraTreeList.TreeList treeList;
        private InoTextEdit editRemoteName;
        private InoLabelControl labelControl1;
        private InoTableLayoutPanel panel;
        private InoSimpleButton btn_Cancel;
        private InoSimpleButton btnBrowse;
        string Braneza.DralaRaLab.UI.Presenter.IView.Name { get => base.Name; set => base.Name = value; }
    }
}
