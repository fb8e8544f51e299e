// Stand-in for the DevExpress.XtraBars.Docking2010.Base namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.XtraBars.Docking2010.Base
{
    internal static class BaseNamespace
    {
    }
}
