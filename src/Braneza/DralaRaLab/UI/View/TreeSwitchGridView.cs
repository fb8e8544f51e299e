using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Base of the label pages: a navigation tree on the left and a grid filling the rest, like
    /// TreeSwitchShowView but with the grid in place of the show panel. The derived page binds the
    /// tree, and on a change of the focused tree node puts the table of that node into the grid.
    /// </summary>
    public class TreeSwitchGridView : XtraUserControl
    {
        protected TreeList treeList;
        protected SplitterControl splitter;
        protected GridControl gridControl;
        protected GridView gridView;

        public TreeSwitchGridView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.splitter = new DevExpress.XtraEditors.SplitterControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeList.Name = "treeList";
            this.treeList.Size = new System.Drawing.Size(182, 471);
            this.treeList.TabIndex = 0;
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(182, 0);
            this.splitter.Margin = new System.Windows.Forms.Padding(1);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(9, 471);
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(191, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(427, 471);
            this.gridControl.TabIndex = 2;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            // 
            // TreeSwitchGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.treeList);
            this.Name = "TreeSwitchGridView";
            this.Size = new System.Drawing.Size(618, 471);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
