using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotLibraryManagerView
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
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
            this.panelRobotLib = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.btnExport = new InoSimpleButton();
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.btnImport = new InoSimpleButton();
            this.btnMakeSoftPackage = new InoSimpleButton();
            this.btnParamValueModify = new InoSimpleButton();
            this.btnUpload = new InoSimpleButton();
            this.splitter = new DevExpress.XtraEditors.SplitterControl();
            this.treeList = new InoTreeList();
            this.popupMenuRobot = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonAddRobot = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDeleteRobot = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerRobot = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelRobotLib)).BeginInit();
            this.panelRobotLib.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRobot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerRobot)).BeginInit();
            this.SuspendLayout();
            // 
            // panelRobotLib
            // 
            this.panelRobotLib.Controls.Add(this.inoTableLayoutPanel1);
            this.panelRobotLib.Controls.Add(this.splitter);
            this.panelRobotLib.Controls.Add(this.treeList);
            this.panelRobotLib.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRobotLib.Location = new System.Drawing.Point(5, 5);
            this.panelRobotLib.Name = "panelRobotLib";
            this.panelRobotLib.Size = new System.Drawing.Size(782, 539);
            this.panelRobotLib.TabIndex = 0;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnExport, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.panelMain, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnImport, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnMakeSoftPackage, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnParamValueModify, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnUpload, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(151, 2);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(629, 535);
            this.inoTableLayoutPanel1.TabIndex = 5;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.AutoSize = true;
            this.btnExport.Location = new System.Drawing.Point(432, 5);
            this.btnExport.Margin = new System.Windows.Forms.Padding(5);
            this.btnExport.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 25);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = UITools.GTR("导出参数包");
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.SetColumnSpan(this.panelMain, 6);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(3, 38);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(623, 494);
            this.panelMain.TabIndex = 3;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnImport.AutoSize = true;
            this.btnImport.Location = new System.Drawing.Point(342, 5);
            this.btnImport.Margin = new System.Windows.Forms.Padding(5);
            this.btnImport.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 25);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = UITools.GTR("导入参数包");
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnMakeSoftPackage
            // 
            this.btnMakeSoftPackage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMakeSoftPackage.AutoSize = true;
            this.btnMakeSoftPackage.Location = new System.Drawing.Point(252, 5);
            this.btnMakeSoftPackage.Margin = new System.Windows.Forms.Padding(5);
            this.btnMakeSoftPackage.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnMakeSoftPackage.Name = "btnMakeSoftPackage";
            this.btnMakeSoftPackage.Size = new System.Drawing.Size(80, 25);
            this.btnMakeSoftPackage.TabIndex = 3;
            this.btnMakeSoftPackage.Text = UITools.GTR("制作版本包");
            this.btnMakeSoftPackage.Click += new System.EventHandler(this.btnMakeSoftPackage_Click);
            // 
            // btnParamValueModify
            // 
            this.btnParamValueModify.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnParamValueModify.AutoSize = true;
            this.btnParamValueModify.Location = new System.Drawing.Point(142, 5);
            this.btnParamValueModify.Margin = new System.Windows.Forms.Padding(5);
            this.btnParamValueModify.MinimumSize = new System.Drawing.Size(100, 25);
            this.btnParamValueModify.Name = "btnParamValueModify";
            this.btnParamValueModify.Size = new System.Drawing.Size(100, 25);
            this.btnParamValueModify.TabIndex = 5;
            this.btnParamValueModify.Text = UITools.GTR("参数值批量修改");
            this.btnParamValueModify.Click += new System.EventHandler(this.btnParamValueModify_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUpload.AutoSize = true;
            this.btnUpload.Location = new System.Drawing.Point(5, 5);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(5);
            this.btnUpload.MinimumSize = new System.Drawing.Size(127, 25);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(127, 25);
            this.btnUpload.TabIndex = 4;
            this.btnUpload.Text = UITools.GTR("当前控制器机型参数");
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(141, 2);
            this.splitter.Margin = new System.Windows.Forms.Padding(0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(10, 535);
            this.splitter.TabIndex = 2;
            this.splitter.TabStop = false;
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(0, 140, 207);
            this.treeList.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.FromArgb(0, 140, 207);
            this.treeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeList.Location = new System.Drawing.Point(2, 2);
            this.treeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeList.Size = new System.Drawing.Size(139, 535);
            this.treeList.TabIndex = 1;
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.treeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseUp);
            // 
            // popupMenuRobot
            // 
            this.popupMenuRobot.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddRobot),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteRobot)});
            this.popupMenuRobot.Manager = this.barManagerRobot;
            this.popupMenuRobot.Name = "popupMenuRobot";
            // 
            // barButtonAddRobot
            // 
            this.barButtonAddRobot.Caption = UITools.GTR("新增机型");
            this.barButtonAddRobot.Id = 0;
            this.barButtonAddRobot.Name = "barButtonAddRobot";
            // 
            // barButtonDeleteRobot
            // 
            this.barButtonDeleteRobot.Caption = UITools.GTR("删除机型");
            this.barButtonDeleteRobot.Id = 1;
            this.barButtonDeleteRobot.Name = "barButtonDeleteRobot";
            // 
            // barManagerRobot
            // 
            this.barManagerRobot.DockControls.Add(this.barDockControlTop);
            this.barManagerRobot.DockControls.Add(this.barDockControlBottom);
            this.barManagerRobot.DockControls.Add(this.barDockControlLeft);
            this.barManagerRobot.DockControls.Add(this.barDockControlRight);
            this.barManagerRobot.Form = this;
            this.barManagerRobot.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonAddRobot,
            this.barButtonDeleteRobot});
            this.barManagerRobot.MaxItemId = 2;
            this.barManagerRobot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManagerRobot_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(5, 5);
            this.barDockControlTop.Manager = this.barManagerRobot;
            this.barDockControlTop.Size = new System.Drawing.Size(782, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(5, 544);
            this.barDockControlBottom.Manager = this.barManagerRobot;
            this.barDockControlBottom.Size = new System.Drawing.Size(782, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(5, 5);
            this.barDockControlLeft.Manager = this.barManagerRobot;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 539);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(787, 5);
            this.barDockControlRight.Manager = this.barManagerRobot;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 539);
            // 
            // RobotLibraryManagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRobotLib);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "RobotLibraryManagerView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(792, 549);
            this.Load += new System.EventHandler(this.RobotLibraryManagerView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelRobotLib)).EndInit();
            this.panelRobotLib.ResumeLayout(false);
            this.panelRobotLib.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRobot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerRobot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelRobotLib;
        private InoTreeList treeList;
        private DevExpress.XtraEditors.SplitterControl splitter;
        private DevExpress.XtraEditors.PanelControl panelMain;
        private InoSimpleButton btnExport;
        private InoSimpleButton btnImport;
        private DevExpress.XtraBars.PopupMenu popupMenuRobot;
        private DevExpress.XtraBars.BarButtonItem barButtonAddRobot;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteRobot;
        private DevExpress.XtraBars.BarManager barManagerRobot;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private InoSimpleButton btnMakeSoftPackage;
        private InoSimpleButton btnUpload;
        private InoSimpleButton btnParamValueModify;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
