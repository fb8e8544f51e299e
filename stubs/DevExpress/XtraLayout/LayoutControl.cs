// Stand-in for DevExpress.XtraLayout.LayoutControl (DevExpress WinForms): places the controls of its Root group's
// items at their design Location/Size, scaled to the control's current size, each with its caption (when TextVisible)
// in a label of TextSize width on its left.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;
        private int initCount;

        public LayoutControl()
        {
            Root = new LayoutControlGroup { Name = "Root" };
        }

        public LayoutControlOptionsCustomizationForm OptionsCustomizationForm { get; } = new LayoutControlOptionsCustomizationForm();

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) root.Owner = null;
                root = value ?? new LayoutControlGroup();
                root.Owner = this;
                ArrangeItems();
            }
        }

        public void BeginInit() => initCount++;

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            ArrangeItems();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ArrangeItems();
        }

        /// <summary>Positions every item's control (and caption) inside the client area.</summary>
        internal void ArrangeItems()
        {
            if (initCount > 0 || root == null || arranging) return;
            arranging = true;
            try { Arrange(); }
            finally { arranging = false; }
        }

        private bool arranging;

        private void Arrange()
        {
            BaseLayoutItem[] items = root.Items.ToArray();
            if (items.Length == 0) return;
            Size design = root.Size;
            if (design.Width <= 0) design.Width = items.Max(i => i.Location.X + i.Size.Width);
            if (design.Height <= 0) design.Height = items.Max(i => i.Location.Y + i.Size.Height);
            Size client = ClientSize;
            double sx = design.Width > 0 && client.Width > 0 ? (double)client.Width / design.Width : 1;
            double sy = design.Height > 0 && client.Height > 0 ? (double)client.Height / design.Height : 1;
            foreach (LayoutControlItem item in items.OfType<LayoutControlItem>())
            {
                Control c = item.Control;
                if (c == null) continue;
                var cell = new Rectangle((int)(item.Location.X * sx), (int)(item.Location.Y * sy), (int)(item.Size.Width * sx), (int)(item.Size.Height * sy));
                cell = new Rectangle(cell.X + item.Padding.Left, cell.Y + item.Padding.Top,
                    Math.Max(0, cell.Width - item.Padding.Left - item.Padding.Right), Math.Max(0, cell.Height - item.Padding.Top - item.Padding.Bottom));
                bool caption = item.TextVisible && !string.IsNullOrEmpty(item.Text);
                if (caption)
                {
                    if (item.CaptionLabel == null) item.CaptionLabel = new Label { AutoSize = false };
                    Label l = item.CaptionLabel;
                    l.Text = item.Text;
                    int w = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, Font).Width + 4;
                    bool top = item.AppearanceItemCaption.Options.UseTextOptions && item.AppearanceItemCaption.TextOptions.VAlignment == global::DevExpress.Utils.VertAlignment.Top;
                    l.TextAlign = top ? ContentAlignment.TopLeft : ContentAlignment.MiddleLeft;
                    l.Bounds = new Rectangle(cell.X, cell.Y, Math.Min(w, cell.Width), top ? Math.Min(cell.Height, Font.Height + 6) : cell.Height);
                    if (l.Parent != this) Controls.Add(l);
                    cell = new Rectangle(cell.X + w + 4, cell.Y, Math.Max(0, cell.Width - w - 4), cell.Height);
                }
                else if (item.CaptionLabel != null)
                {
                    Controls.Remove(item.CaptionLabel);
                }
                if (c.Parent != this) Controls.Add(c);
                c.Dock = DockStyle.None;
                c.Bounds = cell;
            }
        }
    }

    /// <summary>Stand-in for DevExpress.XtraLayout.OptionsCustomizationForm: design-time settings (kept).</summary>
    public class LayoutControlOptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}
