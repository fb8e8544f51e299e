// Stand-in for DevExpress.XtraTreeList.Nodes.TreeListNodes (DevExpress WinForms): the child nodes of a tree list
// or of a node.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : Collection<TreeListNode>
    {
        public TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; internal set; }
        public TreeListNode ParentNode { get; }
        public TreeListNode FirstNode => Count > 0 ? this[0] : null;

        /// <summary>Adds an unbound node with one value per column.</summary>
        public TreeListNode Add(object[] nodeData)
        {
            TreeList tl = TreeList ?? ParentNode?.TreeList;
            // A bound tree adds a record to its data source; the node comes from the record.
            TreeListNode bound = tl?.AppendRecord(nodeData, ParentNode);
            if (bound != null) return bound;
            var node = new TreeListNode(tl?.NextNodeId() ?? Count, this);
            Add(node);
            node.SetValues(nodeData);
            tl?.OnNodesChanged();
            return node;
        }

        protected override void InsertItem(int index, TreeListNode item)
        {
            base.InsertItem(index, item);
            item.Owner = this;
        }

        protected override void ClearItems()
        {
            TreeList tl = TreeList ?? ParentNode?.TreeList;
            // Clearing the top nodes of a bound tree empties its data source.
            if (ParentNode == null && tl != null && tl.ClearRecords()) return;
            base.ClearItems();
            (TreeList ?? ParentNode?.TreeList)?.OnNodesChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            (TreeList ?? ParentNode?.TreeList)?.OnNodesChanged();
        }
    }
}
