// Stand-in for DevExpress.Utils.EditorShowMode (DevExpress WinForms): when an in-place editor opens.
namespace DevExpress.Utils
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
}
