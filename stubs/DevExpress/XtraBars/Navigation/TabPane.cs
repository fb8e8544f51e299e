// Stand-in for DevExpress.XtraBars.Navigation.TabPane (DevExpress WinForms): a tab control of navigation pages (a
// WinForms TabControl); Pages holds every page, the visible ones show as tabs in order.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public class TabPane : TabControl, ISupportInitialize
    {
        private bool refreshing;

        public TabPane()
        {
            Pages = new NavigationPageCollection(this);
        }

        public NavigationPageCollection Pages { get; }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public Size RegularSize { get; set; }

        public NavigationPageBase SelectedPage
        {
            get => SelectedTab as NavigationPageBase;
            set { if (value != null && value.PageVisible && TabPages.Contains(value)) SelectedTab = value; }
        }

        public event EventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!refreshing) SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!refreshing && e.Control is NavigationPageBase p && !Pages.Contains(p)) Pages.Add(p);
        }

        public void BeginInit() { }
        public void EndInit() => RefreshVisiblePages();

        internal void RefreshVisiblePages()
        {
            if (refreshing) return;
            refreshing = true;
            try
            {
                TabPage selected = SelectedTab;
                NavigationPageBase[] wanted = Pages.Where(p => p.PageVisible).ToArray();
                if (wanted.SequenceEqual(TabPages.Cast<TabPage>())) return;
                SuspendLayout();
                TabPages.Clear();
                foreach (NavigationPageBase p in wanted) TabPages.Add(p);
                ResumeLayout();
                if (selected != null && TabPages.Contains(selected)) SelectedTab = selected;
            }
            finally
            {
                refreshing = false;
            }
        }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Navigation.NavigationPageCollection: the pages of a TabPane.</summary>
    public class NavigationPageCollection : Collection<NavigationPageBase>
    {
        private readonly TabPane owner;

        internal NavigationPageCollection(TabPane owner) { this.owner = owner; }

        public void AddRange(NavigationPageBase[] pages)
        {
            if (pages == null) return;
            foreach (NavigationPageBase p in pages) Add(p);
        }

        protected override void InsertItem(int index, NavigationPageBase item)
        {
            if (item == null || Contains(item)) return;
            item.Pane = owner;
            base.InsertItem(index, item);
            owner.RefreshVisiblePages();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Pane = null;
            base.RemoveItem(index);
            owner.RefreshVisiblePages();
        }
    }
}
