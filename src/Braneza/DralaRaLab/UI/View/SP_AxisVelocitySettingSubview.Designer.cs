using DevExpress.XtraGrid.Columns;

namespace Braneza.DralaRaLab.UI.View
{
    partial class SP_AxisVelocitySettingSubview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_TriggerWay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page0 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page0 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page1 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page2 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page3 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page4 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page5 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page6 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page7 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.Doublef3Edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Doublef6Edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Combox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TriggerWay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page0)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page1)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page2)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page3)).BeginInit();
            this.xtraTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page4)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page5)).BeginInit();
            this.xtraTabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page6)).BeginInit();
            this.xtraTabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page7)).BeginInit();
            this.SuspendLayout();
            // 
            // Doublef3Edit
            // 
            this.Doublef3Edit.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Doublef3Edit.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(125)))), ((int)(((byte)(206)))));
            this.Doublef3Edit.Appearance.Options.UseBackColor = true;
            this.Doublef3Edit.Appearance.Options.UseForeColor = true;
            this.Doublef3Edit.Mask.EditMask = "########0.000";
            this.Doublef3Edit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.Doublef3Edit.Mask.UseMaskAsDisplayFormat = true;
            // 
            // Doublef6Edit
            // 
            this.Doublef6Edit.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Doublef6Edit.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(125)))), ((int)(((byte)(206)))));
            this.Doublef6Edit.Appearance.Options.UseBackColor = true;
            this.Doublef6Edit.Appearance.Options.UseForeColor = true;
            this.Doublef6Edit.Mask.EditMask = "########0.000000";
            this.Doublef6Edit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.Doublef6Edit.Mask.UseMaskAsDisplayFormat = true;
            // 
            // Combox
            // 
            this.Combox.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Combox.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(125)))), ((int)(((byte)(206)))));
            this.Combox.Appearance.Options.UseBackColor = true;
            this.Combox.Appearance.Options.UseForeColor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = UITools.GTR("触发方式");
            // 
            // comboBoxEdit_TriggerWay
            // 
            this.comboBoxEdit_TriggerWay.Location = new System.Drawing.Point(20, 30);
            this.comboBoxEdit_TriggerWay.Name = "comboBoxEdit_TriggerWay";
            this.comboBoxEdit_TriggerWay.Size = new System.Drawing.Size(114, 20);
            this.comboBoxEdit_TriggerWay.TabIndex = 3;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.xtraTabControl1.Location = new System.Drawing.Point(20, 55);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(560, 345);
            this.xtraTabControl1.TabIndex = 5;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage7,
            this.xtraTabPage8});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl_Page0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(499, 343);
            this.xtraTabPage1.Text = UITools.GTR("组 1");
            // 
            // gridControl_Page0
            // 
            this.gridControl_Page0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page0.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page0.MainView = this.gridView_Page0;
            this.gridControl_Page0.Name = "gridControl_Page0";
            this.gridControl_Page0.Size = new System.Drawing.Size(499, 343);
            this.gridControl_Page0.TabIndex = 0;
            this.gridControl_Page0.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page0});
            // 
            // gridView_Page0
            // 
            this.gridView_Page0.GridControl = this.gridControl_Page0;
            this.gridView_Page0.Name = "gridView_Page0";
            this.gridView_Page0.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl_Page1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage2.Text = UITools.GTR("组 2");
            // 
            // gridControl_Page1
            // 
            this.gridControl_Page1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page1.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page1.MainView = this.gridView_Page1;
            this.gridControl_Page1.Name = "gridControl_Page1";
            this.gridControl_Page1.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page1.TabIndex = 1;
            this.gridControl_Page1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page1});
            // 
            // gridView_Page1
            // 
            this.gridView_Page1.GridControl = this.gridControl_Page1;
            this.gridView_Page1.Name = "gridView_Page1";
            this.gridView_Page1.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.gridControl_Page2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage3.Text = UITools.GTR("组 3");
            // 
            // gridControl_Page2
            // 
            this.gridControl_Page2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page2.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page2.MainView = this.gridView_Page2;
            this.gridControl_Page2.Name = "gridControl_Page2";
            this.gridControl_Page2.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page2.TabIndex = 2;
            this.gridControl_Page2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page2});
            // 
            // gridView_Page2
            // 
            this.gridView_Page2.GridControl = this.gridControl_Page2;
            this.gridView_Page2.Name = "gridView_Page2";
            this.gridView_Page2.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.gridControl_Page3);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage4.Text = UITools.GTR("组 4");
            // 
            // gridControl_Page3
            // 
            this.gridControl_Page3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page3.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page3.MainView = this.gridView_Page3;
            this.gridControl_Page3.Name = "gridControl_Page3";
            this.gridControl_Page3.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page3.TabIndex = 2;
            this.gridControl_Page3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page3});
            // 
            // gridView_Page3
            // 
            this.gridView_Page3.GridControl = this.gridControl_Page3;
            this.gridView_Page3.Name = "gridView_Page3";
            this.gridView_Page3.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.gridControl_Page4);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage5.Text = UITools.GTR("组 5");
            // 
            // gridControl_Page4
            // 
            this.gridControl_Page4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page4.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page4.MainView = this.gridView_Page4;
            this.gridControl_Page4.Name = "gridControl_Page4";
            this.gridControl_Page4.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page4.TabIndex = 2;
            this.gridControl_Page4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page4});
            // 
            // gridView_Page4
            // 
            this.gridView_Page4.GridControl = this.gridControl_Page4;
            this.gridView_Page4.Name = "gridView_Page4";
            this.gridView_Page4.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.gridControl_Page5);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage6.Text = UITools.GTR("组 6");
            // 
            // gridControl_Page5
            // 
            this.gridControl_Page5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page5.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page5.MainView = this.gridView_Page5;
            this.gridControl_Page5.Name = "gridControl_Page5";
            this.gridControl_Page5.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page5.TabIndex = 2;
            this.gridControl_Page5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page5});
            // 
            // gridView_Page5
            // 
            this.gridView_Page5.GridControl = this.gridControl_Page5;
            this.gridView_Page5.Name = "gridView_Page5";
            this.gridView_Page5.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Controls.Add(this.gridControl_Page6);
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage7.Text = UITools.GTR("组 7");
            // 
            // gridControl_Page6
            // 
            this.gridControl_Page6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page6.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page6.MainView = this.gridView_Page6;
            this.gridControl_Page6.Name = "gridControl_Page6";
            this.gridControl_Page6.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page6.TabIndex = 2;
            this.gridControl_Page6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page6});
            // 
            // gridView_Page6
            // 
            this.gridView_Page6.GridControl = this.gridControl_Page6;
            this.gridView_Page6.Name = "gridView_Page6";
            this.gridView_Page6.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Controls.Add(this.gridControl_Page7);
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage8.Text = UITools.GTR("组 8");
            // 
            // gridControl_Page7
            // 
            this.gridControl_Page7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page7.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page7.MainView = this.gridView_Page7;
            this.gridControl_Page7.Name = "gridControl_Page7";
            this.gridControl_Page7.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page7.TabIndex = 2;
            this.gridControl_Page7.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page7});
            // 
            // gridView_Page7
            // 
            this.gridView_Page7.GridControl = this.gridControl_Page7;
            this.gridView_Page7.Name = "gridView_Page7";
            this.gridView_Page7.OptionsCustomization.AllowFilter = false;
            // 
            // SP_AxisVelocitySettingSubview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboBoxEdit_TriggerWay);
            this.Name = "SP_AxisVelocitySettingSubview";
            this.Size = new System.Drawing.Size(602, 431);
            ((System.ComponentModel.ISupportInitialize)(this.Doublef3Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Doublef6Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Combox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TriggerWay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page0)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page1)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page2)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page3)).EndInit();
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page4)).EndInit();
            this.xtraTabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page5)).EndInit();
            this.xtraTabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page6)).EndInit();
            this.xtraTabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TriggerWay;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl_Page0;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page0;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl_Page1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl gridControl_Page2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraGrid.GridControl gridControl_Page3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl gridControl_Page4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraGrid.GridControl gridControl_Page5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraGrid.GridControl gridControl_Page6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraGrid.GridControl gridControl_Page7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page7;
    }
}
