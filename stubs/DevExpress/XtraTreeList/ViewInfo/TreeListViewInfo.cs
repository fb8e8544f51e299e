// Stand-in for DevExpress.XtraTreeList.ViewInfo.TreeListViewInfo (DevExpress WinForms): the drawn state of a tree
// list; RowsInfo lists the nodes now on screen.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class TreeListViewInfo
    {
        private readonly TreeView view;

        public TreeListViewInfo(TreeView view) { this.view = view; }

        public RowsInfo RowsInfo
        {
            get
            {
                var rows = new List<RowInfo>();
                for (TreeNode n = view.TopNode; n != null; n = n.NextVisibleNode)
                {
                    if (n.Bounds.Top > view.ClientSize.Height) break;
                    if (n.Tag is TreeListNode node) rows.Add(new RowInfo(node, n.Bounds));
                }
                return new RowsInfo(rows);
            }
        }
    }
}
