/*
 * Declares a settings child view with a write-only status string and a read-write int open choice.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISerialPortSwitchView : IParamSettingsChildView, IView
    {
        string SerialPortStatusStr { set; }
        int IsOpenSelected { get; set; }
    }
}
