// Stand-in for DevExpress.XtraTreeList.TreeListAppearanceCollection (DevExpress WinForms): the appearances of the
// parts of a tree list (rows, focused cell/row, header panel, ...).
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
    }
}
