// Stand-in for DevExpress.XtraEditors.SplitterControl (DevExpress WinForms): a splitter that resizes the docked
// control before it, over a WinForms Splitter.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitterControl : Splitter
    {
    }
}
