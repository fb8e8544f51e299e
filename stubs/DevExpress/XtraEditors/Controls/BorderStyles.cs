// Stand-in for DevExpress.XtraEditors.Controls.BorderStyles (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        NoBorder,
        Simple,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003,
        Default
    }
}
