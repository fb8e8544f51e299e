// Stand-in for DevExpress.XtraTreeList.TreeListOptionsBehavior (DevExpress WinForms): behaviour options of a tree list. The values are kept; the tree
// list reads the ones it can apply to its TreeView.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public TreeListEditorShowMode EditorShowMode { get; set; } = TreeListEditorShowMode.Default;
        public bool AllowIndeterminateCheckState { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowToolTips { get; set; } = true;
    }
}
