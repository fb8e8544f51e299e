// Stand-in for DevExpress.XtraBars.Docking.FloatForm (DevExpress WinForms): the window of a floating dock panel. The
// stand-in's panels do not float, so no FloatForm is made; the type exists for the code's `is FloatForm` tests.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public class FloatForm : Form
    {
    }
}
