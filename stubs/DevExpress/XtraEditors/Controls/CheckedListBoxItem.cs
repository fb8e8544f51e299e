// Stand-in for DevExpress.XtraEditors.Controls.CheckedListBoxItem and CheckedListBoxItemCollection (DevExpress
// WinForms): an item of a checked list (value, caption, check state, enabled) and the list of them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }

        public CheckedListBoxItem(object value) : this(value, value?.ToString()) { }

        public CheckedListBoxItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled, object tag)
            : this(value, description)
        {
            CheckState = checkState;
            Enabled = enabled;
            Tag = tag;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        private CheckState checkState;

        public CheckState CheckState
        {
            get => checkState;
            set
            {
                if (checkState == value) return;
                checkState = value;
                Owner?.NotifyChanged();
            }
        }

        internal CheckedListBoxItemCollection Owner { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }

        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        public event EventHandler Changed;

        public void Add(object value)
        {
            Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        }

        public void AddRange(object[] values)
        {
            foreach (object v in values)
            {
                var item = v as CheckedListBoxItem ?? new CheckedListBoxItem(v);
                item.Owner = this;
                Items.Add(item);
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The item with the given value.</summary>
        public CheckedListBoxItem this[object value]
        {
            get
            {
                foreach (CheckedListBoxItem i in this)
                    if (Equals(i.Value, value)) return i;
                return null;
            }
        }

        public CheckedListBoxItem[] ToArray()
        {
            var a = new CheckedListBoxItem[Count];
            CopyTo(a, 0);
            return a;
        }

        /// <summary>The values of the checked items.</summary>
        public List<object> GetCheckedValues()
        {
            var list = new List<object>();
            foreach (CheckedListBoxItem i in this)
                if (i.CheckState == CheckState.Checked) list.Add(i.Value);
            return list;
        }

        internal void NotifyChanged() => Changed?.Invoke(this, EventArgs.Empty);

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
            NotifyChanged();
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); NotifyChanged(); }
        protected override void ClearItems() { base.ClearItems(); NotifyChanged(); }
    }
}
