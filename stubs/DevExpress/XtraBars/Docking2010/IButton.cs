// Stand-in for DevExpress.XtraBars.Docking2010.IButton (DevExpress WinForms): a button of a header button panel.
namespace DevExpress.XtraBars.Docking2010
{
    public interface IButton
    {
        string Caption { get; }
        bool Enabled { get; }
        bool Visible { get; }
    }
}
