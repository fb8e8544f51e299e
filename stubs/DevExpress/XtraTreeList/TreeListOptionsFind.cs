// Stand-in for DevExpress.XtraTreeList.TreeListOptionsFind (DevExpress WinForms): find panel options of a tree list. The values are kept; the tree
// list reads the ones it can apply to its TreeView.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public bool ExpandNodesOnIncrementalSearch { get; set; }
        public bool HighlightFindResults { get; set; } = true;
    }
}
