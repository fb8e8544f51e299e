// Stand-in for DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility (DevExpress WinForms): when the pin button of a
// recent item shows (kept only: the stand-in draws no pin).
namespace DevExpress.XtraBars.Ribbon
{
    public enum RecentPinButtonVisibility { Auto, Always, Never }
}
