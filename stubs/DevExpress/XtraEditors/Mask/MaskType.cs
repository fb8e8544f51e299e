// Stand-in for DevExpress.XtraEditors.Mask.MaskType (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric,
        RegEx
    }
}
