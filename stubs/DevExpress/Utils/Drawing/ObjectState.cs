// Stand-in for DevExpress.Utils.Drawing.ObjectState (DevExpress WinForms): the paint state of an element.
namespace DevExpress.Utils.Drawing
{
    [System.Flags]
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }
}
