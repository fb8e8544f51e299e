// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTrackBar (DevExpress WinForms): range, ticks and
// labels of a track bar.
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int minimum, maximum = 10;
        private TickStyle tickStyle = TickStyle.BottomRight;

        public RepositoryItemTrackBar()
        {
            Labels.Changed += (s, e) => OnPropertiesChanged();
        }

        public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public TickStyle TickStyle { get => tickStyle; set { tickStyle = value; OnPropertiesChanged(); } }
        public TrackBarLabelCollection Labels { get; } = new TrackBarLabelCollection();
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();

        public override BaseEdit CreateEditor() => new TrackBarControl(this);
    }

    /// <summary>Stand-in for DevExpress.XtraEditors.Repository.TrackBarLabelCollection: the labels under the ticks.</summary>
    public class TrackBarLabelCollection : Collection<TrackBarLabel>
    {
        public event System.EventHandler Changed;

        public void AddRange(TrackBarLabel[] labels)
        {
            foreach (TrackBarLabel l in labels) Items.Add(l);
            Changed?.Invoke(this, System.EventArgs.Empty);
        }

        protected override void InsertItem(int index, TrackBarLabel item) { base.InsertItem(index, item); Changed?.Invoke(this, System.EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, System.EventArgs.Empty); }
    }
}
