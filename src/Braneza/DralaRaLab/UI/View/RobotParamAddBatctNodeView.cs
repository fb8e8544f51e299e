/*
 * Lets the user enter a name and definition for a new root parameter node, pick robot models in an
 * embedded tree, and add that node to every picked model in one call. The constructor reads the
 * Controller from the document's Tag, builds the controls, embeds a RobotNameListView and copies
 * the document's Name and Text onto the view. On Add, isAllowAdd checks the two text fields and
 * rejects a parameter already in the current file. Next, the checked robot names are collected,
 * one RobotParamNode is built and passed with them to CommonHelper.AddBatchRobotParamRoot. Any
 * exception on that path shows a generic error and is logged, and the view stays open.
 */
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    ///批量新增机型节点视图类。
    /// </summary>
    public class RobotParamAddBatctNodeView : DevExpress.XtraEditors.XtraUserControl
    {
        #region 联动控件
        /// <summary>
        /// The model tree; btnAdd_Click reads the checked nodes through its public tree field.
        /// </summary>
        private RobotNameListView robotNameListView;
        private InoGroupControl groupBoxBase;
        private InoSimpleButton btnAdd;
        private InoTextEdit textDefine;
        private InoLabelControl labelDefine;
        private InoTextEdit textName;
        private InoLabelControl labelName;
        private InoPanelControl panelRobotNameList;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private InoTableLayoutPanel evbevioTableLayoutPanel2;
        #endregion

        #region 参数定义
        /// <summary>
        /// 新增失败标题
        /// </summary>
        private string failTitle = UITools.GTR("新增失败");
        /// <summary>
        /// 容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Controller Controller { get; set; }
        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public RobotParamAddBatctNodeView(DocumentInfo param)
        {
            // Param.Tag must hold a Controller, or this cast throws before the controls are built.
            Controller = (Controller)param.Tag;
            InitializeComponent();
            // The tree view is created here and added to the panel, so its Load event and the tree
            // population only run after this.
            robotNameListView = new RobotNameListView();
            panelRobotNameList.Controls.Add(robotNameListView);
            // Runs after InitializeComponent, so the document's Name replaces the designer-set
            // control name.
            initUi(param);
        }

        //初始化UI
        private void initUi(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
        }
        #endregion

        #region 事件和方法
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // isAllowAdd shows its own message before returning false, so nothing more is
                // shown here.
                if (!isAllowAdd())
                {
                    return;
                }
                List<string> RobotNames = new List<string>();
                // Checked group nodes are in this list as well; only Level "2" rows count as
                // robots, so a checked group with no robots still adds nothing.
                List<TreeListNode> checkItems = robotNameListView.tree.GetAllCheckedNodes();
                if (checkItems != null && checkItems.Count > 0)
                {
                    foreach (var item in checkItems)
                    {
                        // Level is compared as text because the tree's DataTable columns were
                        // added without a type, so the stored 2 reads back as "2".
                        if (item.GetValue("Level").ToString() == "2")
                            RobotNames.Add(item.GetValue("Name").ToString());
                    }
                }
                // Validation of the text fields runs before this, so an empty selection is
                // reported only after name and definition pass.
                if (RobotNames.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请至少选择一个机型"), MessageBoxIcon.Information);
                    return;
                }
                // The ID is an MD5 of the trimmed name (length argument 16), so equal names always
                // give the same ID across every selected model.
                RobotParamNode newRobotParamNode = new RobotParamNode()
                {
                    ID = HashHelper.GetMD5(textName.Text.Trim(), 16),
                    Parent = RobotParamCommonData.RootNodeParentID,
                    Definition = textDefine.Text.Trim(),
                    Name = textName.Text.Trim(),
                    IsLeafParam = false,
                    Items = new List<RobotParamNode>()
                    {
                    },
                    NamePath = textName.Text.Trim(),
                    DefinitionPath = textDefine.Text.Trim()
                };
                // The same node instance is passed for every selected robot name. The view closes
                // only if this call returns without throwing.
                CommonHelper.AddBatchRobotParamRoot(newRobotParamNode, RobotNames);
                CommFunClass.ShowDialogOK(UITools.GTR("新增根节点参数成功！"), MessageBoxIcon.Information);
                // Reached only after the batch add and the success dialog, so a failure leaves the
                // entered values in place for another try.
                UIHelper.CloseView(this);
            }
            catch (Exception ex)
            {
                // Catches failures from reading the tree, hashing and the batch add alike. This
                // dialog passes no failTitle.
                CommFunClass.ShowDialogOK(UITools.GTR("新增出错，请联系厂家处理！"), MessageBoxIcon.Information);
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Returns false after showing one message for the first failed check, in this order: empty
        /// name, empty definition, existing parameter.
        /// </summary>
        private bool isAllowAdd()
        {

            string TotalName = textName.Text.Trim();
            string TotalDefine = textDefine.Text.Trim();
            // Both fields are trimmed first, so input made of spaces only counts as empty.
            if (String.IsNullOrEmpty(TotalName))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数名称不能为空！"), failTitle, MessageBoxIcon.Information);
                return false;
            }
            if (String.IsNullOrEmpty(TotalDefine))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数定义不能为空！"), failTitle, MessageBoxIcon.Information);
                return false;
            }
            String definition = TotalDefine;
            String name = TotalName;
            // The duplicate check reads the current parameter file only, not each selected model's
            // file.
            bool isExisted = RobotParamHelper.IsParamExisted(GlobalRobotLibData.CurrentParamFilePath, name, definition);
            // Both the name and the definition are passed to the lookup, so how a match is decided
            // rests on IsParamExisted.
            if (isExisted)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数已经存在，不允许新增！"), failTitle, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 清理正在使用的所有资源。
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
        #endregion

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panelRobotNameList = new InoPanelControl();
            this.groupBoxBase = new InoGroupControl();
            this.textDefine = new InoTextEdit();
            this.labelDefine = new InoLabelControl();
            this.textName = new InoTextEdit();
            this.labelName = new InoLabelControl();
            this.btnAdd = new InoSimpleButton();
            this.evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            this.evbevioTableLayoutPanel2 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelRobotNameList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).BeginInit();
            this.groupBoxBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.evbevioTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRobotNameList
            // 
            this.panelRobotNameList.AutoSize = true;
            this.panelRobotNameList.Location = new System.Drawing.Point(5, 40);
            this.panelRobotNameList.Margin = new System.Windows.Forms.Padding(5);
            this.panelRobotNameList.MinimumSize = new System.Drawing.Size(400, 300);
            this.panelRobotNameList.Name = "panelRobotNameList";
            this.panelRobotNameList.Padding = new System.Windows.Forms.Padding(5);
            this.evbevioTableLayoutPanel2.SetRowSpan(this.panelRobotNameList, 2);
            this.panelRobotNameList.Size = new System.Drawing.Size(400, 300);
            this.panelRobotNameList.TabIndex = 2;
            // 
            // groupBoxBase
            // 
            this.groupBoxBase.AutoSize = true;
            this.groupBoxBase.Controls.Add(this.evbevioTableLayoutPanel1);
            this.groupBoxBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBase.Location = new System.Drawing.Point(415, 40);
            this.groupBoxBase.Margin = new System.Windows.Forms.Padding(5);
            this.groupBoxBase.Name = "groupBoxBase";
            this.groupBoxBase.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxBase.Size = new System.Drawing.Size(294, 105);
            this.groupBoxBase.TabIndex = 1;
            this.groupBoxBase.Text = UITools.GTR("基本信息");
            // 
            // textDefine
            // 
            this.textDefine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textDefine.Location = new System.Drawing.Point(75, 35);
            this.textDefine.Margin = new System.Windows.Forms.Padding(5);
            this.textDefine.MinimumSize = new System.Drawing.Size(70, 20);
            this.textDefine.Name = "textDefine";
            this.textDefine.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textDefine.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textDefine.Properties.MaskSettings.Set("mask", "([a-zA-Z_]+)[0-9a-zA-Z_]{0,30}");
            this.textDefine.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textDefine.Properties.MaxLength = 30;
            this.textDefine.Size = new System.Drawing.Size(190, 20);
            this.textDefine.TabIndex = 9;
            // 
            // labelDefine
            // 
            this.labelDefine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDefine.Location = new System.Drawing.Point(5, 38);
            this.labelDefine.Margin = new System.Windows.Forms.Padding(5);
            this.labelDefine.Name = "labelDefine";
            this.labelDefine.Size = new System.Drawing.Size(60, 14);
            this.labelDefine.TabIndex = 10;
            this.labelDefine.Text = UITools.GTR("参数定义：");
            // 
            // textName
            // 
            this.textName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textName.Location = new System.Drawing.Point(75, 5);
            this.textName.Margin = new System.Windows.Forms.Padding(5);
            this.textName.MinimumSize = new System.Drawing.Size(70, 20);
            this.textName.Name = "textName";
            this.textName.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textName.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textName.Properties.MaskSettings.Set("mask", "([a-zA-Z_\\u4e00-\\u9fa5]+)[a-zA-Z0-9_\\u4e00-\\u9fa5]{0,30}");
            this.textName.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textName.Properties.MaxLength = 30;
            this.textName.Size = new System.Drawing.Size(190, 20);
            this.textName.TabIndex = 8;
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.Location = new System.Drawing.Point(5, 8);
            this.labelName.Margin = new System.Windows.Forms.Padding(5);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(60, 14);
            this.labelName.TabIndex = 7;
            this.labelName.Text = UITools.GTR("参数名称：");
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.AutoSize = true;
            this.btnAdd.Location = new System.Drawing.Point(629, 5);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(5);
            this.btnAdd.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = UITools.GTR("新增");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel1.ColumnCount = 3;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.textDefine, 1, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelName, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelDefine, 0, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.textName, 1, 0);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(12, 33);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 3;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(270, 60);
            this.evbevioTableLayoutPanel1.TabIndex = 13;
            // 
            // evbevioTableLayoutPanel2
            // 
            this.evbevioTableLayoutPanel2.AutoSize = true;
            this.evbevioTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel2.ColumnCount = 3;
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.Controls.Add(this.btnAdd, 1, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.panelRobotNameList, 0, 1);
            this.evbevioTableLayoutPanel2.Controls.Add(this.groupBoxBase, 1, 1);
            this.evbevioTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
            this.evbevioTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel2.Name = "evbevioTableLayoutPanel2";
            this.evbevioTableLayoutPanel2.RowCount = 4;
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.Size = new System.Drawing.Size(714, 345);
            this.evbevioTableLayoutPanel2.TabIndex = 13;
            // 
            // RobotParamAddBatctNodeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.evbevioTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "RobotParamAddBatctNodeView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(734, 365);
            ((System.ComponentModel.ISupportInitialize)(this.panelRobotNameList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).EndInit();
            this.groupBoxBase.ResumeLayout(false);
            this.groupBoxBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.evbevioTableLayoutPanel2.ResumeLayout(false);
            this.evbevioTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
