// Stand-in for DevExpress.Utils.Drawing.Helpers.NativeMethods (DevExpress WinForms): only imported with `using static`.
namespace DevExpress.Utils.Drawing.Helpers
{
    public static class NativeMethods
    {
    }
}
