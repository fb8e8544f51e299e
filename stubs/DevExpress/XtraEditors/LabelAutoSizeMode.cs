// Stand-in for DevExpress.XtraEditors.LabelAutoSizeMode (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }
}
