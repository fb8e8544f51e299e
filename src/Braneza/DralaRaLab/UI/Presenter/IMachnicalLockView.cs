/*
 * Lock status is split in two: the selected status is read-only and the current status is
 * write-only.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMachnicalLockView : IParamSettingsChildView, IView
    {
        int LockStatusSelected { get; }
        int LockStatusCurrent { set; }
    }
}
