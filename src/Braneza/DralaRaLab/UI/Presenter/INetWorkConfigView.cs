/*
 * Declares a settings child view with read-write M_ControllerEthCfg and M_DeviceCommStatusDesc
 * values, an auto-IP choice and an IP string.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface INetWorkConfigView:IParamSettingsChildView,IView
    {
        MelraLia.M_ControllerEthCfg ControllerEthCfg { get; set; }

        MelraLia.M_DeviceCommStatusDesc DeviceCommStatusDesc { get; set; }

        bool AutoGetIpSelect { get; set; }

        string IP { get; set; }
    }
}
