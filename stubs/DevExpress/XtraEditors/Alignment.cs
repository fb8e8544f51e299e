// Stand-in for DevExpress.XtraEditors.Alignment (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors
{
    public enum Alignment
    {
        Default,
        Center
    }
}
