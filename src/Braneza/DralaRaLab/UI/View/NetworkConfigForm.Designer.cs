namespace Braneza.DralaRaLab.UI.View
{
    partial class NetworkConfigForm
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
            this.components = new System.ComponentModel.Container();
            this.NwDrawPanel = new System.Windows.Forms.Panel();
            this.cpuConfigurationForm = new CPUConfigurationForm();
            this.CommDevContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NwDevDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.NwDevCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.NwDevPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.NwDevUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.NwDevRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.OpenDeviceConfigView = new System.Windows.Forms.ToolStripMenuItem();
            this.ControlSiteStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangeSwitchingState = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangeManageState = new System.Windows.Forms.ToolStripMenuItem();
            this.NwDrawPanel.SuspendLayout();
            this.CommDevContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // NwDrawPanel
            // 
            this.NwDrawPanel.Controls.Add(this.cpuConfigurationForm);
            this.NwDrawPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NwDrawPanel.Location = new System.Drawing.Point(0, 0);
            this.NwDrawPanel.Name = "NwDrawPanel";
            this.NwDrawPanel.Size = new System.Drawing.Size(838, 600);
            this.NwDrawPanel.TabIndex = 2;
            this.NwDrawPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.NwDrawPanel_Paint);
            this.NwDrawPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NwDrawPanel_MouseDoubleClick);
            this.NwDrawPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NwDrawPanel_MouseDown);
            this.NwDrawPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NwDrawPanel_MouseMove);
            this.NwDrawPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NwDrawPanel_MouseUp);
            this.NwDrawPanel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.NwDrawPanel_PreviewKeyDown);
            // 
            // cpuConfigurationForm
            // 
            this.cpuConfigurationForm.Appearance.BackColor = System.Drawing.Color.Silver;
            this.cpuConfigurationForm.Appearance.Options.UseBackColor = true;
            this.cpuConfigurationForm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cpuConfigurationForm.Location = new System.Drawing.Point(198, 35);
            this.cpuConfigurationForm.MinimumSize = new System.Drawing.Size(270, 75);
            this.cpuConfigurationForm.Name = "cpuConfigurationForm";
            this.cpuConfigurationForm.Size = new System.Drawing.Size(317, 158);
            this.cpuConfigurationForm.TabIndex = 0;
            // 
            // CommDevContextMenuStrip
            // 
            this.CommDevContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.CommDevContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NwDevDelete,
            this.toolStripSeparator1,
            this.NwDevCopy,
            this.NwDevPaste,
            this.toolStripSeparator2,
            this.NwDevUndo,
            this.NwDevRedo,
            this.toolStripSeparator3,
            this.ControlSiteStatus,
            this.OpenDeviceConfigView,
            this.ChangeSwitchingState,
            this.ChangeManageState});
            this.CommDevContextMenuStrip.Name = "CommDevContextMenuStrip";
            this.CommDevContextMenuStrip.Size = new System.Drawing.Size(149, 198);
            this.CommDevContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.CommDevContextMenuStrip_Opening);
            // 
            // NwDevDelete
            // 
            this.NwDevDelete.Name = "NwDevDelete";
            this.NwDevDelete.Size = new System.Drawing.Size(148, 22);
            this.NwDevDelete.Text = UITools.GTR("删除");
            this.NwDevDelete.Click += new System.EventHandler(this.NwDevDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // NwDevCopy
            // 
            this.NwDevCopy.Name = "NwDevCopy";
            this.NwDevCopy.ShortcutKeyDisplayString = "Ctrl+C";
            this.NwDevCopy.Size = new System.Drawing.Size(148, 22);
            this.NwDevCopy.Text = UITools.GTR("复制");
            // 
            // NwDevPaste
            // 
            this.NwDevPaste.Name = "NwDevPaste";
            this.NwDevPaste.ShortcutKeyDisplayString = "Ctrl+V";
            this.NwDevPaste.Size = new System.Drawing.Size(148, 22);
            this.NwDevPaste.Text = UITools.GTR("粘贴");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // NwDevUndo
            // 
            this.NwDevUndo.Name = "NwDevUndo";
            this.NwDevUndo.ShortcutKeyDisplayString = "Ctrl+Z";
            this.NwDevUndo.Size = new System.Drawing.Size(148, 22);
            this.NwDevUndo.Text = UITools.GTR("撤销");
            // 
            // NwDevRedo
            // 
            this.NwDevRedo.Name = "NwDevRedo";
            this.NwDevRedo.ShortcutKeyDisplayString = "Ctrl+Y";
            this.NwDevRedo.Size = new System.Drawing.Size(148, 22);
            this.NwDevRedo.Text = UITools.GTR("恢复");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // OpenDeviceConfigView
            // 
            this.OpenDeviceConfigView.Name = "OpenDeviceConfigView";
            this.OpenDeviceConfigView.Size = new System.Drawing.Size(148, 22);
            this.OpenDeviceConfigView.Text = UITools.GTR("打开编辑界面");
            this.OpenDeviceConfigView.Click += new System.EventHandler(this.OpenDeviceConfigView_Click);
            // 
            // ControlSiteStatus
            // 
            this.ControlSiteStatus.Name = "ControlSiteStatus";
            this.ControlSiteStatus.Size = new System.Drawing.Size(180, 22);
            this.ControlSiteStatus.Text = UITools.GTR("禁用");
            this.ControlSiteStatus.Click += new System.EventHandler(this.ControlSiteStatus_Click);
            // 
            // ChangeSwitchingState
            // 
            this.ChangeSwitchingState.Name = "ChangeSwitchingState";
            this.ChangeSwitchingState.Size = new System.Drawing.Size(148, 22);
            this.ChangeSwitchingState.Text = UITools.GTR("打开使能切换功能");
            this.ChangeSwitchingState.Click += new System.EventHandler(this.mnuChangeSwitchState_Click);
            // 
            // ChangeManageState
            // 
            this.ChangeManageState.Name = "ChangeManageState";
            this.ChangeManageState.Size = new System.Drawing.Size(148, 22);
            this.ChangeManageState.Text = UITools.GTR("激活");
            this.ChangeManageState.Click += new System.EventHandler(this.mnuChangeManageState_Click);
            // 
            // NetworkConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.NwDrawPanel);
            this.DoubleBuffered = true;
            this.Name = "NetworkConfigForm";
            this.Size = new System.Drawing.Size(838, 600);
            this.NwDrawPanel.ResumeLayout(false);
            this.CommDevContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel NwDrawPanel;
        private System.Windows.Forms.ToolStripMenuItem NwDevDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem NwDevCopy;
        private System.Windows.Forms.ToolStripMenuItem NwDevPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem NwDevUndo;
        private System.Windows.Forms.ToolStripMenuItem NwDevRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem OpenDeviceConfigView;
        public System.Windows.Forms.ContextMenuStrip CommDevContextMenuStrip;
        public CPUConfigurationForm cpuConfigurationForm;
        private System.Windows.Forms.ToolStripMenuItem ChangeSwitchingState;
        private System.Windows.Forms.ToolStripMenuItem ChangeManageState;
        public System.Windows.Forms.ToolStripMenuItem ControlSiteStatus;
    }
}
