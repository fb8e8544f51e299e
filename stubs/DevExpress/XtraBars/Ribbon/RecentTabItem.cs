// Stand-in for DevExpress.XtraBars.Ribbon.RecentTabItem (DevExpress WinForms): an entry that, when clicked, shows its
// TabPanel in the content area of the RecentItemControl.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RecentTabItem : RecentItemBase
    {
        public RecentStackPanel TabPanel { get; set; }

        internal override Control CreateView()
        {
            Button b = MakeButton();
            b.Click += (s, e) =>
            {
                RecentItemControl owner = OwnerPanel?.OwnerControl;
                if (owner != null) owner.SelectedTab = this;
            };
            return b;
        }
    }
}
