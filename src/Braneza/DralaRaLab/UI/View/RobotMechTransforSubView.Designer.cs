using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotMechTransforSubView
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
            this.rad_RobotFixed = new InoRadioButton();
            this.rad_InstallToTrack = new InoRadioButton();
            this.gridControl_RobotTransfor = new RenroRix();
            this.gridView_RobotTransfor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new InoLabelControl();
            this.btn_CalidBase_World = new InoSimpleButton();
            this.cmb_TrackName = new InoComboBoxEdit();
            this.gridControl_RobotIndAxis = new RenroRix();
            this.gridView_RobotIndAxis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelJ6IndAxis = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_RobotTransfor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_RobotTransfor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_TrackName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_RobotIndAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_RobotIndAxis)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rad_RobotFixed
            // 
            this.rad_RobotFixed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rad_RobotFixed.AutoSize = true;
            this.rad_RobotFixed.Checked = true;
            this.rad_RobotFixed.Location = new System.Drawing.Point(5, 9);
            this.rad_RobotFixed.Margin = new System.Windows.Forms.Padding(5);
            this.rad_RobotFixed.Name = "rad_RobotFixed";
            this.rad_RobotFixed.Size = new System.Drawing.Size(119, 16);
            this.rad_RobotFixed.TabIndex = 1;
            this.rad_RobotFixed.TabStop = true;
            this.rad_RobotFixed.Text = UITools.GTR("机器人在固定位置");
            this.rad_RobotFixed.UseVisualStyleBackColor = true;
            this.rad_RobotFixed.CheckedChanged += new System.EventHandler(this.SettingsChangedEvent);
            // 
            // rad_InstallToTrack
            // 
            this.rad_InstallToTrack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rad_InstallToTrack.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.rad_InstallToTrack, 2);
            this.rad_InstallToTrack.Location = new System.Drawing.Point(5, 90);
            this.rad_InstallToTrack.Margin = new System.Windows.Forms.Padding(5);
            this.rad_InstallToTrack.Name = "rad_InstallToTrack";
            this.rad_InstallToTrack.Size = new System.Drawing.Size(167, 16);
            this.rad_InstallToTrack.TabIndex = 2;
            this.rad_InstallToTrack.Text = UITools.GTR("机器人位于可移动的导轨上");
            this.rad_InstallToTrack.UseVisualStyleBackColor = true;
            this.rad_InstallToTrack.CheckedChanged += new System.EventHandler(this.rad_InstallToTrack_CheckedChanged);
            // 
            // gridControl_RobotTransfor
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControl_RobotTransfor, 2);
            this.gridControl_RobotTransfor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_RobotTransfor.Location = new System.Drawing.Point(5, 40);
            this.gridControl_RobotTransfor.MainView = this.gridView_RobotTransfor;
            this.gridControl_RobotTransfor.Margin = new System.Windows.Forms.Padding(5);
            this.gridControl_RobotTransfor.Name = "gridControl_RobotTransfor";
            this.gridControl_RobotTransfor.Size = new System.Drawing.Size(430, 40);
            this.gridControl_RobotTransfor.TabIndex = 3;
            this.gridControl_RobotTransfor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_RobotTransfor});
            // 
            // gridView_RobotTransfor
            // 
            this.gridView_RobotTransfor.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView_RobotTransfor.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_RobotTransfor.Appearance.Row.Options.UseTextOptions = true;
            this.gridView_RobotTransfor.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_RobotTransfor.GridControl = this.gridControl_RobotTransfor;
            this.gridView_RobotTransfor.Name = "gridView_RobotTransfor";
            this.gridView_RobotTransfor.OptionsView.ShowGroupPanel = false;
            this.gridView_RobotTransfor.OptionsView.ShowIndicator = false;
            this.gridView_RobotTransfor.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView_RobotTransfor.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_RobotTransfor_ShowingEditor);
            this.gridView_RobotTransfor.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SettingsChangedEvent);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 119);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(108, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = UITools.GTR("导轨的机械单元名称");
            // 
            // btn_CalidBase_World
            // 
            this.btn_CalidBase_World.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_CalidBase_World.AutoSize = true;
            this.btn_CalidBase_World.Location = new System.Drawing.Point(134, 5);
            this.btn_CalidBase_World.Margin = new System.Windows.Forms.Padding(5);
            this.btn_CalidBase_World.MinimumSize = new System.Drawing.Size(102, 25);
            this.btn_CalidBase_World.Name = "btn_CalidBase_World";
            this.btn_CalidBase_World.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_CalidBase_World.Size = new System.Drawing.Size(118, 25);
            this.btn_CalidBase_World.TabIndex = 6;
            this.btn_CalidBase_World.Text = UITools.GTR("标定Base - World");
            this.btn_CalidBase_World.Visible = false;
            this.btn_CalidBase_World.Click += new System.EventHandler(this.btn_CalidBase_World_Click);
            // 
            // cmb_TrackName
            // 
            this.cmb_TrackName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmb_TrackName.Location = new System.Drawing.Point(134, 116);
            this.cmb_TrackName.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_TrackName.Name = "cmb_TrackName";
            this.cmb_TrackName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_TrackName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmb_TrackName.Size = new System.Drawing.Size(111, 20);
            this.cmb_TrackName.TabIndex = 7;
            this.cmb_TrackName.EditValueChanged += new System.EventHandler(this.SettingsChangedEvent);
            // 
            // gridControl_RobotIndAxis
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControl_RobotIndAxis, 2);
            this.gridControl_RobotIndAxis.Location = new System.Drawing.Point(5, 170);
            this.gridControl_RobotIndAxis.MainView = this.gridView_RobotIndAxis;
            this.gridControl_RobotIndAxis.Margin = new System.Windows.Forms.Padding(5);
            this.gridControl_RobotIndAxis.Name = "gridControl_RobotIndAxis";
            this.gridControl_RobotIndAxis.Size = new System.Drawing.Size(409, 129);
            this.gridControl_RobotIndAxis.TabIndex = 8;
            this.gridControl_RobotIndAxis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_RobotIndAxis});
            // 
            // gridView_RobotIndAxis
            // 
            this.gridView_RobotIndAxis.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView_RobotIndAxis.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_RobotIndAxis.Appearance.Row.Options.UseTextOptions = true;
            this.gridView_RobotIndAxis.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_RobotIndAxis.GridControl = this.gridControl_RobotIndAxis;
            this.gridView_RobotIndAxis.Name = "gridView_RobotIndAxis";
            this.gridView_RobotIndAxis.OptionsView.ShowGroupPanel = false;
            this.gridView_RobotIndAxis.OptionsView.ShowIndicator = false;
            this.gridView_RobotIndAxis.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView_RobotIndAxis.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView_RobotIndAxis.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridView_CustomRowCellEdit);
            this.gridView_RobotIndAxis.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
            this.gridView_RobotIndAxis.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SettingsChangedEvent);
            this.gridView_RobotIndAxis.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView_ValidatingEditor);
            // 
            // labelJ6IndAxis
            // 
            this.labelJ6IndAxis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelJ6IndAxis.Location = new System.Drawing.Point(5, 146);
            this.labelJ6IndAxis.Margin = new System.Windows.Forms.Padding(5);
            this.labelJ6IndAxis.Name = "labelJ6IndAxis";
            this.labelJ6IndAxis.Size = new System.Drawing.Size(72, 14);
            this.labelJ6IndAxis.TabIndex = 9;
            this.labelJ6IndAxis.Text = UITools.GTR("J6独立轴配置");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.rad_RobotFixed, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl_RobotIndAxis, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelJ6IndAxis, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_CalidBase_World, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl_RobotTransfor, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.cmb_TrackName, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.rad_InstallToTrack, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 3);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 7;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(440, 304);
            this.inoTableLayoutPanel1.TabIndex = 10;
            // 
            // RobotMechTransforSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "RobotMechTransforSubView";
            this.Size = new System.Drawing.Size(440, 304);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_RobotTransfor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_RobotTransfor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_TrackName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_RobotIndAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_RobotIndAxis)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoRadioButton rad_RobotFixed;
        private InoRadioButton rad_InstallToTrack;
        private RenroRix gridControl_RobotTransfor;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_RobotTransfor;
        private InoLabelControl labelControl1;
        private InoSimpleButton btn_CalidBase_World;
        private InoComboBoxEdit cmb_TrackName;
        private RenroRix gridControl_RobotIndAxis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_RobotIndAxis;
        private InoLabelControl labelJ6IndAxis;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
