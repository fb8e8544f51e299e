// Stand-in for DevExpress.XtraTab.XtraTabControl (DevExpress WinForms): a WinForms TabControl whose TabPages are
// XtraTabPages (hidden pages stay in TabPages), with DevExpress-style selection events, header placement, per-page
// header fonts and close buttons (drawn by the control; clicking one raises CloseButtonClick).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private const int CloseBoxSize = 14;
        private XtraTabPage lastSelected, pendingSelected;
        private TabHeaderLocation headerLocation = TabHeaderLocation.Top;
        private ClosePageButtonShowMode closeMode = ClosePageButtonShowMode.Default;
        private bool refreshing;
        private int initCount;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AppearancePage = new PageAppearance();
            AppearancePage.Changed += (s, e) => Invalidate();
            DrawMode = TabDrawMode.OwnerDrawFixed;
            base.Padding = new Point(CloseBoxSize, 3); // room for the close button the stand-in draws
        }

        public new XtraTabPageCollection TabPages { get; }
        public new AppearanceObject Appearance { get; }
        public PageAppearance AppearancePage { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public TabOrientation HeaderOrientation { get; set; }
        public string PaintStyleName { get; set; }
        public new Padding Padding { get; set; }

        public TabHeaderLocation HeaderLocation
        {
            get => headerLocation;
            set
            {
                headerLocation = value;
                Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom
                    : value == TabHeaderLocation.Left ? TabAlignment.Left
                    : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top;
            }
        }

        public ClosePageButtonShowMode ClosePageButtonShowMode
        {
            get => closeMode;
            set { closeMode = value; UpdateDrawMode(); }
        }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                // A designer may select a page before adding it: the choice waits for the page.
                pendingSelected = value;
                if (value == null || !TabPages.Contains(value) || !value.PageVisible) return;
                pendingSelected = null;
                SelectedTab = value;
            }
        }

        /// <summary>Index of the selected page in TabPages (hidden pages included).</summary>
        public int SelectedTabPageIndex
        {
            get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public new event TabPageCancelEventHandler Selecting;
        public event EventHandler CloseButtonClick;

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            RefreshVisiblePages();
        }

        /// <summary>Shows the visible pages of TabPages, in order, keeping the selection where possible.</summary>
        internal void RefreshVisiblePages()
        {
            if (refreshing) return;
            refreshing = true;
            try
            {
                TabPage selected = SelectedTab;
                XtraTabPage[] wanted = TabPages.Where(p => p.PageVisible).ToArray();
                TabPage[] shown = base.TabPages.Cast<TabPage>().ToArray();
                if (!wanted.SequenceEqual(shown))
                {
                    SuspendLayout();
                    foreach (TabPage p in shown) if (!wanted.Contains(p)) base.TabPages.Remove(p);
                    for (int i = 0; i < wanted.Length; i++)
                    {
                        int at = base.TabPages.IndexOf(wanted[i]);
                        if (at == i) continue;
                        if (at >= 0) base.TabPages.Remove(wanted[i]);
                        base.TabPages.Insert(i, wanted[i]);
                    }
                    ResumeLayout();
                    if (selected != null && base.TabPages.Contains(selected) && SelectedTab != selected) SelectedTab = selected;
                }
                if (pendingSelected != null && base.TabPages.Contains(pendingSelected))
                {
                    SelectedTab = pendingSelected;
                    pendingSelected = null;
                }
            }
            finally
            {
                refreshing = false;
            }
            RaiseChangedIfNeeded();
        }

        /// <summary>The stand-in draws the headers itself (fonts per page, close buttons).</summary>
        internal void UpdateDrawMode() => Invalidate();

        private bool ShowsCloseButton(XtraTabPage page)
        {
            if (page.ShowCloseButton == DefaultBoolean.False) return false;
            if (page.ShowCloseButton == DefaultBoolean.True) return true;
            switch (closeMode)
            {
                case ClosePageButtonShowMode.InAllTabPageHeaders:
                case ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader:
                    return true;
                case ClosePageButtonShowMode.InActiveTabPageHeader:
                case ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader:
                case ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover:
                    return page == SelectedTab;
                default:
                    return false;
            }
        }

        private Rectangle CloseBox(Rectangle tab) =>
            new Rectangle(tab.Right - CloseBoxSize - 3, tab.Top + (tab.Height - CloseBoxSize) / 2, CloseBoxSize, CloseBoxSize);

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= base.TabPages.Count) return;
            var page = base.TabPages[e.Index] as XtraTabPage;
            string text = base.TabPages[e.Index].Text;
            bool active = e.Index == SelectedIndex;
            AppearanceObject own = page?.Appearance.Header;
            AppearanceObject common = AppearancePage.Header;
            Font font = own != null && own.Options.UseFont && own.Font != null ? own.Font
                : common.Options.UseFont && common.Font != null ? common.Font : Font;
            Color fore = own != null && own.Options.UseForeColor ? own.ForeColor
                : common.Options.UseForeColor ? common.ForeColor : ForeColor;
            Color back = active ? SystemColors.Window : SystemColors.Control;
            using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, e.Bounds);
            Rectangle textRect = e.Bounds;
            if (page != null && ShowsCloseButton(page))
            {
                Rectangle box = CloseBox(e.Bounds);
                textRect.Width -= CloseBoxSize + 3;
                using (var pen = new Pen(fore, 1.5f))
                {
                    e.Graphics.DrawLine(pen, box.Left + 3, box.Top + 3, box.Right - 3, box.Bottom - 3);
                    e.Graphics.DrawLine(pen, box.Right - 3, box.Top + 3, box.Left + 3, box.Bottom - 3);
                }
            }
            TextRenderer.DrawText(e.Graphics, text, font, textRect, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // A page put in through Controls joins TabPages too.
            if (!refreshing && e.Control is XtraTabPage page && !TabPages.Contains(page)) TabPages.Add(page);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            for (int i = 0; i < base.TabPages.Count; i++)
            {
                if (!(base.TabPages[i] is XtraTabPage page) || !GetTabRect(i).Contains(e.Location)) continue;
                bool onBox = ShowsCloseButton(page) && CloseBox(GetTabRect(i)).Contains(e.Location);
                if ((onBox && e.Button == MouseButtons.Left) || (e.Button == MouseButtons.Middle && ShowsCloseButton(page)))
                    CloseButtonClick?.Invoke(this, new ClosePageButtonEventArgs(page));
                break;
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (refreshing || e.TabPage == null) return;
            var page = e.TabPage as XtraTabPage;
            var args = new TabPageCancelEventArgs(page, TabPages.IndexOf(page), e.Cancel);
            Selecting?.Invoke(this, args);
            var changing = new TabPageChangingEventArgs(SelectedTabPage, page) { Cancel = args.Cancel };
            if (!args.Cancel) SelectedPageChanging?.Invoke(this, changing);
            e.Cancel = args.Cancel || changing.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Invalidate();
            if (!refreshing) RaiseChangedIfNeeded();
        }

        private void RaiseChangedIfNeeded()
        {
            XtraTabPage now = SelectedTabPage;
            if (now == lastSelected) return;
            XtraTabPage prev = lastSelected;
            lastSelected = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>Stand-in for DevExpress.XtraTab.TabPageChangingEventArgs: a selection change that may be cancelled.</summary>
    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
}
