// Stand-in for DevExpress.XtraBars.BarItem (DevExpress WinForms): a command shown through links in ribbon pages,
// the quick toolbar, the status bar and popup menus. Each link is drawn by a WinForms ToolStripItem that this
// item creates and keeps in step with its caption, image, enabled state and visibility; clicking it raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private SuperToolTip superTip;
        internal readonly List<BarItemLink> links = new List<BarItemLink>();

        public BarItem()
        {
            ImageOptions = new BarItemImageOptions(this);
            ItemAppearance = new BarItemAppearances(this);
        }

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get => ribbonStyle; set { ribbonStyle = value; UpdateLinks(); } }
        private Ribbon.RibbonItemStyles ribbonStyle = Ribbon.RibbonItemStyles.All;

        /// <summary>On a ribbon page a large button: when its style allows Large, and with every style allowed
        /// only when it has a large image.</summary>
        internal bool IsLargeInRibbon => (ribbonStyle & Ribbon.RibbonItemStyles.Large) != 0
            && (ribbonStyle != Ribbon.RibbonItemStyles.All || ImageOptions.LargeImage != null);
        public BarItemImageOptions ImageOptions { get; }
        public BarItemAppearances ItemAppearance { get; }

        public string Caption { get => caption; set { caption = value ?? ""; UpdateLinks(); } }
        public bool Enabled { get => enabled; set { enabled = value; UpdateLinks(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; UpdateLinks(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; UpdateLinks(); } }

        /// <summary>The links that show this item.</summary>
        public IList<BarItemLink> Links => links.AsReadOnly();

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;

        /// <summary>Raises ItemClick (and the manager's ItemClick) as a click on the item would.</summary>
        public void PerformClick() => OnClick(null);

        internal virtual void OnClick(BarItemLink link)
        {
            if (!enabled) return;
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
            (link?.OwnerRibbon)?.RaiseItemClick(e);
        }

        internal void OnPress(BarItemLink link)
        {
            if (enabled) ItemPress?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        internal bool IsVisibleAtRuntime => visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;

        /// <summary>Makes the ToolStripItem that draws a link of this item.</summary>
        /// <param name="inMenu">true inside a drop-down menu, false on a tool or status strip.</param>
        internal virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu, bool large)
        {
            ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            t.Click += (s, e) => OnClick(link);
            t.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) OnPress(link); };
            return t;
        }

        /// <summary>Copies the item's state onto the ToolStripItem of a link.</summary>
        internal virtual void UpdateToolStripItem(BarItemLink link, ToolStripItem t)
        {
            t.Name = Name;
            t.Text = caption;
            t.Enabled = enabled;
            t.Visible = IsVisibleAtRuntime && link.Visible;
            t.ToolTipText = superTip != null ? superTip.ToString() : caption;
            Image img = link.Large ? (ImageOptions.LargeImage ?? ImageOptions.Image) : (ImageOptions.Image ?? ImageOptions.LargeImage);
            t.Image = img;
            if (t is ToolStripButton || t is ToolStripDropDownButton || t is ToolStripLabel)
            {
                t.DisplayStyle = img == null ? ToolStripItemDisplayStyle.Text
                    : (link.Large || (RibbonStyle & Ribbon.RibbonItemStyles.SmallWithText) != 0 || link.InStatusBar) ? ToolStripItemDisplayStyle.ImageAndText
                    : ToolStripItemDisplayStyle.Image;
                t.TextImageRelation = link.Large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                t.ImageScaling = link.Large ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            }
            t.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            AppearanceObject normal = ItemAppearance.Normal;
            // A colour whose Use flag is off gives the default back (Empty: the strip's).
            t.BackColor = normal.Options.UseBackColor ? normal.BackColor : Color.Empty;
            t.ForeColor = normal.Options.UseForeColor ? normal.ForeColor : Color.Empty;
            if (normal.Options.UseFont && normal.Font != null) t.Font = normal.Font;
        }

        internal void UpdateLinks()
        {
            foreach (BarItemLink l in links.ToArray()) l.Update();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (BarItemLink l in links.ToArray()) l.Remove();
                Manager?.Items.Remove(this);
            }
            base.Dispose(disposing);
        }
    }

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    /// <summary>Stand-in for DevExpress.XtraBars.BarItemImageOptions: the images of an item.</summary>
    public class BarItemImageOptions
    {
        private readonly BarItem owner;
        private Image image, largeImage;

        internal BarItemImageOptions(BarItem owner) { this.owner = owner; ImageUri = new DxImageUri(); }

        public Image Image { get => image; set { image = value; owner?.UpdateLinks(); } }
        public Image LargeImage { get => largeImage; set { largeImage = value; owner?.UpdateLinks(); } }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public DxImageUri ImageUri { get; }
    }

    /// <summary>Stand-in for DevExpress.Utils.DxImageUri: a name of a built-in vendor image (kept, not loaded).</summary>
    public class DxImageUri
    {
        public string Uri { get; set; }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.BarItemAppearances: the look of an item per state.</summary>
    public class BarItemAppearances
    {
        internal BarItemAppearances(BarItem owner)
        {
            Normal = new AppearanceObject();
            Normal.Changed += (s, e) => owner.UpdateLinks();
            Hovered = new AppearanceObject();
            Pressed = new AppearanceObject();
            Disabled = new AppearanceObject();
        }

        public AppearanceObject Normal { get; }
        public AppearanceObject Hovered { get; }
        public AppearanceObject Pressed { get; }
        public AppearanceObject Disabled { get; }
    }
}
