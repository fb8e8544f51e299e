// Stand-in for DevExpress.Utils.ContextItemAlignment (DevExpress WinForms): where a context button sits.
namespace DevExpress.Utils
{
    public enum ContextItemAlignment { TopNear, TopFar, BottomNear, BottomFar, Center }
}
