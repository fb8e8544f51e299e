// Stand-in for DevExpress.XtraBars.Ribbon.RibbonForm (DevExpress WinForms): a form with a ribbon on top and a ribbon
// status bar at the bottom (both are ordinary docked controls of the form).
using System.Drawing;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : XtraForm
    {
        private RibbonControl ribbon;
        private RibbonStatusBar statusBar;

        public Color ActiveGlowColor { get; set; }

        public RibbonControl Ribbon
        {
            get => ribbon;
            set
            {
                ribbon = value;
                if (value != null && !Controls.Contains(value)) Controls.Add(value);
            }
        }

        public RibbonStatusBar StatusBar
        {
            get => statusBar;
            set
            {
                statusBar = value;
                if (value != null && !Controls.Contains(value)) Controls.Add(value);
            }
        }
    }
}
