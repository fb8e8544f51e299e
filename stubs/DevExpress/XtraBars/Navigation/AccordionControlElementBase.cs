// Stand-in for DevExpress.XtraBars.Navigation.AccordionControlElementBase (DevExpress WinForms): an entry of an
// AccordionControl; drawn as a flat button in the control's column.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public abstract class AccordionControlElementBase : Component
    {
        private bool enabled = true, visible = true;
        private string text = "";

        protected AccordionControlElementBase()
        {
            ImageOptions = new AccordionElementImageOptions(UpdateView);
            Appearance = new AccordionElementAppearances(UpdateView);
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public ElementStyle Style { get; set; }
        public bool Expanded { get; set; }
        public AccordionElementImageOptions ImageOptions { get; }
        public AccordionElementAppearances Appearance { get; }

        public string Text { get => text; set { text = value ?? ""; UpdateView(); } }
        public bool Enabled { get => enabled; set { enabled = value; UpdateView(); } }
        public bool Visible { get => visible; set { visible = value; OwnerControl?.LayoutElements(); } }

        /// <summary>Same as ImageOptions.Image.</summary>
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }

        public AccordionControl OwnerControl { get; internal set; }

        public event EventHandler Click;

        internal Button View { get; private set; }

        internal Button GetView()
        {
            if (View != null) return View;
            View = new Button
            {
                FlatStyle = FlatStyle.Flat, Dock = DockStyle.Top, Height = 32, TextAlign = ContentAlignment.MiddleLeft,
                ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText,
            };
            View.FlatAppearance.BorderSize = 0;
            View.Click += (s, e) => { if (enabled) Click?.Invoke(this, EventArgs.Empty); };
            UpdateView();
            return View;
        }

        internal void UpdateView()
        {
            if (View == null) return;
            View.Text = text;
            View.Image = ImageOptions.Image;
            View.Enabled = enabled;
            AppearanceObject normal = Appearance.Normal, hovered = Appearance.Hovered, pressed = Appearance.Pressed;
            if (normal.Options.UseFont && normal.Font != null) View.Font = normal.Font;
            if (normal.Options.UseBackColor) View.BackColor = normal.BackColor;
            if (normal.Options.UseForeColor) View.ForeColor = normal.ForeColor;
            if (hovered.Options.UseBackColor) View.FlatAppearance.MouseOverBackColor = hovered.BackColor;
            if (pressed.Options.UseBackColor) View.FlatAppearance.MouseDownBackColor = pressed.BackColor;
        }
    }

    /// <summary>Stand-in for the image options of an accordion element.</summary>
    public class AccordionElementImageOptions
    {
        private readonly Action changed;
        private Image image;

        internal AccordionElementImageOptions(Action changed) { this.changed = changed; }

        public Image Image { get => image; set { image = value; changed(); } }
    }

    /// <summary>Stand-in for the per-state appearances of an accordion element.</summary>
    public class AccordionElementAppearances
    {
        internal AccordionElementAppearances(Action changed)
        {
            foreach (AppearanceObject a in new[] { Normal, Hovered, Pressed, Disabled }) a.Changed += (s, e) => changed();
        }

        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
}
