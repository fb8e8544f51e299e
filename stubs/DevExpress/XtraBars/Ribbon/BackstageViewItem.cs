// Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewItem (DevExpress WinForms): an entry of the backstage view's
// left column, drawn as a button (tabs and buttons) or a line (separators).
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public abstract class BackstageViewItem : Component
    {
        private bool enabled = true, visible = true;
        private string caption = "";

        protected BackstageViewItem()
        {
            ImageOptions = new BackstageViewItemImageOptions(this);
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public ItemLocation GlyphLocation { get; set; }
        public BackstageViewItemImageOptions ImageOptions { get; }
        public string Caption { get => caption; set { caption = value ?? ""; Update(); } }
        public bool Enabled { get => enabled; set { enabled = value; Update(); } }
        public bool Visible { get => visible; set { visible = value; Update(); } }

        /// <summary>The backstage view that holds the item.</summary>
        public BackstageViewControl Control { get; internal set; }

        internal Control Button { get; set; }

        internal abstract Control CreateButton();

        internal virtual void Update()
        {
            if (Button == null) return;
            Button.Enabled = enabled;
            Button.Visible = visible;
            if (!(this is BackstageViewItemSeparator)) Button.Text = caption;
            if (Button is ButtonBase b) b.Image = ImageOptions.ItemNormal.Image;
        }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewItemImageOptions.</summary>
    public class BackstageViewItemImageOptions
    {
        internal BackstageViewItemImageOptions(BackstageViewItem owner)
        {
            ItemNormal = new BackstageItemImage(owner.Update);
        }

        public BackstageItemImage ItemNormal { get; }
    }

    /// <summary>An image slot whose change redraws the owner.</summary>
    public class BackstageItemImage
    {
        private readonly System.Action changed;
        private System.Drawing.Image image;

        internal BackstageItemImage(System.Action changed) { this.changed = changed; }

        public System.Drawing.Image Image { get => image; set { image = value; changed?.Invoke(); } }
    }
}
