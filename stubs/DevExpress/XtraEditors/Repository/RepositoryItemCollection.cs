// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCollection (DevExpress WinForms): the repository
// items a grid or tree keeps for its in-place editors.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items) Add(item);
        }
    }
}
