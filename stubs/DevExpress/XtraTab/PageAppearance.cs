// Stand-in for DevExpress.XtraTab.PageAppearance (DevExpress WinForms): the appearances of a tab page's header (per
// state) and client area.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public PageAppearance()
        {
            foreach (AppearanceObject a in new[] { Header, HeaderActive, HeaderHotTracked, HeaderDisabled, PageClient })
                a.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();

        public event EventHandler Changed;
    }
}
