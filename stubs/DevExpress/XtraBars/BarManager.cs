// Stand-in for DevExpress.XtraBars.BarManager (DevExpress WinForms): owns the bar items of a form (its Items) and
// raises ItemClick for any of them; PopupMenus use it as their manager.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
            Items = new BarManagerItems(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Control Form { get; set; }
        public BarManagerItems Items { get; }
        public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();
        public int MaxItemId { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.BarManagerItems: the items of a manager.</summary>
    public class BarManagerItems : Collection<BarItem>
    {
        private readonly BarManager manager;

        internal BarManagerItems(BarManager manager) { this.manager = manager; }

        public void AddRange(BarItem[] items)
        {
            if (items == null) return;
            foreach (BarItem i in items) Add(i);
        }

        protected override void InsertItem(int index, BarItem item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            if (Contains(item)) return;
            item.Manager = manager;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            if (this[index].Manager == manager) this[index].Manager = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (BarItem i in this) if (i.Manager == manager) i.Manager = null;
            base.ClearItems();
        }
    }
}
