// Stand-in for DevExpress.XtraTreeList.CustomDrawNodeIndentEventArgs (DevExpress WinForms): a node's indent is about to be drawn.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeIndentEventArgs : NodeEventArgs
    {
        public CustomDrawNodeIndentEventArgs(TreeListNode node, DevExpress.Utils.AppearanceObject appearance) : base(node)
        {
            Appearance = appearance;
        }

        public DevExpress.Utils.AppearanceObject Appearance { get; }
        public bool Handled { get; set; } = false;
    }

    public delegate void CustomDrawNodeIndentEventHandler(object sender, CustomDrawNodeIndentEventArgs e);
}
