// Stand-in for DevExpress.XtraEditors.Mask.AutoCompleteType (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType
    {
        Default,
        None,
        Strong,
        Optimistic
    }
}
