namespace Braneza.DralaRaLab.UI.View
{
    partial class ParameterSettingsView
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleBtnDownload = new DevExpress.XtraEditors.SimpleButton();
            this.simpleBtnUpload = new DevExpress.XtraEditors.SimpleButton();
            this.OverSaveBtn = new DevExpress.XtraEditors.SimpleButton();
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.buttonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.treeList = new InoTreeList();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelSave = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelSave.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleBtnDownload
            // 
            this.simpleBtnDownload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleBtnDownload.AutoSize = true;
            this.simpleBtnDownload.Location = new System.Drawing.Point(98, 9);
            this.simpleBtnDownload.Margin = new System.Windows.Forms.Padding(6);
            this.simpleBtnDownload.MinimumSize = new System.Drawing.Size(80, 30);
            this.simpleBtnDownload.Name = "simpleBtnDownload";
            this.simpleBtnDownload.Size = new System.Drawing.Size(80, 30);
            this.simpleBtnDownload.TabIndex = 1;
            this.simpleBtnDownload.Text = UITools.GTR("同步到控制器");
            this.simpleBtnDownload.Click += new System.EventHandler(this.simpleBtnDownload_Click);
            // 
            // simpleBtnUpload
            // 
            this.simpleBtnUpload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleBtnUpload.AutoSize = true;
            this.simpleBtnUpload.Location = new System.Drawing.Point(6, 9);
            this.simpleBtnUpload.Margin = new System.Windows.Forms.Padding(6);
            this.simpleBtnUpload.MinimumSize = new System.Drawing.Size(80, 30);
            this.simpleBtnUpload.Name = "simpleBtnUpload";
            this.simpleBtnUpload.Size = new System.Drawing.Size(80, 30);
            this.simpleBtnUpload.TabIndex = 0;
            this.simpleBtnUpload.Text = UITools.GTR("同步到本地");
            this.simpleBtnUpload.Visible = false;
            this.simpleBtnUpload.Click += new System.EventHandler(this.simpleBtnUpload_Click);
            // 
            // OverSaveBtn
            // 
            this.OverSaveBtn.AutoSize = true;
            this.OverSaveBtn.Location = new System.Drawing.Point(0, 0);
            this.OverSaveBtn.Margin = new System.Windows.Forms.Padding(0);
            this.OverSaveBtn.MinimumSize = new System.Drawing.Size(80, 30);
            this.OverSaveBtn.Name = "OverSaveBtn";
            this.OverSaveBtn.Size = new System.Drawing.Size(80, 30);
            this.OverSaveBtn.TabIndex = 5;
            this.OverSaveBtn.Text = UITools.GTR("保存");
            this.OverSaveBtn.Click += new System.EventHandler(this.OverSaveBtn_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Appearance.Options.UseFont = true;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Location = new System.Drawing.Point(3, 3);
            this.labelTitle.MinimumSize = new System.Drawing.Size(0, 42);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(27, 42);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = UITools.GTR("Title");
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonRefresh.AutoSize = true;
            this.buttonRefresh.Location = new System.Drawing.Point(190, 9);
            this.buttonRefresh.Margin = new System.Windows.Forms.Padding(6);
            this.buttonRefresh.MinimumSize = new System.Drawing.Size(80, 30);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(80, 30);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = UITools.GTR("刷新");
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.AutoSize = true;
            this.buttonSave.Location = new System.Drawing.Point(0, 0);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSave.MinimumSize = new System.Drawing.Size(80, 30);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 30);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = UITools.GTR("保存");
            this.buttonSave.EnabledChanged += new System.EventHandler(this.buttonSave_EnabledChanged);
            this.buttonSave.VisibleChanged += new System.EventHandler(this.buttonSave_VisibleChanged);
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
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
            this.treeList.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.treeList.Location = new System.Drawing.Point(5, 5);
            this.treeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsMenu.EnableNodeMenu = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsView.AutoWidth = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeList.Size = new System.Drawing.Size(175, 609);
            this.treeList.TabIndex = 0;
            this.treeList.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.treeList_BeforeExpand);
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(180, 5);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(10, 609);
            this.splitterControl1.TabIndex = 4;
            this.splitterControl1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panelSave, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.simpleBtnDownload, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.simpleBtnUpload, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonRefresh, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(396, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(366, 48);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // panelSave
            // 
            this.panelSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelSave.AutoSize = true;
            this.panelSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSave.Controls.Add(this.buttonSave);
            this.panelSave.Controls.Add(this.OverSaveBtn);
            this.panelSave.Location = new System.Drawing.Point(281, 9);
            this.panelSave.Margin = new System.Windows.Forms.Padding(5);
            this.panelSave.Name = "panelSave";
            this.panelSave.Size = new System.Drawing.Size(80, 30);
            this.panelSave.TabIndex = 6;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(190, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(762, 48);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(190, 53);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(762, 561);
            this.panelMain.TabIndex = 0;
            // 
            // ParameterSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.treeList);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ParameterSettingsView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(957, 619);
            this.Load += new System.EventHandler(this.ParameterSettingsView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelSave.ResumeLayout(false);
            this.panelSave.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton buttonRefresh;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private InoTreeList treeList;
        private DevExpress.XtraEditors.LabelControl labelTitle;
        private DevExpress.XtraEditors.SimpleButton OverSaveBtn;
        private DevExpress.XtraEditors.SimpleButton simpleBtnDownload;
        private DevExpress.XtraEditors.SimpleButton simpleBtnUpload;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelSave;
    }
}
