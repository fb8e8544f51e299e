/*
 * Builds a DevExpress backstage view with three tabs, each bound to its own client control, with
 * captions passed through UITools.GTR. Only the third tab's client control holds a child view, a
 * BackstageViewNewView docked to fill it, and that tab starts selected.
 */
using Braneza.DralaRaLab.DTO.Core;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace Braneza.DralaRaLab.UI.View
{
    public class BackstageView : BackstageViewControl
    {
        private BackstageViewClientControl backstageViewClientControlMsg;
        private BackstageViewTabItem backstageViewTabMsg;
        private BackstageViewClientControl backstageViewClientControlLatest;
        private BackstageViewTabItem backstageViewTabLatest;
        private BackstageViewClientControl backstageViewClientControlNew;
        private BackstageViewTabItem backstageViewTabNew;
        private BackstageViewNewView backstageViewNew;
        public BackstageView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.backstageViewClientControlMsg = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewTabMsg = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewClientControlLatest = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewTabLatest = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewClientControlNew = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewTabNew = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewNew = new BackstageViewNewView();
            this.Controls.Add(this.backstageViewClientControlMsg);
            this.Items.Add(this.backstageViewTabMsg);
            this.Controls.Add(this.backstageViewClientControlLatest);
            this.Items.Add(this.backstageViewTabLatest);
            this.Controls.Add(this.backstageViewClientControlNew);
            this.Items.Add(this.backstageViewTabNew);
            //
            // backstageViewClientControlMsg
            //
            this.backstageViewClientControlMsg.Location = new System.Drawing.Point(0, 0);
            this.backstageViewClientControlMsg.Name = "backstageViewClientControlMsg";
            this.backstageViewClientControlMsg.Size = new System.Drawing.Size(150, 150);
            this.backstageViewClientControlMsg.TabIndex = 1;
            // 
            // backstageViewTabMsg
            // 
            this.backstageViewTabMsg.Caption = UITools.GTR("信息");
            this.backstageViewTabMsg.ContentControl = this.backstageViewClientControlMsg;
            this.backstageViewTabMsg.Name = "backstageViewTabMsg";
            this.backstageViewTabMsg.Selected = false;
            // 
            // backstageViewClientControlLatest
            // 
            this.backstageViewClientControlLatest.Location = new System.Drawing.Point(133, 63);
            this.backstageViewClientControlLatest.Name = "backstageViewClientControlLatest";
            this.backstageViewClientControlLatest.Size = new System.Drawing.Size(346, 86);
            this.backstageViewClientControlLatest.TabIndex = 2;
            // 
            // backstageViewTabLatest
            // 
            this.backstageViewTabLatest.Caption = UITools.GTR("最近");
            this.backstageViewTabLatest.ContentControl = this.backstageViewClientControlLatest;
            this.backstageViewTabLatest.Name = "backstageViewTabLatest";
            this.backstageViewTabLatest.Selected = false;
            //
            // backstageViewClientControlNew
            //
            this.backstageViewClientControlNew.Location = new System.Drawing.Point(133, 63);
            this.backstageViewClientControlNew.Name = "backstageViewClientControlNew";
            this.backstageViewClientControlNew.Size = new System.Drawing.Size(346, 86);
            this.backstageViewClientControlNew.TabIndex = 3;
            this.backstageViewClientControlNew.Controls.Add(this.backstageViewNew);
            this.backstageViewTabNew.Caption = UITools.GTR("新建");
            this.backstageViewTabNew.ContentControl = this.backstageViewClientControlNew;
            this.backstageViewTabNew.Name = "backstageViewTabNew";
            this.backstageViewTabNew.Selected = true;
            //
            // backstageViewNew
            //
            this.backstageViewNew.Dock = DockStyle.Fill;
        }
    }
}
