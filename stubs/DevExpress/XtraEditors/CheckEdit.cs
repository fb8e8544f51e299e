// Stand-in for DevExpress.XtraEditors.CheckEdit (DevExpress WinForms): a check box editor over a WinForms CheckBox.
// EditValue is the checked state (bool); Text is Properties.Caption; check editors with the same
// Properties.RadioGroupIndex (>= 0) under one parent act as radio buttons.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        public CheckEdit() : this(null) { }

        protected internal CheckEdit(RepositoryItem item) : base(item)
        {
            // Mono raises only CheckedChanged for some changes, .NET both: listen to both, act once per state.
            Box.CheckStateChanged += BoxCheckStateChanged;
            Box.CheckedChanged += BoxCheckStateChanged;
            UpdateInner(() => Box.Text = Properties.Caption);
            SetEditValue(false, false);
        }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        protected CheckBox Box => (CheckBox)InnerControl;

        public bool Checked
        {
            get => Box.Checked;
            set => Box.Checked = value;
        }

        public CheckState CheckState
        {
            get => Box.CheckState;
            set => Box.CheckState = value;
        }

        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value is bool || value == null ? value : (object)Convert.ToBoolean(value);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        protected override Control CreateInnerControl() => new CheckBox { AutoSize = false, UseVisualStyleBackColor = true };

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!(InnerControl is CheckBox box)) return;
            if (box.Text != Properties.Caption)
            {
                box.Text = Properties.Caption;
                OnTextChanged(EventArgs.Empty);
            }
            box.AutoCheck = !Properties.ReadOnly;
            if (Properties.AutoWidth) Width = box.GetPreferredSize(System.Drawing.Size.Empty).Width;
        }

        protected override void ShowValue(object value)
        {
            Box.CheckState = value is bool b ? (b ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
        }

        private CheckState shownState = CheckState.Unchecked;

        private void BoxCheckStateChanged(object sender, EventArgs e)
        {
            if (Box.CheckState == shownState) return;
            shownState = Box.CheckState;
            if (!IsUpdatingInner)
                SetEditValue(Box.CheckState == CheckState.Indeterminate ? null : (object)Box.Checked, true);
            if (Box.Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit other && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                        other.Checked = false;
            }
            CheckStateChanged?.Invoke(this, e);
            Properties.RaiseCheckStateChanged(this, e);
            CheckedChanged?.Invoke(this, e);
            Properties.RaiseCheckedChanged(this, e);
        }
    }
}
