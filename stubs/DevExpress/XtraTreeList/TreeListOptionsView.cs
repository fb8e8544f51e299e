// Stand-in for DevExpress.XtraTreeList.TreeListOptionsView (DevExpress WinForms): display options of a tree list. The values are kept; the tree
// list reads the ones it can apply to its TreeView.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowCheckBoxes { get; set; }
        public DefaultBoolean ShowTreeLines { get; set; } = DefaultBoolean.Default;
        public bool AllowHtmlDrawHeaders { get; set; }
        public DefaultBoolean ShowBandsMode { get; set; } = DefaultBoolean.Default;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
    }
}
