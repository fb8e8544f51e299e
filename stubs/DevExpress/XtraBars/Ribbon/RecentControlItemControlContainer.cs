// Stand-in for DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer (DevExpress WinForms): the panel that a
// RecentControlContainerItem shows.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public class RecentControlItemControlContainer : Panel
    {
        public RecentControlItemControlContainer()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
