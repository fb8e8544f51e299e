// Stand-in for DevExpress.XtraEditors.ComboBoxEdit (DevExpress WinForms): a combo box editor over a WinForms
// ComboBox. The items are Properties.Items; EditValue is the chosen item (or the typed text); selecting raises
// SelectedIndexChanged, SelectedValueChanged and EditValueChanged.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ButtonEdit
    {
        private bool codeSelect, refilling;

        public ComboBoxEdit() : this(null) { }

        protected internal ComboBoxEdit(RepositoryItem item) : base(item)
        {
            Properties.Items.Changed += (s, e) => RefillItems();
            Combo.SelectedIndexChanged += ComboSelectedIndexChanged;
            Combo.DropDown += (s, e) => BeforePopup?.Invoke(this, EventArgs.Empty);
            RefillItems();
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event EventHandler BeforePopup;

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        protected ComboBox Combo => (ComboBox)InnerControl;

        public int SelectedIndex
        {
            get => Combo.SelectedIndex;
            set
            {
                codeSelect = true;
                try { Combo.SelectedIndex = value < Combo.Items.Count ? value : -1; }
                finally { codeSelect = false; }
            }
        }

        /// <summary>The chosen item; a value not in the list is the editor's value all the same (as DevExpress keeps it).</summary>
        public object SelectedItem
        {
            get => Combo.SelectedIndex >= 0 ? Combo.SelectedItem : EditValue;
            set
            {
                int index = Properties.Items.IndexOf(value);
                if (index >= 0 || value == null) SelectedIndex = index;
                else EditValue = value;
            }
        }

        /// <summary>The value's text, also of a value not in the list (which a list-only box shows empty).</summary>
        public override string Text
        {
            get => Combo.SelectedIndex < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDownList ? EditValue?.ToString() ?? "" : base.Text;
            set => base.Text = value;
        }

        public bool IsPopupOpen => Combo.DroppedDown;

        public bool ShowToolTips { get; set; } = true;

        public void ShowPopup()
        {
            if (!Properties.ReadOnly) Combo.DroppedDown = true;
        }

        public void ClosePopup() => Combo.DroppedDown = false;

        public override void SelectAll() => Combo.SelectAll();

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        protected override Control CreateInnerControl() => new ComboBox { FlatStyle = FlatStyle.Flat, IntegralHeight = false };

        protected override bool ShowsButton(EditorButton button) =>
            button.Kind != ButtonPredefines.Combo && base.ShowsButton(button);

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!(InnerControl is ComboBox combo)) return;
            combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard
                ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            if (Properties.DropDownItemHeight > 0) combo.ItemHeight = Properties.DropDownItemHeight;
            combo.Enabled = !Properties.ReadOnly;
        }

        protected override void ShowValue(object value)
        {
            int index = IndexOfValue(value);
            Combo.SelectedIndex = index;
            if (index < 0 && Combo.DropDownStyle != ComboBoxStyle.DropDownList)
                Combo.Text = value?.ToString() ?? "";
        }

        private int IndexOfValue(object value)
        {
            if (value == null) return -1;
            int i = Properties.Items.IndexOf(value);
            if (i >= 0) return i;
            string text = value.ToString();
            for (i = 0; i < Properties.Items.Count; i++)
            {
                object item = Properties.Items[i];
                if (item is ComboBoxItem cbi && Equals(cbi.Value, value)) return i;
                if (string.Equals(item?.ToString(), text, StringComparison.Ordinal)) return i;
            }
            return -1;
        }

        private void RefillItems()
        {
            refilling = true;
            UpdateInner(() =>
            {
                Combo.BeginUpdate();
                try
                {
                    Combo.Items.Clear();
                    foreach (object item in Properties.Items) Combo.Items.Add(item ?? "");
                }
                finally { Combo.EndUpdate(); }
                ShowValue(EditValue);
            });
            refilling = false;
        }

        private void ComboSelectedIndexChanged(object sender, EventArgs e)
        {
            // Refilling the list keeps the value and raises nothing.
            if (refilling) return;
            if (!IsUpdatingInner && Combo.SelectedIndex >= 0)
                SetEditValue(Combo.SelectedItem, !codeSelect);
            else if (!IsUpdatingInner && codeSelect)
                SetEditValue(null, false);
            OnSelectedIndexChanged(e);
        }

        protected override void OnTextTyped(string text)
        {
            // Choosing an item changes the text too; only text typed beside the items becomes the value.
            if (Combo.SelectedIndex >= 0 && text == Combo.SelectedItem?.ToString()) return;
            base.OnTextTyped(text);
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
            Properties.RaiseSelectedIndexChanged(this, e);
            SelectedValueChanged?.Invoke(this, e);
        }
    }
}
