// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCollection (DevExpress WinForms): the repository
// editors a container control (grid, tree list, ribbon) owns, for use as column/cell editors.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
                if (item != null && !Contains(item)) Add(item);
        }

        public RepositoryItem this[string name]
        {
            get
            {
                foreach (RepositoryItem item in this)
                    if (item.Name == name) return item;
                return null;
            }
        }
    }
}
