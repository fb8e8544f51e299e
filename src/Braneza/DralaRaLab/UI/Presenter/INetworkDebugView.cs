/*
 * Declares a settings child view with a read-write Ip and a write-only Result.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface INetworkDebugView : IParamSettingsChildView, IView
    {
        string Ip { get; set; }

        string Result { set; }
    }
}
