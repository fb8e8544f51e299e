/*
 * A user control that adds one non-leaf child parameter under the currently selected robot
 * parameter, for a batch of robot models picked in an embedded tree. The constructor takes the
 * Controller from the DocumentInfo's Tag, builds the layout, places a RobotNameListView in the
 * left panel and shows the parent's name path. Leaving the name box composes the child's full name
 * path. Clicking Add validates the fields, checks the current parameter file for duplicates,
 * collects the checked model names, and passes one RobotParamNode with those names to
 * CommonHelper.AddBatchRobotParam. GlobalRobotLibData's current parameter and file path are the
 * shared state it reads.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class RobotParamAddBatchChildNodeView : XtraUserControl
    {
        /// <summary>
        /// Caption passed only to the validation dialogs in isAllowAdd; the dialogs in btnAdd_Click
        /// are shown without it.
        /// </summary>
        string failTitle = UITools.GTR("新增失败");

        /// <summary>
        /// Created in the constructor and hosted in panelRobotNameList; btnAdd_Click reads the
        /// checked nodes of its tree.
        /// </summary>
        RobotNameListView robotNameListView;

        public Controller Controller { get; set; }

        public RobotParamAddBatchChildNodeView(DocumentInfo param)
        {
            // param.Tag must hold a Controller; any other type throws InvalidCastException here.
            this.Controller = (Controller)param.Tag;
            // Must run before the panel is used, because InitializeComponent is what creates
            // panelRobotNameList and the labels that initUi writes.
            InitializeComponent();
            robotNameListView = new RobotNameListView();
            panelRobotNameList.Controls.Add(robotNameListView);
            // Called last so the designer's label texts are overwritten rather than overwriting
            // these values.
            this.initUi(param);
        }

        private void initUi(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
            // Clears the designer placeholder, so the path stays empty until a name is entered and
            // focus leaves the box.
            this.labelParamNamePath.Text = "";
            // Base of the child path: with a parent path "Root->Axis" and the name "Speed",
            // textName_Leave gives "Root->Axis->Speed".
            this.labelParamName.Text = GlobalRobotLibData.CurrentRobotParam.NamePath;
        }

        private void textName_Leave(object sender, EventArgs e)
        {
            // This is the only place the full name path is built. The ID, NamePath and duplicate
            // check in btnAdd_Click and isAllowAdd all read this label, so they depend on textName
            // having lost focus after its last edit.
            this.labelParamNamePath.Text = this.labelParamName.Text + "->" + this.textName.Text;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.isAllowAdd())
                {
                    return;
                }
                List<string> nameList = new List<string>();
                // Checked nodes come back from every tree level, so the loop below filters them by
                // their Level value.
                List<TreeListNode> nodeList = robotNameListView.tree.GetAllCheckedNodes();
                if (nodeList != null && nodeList.Count > 0)
                {
                    foreach (TreeListNode node in nodeList)
                    {
                        // Only checked nodes at level 2 are model names; checked nodes at other
                        // levels are skipped, so checking only a group adds nothing.
                        if (node.GetValue("Level").ToString() == "2")
                            nameList.Add(node.GetValue("Name").ToString());
                    }
                }
                // Also reached when nothing is checked or only non-model nodes are checked.
                if(nameList.Count==0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请至少选择一个机型"), MessageBoxIcon.Asterisk);
                    return;
                }
                // The ID comes only from the name path, so every selected model gets the same ID
                // for this node. Renaming the child gives a different ID.
                RobotParamNode paramNode = new RobotParamNode
                {
                    ID = HashHelper.GetMD5(this.labelParamNamePath.Text.Trim(), 16),
                    Parent = GlobalRobotLibData.CurrentRobotParam.ID,
                    Definition = this.textDefine.Text.Trim(),
                    Name = this.textName.Text.Trim(),
                    IsLeafParam = false,
                    Items = new List<RobotParamNode>(),
                    NamePath = this.labelParamNamePath.Text.Trim(),
                    DefinitionPath = GlobalRobotLibData.CurrentRobotParam.DefinitionPath + "->" + this.textDefine.Text.Trim(),
                    ObjectType = RobotParamObjectType.Custom
                };
                // Runs only after validation passes and at least one model is picked, so nothing
                // is written for an empty selection.
                CommonHelper.AddBatchRobotParam(paramNode, nameList);
                CommFunClass.ShowDialogOK(UITools.GTR("新增子节点参数成功！"), MessageBoxIcon.Asterisk);
                // Closed only on success, after the confirmation dialog is dismissed.
                UIHelper.CloseView(this);
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported, and the view stays open so the entries can
                // be corrected and retried.
                CommFunClass.ShowDialogOK(UITools.GTR("新增出错，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                // Logging follows the dialog, so the exception is recorded after the message is
                // shown.
                Logger.LogException(ex);
            }
        }

        private bool isAllowAdd()
        {
            // Trimming makes a whitespace-only entry count as empty.
            string name = this.textName.Text.Trim();
            string define = this.textDefine.Text.Trim();
            // Empty-field checks come first, so the existence lookup never runs with a blank name
            // or definition.
            if (string.IsNullOrEmpty(name))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数名称不能为空！"), failTitle, MessageBoxIcon.Asterisk);
                return false;
            }
            if (string.IsNullOrEmpty(define))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数定义不能为空！"), failTitle, MessageBoxIcon.Asterisk);
                return false;
            }
            // Built the same way as DefinitionPath in btnAdd_Click; the two must match for the
            // duplicate check to cover what is saved.
            string defPath = GlobalRobotLibData.CurrentRobotParam.DefinitionPath + "->" + this.textDefine.Text.Trim();
            // Read as-is from the label; if textName has never lost focus, this is still the value
            // cleared in initUi.
            string namePath = this.labelParamNamePath.Text;
            // A match on either path in the current parameter file blocks the add; returns false
            // after showing the message.
            bool isParamExisted = RobotParamHelper.IsParamExisted(GlobalRobotLibData.CurrentParamFilePath, namePath, defPath);
            if (isParamExisted)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数已经存在，不允许新增！"), failTitle, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned by InitializeComponent, so it stays null and only
            // base.Dispose releases the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.panelRobotNameList = new InoPanelControl();
            this.groupBoxBase = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.textDefine = new InoTextEdit();
            this.labelParamNamePath = new InoLabelControl();
            this.labelDefine = new InoLabelControl();
            this.label10 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelParamName = new InoLabelControl();
            this.labelName = new InoLabelControl();
            this.textName = new InoTextEdit();
            this.btnAdd = new InoSimpleButton();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelRobotNameList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).BeginInit();
            this.groupBoxBase.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRobotNameList
            // 
            this.panelRobotNameList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelRobotNameList.AutoSize = true;
            this.panelRobotNameList.Location = new System.Drawing.Point(5, 40);
            this.panelRobotNameList.Margin = new System.Windows.Forms.Padding(5);
            this.panelRobotNameList.MinimumSize = new System.Drawing.Size(50, 50);
            this.panelRobotNameList.Name = "panelRobotNameList";
            this.panelRobotNameList.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel2.SetRowSpan(this.panelRobotNameList, 2);
            this.panelRobotNameList.Size = new System.Drawing.Size(50, 50);
            this.panelRobotNameList.TabIndex = 15;
            // 
            // groupBoxBase
            // 
            this.groupBoxBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxBase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxBase.AutoSize = true;
            this.groupBoxBase.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBoxBase.Location = new System.Drawing.Point(65, 40);
            this.groupBoxBase.Margin = new System.Windows.Forms.Padding(5);
            this.groupBoxBase.Name = "groupBoxBase";
            this.groupBoxBase.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxBase.Size = new System.Drawing.Size(332, 149);
            this.groupBoxBase.TabIndex = 1;
            this.groupBoxBase.Text = UITools.GTR("基本信息");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.textDefine, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParamNamePath, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelDefine, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.label10, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParamName, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelName, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textName, 1, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(318, 114);
            this.inoTableLayoutPanel1.TabIndex = 13;
            // 
            // textDefine
            // 
            this.textDefine.Anchor = AnchorStyles.Left;
            this.textDefine.Location = new System.Drawing.Point(123, 89);
            this.textDefine.Margin = new System.Windows.Forms.Padding(5);
            this.textDefine.MinimumSize = new System.Drawing.Size(70, 20);
            this.textDefine.Name = "textDefine";
            this.textDefine.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textDefine.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textDefine.Properties.MaskSettings.Set("mask",
                @"([a-zA-Z_]+)[0-9a-zA-Z_]{0,30}");
            this.textDefine.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textDefine.Properties.MaxLength = 30;
            this.textDefine.Size = new System.Drawing.Size(190, 20);
            this.textDefine.TabIndex = 9;
            // 
            // labelParamNamePath
            // 
            this.labelParamNamePath.Anchor = AnchorStyles.Left;
            this.labelParamNamePath.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelParamNamePath.Appearance.Options.UseFont = true;
            this.labelParamNamePath.Location = new System.Drawing.Point(123, 62);
            this.labelParamNamePath.Margin = new Padding(5);
            this.labelParamNamePath.Name = "labelParamNamePath";
            this.labelParamNamePath.Size = new System.Drawing.Size(30, 17);
            this.labelParamNamePath.TabIndex = 13;
            this.labelParamNamePath.Text = UITools.GTR("路径");
            // 
            // labelDefine
            // 
            this.labelDefine.Anchor = AnchorStyles.Left;
            this.labelDefine.Location = new System.Drawing.Point(5, 92);
            this.labelDefine.Margin = new Padding(5);
            this.labelDefine.Name = "labelDefine";
            this.labelDefine.Size = new System.Drawing.Size(60, 14);
            this.labelDefine.TabIndex = 10;
            this.labelDefine.Text = UITools.GTR("参数定义：");
            // 
            // label10
            // 
            this.label10.Anchor = AnchorStyles.Left;
            this.label10.Location = new System.Drawing.Point(5, 63);
            this.label10.Margin = new Padding(5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(108, 14);
            this.label10.TabIndex = 14;
            this.label10.Text = UITools.GTR("参数名称完整路径：");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 6);
            this.labelControl2.Margin = new Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = UITools.GTR("参数路径：");
            // 
            // labelParamName
            // 
            this.labelParamName.Anchor = AnchorStyles.Left;
            this.labelParamName.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.labelParamName.Appearance.Options.UseFont = true;
            this.labelParamName.Location = new System.Drawing.Point(123, 5);
            this.labelParamName.Margin = new Padding(5);
            this.labelParamName.Name = "labelParamName";
            this.labelParamName.Size = new System.Drawing.Size(90, 17);
            this.labelParamName.TabIndex = 12;
            this.labelParamName.Text = UITools.GTR("参数名称路径");
            // 
            // labelName
            // 
            this.labelName.Anchor = AnchorStyles.Left;
            this.labelName.Location = new System.Drawing.Point(5, 35);
            this.labelName.Margin = new Padding(5);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(60, 14);
            this.labelName.TabIndex = 7;
            this.labelName.Text = UITools.GTR("参数名称：");
            // 
            // textName
            // 
            this.textName.Anchor = AnchorStyles.Left;
            this.textName.Location = new System.Drawing.Point(123, 32);
            this.textName.Margin = new Padding(5);
            this.textName.MinimumSize = new System.Drawing.Size(70, 20);
            this.textName.Name = "textName";
            this.textName.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textName.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textName.Properties.MaskSettings.Set("mask",
                @"([a-zA-Z_\u4e00-\u9fa5]+)[a-zA-Z0-9_\u4e00-\u9fa5]{0,30}");
            this.textName.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textName.Properties.MaxLength = 30;
            this.textName.Size = new System.Drawing.Size(190, 20);
            this.textName.TabIndex = 8;
            this.textName.Leave += new System.EventHandler(this.textName_Leave);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Right;
            this.btnAdd.AutoSize = true;
            this.btnAdd.Location = new System.Drawing.Point(317, 5);
            this.btnAdd.Margin = new Padding(5);
            this.btnAdd.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = UITools.GTR("新增");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.btnAdd, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.panelRobotNameList, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.groupBoxBase, 1, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 4;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(402, 194);
            this.inoTableLayoutPanel2.TabIndex = 13;
            // 
            // RobotParamAddBatchChildNodeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "RobotParamAddBatchChildNodeView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(412, 204);
            ((System.ComponentModel.ISupportInitialize)(this.panelRobotNameList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).EndInit();
            this.groupBoxBase.ResumeLayout(false);
            this.groupBoxBase.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private InoGroupControl groupBoxBase;
        private InoSimpleButton btnAdd;
        private InoLabelControl labelParamNamePath;
        private InoLabelControl labelParamName;
        private InoLabelControl labelControl2;
        /// <summary>
        /// Its regex mask requires a leading letter or underscore, followed by letters, digits or
        /// underscores, and MaxLength caps the text at 30. Blank input is allowed, so the empty
        /// check in isAllowAdd is still needed.
        /// </summary>
        private InoTextEdit textDefine;
        private InoLabelControl labelDefine;
        private InoTextEdit textName;
        private InoLabelControl labelName;
        private InoLabelControl label10;
        /// <summary>
        /// Auto-sizes and spans two rows of the outer layout, so the model tree can grow beside the
        /// group box.
        /// </summary>
        private InoPanelControl panelRobotNameList;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
    }
}
