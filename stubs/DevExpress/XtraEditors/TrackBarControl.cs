// Stand-in for DevExpress.XtraEditors.TrackBarControl (DevExpress WinForms): a slider over a WinForms TrackBar;
// Value and EditValue (int) follow each other; moving the slider raises EditValueChanged.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TrackBarControl : BaseEdit
    {
        public TrackBarControl() : this(null) { }

        protected internal TrackBarControl(RepositoryItem item) : base(item)
        {
            Bar.ValueChanged += (s, e) =>
            {
                if (!IsUpdatingInner) SetEditValue(Bar.Value, true);
            };
            OnPropertiesChanged();
            SetEditValue(Bar.Value, false);
        }

        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;

        protected TrackBar Bar => (TrackBar)InnerControl;

        public int Value
        {
            get => Bar.Value;
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value == null || value is DBNull ? value : (object)Convert.ToInt32(value);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTrackBar();

        protected override Control CreateInnerControl() => new TrackBar { AutoSize = false };

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!(InnerControl is TrackBar bar)) return;
            bar.Minimum = Properties.Minimum;
            bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            bar.TickStyle = Properties.TickStyle;
            bar.Enabled = !Properties.ReadOnly;
        }

        protected override void ShowValue(object value)
        {
            int v = value is int i ? i : 0;
            Bar.Value = Math.Min(Bar.Maximum, Math.Max(Bar.Minimum, v));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Properties.AllowMouseWheel) base.OnMouseWheel(e);
            else if (e is HandledMouseEventArgs h) h.Handled = true;
        }
    }
}
