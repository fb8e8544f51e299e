/*
 * Settings child view that reads and writes a single EMMC enum selection.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IEMMCConfigView : IParamSettingsChildView, IView
    {
        EMMC GetEMMCSelection();
        void SetEMMC(EMMC trigType);
    }
}
