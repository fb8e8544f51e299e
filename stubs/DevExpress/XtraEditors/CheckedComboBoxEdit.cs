// Stand-in for DevExpress.XtraEditors.CheckedComboBoxEdit (DevExpress WinForms): a combo box whose drop-down is a
// list of check boxes (Properties.Items); the editor shows the checked items, separated by commas.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckedComboBoxEdit : ButtonEdit
    {
        public CheckedComboBoxEdit() : this(null) { }

        protected internal CheckedComboBoxEdit(RepositoryItem item) : base(item)
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            Properties.Items.Changed += (s, e) => ShowChecked();
            if (Properties.Buttons.Count == 0) Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        public void CheckAll()
        {
            foreach (CheckedListBoxItem i in Properties.Items) i.CheckState = CheckState.Checked;
        }

        /// <summary>Opens the drop-down list of check boxes under the editor.</summary>
        public void ShowPopup()
        {
            var list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None, Width = Width };
            foreach (CheckedListBoxItem i in Properties.Items)
                list.Items.Add(i, i.CheckState);
            list.Height = System.Math.Min(8, System.Math.Max(1, list.Items.Count)) * list.ItemHeight + 4;
            list.ItemCheck += (s, e) => ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
            var host = new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = list.Size };
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(host);
            drop.Closed += (s, e) => drop.Dispose();
            drop.Show(this, 0, Height);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            if (e.Button.Kind == ButtonPredefines.Combo) ShowPopup();
        }

        private void ShowChecked()
        {
            var texts = new List<string>();
            foreach (CheckedListBoxItem i in Properties.Items)
                if (i.CheckState == CheckState.Checked) texts.Add(i.ToString());
            SetEditValue(string.Join(Properties.SeparatorChar + " ", texts), false);
        }
    }
}
