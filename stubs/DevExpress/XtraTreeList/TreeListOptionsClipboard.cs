// Stand-in for DevExpress.XtraTreeList.TreeListOptionsClipboard (DevExpress WinForms): clipboard options of a tree list. The values are kept; the tree
// list reads the ones it can apply to its TreeView.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; } = DefaultBoolean.Default;
    }
}
