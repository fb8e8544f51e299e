// Stand-in for DevExpress.Utils.VertAlignment (DevExpress WinForms): vertical text alignment.
namespace DevExpress.Utils
{
    public enum VertAlignment { Default, Top, Center, Bottom }
}
