// Stand-in for DevExpress.XtraBars.Ribbon.RibbonControl (DevExpress WinForms): the ribbon at the top of the main form.
// Drawn as a caption strip (application button opening the backstage view, quick toolbar links, caption bar links on
// the right) above a TabControl with one TabPage per visible RibbonPage.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : UserControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private readonly ToolStrip captionStrip;
        private readonly TabControl tabs;
        private readonly ToolStripButton applicationButton;
        private RibbonPage selectedPage;
        private RibbonStatusBar statusBar;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            QuickToolbarItemLinks = new BarItemLinkCollection(RebuildCaptionStrip) { Ribbon = this };
            CaptionBarItemLinks = new BarItemLinkCollection(RebuildCaptionStrip) { Ribbon = this };
            ExpandCollapseItem = new BarButtonItem { Name = "expandCollapseItem", Caption = "^" };
            ExpandCollapseItem.ItemClick += (s, e) => Minimized = !Minimized;
            SearchEditItem = new BarButtonItem { Name = "searchEditItem", Visibility = BarItemVisibility.Never };

            tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.SelectedIndexChanged += (s, e) =>
            {
                RibbonPage p = Pages.FirstOrDefault(x => x.TabPage == tabs.SelectedTab);
                if (p != null && p != selectedPage) { selectedPage = p; SelectedPageChanged?.Invoke(this, EventArgs.Empty); }
            };
            captionStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            applicationButton = new ToolStripButton { Visible = false, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
            applicationButton.Click += (s, e) => ShowApplicationButtonContent();
            Controls.Add(tabs);
            Controls.Add(captionStrip);
            Dock = DockStyle.Top;
            Height = 150;
            RebuildCaptionStrip();
        }

        public RibbonPageCollection Pages { get; }
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RibbonRepositoryItemCollection RepositoryItems { get; } = new RibbonRepositoryItemCollection();
        public BarItemLinkCollection QuickToolbarItemLinks { get; }
        public BarItemLinkCollection CaptionBarItemLinks { get; }
        public BarItem ExpandCollapseItem { get; }
        public BarItem SearchEditItem { get; }
        public int MaxItemId { get; set; }
        public bool AllowKeyTips { get; set; } = true;
        public RibbonControlStyle RibbonStyle { get; set; }

        public event ItemClickEventHandler ItemClick;
        public event EventHandler SelectedPageChanged;

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        /// <summary>The control the application button shows (the backstage view).</summary>
        public Control ApplicationButtonDropDownControl { get; set; }

        public string ApplicationButtonText
        {
            get => applicationButton.Text;
            set { applicationButton.Text = value; applicationButton.Visible = !string.IsNullOrEmpty(value); }
        }

        public RibbonStatusBar StatusBar
        {
            get => statusBar;
            set { statusBar = value; if (value != null && value.Ribbon != this) value.Ribbon = this; }
        }

        public RibbonPage SelectedPage
        {
            get => selectedPage;
            set
            {
                if (value == null || !Pages.Contains(value)) return;
                selectedPage = value;
                if (value.Visible && tabs.TabPages.Contains(value.TabPage)) tabs.SelectedTab = value.TabPage;
            }
        }

        /// <summary>Pages hidden: only the caption strip and the tab headers remain.</summary>
        public bool Minimized
        {
            get => minimized;
            set { minimized = value; Height = value ? captionStrip.Height + tabs.ItemSize.Height + 6 : 150; }
        }
        private bool minimized;

        /// <summary>Height of the caption strip (application button, quick toolbar).</summary>
        internal int CaptionHeight => captionStrip.Height;

        /// <summary>Finds a group on any page by its name.</summary>
        public RibbonPageGroup GetGroupByName(string name)
        {
            foreach (RibbonPage p in Pages)
            {
                RibbonPageGroup g = p.GetGroupByName(name);
                if (g != null) return g;
            }
            return null;
        }

        /// <summary>Shows the backstage view (or other drop-down control) over the form.</summary>
        public void ShowApplicationButtonContent()
        {
            if (ApplicationButtonDropDownControl is BackstageViewControl bv) bv.ShowOver(FindForm());
            else if (ApplicationButtonDropDownControl != null) { ApplicationButtonDropDownControl.Visible = true; ApplicationButtonDropDownControl.BringToFront(); }
        }

        /// <summary>Hides the backstage view (or other drop-down control) shown over the form.</summary>
        public void HideApplicationButtonContentControl()
        {
            if (ApplicationButtonDropDownControl is BackstageViewControl bv) bv.HideBackstage();
            else if (ApplicationButtonDropDownControl != null) ApplicationButtonDropDownControl.Visible = false;
        }

        /// <summary>Puts the TabPages of the visible pages into the tab control, in page order.</summary>
        internal void RefreshPages()
        {
            RibbonPage keep = selectedPage;
            tabs.SuspendLayout();
            tabs.TabPages.Clear();
            foreach (RibbonPage p in Pages.Where(x => x.Visible)) tabs.TabPages.Add(p.TabPage);
            tabs.ResumeLayout();
            if (keep != null && keep.Visible && Pages.Contains(keep)) tabs.SelectedTab = keep.TabPage;
            else selectedPage = Pages.FirstOrDefault(x => x.TabPage == tabs.SelectedTab);
        }

        private void RebuildCaptionStrip()
        {
            if (captionStrip == null) return;
            captionStrip.SuspendLayout();
            captionStrip.Items.Clear();
            captionStrip.Items.Add(applicationButton);
            foreach (BarItemLink l in QuickToolbarItemLinks) captionStrip.Items.Add(l.GetToolStripItem(false, false, false));
            foreach (BarItemLink l in CaptionBarItemLinks)
            {
                ToolStripItem t = l.GetToolStripItem(false, false, false);
                t.Alignment = ToolStripItemAlignment.Right;
                captionStrip.Items.Add(t);
            }
            captionStrip.ResumeLayout();
        }
    }
}
