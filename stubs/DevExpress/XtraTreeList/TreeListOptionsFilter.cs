// Stand-in for DevExpress.XtraTreeList.TreeListOptionsFilter (DevExpress WinForms): filter options of a tree list. The values are kept; the tree
// list reads the ones it can apply to its TreeView.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool ExpandNodesOnFiltering { get; set; }
        public bool ShowAllValuesInCheckedFilterPopup { get; set; } = true;
    }
}
