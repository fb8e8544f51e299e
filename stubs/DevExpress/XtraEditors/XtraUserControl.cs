// Stand-in for DevExpress.XtraEditors.XtraUserControl (DevExpress WinForms): a user control over a WinForms
// UserControl; Appearance gives its colours and font.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>An auto-sized user control also takes in the controls of a table filling it that reach beyond
        /// the table's measure (a group spanning its columns, see GroupControl; a control spanning rows, which Mono's
        /// table sizes without it, at its own height).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (AutoSize)
                foreach (Control table in Controls)
                    if (table is TableLayoutPanel && table.Dock == DockStyle.Fill)
                        foreach (Control c in table.Controls)
                            if (c.Visible)
                            {
                                size.Width = Math.Max(size.Width, table.Left + c.Right + c.Margin.Right + Padding.Right);
                                size.Height = Math.Max(size.Height, table.Top + c.Top + Math.Max(c.Height, c.PreferredSize.Height) + c.Margin.Bottom + Padding.Bottom);
                            }
            return size;
        }
    }
}
