// Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewClientControl (DevExpress WinForms): the content panel of a
// backstage tab.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class BackstageViewClientControl : Panel
    {
    }
}
