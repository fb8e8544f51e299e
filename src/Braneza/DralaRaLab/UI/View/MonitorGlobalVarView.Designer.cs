namespace Braneza.DralaRaLab.UI.View
{
    partial class MonitorGlobalVarView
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

        private void InitializeComponent()
        {
            this.treeListMonitorGlobalVar = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMonitorGlobalVar)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListMonitorGlobalVar
            // 
            this.treeListMonitorGlobalVar.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorGlobalVar.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorGlobalVar.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListMonitorGlobalVar.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeListMonitorGlobalVar.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeListMonitorGlobalVar.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorGlobalVar.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorGlobalVar.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListMonitorGlobalVar.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorGlobalVar.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorGlobalVar.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeListMonitorGlobalVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListMonitorGlobalVar.Location = new System.Drawing.Point(0, 0);
            this.treeListMonitorGlobalVar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeListMonitorGlobalVar.LookAndFeel.UseWindowsXPTheme = true;
            this.treeListMonitorGlobalVar.Name = "treeListMonitorGlobalVar";
            this.treeListMonitorGlobalVar.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.treeListMonitorGlobalVar.OptionsCustomization.AllowColumnMoving = false;
            this.treeListMonitorGlobalVar.OptionsCustomization.AllowFilter = false;
            this.treeListMonitorGlobalVar.OptionsCustomization.AllowSort = false;
            this.treeListMonitorGlobalVar.OptionsFind.AllowFindPanel = false;
            this.treeListMonitorGlobalVar.OptionsMenu.EnableColumnMenu = false;
            this.treeListMonitorGlobalVar.OptionsMenu.EnableFooterMenu = false;
            this.treeListMonitorGlobalVar.OptionsMenu.EnableNodeMenu = false;
            this.treeListMonitorGlobalVar.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeListMonitorGlobalVar.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeListMonitorGlobalVar.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListMonitorGlobalVar.OptionsView.ShowIndicator = false;
            this.treeListMonitorGlobalVar.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.treeListMonitorGlobalVar.Size = new System.Drawing.Size(425, 294);
            this.treeListMonitorGlobalVar.TabIndex = 0;
            this.treeListMonitorGlobalVar.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeListMonitorGlobalVar.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.treeList_ValidatingEditor);
            this.treeListMonitorGlobalVar.HiddenEditor += new System.EventHandler(this.treeList_HiddenEditor);
            this.treeListMonitorGlobalVar.TopVisibleNodeIndexChanged += new System.EventHandler(this.treeList_TopVisibleNodeIndexChanged);
            this.treeListMonitorGlobalVar.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.treeListMonitorGlobalVar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseUp);
            // 
            // MonitorGlobalVarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeListMonitorGlobalVar);
            this.Name = "MonitorGlobalVarView";
            this.Size = new System.Drawing.Size(425, 294);
            ((System.ComponentModel.ISupportInitialize)(this.treeListMonitorGlobalVar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeListMonitorGlobalVar;
    }
}
