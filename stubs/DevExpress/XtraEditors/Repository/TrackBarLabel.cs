// Stand-in for DevExpress.XtraEditors.Repository.TrackBarLabel (DevExpress WinForms): a caption shown at one value
// of a track bar.
namespace DevExpress.XtraEditors.Repository
{
    public class TrackBarLabel
    {
        public TrackBarLabel() { }

        public TrackBarLabel(string label, int value)
        {
            Label = label;
            Value = value;
        }

        public string Label { get; set; }
        public int Value { get; set; }
        public bool Visible { get; set; } = true;
    }
}
