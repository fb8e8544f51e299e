// Stand-in for the RepositoryItems collection of DevExpress.XtraBars.Ribbon.RibbonControl (DevExpress WinForms): the
// editor settings that the ribbon's edit items use.
using System.Collections.ObjectModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonRepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            if (items == null) return;
            foreach (RepositoryItem i in items) if (i != null && !Contains(i)) Add(i);
        }
    }
}
