// Stand-in for DevExpress.XtraBars.LinkPersistInfo (DevExpress WinForms): a designer record "show this item in this
// menu", used by PopupMenu and BarSubItem.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; set; }
        public bool BeginGroup { get; set; }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.LinksInfo: the LinkPersistInfo list of a menu.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] infos)
        {
            if (infos == null) return;
            foreach (LinkPersistInfo i in infos) Add(i);
        }
    }
}
