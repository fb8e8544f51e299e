// Stand-in for DevExpress.XtraEditors.Controls.CheckStyles (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles
    {
        Standard,
        Radio,
        UserDefined,
        Style15
    }
}
