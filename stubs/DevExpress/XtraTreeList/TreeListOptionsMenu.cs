// Stand-in for DevExpress.XtraTreeList.TreeListOptionsMenu (DevExpress WinForms): context menu options of a tree list. The values are kept; the tree
// list reads the ones it can apply to its TreeView.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableNodeMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowExpandCollapseItems { get; set; } = true;
    }
}
