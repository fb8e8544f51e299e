// Stand-in for DevExpress.XtraTreeList.CellValueChangedEventArgs (DevExpress WinForms): a cell of a tree list got a new value.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, Columns.TreeListColumn column, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public Columns.TreeListColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
