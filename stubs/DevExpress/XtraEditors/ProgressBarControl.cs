// Stand-in for DevExpress.XtraEditors.ProgressBarControl (DevExpress WinForms): a progress bar over a WinForms
// ProgressBar; Position and EditValue (a number) follow each other.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl() : this(null) { }

        protected internal ProgressBarControl(RepositoryItem item) : base(item)
        {
            OnPropertiesChanged();
            SetEditValue(0, false);
        }

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        protected ProgressBar Bar => (ProgressBar)InnerControl;

        public int Position
        {
            get => Bar.Value;
            set => EditValue = value;
        }

        public void PerformStep() => Position = Position + Properties.Step;

        public void Increment(int value) => Position = Position + value;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();

        protected override Control CreateInnerControl() => new ProgressBar();

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!(InnerControl is ProgressBar bar)) return;
            bar.Minimum = Properties.Minimum;
            bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            bar.Step = Properties.Step;
        }

        protected override void ShowValue(object value)
        {
            int v = 0;
            if (value != null && !(value is DBNull))
            {
                try { v = Convert.ToInt32(Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture)); }
                catch (FormatException) { v = 0; }
            }
            Bar.Value = Math.Min(Bar.Maximum, Math.Max(Bar.Minimum, v));
        }
    }
}
