// Stand-in for DevExpress.XtraLayout.LayoutControlGroup (DevExpress WinForms): a group of layout items (the root of a
// LayoutControl).
using System.Collections.ObjectModel;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        /// <summary>The LayoutControl that shows this group.</summary>
        public LayoutControl Owner { get; internal set; }
    }

    /// <summary>Stand-in for DevExpress.XtraLayout.LayoutGroupItemCollection: the items of a group.</summary>
    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup group;

        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }

        public void AddRange(BaseLayoutItem[] items)
        {
            if (items == null) return;
            foreach (BaseLayoutItem i in items) Add(i);
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            if (item == null || Contains(item)) return;
            item.Parent = group;
            base.InsertItem(index, item);
            group.Owner?.ArrangeItems();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            group.Owner?.ArrangeItems();
        }
    }
}
