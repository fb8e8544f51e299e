// Stand-in for DevExpress.Utils.HorzAlignment (DevExpress WinForms): horizontal text alignment.
namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
}
