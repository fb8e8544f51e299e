// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit (DevExpress WinForms): the settings of a
// multi-line text editor.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars
        {
            get => scrollBars;
            set { scrollBars = value; OnPropertiesChanged(); }
        }

        public override BaseEdit CreateEditor() => new MemoEdit(this);
    }
}
