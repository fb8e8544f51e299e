namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamManagerView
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
            this.components = new System.ComponentModel.Container();
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.panelControlTop = new DevExpress.XtraEditors.PanelControl();
            this.labelMachineName = new DevExpress.XtraEditors.LabelControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.panelBasicInfo = new DevExpress.XtraEditors.PanelControl();
            this.popupMenuRobotParam = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonAddBatchRobotParam = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonModifyRobotParam = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDeleteRobotParam = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAddNode = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAddChildNode = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonImportData = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonBatchRobotParamCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonBatchRobotParamCopyToOtherVer = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerRobotParam = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTop)).BeginInit();
            this.panelControlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBasicInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRobotParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerRobotParam)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(220, 254);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(734, 546);
            this.panelMain.TabIndex = 6;
            // 
            // panelControlTop
            // 
            this.panelControlTop.Controls.Add(this.labelMachineName);
            this.panelControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlTop.Location = new System.Drawing.Point(0, 0);
            this.panelControlTop.Name = "panelControlTop";
            this.panelControlTop.Size = new System.Drawing.Size(954, 38);
            this.panelControlTop.TabIndex = 4;
            // 
            // labelMachineName
            // 
            this.labelMachineName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelMachineName.Appearance.Options.UseFont = true;
            this.labelMachineName.Location = new System.Drawing.Point(24, 12);
            this.labelMachineName.Name = "labelMachineName";
            this.labelMachineName.Size = new System.Drawing.Size(60, 17);
            this.labelMachineName.TabIndex = 0;
            this.labelMachineName.Text = UITools.GTR("机型名称");
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(210, 38);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(10, 762);
            this.splitterControl1.TabIndex = 7;
            this.splitterControl1.TabStop = false;
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(207)))));
            this.treeList.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(207)))));
            this.treeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeList.Location = new System.Drawing.Point(0, 38);
            this.treeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.treeList.Size = new System.Drawing.Size(210, 762);
            this.treeList.TabIndex = 8;
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.treeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseUp);
            // 
            // panelBasicInfo
            // 
            this.panelBasicInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBasicInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBasicInfo.Location = new System.Drawing.Point(220, 38);
            this.panelBasicInfo.Name = "panelBasicInfo";
            this.panelBasicInfo.Size = new System.Drawing.Size(734, 216);
            this.panelBasicInfo.TabIndex = 9;
            // 
            // popupMenuRobotParam
            // 
            this.popupMenuRobotParam.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddBatchRobotParam),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonModifyRobotParam),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteRobotParam),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddNode),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddChildNode),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonImportData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonBatchRobotParamCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonBatchRobotParamCopyToOtherVer)});
            this.popupMenuRobotParam.Manager = this.barManagerRobotParam;
            this.popupMenuRobotParam.Name = "popupMenuRobotParam";
            // 
            // barButtonAddBatchRobotParam
            // 
            this.barButtonAddBatchRobotParam.Caption = UITools.GTR("批量新增参数");
            this.barButtonAddBatchRobotParam.Id = 6;
            this.barButtonAddBatchRobotParam.Name = "barButtonAddBatchRobotParam";
            // 
            // barButtonModifyRobotParam
            // 
            this.barButtonModifyRobotParam.Caption = UITools.GTR("批量修改参数");
            this.barButtonModifyRobotParam.Id = 1;
            this.barButtonModifyRobotParam.Name = "barButtonModifyRobotParam";
            // 
            // barButtonDeleteRobotParam
            // 
            this.barButtonDeleteRobotParam.Caption = UITools.GTR("批量删除参数");
            this.barButtonDeleteRobotParam.Id = 2;
            this.barButtonDeleteRobotParam.Name = "barButtonDeleteRobotParam";
            // 
            // barButtonAddNode
            // 
            this.barButtonAddNode.Caption = UITools.GTR("批量新增根节点");
            this.barButtonAddNode.Id = 4;
            this.barButtonAddNode.Name = "barButtonAddNode";
            // 
            // barButtonAddChildNode
            // 
            this.barButtonAddChildNode.Caption = UITools.GTR("批量新增子节点");
            this.barButtonAddChildNode.Id = 3;
            this.barButtonAddChildNode.Name = "barButtonAddChildNode";
            // 
            // barButtonImportData
            // 
            this.barButtonImportData.Caption = UITools.GTR("批量导入替换参数");
            this.barButtonImportData.Id = 5;
            this.barButtonImportData.Name = "barButtonImportData";
            // 
            // barButtonBatchRobotParamCopy
            // 
            this.barButtonBatchRobotParamCopy.Caption = UITools.GTR("参数批量复制到机型");
            this.barButtonBatchRobotParamCopy.Id = 7;
            this.barButtonBatchRobotParamCopy.Name = "barButtonBatchRobotParamCopy";
            // 
            // barButtonBatchRobotParamCopyToOtherVer
            // 
            this.barButtonBatchRobotParamCopyToOtherVer.Caption = UITools.GTR("参数批量迁移到其他版本");
            this.barButtonBatchRobotParamCopyToOtherVer.Id = 9;
            this.barButtonBatchRobotParamCopyToOtherVer.Name = "barButtonBatchRobotParamCopyToOtherVer";
            // 
            // barManagerRobotParam
            // 
            this.barManagerRobotParam.DockControls.Add(this.barDockControlTop);
            this.barManagerRobotParam.DockControls.Add(this.barDockControlBottom);
            this.barManagerRobotParam.DockControls.Add(this.barDockControlLeft);
            this.barManagerRobotParam.DockControls.Add(this.barDockControlRight);
            this.barManagerRobotParam.Form = this;
            this.barManagerRobotParam.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonModifyRobotParam,
            this.barButtonDeleteRobotParam,
            this.barButtonAddChildNode,
            this.barButtonAddNode,
            this.barButtonImportData,
            this.barButtonAddBatchRobotParam,
            this.barButtonBatchRobotParamCopy,
            this.barButtonBatchRobotParamCopyToOtherVer});
            this.barManagerRobotParam.MaxItemId = 10;
            this.barManagerRobotParam.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManagerRobotParam_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerRobotParam;
            this.barDockControlTop.Size = new System.Drawing.Size(954, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 800);
            this.barDockControlBottom.Manager = this.barManagerRobotParam;
            this.barDockControlBottom.Size = new System.Drawing.Size(954, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerRobotParam;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 800);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(954, 0);
            this.barDockControlRight.Manager = this.barManagerRobotParam;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 800);
            // 
            // RobotParamManagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelBasicInfo);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.panelControlTop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RobotParamManagerView";
            this.Size = new System.Drawing.Size(954, 800);
            this.Load += new System.EventHandler(this.RobotParamManagerView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTop)).EndInit();
            this.panelControlTop.ResumeLayout(false);
            this.panelControlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBasicInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRobotParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerRobotParam)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.PanelControl panelMain;
        private DevExpress.XtraEditors.PanelControl panelControlTop;
        private DevExpress.XtraEditors.LabelControl labelMachineName;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraEditors.PanelControl panelBasicInfo;
        private DevExpress.XtraBars.PopupMenu popupMenuRobotParam;
        private DevExpress.XtraBars.BarButtonItem barButtonModifyRobotParam;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteRobotParam;
        private DevExpress.XtraBars.BarManager barManagerRobotParam;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonAddChildNode;
        private DevExpress.XtraBars.BarButtonItem barButtonAddNode;
        private DevExpress.XtraBars.BarButtonItem barButtonImportData;
        private DevExpress.XtraBars.BarButtonItem barButtonAddBatchRobotParam;
        private DevExpress.XtraBars.BarButtonItem barButtonBatchRobotParamCopy;
        private DevExpress.XtraBars.BarButtonItem barButtonBatchRobotParamCopyToOtherVer;
    }
}
