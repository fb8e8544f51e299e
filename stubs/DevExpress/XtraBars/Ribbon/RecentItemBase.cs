// Stand-in for DevExpress.XtraBars.Ribbon.RecentItemBase (DevExpress WinForms): an entry of a RecentStackPanel
// (pin item, tab item, control container); each draws itself as a WinForms control in the panel.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public abstract class RecentItemBase : Component
    {
        private string caption = "";

        protected RecentItemBase()
        {
            ImageOptions = new RecentItemImageOptions(Update);
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public RecentItemImageOptions ImageOptions { get; }
        public string Caption { get => caption; set { caption = value ?? ""; Update(); } }

        /// <summary>The panel that shows the item.</summary>
        public RecentStackPanel OwnerPanel { get; internal set; }

        internal Control View { get; set; }

        internal abstract Control CreateView();

        internal virtual void Update()
        {
            if (View is ButtonBase b)
            {
                b.Text = caption;
                b.Image = ImageOptions.ItemNormal.Image ?? ImageOptions.Image;
            }
        }

        internal static Button MakeButton()
        {
            var b = new Button
            {
                FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText, Height = 48, Width = 320, AutoEllipsis = true,
            };
            b.FlatAppearance.BorderSize = 0;
            return b;
        }
    }

    /// <summary>Stand-in for the image options of recent items and panels (Image, ItemNormal.Image).</summary>
    public class RecentItemImageOptions
    {
        private readonly System.Action changed;
        private Image image;

        internal RecentItemImageOptions(System.Action changed)
        {
            this.changed = changed;
            ItemNormal = new BackstageItemImage(changed);
        }

        public Image Image { get => image; set { image = value; changed?.Invoke(); } }
        public BackstageItemImage ItemNormal { get; }
    }
}
