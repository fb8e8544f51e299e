/*
 * Provides a base view with a tree docked on the left, a main display panel filling the rest, and
 * an optional bottom operation panel with its own splitter. Subclasses fill the two panels by
 * overriding CreateShowPanel and CreateOperationPanel, which run on Load after InitializeComponent
 * has built every control. Tree filtering is switched off in the constructor, and the tree is
 * disposed from a Disposed handler registered there.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View 
{
    public class TreeSwitchShowView : XtraUserControl
    {
        private TreeList treeList;
        private SplitterControl splitter;
        private PanelControl panelShow;
        private PanelControl panelOpration;
        private SplitterControl splitterShow;
        private System.ComponentModel.IContainer components = null;

        public TreeSwitchShowView()
        {
            InitializeComponent();
            // AllowFilter is set again after the designer's value, and EnableFiltering is only
            // turned off here, so the tree offers no filtering.
            treeList.OptionsCustomization.AllowFilter = false;
            treeList.OptionsBehavior.EnableFiltering = false;
            // The handler is registered once, so the tree is disposed when this control raises
            // Disposed.
            DoAfterDisposed();
        }

        private void TreeSwitchShowView_Load(object sender, EventArgs e)
        {
            // Building the panels on Load rather than in this constructor means a derived
            // constructor has already finished before its overrides run.
            InitShowPanel();
            InitOperationPanel();
        }

        /// <summary>
        /// 界面显示
        /// </summary>
        private void InitShowPanel()
        {
            var control = CreateShowPanel();
            // When the override returns null, panelShow keeps its current children, which are none
            // on first load.
            if (control == null)
            {
                return;
            }
            panelShow.Controls.Clear();
            panelShow.Controls.Add(control);
        }

        /// <summary>
        /// 当窗口释放后
        /// </summary>
        private void DoAfterDisposed()
        {
            // 释放本身
            Disposed += (sender, args) =>
            {
                // Any exception from disposing the tree is caught and ignored, and the field is
                // cleared so the TreeList property returns null afterwards.
                try
                {
                    treeList?.Dispose();
                    treeList = null;
                }
                catch (Exception)
                {
                }
            };
        }

        /// <summary>
        /// 显示窗口
        /// display window
        /// </summary>
        protected virtual Control CreateShowPanel()
        {
            return null;
        }

        /// <summary>
        /// 操作窗口
        /// operation window
        /// </summary>
        private void InitOperationPanel()
        {
            var uc = CreateOperationPanel();
            if (uc == null)
            {
                // With no operation control, both the bottom panel and its splitter are hidden, so
                // panelShow fills the whole area right of the tree.
                splitterShow.Hide();
                panelOpration.Hide();
            }
            else
            {
                splitterShow.Show();
                panelOpration.Show();
                // Clearing first keeps exactly one hosted control in the operation panel.
                panelOpration.Controls.Clear();
                panelOpration.Controls.Add(uc);
            }
        }

        /// <summary>
        /// 操作窗口
        /// operation window
        /// </summary>
        /// <returns></returns>
        protected virtual Control CreateOperationPanel()
        {
            return null;
        }

        /// <summary>
        /// 用于访问树
        /// </summary>
        public TreeList TreeList
        {
            // Callers use this to add columns and nodes, since the view itself never fills the
            // tree.
            get { return treeList; }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.splitter = new DevExpress.XtraEditors.SplitterControl();
            this.panelShow = new DevExpress.XtraEditors.PanelControl();
            this.panelOpration = new DevExpress.XtraEditors.PanelControl();
            this.splitterShow = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOpration)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsMenu.EnableNodeMenu = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.treeList.Size = new System.Drawing.Size(182, 457);
            this.treeList.TabIndex = 1;
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(182, 0);
            this.splitter.Margin = new System.Windows.Forms.Padding(1);
            this.splitter.MinExtra = 5;
            this.splitter.MinSize = 5;
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(10, 457);
            this.splitter.TabIndex = 2;
            this.splitter.TabStop = false;
            // 
            // panelShow
            // 
            this.panelShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelShow.Location = new System.Drawing.Point(192, 0);
            this.panelShow.Name = "panelShow";
            this.panelShow.Size = new System.Drawing.Size(462, 403);
            this.panelShow.TabIndex = 3;
            // 
            // panelOpration
            // 
            this.panelOpration.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOpration.Location = new System.Drawing.Point(192, 413);
            this.panelOpration.Name = "panelOpration";
            this.panelOpration.Size = new System.Drawing.Size(462, 44);
            this.panelOpration.TabIndex = 4;
            // 
            // splitterShow
            // 
            this.splitterShow.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitterShow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterShow.Location = new System.Drawing.Point(192, 403);
            this.splitterShow.Margin = new System.Windows.Forms.Padding(1);
            this.splitterShow.Name = "splitterShow";
            this.splitterShow.Size = new System.Drawing.Size(462, 10);
            this.splitterShow.TabIndex = 5;
            this.splitterShow.TabStop = false;
            // 
            // TreeSwitchShowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelShow);
            this.Controls.Add(this.splitterShow);
            this.Controls.Add(this.panelOpration);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.treeList);
            this.Name = "TreeSwitchShowView";
            this.Size = new System.Drawing.Size(654, 457);
            this.Load += new System.EventHandler(this.TreeSwitchShowView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOpration)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
