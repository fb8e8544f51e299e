// Stand-in for DevExpress.XtraTreeList.TreeListHitInfo (DevExpress WinForms): what part of a tree list lies under
// a point (node, column, kind), computed from TreeView.HitTest.
using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListHitInfo
    {
        public TreeListHitInfo(Point mousePoint, TreeListNode node, TreeListColumn column, HitInfoType hitInfoType)
        {
            MousePoint = mousePoint;
            Node = node;
            Column = column;
            HitInfoType = hitInfoType;
        }

        public Point MousePoint { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public HitInfoType HitInfoType { get; }
        public bool InRow => Node != null;
    }
}
