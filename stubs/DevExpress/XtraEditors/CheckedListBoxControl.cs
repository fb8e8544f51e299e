// Stand-in for DevExpress.XtraEditors.CheckedListBoxControl (DevExpress WinForms): a list of check boxes over a
// WinForms CheckedListBox. Items holds CheckedListBoxItems (value, caption, state, enabled); checking an item
// updates it and raises ItemCheck (after the change); disabled items cannot be checked.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private bool filling;

        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Items.Changed += (s, e) => Refill();
        }

        public new event Controls.ItemCheckEventHandler ItemCheck;

        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public void BeginInit() { }

        public void EndInit() { }

        private void Refill()
        {
            if (filling) return;
            filling = true;
            try
            {
                int selected = SelectedIndex;
                BeginUpdate();
                base.Items.Clear();
                foreach (CheckedListBoxItem item in Items) base.Items.Add(item, item.CheckState);
                EndUpdate();
                if (selected < base.Items.Count) SelectedIndex = selected;
            }
            finally { filling = false; }
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (filling || ice.Index < 0 || ice.Index >= Items.Count) return;
            CheckedListBoxItem item = Items[ice.Index];
            if (!item.Enabled)
            {
                ice.NewValue = ice.CurrentValue;
                return;
            }
            filling = true;
            try { item.CheckState = ice.NewValue; }
            finally { filling = false; }
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }
    }
}
