// Stand-in for DevExpress.XtraEditors.HScrollBar (DevExpress WinForms): a horizontal scroll bar (WinForms HScrollBar).
namespace DevExpress.XtraEditors
{
    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
    }
}
