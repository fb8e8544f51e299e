// Stand-in for DevExpress.XtraEditors.XtraDialogForm (DevExpress WinForms): the form that XtraDialog shows; also a
// base for the IDE's own dialogs.
namespace DevExpress.XtraEditors
{
    public class XtraDialogForm : XtraForm
    {
    }
}
