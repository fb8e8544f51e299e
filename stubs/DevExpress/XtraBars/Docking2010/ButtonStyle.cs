// Stand-in for DevExpress.XtraBars.Docking2010.ButtonStyle (DevExpress WinForms): how a header button behaves.
namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton, Separator }
}
