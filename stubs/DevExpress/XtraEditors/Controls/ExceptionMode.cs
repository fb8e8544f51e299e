// Stand-in for DevExpress.XtraEditors.Controls.ExceptionMode (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Controls
{
    public enum ExceptionMode
    {
        DisplayError,
        ThrowException,
        NoAction,
        Ignore
    }
}
