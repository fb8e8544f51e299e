// Stand-in for DevExpress.XtraEditors.PanelControl (DevExpress WinForms): a container panel over a WinForms Panel;
// Appearance gives its colours, BorderStyle (DevExpress kinds) its border, ContentImage a background picture.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;
        private ContentAlignment contentImageAlignment = ContentAlignment.MiddleCenter;

        public PanelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public Image ContentImage
        {
            get => BackgroundImage;
            set => BackgroundImage = value;
        }

        public ContentAlignment ContentImageAlignment
        {
            get => contentImageAlignment;
            set
            {
                contentImageAlignment = value;
                BackgroundImageLayout = value == ContentAlignment.MiddleCenter ? ImageLayout.Center : ImageLayout.None;
            }
        }

        /// <summary>An auto-sized panel also takes in the least size of the children docked to fill it.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (AutoSize)
                foreach (Control c in Controls)
                    if (c.Visible && c.Dock == DockStyle.Fill)
                        size = new Size(Math.Max(size.Width, c.MinimumSize.Width + Padding.Horizontal), Math.Max(size.Height, c.MinimumSize.Height + Padding.Vertical));
            return size;
        }

        public void BeginInit() { }

        public void EndInit() { }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseImage && Appearance.Image != null) BackgroundImage = Appearance.Image;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty && borderStyle != BorderStyles.NoBorder)
                using (var pen = new Pen(Appearance.BorderColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
