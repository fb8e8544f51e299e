// Stand-in for DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions (DevExpress WinForms): the image of a dock
// panel header button.
using System.Drawing;

namespace DevExpress.XtraBars.Docking
{
    public class CustomHeaderButtonImageOptions
    {
        public Image Image { get; set; }
    }
}
