// Stand-in for DevExpress.XtraTreeList.TreeListCellToolTipInfo (DevExpress WinForms): the tool-tip object of a
// tree list cell (node + column), used as ToolTipControlInfo.Object.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object owner)
        {
            Node = node;
            Column = column;
            Owner = owner;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Owner { get; }

        public override bool Equals(object obj) =>
            obj is TreeListCellToolTipInfo o && o.Node == Node && o.Column == Column;

        public override int GetHashCode() => (Node?.GetHashCode() ?? 0) ^ (Column?.GetHashCode() ?? 0);
    }
}
