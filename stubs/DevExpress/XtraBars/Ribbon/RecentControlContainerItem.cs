// Stand-in for DevExpress.XtraBars.Ribbon.RecentControlContainerItem (DevExpress WinForms): an entry that hosts any
// control (its ControlContainer) with the given height.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RecentControlContainerItem : RecentItemBase
    {
        private RecentControlItemControlContainer controlContainer;

        /// <summary>The control shown; one set after the item joined its panel is shown there in place of the empty one.</summary>
        public RecentControlItemControlContainer ControlContainer
        {
            get => controlContainer;
            set { controlContainer = value; View = null; OwnerPanel?.LayoutItems(); }
        }

        public int ClientHeight { get; set; } = 100;

        internal override Control CreateView()
        {
            Control c = ControlContainer ?? new RecentControlItemControlContainer();
            c.Parent?.Controls.Remove(c);
            c.Height = ClientHeight;
            c.Dock = DockStyle.Top;
            return c;
        }
    }
}
