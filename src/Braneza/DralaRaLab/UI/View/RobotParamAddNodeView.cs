/*
 * Shows a small form with a name box and a definition box and adds a new top-level group node to
 * the robot parameter tree when the add button is clicked. The click handler checks the input,
 * builds a non-leaf node, adds it to the shared in-memory tree in
 * GlobalRobotLibData.CurrentParamsNode, writes that whole tree as indented JSON to
 * CurrentParamFilePath, and then asks the open parameter manager view, if there is one, to show
 * the node. The node must join the in-memory tree before the write, because the file is written
 * from that tree.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraWaitForm;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Screen for adding a top-level group to the robot parameter tree; the new node is saved to
    /// the parameter file and then added to the open tree view.
    /// </summary>
    public class RobotParamAddNodeView : DevExpress.XtraEditors.XtraUserControl
    {
        public RobotParamAddNodeView(DocumentInfo param)
        {
            InitializeComponent();
            // This must run after InitializeComponent, which sets Name to the class name;
            // otherwise the designer value would replace the name and text passed in through
            // DocumentInfo.
            this.initUi(param);
        }

        #region 初始化UI

        private void initUi(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // When a check fails, isAllowAdd has already shown its own message, so returning
                // here needs no further dialog.
                if (!isAllowAdd())
                {
                    return;
                }
                // The ID is the MD5 hash of the trimmed name, so two groups with the same name
                // would get the same ID. The duplicate check in isAllowAdd runs first to stop
                // that.
                RobotParamNode robotParamNode = new RobotParamNode()
                {
                    ID = HashHelper.GetMD5(this.textName.Text.Trim(), 16),
                    Parent = RobotParamCommonData.RootNodeParentID,
                    Definition = this.textDefine.Text.Trim(),
                    Name = this.textName.Text.Trim(),
                    IsLeafParam = false,
                    Items = new List<RobotParamNode>(),
                    NamePath = this.textName.Text.Trim(),
                    DefinitionPath = this.textDefine.Text.Trim()
                };
                // This runs before the success dialog, so if saving or the tree update throws, the
                // catch block shows the error and the view stays open.
                addRobotNode(robotParamNode);
                CommFunClass.ShowDialogOK(UITools.GTR("新增节点成功！"), MessageBoxIcon.Information);
                // The view closes only after a successful add; a failed check returns early and
                // leaves the entered values in place.
                UIHelper.CloseView(this);
            }
            catch (Exception ex)
            {
                // This catches failures from hashing, adding the node, the file write or the tree
                // refresh. If the write throws, addRobotNode has already added the node to the
                // in-memory tree.
                CommFunClass.ShowDialogOK(UITools.GTR("新增出错，请联系厂家处理！"), MessageBoxIcon.Information);
                Logger.LogException(ex);
            }
        }

        #endregion

        #region 判断是否可以新增

        /// <summary>
        /// Returns false and shows a message for the first failing rule: empty name, then empty
        /// definition, then a name or definition that already exists in the current parameter file.
        /// </summary>
        private bool isAllowAdd()
        {
            // Trimming means input made only of spaces counts as empty. For example, "  Arm "
            // becomes "Arm", and that trimmed text is also what btnAdd_Click hashes and stores.
            string name = this.textName.Text.Trim();
            string definition = this.textDefine.Text.Trim();

            // These checks are needed because both masks set allowBlankInput, so the text boxes
            // can be left empty.
            if (string.IsNullOrEmpty(name))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数名称不能为空！"), failTitle, MessageBoxIcon.Information);
                return false;
            }
            if (string.IsNullOrEmpty(definition))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数定义不能为空！"), failTitle, MessageBoxIcon.Information);
                return false;
            }

            // A top-level node has no parent path, so its name and definition paths are just the
            // trimmed inputs.
            string currentDefPath = definition;
            string currentNamePath = name;

            bool isExsited = RobotParamHelper.IsParamExisted(GlobalRobotLibData.CurrentParamFilePath, currentNamePath, currentDefPath);
            if (isExsited)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数已经存在，不允许新增！"), failTitle, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        #endregion

        #region 新增节点

        /// <summary>
        /// 把需要新增的子节点，添加到参数对像中
        /// </summary>
        /// <param name="robotParamNode">新增的子节点</param>
        private void addRobotNode(RobotParamNode robotParamNode)
        {
            //将需要新增的子节点，添加到参数子节点中
            RobotParamHelper.AddParamNode(GlobalRobotLibData.CurrentParamsNode, robotParamNode);

            //修改后的参数数据写入Json文件
            JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);

            //新增节点
            RobotParamManagerView robotParamManager = UIHelper.FindRobotParamManager();
            // The tree refresh is skipped when no parameter manager view is open, but the file has
            // already been written.
            if (robotParamManager != null)
                robotParamManager.ViewPresenter.AddParamTreeNode(robotParamNode);
        }

        #endregion

        /// <summary>
        /// Shared title for all the rejection dialogs in isAllowAdd.
        /// </summary>
        string failTitle = UITools.GTR("新增失败");

        #region 组件设计器生成的代码

        private InoGroupControl groupBoxBase;
        private InoTextEdit textDefine;
        private InoLabelControl labelDefine;
        private InoTextEdit textName;
        private InoLabelControl labelName;
        private InoSimpleButton btnAdd;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose skips it; the child
        /// controls are disposed through base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer table holds the group box in row 0 and the add button in row 1. The inner
        /// table places the labels in column 0 and the text boxes in column 1. The definition mask
        /// needs a leading letter or underscore followed by letters, digits or underscores; the
        /// name mask also allows Chinese characters. MaxLength caps both boxes at 30 characters.
        /// The Click handler is hooked up here, and each BeginInit or SuspendLayout call is paired
        /// with an EndInit or ResumeLayout call at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdd = new InoSimpleButton();
            this.groupBoxBase = new InoGroupControl();
            this.textDefine = new InoTextEdit();
            this.labelDefine = new InoLabelControl();
            this.textName = new InoTextEdit();
            this.labelName = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).BeginInit();
            this.groupBoxBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAdd.AutoSize = true;
            this.btnAdd.Location = new System.Drawing.Point(112, 120);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(5);
            this.btnAdd.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = UITools.GTR("新增");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // groupBoxBase
            // 
            this.groupBoxBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBase.AutoSize = true;
            this.groupBoxBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxBase.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBoxBase.Location = new System.Drawing.Point(5, 5);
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
            this.textDefine.TabIndex = 2;
            // 
            // labelDefine
            // 
            this.labelDefine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDefine.Location = new System.Drawing.Point(5, 38);
            this.labelDefine.Margin = new System.Windows.Forms.Padding(5);
            this.labelDefine.Name = "labelDefine";
            this.labelDefine.Size = new System.Drawing.Size(60, 14);
            this.labelDefine.TabIndex = 2;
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
            this.textName.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.Location = new System.Drawing.Point(5, 8);
            this.labelName.Margin = new System.Windows.Forms.Padding(5);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(60, 14);
            this.labelName.TabIndex = 0;
            this.labelName.Text = UITools.GTR("参数名称：");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.textDefine, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelName, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelDefine, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textName, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(12, 33);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(270, 60);
            this.inoTableLayoutPanel1.TabIndex = 9;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.groupBoxBase, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.btnAdd, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(304, 150);
            this.inoTableLayoutPanel2.TabIndex = 11;
            // 
            // RobotParamAddNodeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "RobotParamAddNodeView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(324, 170);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).EndInit();
            this.groupBoxBase.ResumeLayout(false);
            this.groupBoxBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
