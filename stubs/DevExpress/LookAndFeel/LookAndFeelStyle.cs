// Stand-in for DevExpress.LookAndFeel.LookAndFeelStyle (DevExpress WinForms): the paint styles the IDE names.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Default,
        Flat,
        Skin
    }
}
