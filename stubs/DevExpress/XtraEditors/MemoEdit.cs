// Stand-in for DevExpress.XtraEditors.MemoEdit (DevExpress WinForms): a multi-line text editor over a TextBox.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(null) { }

        protected internal MemoEdit(RepositoryItem item) : base(item) { }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        protected override Control CreateInnerControl() =>
            new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = true, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (InnerControl is TextBox tb)
            {
                tb.ScrollBars = Properties.ScrollBars;
                tb.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder
                    ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }
}
