/*
 * Declares a settings child view that gets and sets an MRunLineResetMode.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRunLineResetView : IParamSettingsChildView, IView
    {
        MRunLineResetMode GetMode();
        void SetMode(MRunLineResetMode mode);
    }
}
