// Stand-in for DevExpress.XtraEditors.DateEdit (DevExpress WinForms): a date/time editor over a DateTimePicker;
// EditValue is a DateTime, or null while empty.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : ButtonEdit
    {
        public DateEdit() : this(null) { }

        protected internal DateEdit(RepositoryItem item) : base(item)
        {
            Picker.ValueChanged += (s, e) =>
            {
                if (!IsUpdatingInner) SetEditValue(Picker.Value, true);
            };
        }

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected DateTimePicker Picker => (DateTimePicker)InnerControl;

        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        protected override Control CreateInnerControl() => new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss" };

        protected override bool ShowsButton(EditorButton button) => button.Kind != ButtonPredefines.Combo && base.ShowsButton(button);

        protected override void OnTextTyped(string text)
        {
            // The picker reports the chosen date through ValueChanged.
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!(InnerControl is DateTimePicker picker)) return;
            string format = Properties.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(Properties.Mask.EditMask)) format = Properties.Mask.EditMask;
            if (!string.IsNullOrEmpty(format)) picker.CustomFormat = format;
            picker.Enabled = !Properties.ReadOnly;
        }

        protected override void ShowValue(object value)
        {
            if (value is DateTime d && d >= Picker.MinDate && d <= Picker.MaxDate)
            {
                Picker.Value = d;
                Picker.CustomFormat = string.IsNullOrEmpty(Properties.Mask.EditMask) ? "yyyy-MM-dd HH:mm:ss" : Properties.Mask.EditMask;
            }
            else
            {
                Picker.CustomFormat = " ";
            }
        }
    }
}
