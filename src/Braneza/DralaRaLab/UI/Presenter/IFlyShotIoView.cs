/*
 * Settings child view with write-only visibility, plus a ushort selection and a ushort status.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IFlyShotIoView : IParamSettingsChildView, IView
    {
        bool FlyShotIoVisible { set; }
        ushort FlyShotIoSelect { get; set; }
        ushort FlyShotIoStatus { get; set; }
    }
}
