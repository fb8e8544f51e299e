// Stand-in for DevExpress.XtraEditors.GroupControl (DevExpress WinForms): a captioned container over a WinForms
// GroupBox; AppearanceCaption gives the caption font, CaptionImageOptions an image beside the caption.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance = new AppearanceObject();
            AppearanceCaption = new AppearanceObject();
            CaptionImageOptions = new GroupCaptionImageOptions(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AppearanceCaption.Changed += (s, e) => Invalidate();
        }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceCaption { get; }
        public GroupCaptionImageOptions CaptionImageOptions { get; }
        public GroupStyle GroupStyle { get; set; }
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;
        public bool ShowCaption { get; set; } = true;

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// An auto-sized group takes its content's own size, at least its minimum size: Mono's group box measured a
        /// docked child by the size the docking had just given it, so the group grew with every layout.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (!AutoSize) return base.GetPreferredSize(proposedSize);
            Rectangle inner = DisplayRectangle;
            Size content = Size.Empty;
            foreach (Control c in Controls)
            {
                if (!c.Visible) continue;
                Size size = c.Dock == DockStyle.None ? new Size(c.Right - inner.Left, c.Bottom - inner.Top) : c.GetPreferredSize(Size.Empty) + c.Margin.Size;
                content = new Size(Math.Max(content.Width, size.Width), Math.Max(content.Height, size.Height));
            }
            Size preferred = content + (Size - inner.Size);
            return new Size(Math.Max(preferred.Width, MinimumSize.Width), Math.Max(preferred.Height, MinimumSize.Height));
        }

        /// <summary>
        /// A group spanning columns of a table is laid out no narrower than its content: Mono's table sizes its
        /// columns without a control that spans them (unless it starts in the first), so the group was cut.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (AutoSize && Parent is TableLayoutPanel table && table.GetColumnSpan(this) > 1)
                width = Math.Max(width, GetPreferredSize(Size.Empty).Width);
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The caption is drawn here (in the caption font, after the image) instead of by the GroupBox.
            string caption = Text;
            Font font = AppearanceCaption.GetFont(Font);
            Image image = CaptionImageOptions.Image;
            int textHeight = TextRenderer.MeasureText("X", font).Height;
            int top = ShowCaption ? Math.Max(textHeight, image?.Height ?? 0) / 2 : 0;
            ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, top, Width, Height - top), SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (!ShowCaption) return;
            int x = 8;
            Size textSize = TextRenderer.MeasureText(caption ?? "", font);
            int captionWidth = textSize.Width + (image != null ? image.Width + 2 : 0);
            using (var back = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(back, x - 2, 0, captionWidth + 4, Math.Max(textHeight, image?.Height ?? 0));
            if (image != null)
            {
                e.Graphics.DrawImage(image, x, 0, image.Width, image.Height);
                x += image.Width + 2;
            }
            Color fore = AppearanceCaption.Options.UseForeColor && !AppearanceCaption.ForeColor.IsEmpty ? AppearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, caption, font, new Point(x, Math.Max(0, ((image?.Height ?? 0) - textHeight) / 2)), Enabled ? fore : SystemColors.GrayText);
        }
    }

    /// <summary>Stand-in for DevExpress.XtraEditors.GroupCaptionImageOptions: the image shown beside a group caption.</summary>
    public class GroupCaptionImageOptions
    {
        private readonly Control owner;
        private Image image;

        public GroupCaptionImageOptions(Control owner) { this.owner = owner; }

        public Image Image
        {
            get => image;
            set { image = value; owner.Invalidate(); }
        }
    }
}
