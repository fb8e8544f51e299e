// Stand-in for DevExpress.Utils.Drawing.TextOrientation (DevExpress WinForms): text direction.
namespace DevExpress.Utils.Drawing
{
    public enum TextOrientation { Default, Horizontal, VerticalUpwards, VerticalDownwards }
}
