// Stand-in for DevExpress.Utils.Menu.DXMenuItem (DevExpress WinForms): a command of a DXPopupMenu; shown as a
// ToolStripMenuItem, clicking it raises Click.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem : IDisposable
    {
        public DXMenuItem() : this("") { }

        public DXMenuItem(string caption) : this(caption, null) { }

        public DXMenuItem(string caption, EventHandler click) : this(caption, click, null) { }

        public DXMenuItem(string caption, EventHandler click, Image image)
        {
            Caption = caption ?? "";
            if (click != null) Click += click;
            ImageOptions = new DXMenuItemImageOptions { Image = image };
        }

        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public DXMenuItemImageOptions ImageOptions { get; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }

        /// <summary>Set when the item was disposed; a disposed item is left out of menus.</summary>
        public bool IsDisposed { get; private set; }

        public event EventHandler Click;

        /// <summary>Raises Click as choosing the item in the menu would.</summary>
        public void PerformClick()
        {
            if (Enabled && !IsDisposed) OnClick();
        }

        protected virtual void OnClick() => Click?.Invoke(this, EventArgs.Empty);

        /// <summary>Builds the ToolStripMenuItem that shows the item; root is the menu that raises ItemClick.</summary>
        internal virtual ToolStripMenuItem CreateToolStripItem(DXPopupMenu root)
        {
            var t = new ToolStripMenuItem(Caption, ImageOptions.Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            t.Click += (s, e) =>
            {
                if (!Enabled) return;
                OnClick();
                root?.RaiseItemClick(this);
            };
            return t;
        }

        public void Dispose()
        {
            IsDisposed = true;
            Click = null;
        }
    }

    /// <summary>Stand-in for DevExpress.Utils.Menu.DXMenuItemImageOptions: the image of a menu item.</summary>
    public class DXMenuItemImageOptions
    {
        public Image Image { get; set; }
    }
}
