// Stand-in for DevExpress.XtraEditors.ToggleSwitch (DevExpress WinForms): an on/off switch over a button-style
// CheckBox showing Properties.OnText / OffText; IsOn and EditValue (bool) follow each other, Toggled is raised.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ToggleSwitch : BaseEdit
    {
        public ToggleSwitch() : this(null) { }

        protected internal ToggleSwitch(RepositoryItem item) : base(item)
        {
            Box.CheckedChanged += BoxCheckedChanged;
            SetEditValue(false, false);
            ShowText();
        }

        public event EventHandler Toggled;

        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;

        protected CheckBox Box => (CheckBox)InnerControl;

        public bool IsOn
        {
            get => Box.Checked;
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value is bool || value == null ? value : (object)Convert.ToBoolean(value);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemToggleSwitch();

        protected override Control CreateInnerControl() =>
            new CheckBox { Appearance = Appearance.Button, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, UseVisualStyleBackColor = true };

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!(InnerControl is CheckBox box)) return;
            box.AutoCheck = !Properties.ReadOnly;
            ShowText();
        }

        protected override void ShowValue(object value) => Box.Checked = value is bool b && b;

        private void ShowText()
        {
            if (InnerControl is CheckBox box)
                box.Text = Properties.ShowText ? (box.Checked ? Properties.OnText : Properties.OffText) : "";
        }

        private void BoxCheckedChanged(object sender, EventArgs e)
        {
            if (!IsUpdatingInner) SetEditValue(Box.Checked, true);
            ShowText();
            Toggled?.Invoke(this, e);
            Properties.RaiseToggled(this, e);
        }
    }
}
