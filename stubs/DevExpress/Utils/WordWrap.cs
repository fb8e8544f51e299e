// Stand-in for DevExpress.Utils.WordWrap (DevExpress WinForms): text wrapping.
namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }
}
