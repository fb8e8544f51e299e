// Stand-in for DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs (DevExpress WinForms): lets a handler set the appearance of one cell of a node.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, Columns.TreeListColumn column, DevExpress.Utils.AppearanceObject appearance) : base(node)
        {
            Column = column;
            Appearance = appearance;
        }

        public Columns.TreeListColumn Column { get; }
        public DevExpress.Utils.AppearanceObject Appearance { get; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
}
