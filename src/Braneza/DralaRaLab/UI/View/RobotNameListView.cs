/*
 * Shows a checkable tree that groups the robot models found under the current parameter path
 * beneath three fixed category roots, and checks the node for the current robot. The constructor
 * only builds the controls and wires events. The table is filled and bound on Load, so the tree
 * stays empty until then. Each model row points at a root through ParentID, which the tree pairs
 * with ID to nest nodes. Checking a root cascades to its children, and the style handler colours
 * checked rows, so selection lives in the nodes' Checked flags rather than in the table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 指定根目录下机型列表
    /// </summary>
    public class RobotNameListView : DevExpress.XtraEditors.XtraUserControl
    {
        #region 参数定义
        /// <summary>
        /// 机型列表
        /// </summary>
        private System.Data.DataTable _dtList = null;
        /// <summary>
        /// 容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Public, so code outside the control can walk the nodes and read their checked state.
        /// </summary>
        public DevExpress.XtraTreeList.TreeList tree;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public RobotNameListView()
        {
            InitializeComponent();
            // Binding waits for Load, so the current path and robot name are read when the control
            // loads, not when it is constructed.
            this.Load += RobotNameListView_Load;
            tree.AfterCheckNode += Tree_AfterCheckNode;
            tree.NodeCellStyle += Tree_NodeCellStyle;
        }


        private void RobotNameListView_Load(object sender, EventArgs e)
        {

            tree.OptionsView.ShowCheckBoxes = true;

            _dtList = new System.Data.DataTable();
            _dtList.Columns.Add("ID");
            _dtList.Columns.Add("ParentID");
            _dtList.Columns.Add("Name");
            _dtList.Columns.Add("Level");
            _dtList.Clear();

            // Roots get fresh GUID keys on each load, and model rows refer to them through
            // ParentID.
            string rid1 = System.Guid.NewGuid().ToString();
            string rid2 = System.Guid.NewGuid().ToString();
            string rid3 = System.Guid.NewGuid().ToString();
            DataRow row = _dtList.NewRow();
            row["ID"] = rid1;
            row["ParentID"] = string.Empty;
            row["Name"] = UITools.GTR("六关节");
            // Level 1 marks a root, and Tree_AfterCheckNode relies on it to decide which nodes
            // cascade.
            row["Level"] = 1;
            _dtList.Rows.Add(row);

            DataRow row2 = _dtList.NewRow();
            row2["ID"] = rid2;
            row2["ParentID"] = string.Empty;
            row2["Name"] = "SCARA";
            row2["Level"] = 1;
            _dtList.Rows.Add(row2);

            DataRow row3 = _dtList.NewRow();
            row3["ID"] = rid3;
            row3["ParentID"] = string.Empty;
            row3["Name"] = "Test";
            row3["Level"] = 1;
            _dtList.Rows.Add(row3);

            List<string> robotNames = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);

            // A null or empty list leaves only the three roots in the tree.
            if (robotNames != null && robotNames.Count > 0)
            {
                foreach (var robotName in robotNames)
                {
                    DataRow item = _dtList.NewRow();
                    item["ID"] = robotName;
                    // The first root is the default, so a type the switch below does not match
                    // still lands under it.
                    item["ParentID"] = rid1;
                    item["Name"] = robotName;
                    item["Level"] = 2;
                    switch (RobotParamTypeHelper.GetRobotBodyUIType(robotName))
                    {
                        case RobotBodyUIType.ArticulatedArm:
                            {
                                item["ParentID"] = rid1;
                                break;
                            }
                        case RobotBodyUIType.SCARA:
                            {
                                item["ParentID"] = rid2;
                                break;
                            }
                        case RobotBodyUIType.Test:
                            {
                                item["ParentID"] = rid3;
                                break;
                            }
                    }
                    _dtList.Rows.Add(item);
                }
            }


            tree.BeginUpdate();
            tree.Columns.Clear();
            tree.Nodes.Clear();
            // 创建数据列。
            tree.KeyFieldName = "ID";
            tree.ParentFieldName = "ParentID";
            // 设置TreeList的数据源。
            tree.DataSource = _dtList;
            // 显示指定的数据列。
            tree.Columns["Level"].Visible = false;

            tree.EndUpdate();
            tree.ExpandAll();
            // The match is case-insensitive through ToUpper on both sides, so a current name "abc"
            // finds a node named "ABC". Roots are searched too, and only the first match is
            // checked.
            var findItem = tree.GetNodeList().Where(m => m.GetValue("Name").ToString().ToUpper() == GlobalRobotLibData.CurrentRobotName.ToUpper()).FirstOrDefault();
            if (findItem != null)
                findItem.Checked = true;
        }

        private void Tree_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Only roots cascade. The number 1 stored in a string column reads back as "1", so
            // model rows (Level 2) return here.
            if (e.Node.GetValue("Level").ToString() != "1")
                return;
            if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
            {
                foreach (TreeListNode item in e.Node.Nodes)
                {
                    // Children copy the root's new state, so unchecking a root unchecks every
                    // model under it. This handler never updates a root from a child.
                    item.Checked = e.Node.Checked;
                }
            }
        }

        private void Tree_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            // The colour follows the node's Checked flag, so a row turns light blue when checked
            // and goes back to transparent when unchecked.
            if (e.Node.Checked)
                e.Appearance.BackColor = Color.FromArgb(205, 230, 247);//选中行背景色
            else
                e.Appearance.BackColor = Color.Transparent;//默认行背景色 
                                                           //若不编写else语句则不再执行该事件前设定的自定义颜色，会按照默认颜色显示控件;  
        }

        #endregion

        #region 内部方法
        /// <summary>
        /// 清理正在使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the child controls are disposed
            // through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed pixel layout: a borderless panel fills the control and holds a group box,
        /// which holds the tree. Editing, sorting, filtering, column menus and headers are turned
        /// off, so the tree works only as a check list.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tree = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tree)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.groupBox1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(403, 360);
            this.panelControl1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tree);
            this.groupBox1.Location = new System.Drawing.Point(9, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(387, 345);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = UITools.GTR("选择对应的机型");
            // 
            // tree
            // 
            this.tree.Location = new System.Drawing.Point(25, 21);
            this.tree.Name = "tree";
            this.tree.OptionsBehavior.Editable = false;
            this.tree.OptionsCustomization.AllowColumnMoving = false;
            this.tree.OptionsCustomization.AllowFilter = false;
            this.tree.OptionsCustomization.AllowSort = false;
            this.tree.OptionsMenu.EnableColumnMenu = false;
            this.tree.OptionsMenu.EnableFooterMenu = false;
            this.tree.OptionsMenu.ShowAutoFilterRowItem = false;
            this.tree.OptionsView.ShowColumns = false;
            this.tree.OptionsView.ShowIndicator = false;
            this.tree.Size = new System.Drawing.Size(341, 318);
            this.tree.TabIndex = 27;
            // 
            // RobotNameListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "RobotNameListView";
            this.Size = new System.Drawing.Size(403, 360);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tree)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }


}
