// Stand-in for DevExpress.XtraBars.Ribbon.RibbonBarItems (DevExpress WinForms): all items of a ribbon.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonBarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            if (items == null) return;
            foreach (BarItem i in items) if (i != null && !Contains(i)) Add(i);
        }

        /// <summary>The items ordered by Id (then by their order in the collection).</summary>
        public List<BarItem> GetSortedList() => this.Select((item, index) => new { item, index })
            .OrderBy(x => x.item.Id).ThenBy(x => x.index).Select(x => x.item).ToList();
    }
}
