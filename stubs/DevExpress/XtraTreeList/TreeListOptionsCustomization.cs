// Stand-in for DevExpress.XtraTreeList.TreeListOptionsCustomization (DevExpress WinForms): customization options of a tree list. The values are kept; the tree
// list reads the ones it can apply to its TreeView.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowBandMoving { get; set; } = true;
    }
}
