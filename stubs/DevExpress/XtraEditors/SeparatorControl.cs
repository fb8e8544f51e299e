// Stand-in for DevExpress.XtraEditors.SeparatorControl (DevExpress WinForms): a control that draws a line (along
// its longer side), placed by LineAlignment.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SeparatorControl : Control, ISupportInitialize
    {
        private Alignment lineAlignment = Alignment.Center;

        public SeparatorControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            Padding = new Padding(9);
        }

        public Alignment LineAlignment
        {
            get => lineAlignment;
            set { lineAlignment = value; Invalidate(); }
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            bool horizontal = Width >= Height;
            if (horizontal)
            {
                int y = lineAlignment == Alignment.Default || lineAlignment == Alignment.Center ? r.Top + r.Height / 2 : r.Top;
                e.Graphics.DrawLine(SystemPens.ControlDark, r.Left, y, r.Right, y);
            }
            else
            {
                int x = r.Left + r.Width / 2;
                e.Graphics.DrawLine(SystemPens.ControlDark, x, r.Top, x, r.Bottom);
            }
        }
    }
}
