using DevExpress.Utils.MVVM;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    partial class MonitorCraftFollowViewR25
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.CraftFollowMonitor = new DevExpress.XtraTab.XtraTabControl();
            this.workingDataTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.visionDataTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.WorkingDataPanel = new DevExpress.XtraEditors.PanelControl();
            this.VisionDataPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.CraftFollowMonitor)).BeginInit();
            this.CraftFollowMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VisionDataPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // CraftFollowMonitor
            // 
            this.CraftFollowMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CraftFollowMonitor.Location = new System.Drawing.Point(0, 0);
            this.CraftFollowMonitor.Name = "CraftFollowMonitor";
            this.CraftFollowMonitor.SelectedTabPage = this.workingDataTabPage;
            this.CraftFollowMonitor.Size = new System.Drawing.Size(747, 538);
            this.CraftFollowMonitor.TabIndex = 0;
            this.CraftFollowMonitor.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.workingDataTabPage,
            this.visionDataTabPage});
            // 
            // workingDataTabPage
            // 
            this.workingDataTabPage.Name = "workingDataTabPage";
            this.workingDataTabPage.Size = new System.Drawing.Size(745, 512);
            this.workingDataTabPage.Text = UITools.GTR("工况数据");
            // 
            // visionDataTabPage
            // 
            this.visionDataTabPage.Name = "visionDataTabPage";
            this.visionDataTabPage.Size = new System.Drawing.Size(701, 598);
            this.visionDataTabPage.Text = UITools.GTR("视觉数据");
            // 
            // WorkingDataPanel
            // 
            this.WorkingDataPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.WorkingDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WorkingDataPanel.Location = new System.Drawing.Point(0, 0);
            this.WorkingDataPanel.Name = "WorkingDataPanel";
            this.WorkingDataPanel.Size = new System.Drawing.Size(701, 598);
            this.WorkingDataPanel.TabIndex = 0;
            // 
            // VisionDataPanel
            // 
            this.VisionDataPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.VisionDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VisionDataPanel.Location = new System.Drawing.Point(0, 0);
            this.VisionDataPanel.Name = "VisionDataPanel";
            this.VisionDataPanel.Size = new System.Drawing.Size(701, 598);
            this.VisionDataPanel.TabIndex = 0;
            // 
            // MonitorCraftFollowViewR25
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.CraftFollowMonitor);
            this.Name = "MonitorCraftFollowViewR25";
            this.Size = new System.Drawing.Size(747, 538);
            ((System.ComponentModel.ISupportInitialize)(this.CraftFollowMonitor)).EndInit();
            this.CraftFollowMonitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VisionDataPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl CraftFollowMonitor;
        private DevExpress.XtraTab.XtraTabPage workingDataTabPage;
        private DevExpress.XtraTab.XtraTabPage visionDataTabPage;
        private PanelControl WorkingDataPanel;
        private PanelControl VisionDataPanel;
    }
}
