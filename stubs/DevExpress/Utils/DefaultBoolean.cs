// Stand-in for DevExpress.Utils.DefaultBoolean (DevExpress WinForms): whether a styling option is on, off or left to the default.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
}
