// Stand-in for DevExpress.XtraTreeList.CheckNodeEventArgs (DevExpress WinForms): a node's check box is about to change; the handler may set the new state or forbid it.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, System.Windows.Forms.CheckState prevState, System.Windows.Forms.CheckState state) : base(node)
        {
            PrevState = prevState;
            State = state;
        }

        public System.Windows.Forms.CheckState PrevState { get; }
        public System.Windows.Forms.CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }

    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);
}
