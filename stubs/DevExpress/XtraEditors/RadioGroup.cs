// Stand-in for DevExpress.XtraEditors.RadioGroup (DevExpress WinForms): a row of radio buttons, one per
// Properties.Items entry; SelectedIndex and EditValue (the chosen item's Value) follow each other.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : BaseEdit
    {
        private int selectedIndex = -1;

        public RadioGroup() : this(null) { }

        protected internal RadioGroup(RepositoryItem item) : base(item)
        {
            Properties.Items.Changed += (s, e) => RebuildButtons();
            RebuildButtons();
        }

        public event EventHandler SelectedIndexChanged;

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        protected TableLayoutPanel Table => (TableLayoutPanel)InnerControl;

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                int i = value >= 0 && value < Properties.Items.Count ? value : -1;
                EditValue = i >= 0 ? Properties.Items[i].Value : null;
                SetSelectedIndex(i);
            }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();

        protected override Control CreateInnerControl() => new TableLayoutPanel { RowCount = 1 };

        protected override void ShowValue(object value)
        {
            int index = -1;
            for (int i = 0; i < Properties.Items.Count; i++)
                if (Equals(Properties.Items[i].Value, value)) { index = i; break; }
            SetSelectedIndex(index);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (InnerControl is TableLayoutPanel table)
                foreach (Control c in table.Controls) c.Enabled = !Properties.ReadOnly && ((RadioGroupItem)c.Tag).Enabled;
        }

        private void SetSelectedIndex(int index)
        {
            UpdateInner(() =>
            {
                for (int i = 0; i < Table.Controls.Count; i++)
                    ((RadioButton)Table.Controls[i]).Checked = i == index;
            });
            if (index == selectedIndex) return;
            selectedIndex = index;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RebuildButtons()
        {
            UpdateInner(() =>
            {
                Table.SuspendLayout();
                Table.Controls.Clear();
                Table.ColumnStyles.Clear();
                int n = Properties.Items.Count;
                Table.ColumnCount = Math.Max(1, n);
                for (int i = 0; i < n; i++)
                {
                    RadioGroupItem item = Properties.Items[i];
                    Table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / n));
                    var rb = new RadioButton { Text = item.Description, Tag = item, AutoSize = true, Enabled = item.Enabled && !Properties.ReadOnly, Anchor = AnchorStyles.Left };
                    int index = i;
                    rb.CheckedChanged += (s, e) =>
                    {
                        if (!IsUpdatingInner && rb.Checked)
                        {
                            SetEditValue(Properties.Items[index].Value, true);
                            SetSelectedIndex(index);
                        }
                    };
                    Table.Controls.Add(rb, i, 0);
                }
                Table.ResumeLayout();
            });
            ShowValue(EditValue);
        }
    }
}
