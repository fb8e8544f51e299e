// Stand-in for DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs (DevExpress WinForms): a node's check box is about to be drawn.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeCheckBoxEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(TreeListNode node, CheckObjectInfoArgs objectArgs) : base(node)
        {
            ObjectArgs = objectArgs;
        }

        public CheckObjectInfoArgs ObjectArgs { get; }
        public bool Handled { get; set; } = false;
    }

    public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);
}

namespace DevExpress.XtraTreeList
{
    /// <summary>The drawing state of a node's check box.</summary>
    public class CheckObjectInfoArgs
    {
        public CheckObjectInfoArgs(System.Windows.Forms.CheckState checkState, DevExpress.Utils.Drawing.ObjectState state)
        {
            CheckState = checkState;
            State = state;
        }

        public System.Windows.Forms.CheckState CheckState { get; set; }
        public DevExpress.Utils.Drawing.ObjectState State { get; set; }
    }
}
