// Stand-in for DevExpress.XtraEditors.SpinEdit (DevExpress WinForms): a numeric editor with up/down buttons over a
// NumericUpDown. Value (decimal) and EditValue follow each other; Properties.MinValue/MaxValue bound it (both 0:
// unbounded).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() : this(null) { }

        protected internal SpinEdit(RepositoryItem item) : base(item)
        {
            Spin.ValueChanged += (s, e) =>
            {
                if (!IsUpdatingInner) SetEditValue(Spin.Value, true);
            };
            UpdateInner(() => ShowValue(0m));
            SetEditValue(0m, false);
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        protected NumericUpDown Spin => (NumericUpDown)InnerControl;

        public decimal Value
        {
            get => ToDecimal(EditValue);
            set => EditValue = value;
        }

        public override object EditValue
        {
            get { TakeTypedText(); return base.EditValue; }
            set => base.EditValue = value == null || value is DBNull ? value : (object)ToDecimal(value);
        }

        /// <summary>Text set is taken as typed.</summary>
        public override string Text
        {
            get => base.Text;
            set { UpdateInner(() => InnerControl.Text = value ?? ""); TakeTypedText(); }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        protected override Control CreateInnerControl() =>
            new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };

        protected override bool ShowsButton(EditorButton button) => false;

        protected override void OnTextTyped(string text)
        {
            // The NumericUpDown reports the typed number through ValueChanged.
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!(InnerControl is NumericUpDown spin)) return;
            bool bounded = Properties.MinValue != 0 || Properties.MaxValue != 0;
            spin.Minimum = bounded ? Properties.MinValue : decimal.MinValue;
            spin.Maximum = bounded ? Math.Max(Properties.MinValue, Properties.MaxValue) : decimal.MaxValue;
            spin.Increment = Properties.Increment;
            spin.ReadOnly = Properties.ReadOnly;
            spin.InterceptArrowKeys = !Properties.ReadOnly;
            spin.DecimalPlaces = DecimalPlaces();
        }

        protected override void ShowValue(object value)
        {
            decimal v = Math.Min(Spin.Maximum, Math.Max(Spin.Minimum, ToDecimal(value)));
            if (string.IsNullOrEmpty(Properties.Mask.EditMask))
                Spin.DecimalPlaces = Properties.IsFloatValue ? Math.Min(6, (decimal.GetBits(v)[3] >> 16) & 0xFF) : 0;
            Spin.Value = v;
            shownText = Spin.Text;
        }

        private string shownText;

        /// <summary>A number typed over the value shown becomes the value, kept within MinValue..MaxValue (as the spin
        /// editor corrects a typed number).</summary>
        private void TakeTypedText()
        {
            if (!(InnerControl is NumericUpDown spin) || IsUpdatingInner || spin.Text == shownText) return;
            if (!decimal.TryParse(spin.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out decimal v)) return;
            v = Math.Min(spin.Maximum, Math.Max(spin.Minimum, v));
            if (!Equals(base.EditValue, v)) SetEditValue(v, true);
        }

        private int DecimalPlaces()
        {
            string mask = (Properties.Mask.EditMask ?? "").Trim().ToLowerInvariant();
            if (mask.Length > 0 && (mask[0] == 'f' || mask[0] == 'n'))
                return mask.Length > 1 && int.TryParse(mask.Substring(1), out int n) ? Math.Min(n, 10) : 2;
            if (mask.StartsWith("d")) return 0;
            return Properties.IsFloatValue ? Spin.DecimalPlaces : 0;
        }

        private static decimal ToDecimal(object value)
        {
            if (value == null || value is DBNull) return 0m;
            try { return Convert.ToDecimal(value, System.Globalization.CultureInfo.CurrentCulture); }
            catch (FormatException) { return 0m; }
            catch (InvalidCastException) { return 0m; }
            catch (OverflowException) { return 0m; }
        }
    }
}
