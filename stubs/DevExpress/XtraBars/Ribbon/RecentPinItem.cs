// Stand-in for DevExpress.XtraBars.Ribbon.RecentPinItem (DevExpress WinForms): a clickable entry (caption and
// description) of a recent panel, drawn as a flat button; clicking raises ItemClick.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RecentPinItem : RecentItemBase
    {
        private string description = "";

        public string Description { get => description; set { description = value ?? ""; Update(); } }
        public RecentPinButtonVisibility PinButtonVisibility { get; set; }

        public event RecentItemEventHandler ItemClick;

        public void PerformClick() => ItemClick?.Invoke(this, new RecentItemEventArgs(this));

        internal override Control CreateView()
        {
            Button b = MakeButton();
            b.Click += (s, e) => PerformClick();
            return b;
        }

        internal override void Update()
        {
            base.Update();
            if (View is Button b && !string.IsNullOrEmpty(description)) b.Text = Caption + "\n" + description;
        }
    }
}
