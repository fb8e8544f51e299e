// Stand-in for DevExpress.XtraEditors.Controls.CheckBoxStyle (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Controls
{
    public enum CheckBoxStyle
    {
        Default,
        SvgRadio1,
        SvgRadioGroup
    }
}
