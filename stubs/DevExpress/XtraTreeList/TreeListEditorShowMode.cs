// Stand-in for DevExpress.XtraTreeList.TreeListEditorShowMode (DevExpress WinForms): what opens a cell editor.
namespace DevExpress.XtraTreeList
{
    public enum TreeListEditorShowMode
    {
        Default,
        MouseDown,
        MouseUp,
        Click,
        DoubleClick
    }
}
