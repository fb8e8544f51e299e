// Stand-in for DevExpress.XtraBars.BarItemLinkCollection (DevExpress WinForms): the links of a container; a change
// tells the container to redraw its strip.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class BarItemLinkCollection : IEnumerable<BarItemLink>, IEnumerable
    {
        private readonly List<BarItemLink> list = new List<BarItemLink>();

        internal BarItemLinkCollection(Action changed) { Changed = changed; }

        internal Action Changed { get; }
        internal RibbonControl Ribbon { get; set; }

        public int Count => list.Count;
        public BarItemLink this[int index] => list[index];

        public BarItemLink Add(BarItem item) => Add(item, false);

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            var link = new BarItemLink(item, this) { BeginGroup = beginGroup };
            list.Add(link);
            Changed?.Invoke();
            return link;
        }

        public void Remove(BarItemLink link)
        {
            if (link == null || !list.Remove(link)) return;
            link.Detach();
            Changed?.Invoke();
        }

        public void Clear()
        {
            foreach (BarItemLink l in list.ToArray()) l.Detach();
            list.Clear();
            Changed?.Invoke();
        }

        public IEnumerator<BarItemLink> GetEnumerator() => new List<BarItemLink>(list).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
