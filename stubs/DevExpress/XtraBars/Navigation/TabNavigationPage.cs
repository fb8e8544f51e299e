// Stand-in for DevExpress.XtraBars.Navigation.TabNavigationPage (DevExpress WinForms): a page of a TabPane.
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public class TabNavigationPage : NavigationPageBase
    {
        public TabNavigationPageProperties Properties { get; } = new TabNavigationPageProperties();
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Navigation.TabNavigationPageProperties: caption appearance (kept).</summary>
    public class TabNavigationPageProperties
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }
}
