namespace Braneza.DralaRaLab.UI.View
{
    partial class MechUnitConfigSubView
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
            this.splitContainerControl_Main = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl_MechanicalUnitCreate = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_MechanicalUnitSet = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Name = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Main.Panel1)).BeginInit();
            this.splitContainerControl_Main.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Main.Panel2)).BeginInit();
            this.splitContainerControl_Main.Panel2.SuspendLayout();
            this.splitContainerControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MechanicalUnitCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MechanicalUnitSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Name)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl_Main
            // 
            this.splitContainerControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Main.Location = new System.Drawing.Point(5, 5);
            this.splitContainerControl_Main.MinimumSize = new System.Drawing.Size(50, 50);
            this.splitContainerControl_Main.Name = "splitContainerControl_Main";
            // 
            // splitContainerControl_Main.Panel1
            // 
            this.splitContainerControl_Main.Panel1.Controls.Add(this.panelControl_MechanicalUnitCreate);
            this.splitContainerControl_Main.Panel1.Text = UITools.GTR("Panel1");
            // 
            // splitContainerControl_Main.Panel2
            // 
            this.splitContainerControl_Main.Panel2.Controls.Add(this.panelControl_MechanicalUnitSet);
            this.splitContainerControl_Main.Panel2.Controls.Add(this.panelControl_Name);
            this.splitContainerControl_Main.Panel2.Text = UITools.GTR("Panel2");
            this.splitContainerControl_Main.Size = new System.Drawing.Size(551, 444);
            this.splitContainerControl_Main.SplitterPosition = 96;
            this.splitContainerControl_Main.TabIndex = 2;
            // 
            // panelControl_MechanicalUnitCreate
            // 
            this.panelControl_MechanicalUnitCreate.AutoSize = true;
            this.panelControl_MechanicalUnitCreate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl_MechanicalUnitCreate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_MechanicalUnitCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_MechanicalUnitCreate.Location = new System.Drawing.Point(0, 0);
            this.panelControl_MechanicalUnitCreate.Name = "panelControl_MechanicalUnitCreate";
            this.panelControl_MechanicalUnitCreate.Size = new System.Drawing.Size(96, 444);
            this.panelControl_MechanicalUnitCreate.TabIndex = 2;
            // 
            // panelControl_MechanicalUnitSet
            // 
            this.panelControl_MechanicalUnitSet.AutoSize = true;
            this.panelControl_MechanicalUnitSet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl_MechanicalUnitSet.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_MechanicalUnitSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_MechanicalUnitSet.Location = new System.Drawing.Point(0, 20);
            this.panelControl_MechanicalUnitSet.Name = "panelControl_MechanicalUnitSet";
            this.panelControl_MechanicalUnitSet.Size = new System.Drawing.Size(443, 424);
            this.panelControl_MechanicalUnitSet.TabIndex = 1;
            // 
            // panelControl_Name
            // 
            this.panelControl_Name.AutoSize = true;
            this.panelControl_Name.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl_Name.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Name.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Name.MinimumSize = new System.Drawing.Size(0, 20);
            this.panelControl_Name.Name = "panelControl_Name";
            this.panelControl_Name.Size = new System.Drawing.Size(443, 20);
            this.panelControl_Name.TabIndex = 0;
            // 
            // MechUnitConfigSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.splitContainerControl_Main);
            this.DoubleBuffered = true;
            this.Name = "MechUnitConfigSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(561, 454);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Main.Panel1)).EndInit();
            this.splitContainerControl_Main.Panel1.ResumeLayout(false);
            this.splitContainerControl_Main.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Main.Panel2)).EndInit();
            this.splitContainerControl_Main.Panel2.ResumeLayout(false);
            this.splitContainerControl_Main.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Main)).EndInit();
            this.splitContainerControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MechanicalUnitCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MechanicalUnitSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Name)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Main;
        private DevExpress.XtraEditors.PanelControl panelControl_MechanicalUnitCreate;
        private DevExpress.XtraEditors.PanelControl panelControl_MechanicalUnitSet;
        private DevExpress.XtraEditors.PanelControl panelControl_Name;
    }
}
