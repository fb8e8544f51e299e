// Stand-in for DevExpress.Utils.FlyoutPanel (DevExpress WinForms): a panel that pops up next to its owner control
// (ShowPopup/HidePopup). Shown in a ToolStripDropDown, which closes on an outer click when Options say so, and is
// disposed with its host once closed.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Win;

namespace DevExpress.Utils
{
    public class FlyoutPanel : Panel
    {
        private ToolStripDropDown dropDown;

        public FlyoutPanel()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            Visible = false;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public FlyoutPanelBeakPanelOptions OptionsBeakPanel { get; } = new FlyoutPanelBeakPanelOptions();
        public Control OwnerControl { get; set; }

        public bool IsPopupOpen => dropDown != null && dropDown.Visible;

        public event EventHandler Shown;
        public event EventHandler Hidden;

        public void ShowPopup() => ShowPopup(false);

        /// <summary>Shows the panel at the place the anchor type gives, relative to the owner control.</summary>
        public void ShowPopup(bool immediate)
        {
            Control owner = OwnerControl ?? Parent;
            HidePopup(true);
            Parent?.Controls.Remove(this);
            // In the popup the panel fills its host; where it stood before does not move it inside.
            Location = Point.Empty;
            Visible = true;
            // The host holds the panel in a holder of its own: disposing the host disposes what it holds.
            var holder = new Panel { Size = Size };
            holder.Controls.Add(this);
            var host = new ToolStripControlHost(holder) { AutoSize = false, Size = Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { AutoClose = Options.CloseOnOuterClick, Padding = Padding.Empty, DropShadowEnabled = false };
            dropDown.Items.Add(host);
            ToolStripDropDown shown = dropDown;
            shown.Closed += (s, e) =>
            {
                shown.Items.Clear();
                // Host and drop-down are disposed here, on the UI thread (finalized, the host disposed the panel).
                holder.Controls.Remove(this);
                host.Dispose();
                shown.Dispose();
                if (dropDown == shown) dropDown = null;
                Hidden?.Invoke(this, EventArgs.Empty);
            };
            if (owner != null && Options.CloseOnHidingOwner)
            {
                Form form = owner.FindForm();
                if (form != null) form.Deactivate += (s, e) => { if (dropDown == shown && !shown.ContainsFocus) shown.Close(); };
            }
            Point location = PopupLocation(owner);
            if (owner != null && owner.IsHandleCreated) shown.Show(owner, location);
            else shown.Show(owner?.PointToScreen(location) ?? location);
            // The content scales to the screen's font once shown; the popup grows to hold it.
            foreach (Control c in Controls) Size = host.Size = new Size(Math.Max(Width, c.Right), Math.Max(Height, c.Bottom));
            Shown?.Invoke(this, EventArgs.Empty);
        }

        public void HidePopup() => HidePopup(false);

        public void HidePopup(bool immediate)
        {
            if (dropDown != null && dropDown.Visible) dropDown.Close();
            dropDown = null;
        }

        /// <summary>The popup's top-left corner in the owner's client coordinates.</summary>
        private Point PopupLocation(Control owner)
        {
            if (owner == null || Options.AnchorType == PopupToolWindowAnchor.Manual) return Options.Location;
            Size o = owner.ClientSize;
            switch (Options.AnchorType)
            {
                case PopupToolWindowAnchor.Top: return new Point((o.Width - Width) / 2, 0);
                case PopupToolWindowAnchor.Bottom: return new Point((o.Width - Width) / 2, o.Height - Height);
                case PopupToolWindowAnchor.Left: return new Point(0, (o.Height - Height) / 2);
                case PopupToolWindowAnchor.Right: return new Point(o.Width - Width, (o.Height - Height) / 2);
                case PopupToolWindowAnchor.Center: return new Point((o.Width - Width) / 2, (o.Height - Height) / 2);
                case PopupToolWindowAnchor.TopLeft: return new Point(0, 0);
                case PopupToolWindowAnchor.TopRight: return new Point(o.Width - Width, 0);
                case PopupToolWindowAnchor.BottomLeft: return new Point(0, o.Height - Height);
                case PopupToolWindowAnchor.BottomRight: return new Point(o.Width - Width, o.Height - Height);
                default: return Options.Location;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HidePopup(true);
            base.Dispose(disposing);
        }
    }

    /// <summary>Stand-in for DevExpress.Utils.FlyoutPanelOptions: where and how the flyout opens and closes.</summary>
    public class FlyoutPanelOptions
    {
        public PopupToolWindowAnchor AnchorType { get; set; } = PopupToolWindowAnchor.Top;
        public PopupToolWindowAnimation AnimationType { get; set; }
        public bool CloseOnHidingOwner { get; set; } = true;
        public bool CloseOnOuterClick { get; set; }
        public Point Location { get; set; }
    }

    /// <summary>Stand-in for DevExpress.Utils.FlyoutPanelBeakPanelOptions: the beak's colour (the stand-in draws no beak).</summary>
    public class FlyoutPanelBeakPanelOptions
    {
        public Color BackColor { get; set; }
    }
}
