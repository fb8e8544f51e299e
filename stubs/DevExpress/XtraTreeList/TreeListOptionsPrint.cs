// Stand-in for DevExpress.XtraTreeList.TreeListOptionsPrint (DevExpress WinForms): print options of a tree list. The values are kept; the tree
// list reads the ones it can apply to its TreeView.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsPrint
    {
        public bool AutoRowHeight { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
    }
}
