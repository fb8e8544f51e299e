// Stand-in for DevExpress.XtraEditors.ImageLocation (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        MiddleCenter,
        MiddleLeft
    }
}
