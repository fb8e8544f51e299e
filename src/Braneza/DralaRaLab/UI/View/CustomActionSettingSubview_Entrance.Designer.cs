namespace Braneza.DralaRaLab.UI.View
{
    partial class CustomActionSettingSubview_Entrance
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
            this.components = new System.ComponentModel.Container();
            this.gridControl_CustomAction = new DevExpress.XtraGrid.GridControl();
            this.gridView_CustomAction = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit_Activate = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Export = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Import = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_AddNew = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TimeOut = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Time = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_CustomAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_CustomAction)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Activate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TimeOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_CustomAction
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gridControl_CustomAction, 5);
            this.gridControl_CustomAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_CustomAction.Location = new System.Drawing.Point(3, 100);
            this.gridControl_CustomAction.MainView = this.gridView_CustomAction;
            this.gridControl_CustomAction.Name = "gridControl_CustomAction";
            this.gridControl_CustomAction.Size = new System.Drawing.Size(1038, 422);
            this.gridControl_CustomAction.TabIndex = 0;
            this.gridControl_CustomAction.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_CustomAction});
            // 
            // gridView_CustomAction
            // 
            this.gridView_CustomAction.GridControl = this.gridControl_CustomAction;
            this.gridView_CustomAction.Name = "gridView_CustomAction";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 73.46388F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.53611F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.checkEdit_Activate, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gridControl_CustomAction, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton_Export, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton_Import, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton_AddNew, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textEdit_TimeOut, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton_Time, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.83138F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.831434F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.181088F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 77.32339F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.832712F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1044, 554);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // checkEdit_Activate
            // 
            this.checkEdit_Activate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkEdit_Activate.AutoSizeInLayoutControl = true;
            this.checkEdit_Activate.Location = new System.Drawing.Point(3, 74);
            this.checkEdit_Activate.MinimumSize = new System.Drawing.Size(108, 20);
            this.checkEdit_Activate.Name = "checkEdit_Activate";
            this.checkEdit_Activate.Properties.AutoWidth = true;
            this.checkEdit_Activate.Properties.Caption = UITools.GTR("启用安全I/O动作");
            this.checkEdit_Activate.Size = new System.Drawing.Size(108, 20);
            this.checkEdit_Activate.TabIndex = 9;
            // 
            // simpleButton_Export
            // 
            this.simpleButton_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Export.AutoSize = true;
            this.simpleButton_Export.Location = new System.Drawing.Point(954, 72);
            this.simpleButton_Export.MinimumSize = new System.Drawing.Size(86, 20);
            this.simpleButton_Export.Name = "simpleButton_Export";
            this.simpleButton_Export.Size = new System.Drawing.Size(86, 22);
            this.simpleButton_Export.TabIndex = 8;
            this.simpleButton_Export.Text = UITools.GTR("导出");
            // 
            // simpleButton_Import
            // 
            this.simpleButton_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Import.AutoSize = true;
            this.simpleButton_Import.Location = new System.Drawing.Point(862, 72);
            this.simpleButton_Import.MinimumSize = new System.Drawing.Size(86, 20);
            this.simpleButton_Import.Name = "simpleButton_Import";
            this.simpleButton_Import.Size = new System.Drawing.Size(86, 22);
            this.simpleButton_Import.TabIndex = 7;
            this.simpleButton_Import.Text = UITools.GTR("导入");
            // 
            // simpleButton_AddNew
            // 
            this.simpleButton_AddNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_AddNew.AutoSize = true;
            this.simpleButton_AddNew.Location = new System.Drawing.Point(770, 72);
            this.simpleButton_AddNew.MinimumSize = new System.Drawing.Size(86, 20);
            this.simpleButton_AddNew.Name = "simpleButton_AddNew";
            this.simpleButton_AddNew.Size = new System.Drawing.Size(86, 22);
            this.simpleButton_AddNew.TabIndex = 2;
            this.simpleButton_AddNew.Text = UITools.GTR("新增");
            this.simpleButton_AddNew.Click += new System.EventHandler(this.simpleButton_AddNew_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 531);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(155, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = UITools.GTR("注: 最大允许16个安全I/O动作");
            // 
            // textEdit_TimeOut
            // 
            this.textEdit_TimeOut.Location = new System.Drawing.Point(862, 528);
            this.textEdit_TimeOut.Name = "textEdit_TimeOut";
            this.textEdit_TimeOut.Size = new System.Drawing.Size(86, 20);
            this.textEdit_TimeOut.TabIndex = 4;
            // 
            // simpleButton_Time
            // 
            this.simpleButton_Time.Location = new System.Drawing.Point(954, 528);
            this.simpleButton_Time.MinimumSize = new System.Drawing.Size(86, 20);
            this.simpleButton_Time.Name = "simpleButton_Time";
            this.simpleButton_Time.Size = new System.Drawing.Size(86, 20);
            this.simpleButton_Time.TabIndex = 10;
            this.simpleButton_Time.Text = UITools.GTR("保存");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl2, 2);
            this.labelControl2.Location = new System.Drawing.Point(735, 531);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(121, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = UITools.GTR("到位判断超时时间(ms)");
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1044, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 554);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1044, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 554);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1044, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 554);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // CustomActionSettingSubview_Entrance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CustomActionSettingSubview_Entrance";
            this.Size = new System.Drawing.Size(1044, 554);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_CustomAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_CustomAction)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Activate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TimeOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_CustomAction;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_CustomAction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_AddNew;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_TimeOut;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Import;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Export;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Activate;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Time;
    }
}
