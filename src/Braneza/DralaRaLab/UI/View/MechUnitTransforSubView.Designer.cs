using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class MechUnitTransforSubView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>

        System.ComponentModel.IContainer components = null;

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
            this.pictureEdit_MechUnit = new SyvaTia.Business.InoPictureEdit();
            this.gridControl_MechUnitTransfor = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridView_MechUnitTransfor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btn_CalibAxis1 = new SyvaTia.Business.InoSimpleButton();
            this.btn_CalibAxis2 = new SyvaTia.Business.InoSimpleButton();
            this.btn_CalibAxis3 = new SyvaTia.Business.InoSimpleButton();
            this.btn_CalibAxis4 = new SyvaTia.Business.InoSimpleButton();
            this.btn_CalibAxis5 = new SyvaTia.Business.InoSimpleButton();
            this.btn_CalibAxis6 = new SyvaTia.Business.InoSimpleButton();
            this.btn_CalibRobotBase_Track = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btn_CalibTrack = new SyvaTia.Business.InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_MechUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_MechUnitTransfor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_MechUnitTransfor)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureEdit_MechUnit
            // 
            this.pictureEdit_MechUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.pictureEdit_MechUnit, 3);
            this.pictureEdit_MechUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit_MechUnit.Location = new System.Drawing.Point(5, 5);
            this.pictureEdit_MechUnit.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit_MechUnit.Name = "pictureEdit_MechUnit";
            this.pictureEdit_MechUnit.Properties.AllowFocused = false;
            this.pictureEdit_MechUnit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit_MechUnit.Properties.EnableLODImages = true;
            this.pictureEdit_MechUnit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit_MechUnit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_MechUnit.Size = new System.Drawing.Size(160, 160);
            this.pictureEdit_MechUnit.TabIndex = 0;
            // 
            // gridControl_MechUnitTransfor
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControl_MechUnitTransfor, 3);
            this.gridControl_MechUnitTransfor.Location = new System.Drawing.Point(5, 175);
            this.gridControl_MechUnitTransfor.MainView = this.gridView_MechUnitTransfor;
            this.gridControl_MechUnitTransfor.Margin = new System.Windows.Forms.Padding(5);
            this.gridControl_MechUnitTransfor.Name = "gridControl_MechUnitTransfor";
            this.gridControl_MechUnitTransfor.Size = new System.Drawing.Size(260, 76);
            this.gridControl_MechUnitTransfor.TabIndex = 1;
            this.gridControl_MechUnitTransfor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_MechUnitTransfor});
            // 
            // gridView_MechUnitTransfor
            // 
            this.gridView_MechUnitTransfor.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView_MechUnitTransfor.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_MechUnitTransfor.Appearance.Row.Options.UseTextOptions = true;
            this.gridView_MechUnitTransfor.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_MechUnitTransfor.GridControl = this.gridControl_MechUnitTransfor;
            this.gridView_MechUnitTransfor.Name = "gridView_MechUnitTransfor";
            this.gridView_MechUnitTransfor.OptionsView.ShowGroupPanel = false;
            this.gridView_MechUnitTransfor.OptionsView.ShowIndicator = false;
            this.gridView_MechUnitTransfor.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView_MechUnitTransfor.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_MechUnitTransfor_ShowingEditor);
            this.gridView_MechUnitTransfor.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SettingsChangedEvent);
            this.gridView_MechUnitTransfor.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView_ValidatingEditor);
            // 
            // btn_CalibAxis1
            // 
            this.btn_CalibAxis1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_CalibAxis1.AutoSize = true;
            this.btn_CalibAxis1.Location = new System.Drawing.Point(5, 296);
            this.btn_CalibAxis1.Margin = new System.Windows.Forms.Padding(5);
            this.btn_CalibAxis1.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis1.Name = "btn_CalibAxis1";
            this.btn_CalibAxis1.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_CalibAxis1.Size = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis1.TabIndex = 2;
            this.btn_CalibAxis1.Text = UITools.GTR("标定轴1");
            this.btn_CalibAxis1.Click += new System.EventHandler(this.btn_CalibAxis1_Click);
            // 
            // btn_CalibAxis2
            // 
            this.btn_CalibAxis2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_CalibAxis2.AutoSize = true;
            this.btn_CalibAxis2.Location = new System.Drawing.Point(95, 296);
            this.btn_CalibAxis2.Margin = new System.Windows.Forms.Padding(5);
            this.btn_CalibAxis2.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis2.Name = "btn_CalibAxis2";
            this.btn_CalibAxis2.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_CalibAxis2.Size = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis2.TabIndex = 5;
            this.btn_CalibAxis2.Text = UITools.GTR("标定轴2");
            this.btn_CalibAxis2.Click += new System.EventHandler(this.btn_CalibAxis2_Click);
            // 
            // btn_CalibAxis3
            // 
            this.btn_CalibAxis3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_CalibAxis3.AutoSize = true;
            this.btn_CalibAxis3.Location = new System.Drawing.Point(185, 296);
            this.btn_CalibAxis3.Margin = new System.Windows.Forms.Padding(5);
            this.btn_CalibAxis3.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis3.Name = "btn_CalibAxis3";
            this.btn_CalibAxis3.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_CalibAxis3.Size = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis3.TabIndex = 6;
            this.btn_CalibAxis3.Text = UITools.GTR("标定轴3");
            this.btn_CalibAxis3.Visible = false;
            this.btn_CalibAxis3.Click += new System.EventHandler(this.btn_CalibAxis3_Click);
            // 
            // btn_CalibAxis4
            // 
            this.btn_CalibAxis4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_CalibAxis4.AutoSize = true;
            this.btn_CalibAxis4.Location = new System.Drawing.Point(5, 331);
            this.btn_CalibAxis4.Margin = new System.Windows.Forms.Padding(5);
            this.btn_CalibAxis4.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis4.Name = "btn_CalibAxis4";
            this.btn_CalibAxis4.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_CalibAxis4.Size = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis4.TabIndex = 7;
            this.btn_CalibAxis4.Text = UITools.GTR("标定轴4");
            this.btn_CalibAxis4.Visible = false;
            this.btn_CalibAxis4.Click += new System.EventHandler(this.btn_CalibAxis4_Click);
            // 
            // btn_CalibAxis5
            // 
            this.btn_CalibAxis5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_CalibAxis5.AutoSize = true;
            this.btn_CalibAxis5.Location = new System.Drawing.Point(95, 331);
            this.btn_CalibAxis5.Margin = new System.Windows.Forms.Padding(5);
            this.btn_CalibAxis5.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis5.Name = "btn_CalibAxis5";
            this.btn_CalibAxis5.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_CalibAxis5.Size = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis5.TabIndex = 8;
            this.btn_CalibAxis5.Text = UITools.GTR("标定轴5");
            this.btn_CalibAxis5.Visible = false;
            this.btn_CalibAxis5.Click += new System.EventHandler(this.btn_CalibAxis5_Click);
            // 
            // btn_CalibAxis6
            // 
            this.btn_CalibAxis6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_CalibAxis6.AutoSize = true;
            this.btn_CalibAxis6.Location = new System.Drawing.Point(185, 331);
            this.btn_CalibAxis6.Margin = new System.Windows.Forms.Padding(5);
            this.btn_CalibAxis6.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis6.Name = "btn_CalibAxis6";
            this.btn_CalibAxis6.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_CalibAxis6.Size = new System.Drawing.Size(80, 25);
            this.btn_CalibAxis6.TabIndex = 9;
            this.btn_CalibAxis6.Text = UITools.GTR("标定轴6");
            this.btn_CalibAxis6.Visible = false;
            this.btn_CalibAxis6.Click += new System.EventHandler(this.btn_CalibAxis6_Click);
            // 
            // btn_CalibRobotBase_Track
            // 
            this.btn_CalibRobotBase_Track.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_CalibRobotBase_Track.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.btn_CalibRobotBase_Track, 3);
            this.btn_CalibRobotBase_Track.Location = new System.Drawing.Point(5, 261);
            this.btn_CalibRobotBase_Track.Margin = new System.Windows.Forms.Padding(5);
            this.btn_CalibRobotBase_Track.MinimumSize = new System.Drawing.Size(124, 25);
            this.btn_CalibRobotBase_Track.Name = "btn_CalibRobotBase_Track";
            this.btn_CalibRobotBase_Track.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_CalibRobotBase_Track.Size = new System.Drawing.Size(141, 25);
            this.btn_CalibRobotBase_Track.TabIndex = 10;
            this.btn_CalibRobotBase_Track.Text = UITools.GTR("标定RobotBase-Track");
            this.btn_CalibRobotBase_Track.Click += new System.EventHandler(this.btn_CalibRobotBase_Track_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btn_CalibAxis1, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.pictureEdit_MechUnit, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl_MechUnitTransfor, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_CalibRobotBase_Track, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_CalibAxis2, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_CalibAxis6, 2, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_CalibAxis3, 2, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_CalibAxis5, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_CalibAxis4, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_CalibTrack, 0, 6);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 8;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(270, 396);
            this.inoTableLayoutPanel1.TabIndex = 11;
            // 
            // btn_CalibTrack
            // 
            this.btn_CalibTrack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_CalibTrack.AutoSize = true;
            this.btn_CalibTrack.Location = new System.Drawing.Point(5, 366);
            this.btn_CalibTrack.Margin = new System.Windows.Forms.Padding(5);
            this.btn_CalibTrack.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_CalibTrack.Name = "btn_CalibTrack";
            this.btn_CalibTrack.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_CalibTrack.Size = new System.Drawing.Size(80, 25);
            this.btn_CalibTrack.TabIndex = 11;
            this.btn_CalibTrack.Text = UITools.GTR("标定RobotBase-Track");
            this.btn_CalibTrack.Click += new System.EventHandler(this.btn_CalibTrack_Click);
            // 
            // MechUnitTransforSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "MechUnitTransforSubView";
            this.Size = new System.Drawing.Size(270, 396);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_MechUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_MechUnitTransfor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_MechUnitTransfor)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _doublef3Edit;
        private InoPictureEdit pictureEdit_MechUnit;
        private RenroRix gridControl_MechUnitTransfor;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_MechUnitTransfor;
        private InoSimpleButton btn_CalibAxis1;
        private InoSimpleButton btn_CalibAxis2;
        private InoSimpleButton btn_CalibAxis3;
        private InoSimpleButton btn_CalibAxis4;
        private InoSimpleButton btn_CalibAxis5;
        private InoSimpleButton btn_CalibAxis6;
        private InoSimpleButton btn_CalibRobotBase_Track;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoSimpleButton btn_CalibTrack;
    }
}
