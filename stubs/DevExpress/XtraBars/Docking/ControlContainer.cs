// Stand-in for DevExpress.XtraBars.Docking.ControlContainer (DevExpress WinForms): the client area of a dock panel.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public class ControlContainer : Panel
    {
    }
}
