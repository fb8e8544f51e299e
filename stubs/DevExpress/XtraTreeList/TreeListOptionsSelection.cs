// Stand-in for DevExpress.XtraTreeList.TreeListOptionsSelection (DevExpress WinForms): selection options of a tree list. The values are kept; the tree
// list reads the ones it can apply to its TreeView.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }
}
