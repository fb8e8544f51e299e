// Stand-in for DevExpress.Utils.GroupStyle (DevExpress WinForms): the look of a group control.
namespace DevExpress.Utils
{
    public enum GroupStyle { Default, Standard, Light, Title, Card }
}
