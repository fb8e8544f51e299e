// Stand-in for DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs (DevExpress WinForms): a node cell is about to be drawn; the handler may change its appearance or text.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, Columns.TreeListColumn column, object cellValue, string cellText, DevExpress.Utils.AppearanceObject appearance) : base(node)
        {
            Column = column;
            CellValue = cellValue;
            CellText = cellText;
            Appearance = appearance;
        }

        public Columns.TreeListColumn Column { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; }
        public bool Handled { get; set; } = false;
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
}
