// Stand-in for DevExpress.XtraEditors.Controls.ButtonPredefines (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Combo,
        Delete,
        OK
    }
}
