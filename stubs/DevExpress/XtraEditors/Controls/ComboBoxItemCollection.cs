// Stand-in for DevExpress.XtraEditors.Controls.ComboBoxItemCollection (DevExpress WinForms): the items of a
// combo box; the owning editor listens to Changed and refills its drop-down list.
using System;
using System.Collections;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : Collection<object>
    {
        private int updateCount;
        private bool changedWhileLocked;

        /// <summary>Raised after the items changed (once per BeginUpdate/EndUpdate block).</summary>
        public event EventHandler Changed;

        public void AddRange(IEnumerable items)
        {
            BeginUpdate();
            try
            {
                foreach (object item in items) Add(item);
            }
            finally { EndUpdate(); }
        }

        public void BeginUpdate() => updateCount++;

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && changedWhileLocked)
            {
                changedWhileLocked = false;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        private void OnChanged()
        {
            if (updateCount > 0) changedWhileLocked = true;
            else Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
