// Stand-in for DevExpress.XtraEditors.VScrollBar (DevExpress WinForms): a vertical scroll bar (WinForms VScrollBar).
namespace DevExpress.XtraEditors
{
    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
    }
}
