/*
 * Minimal axis control contract: initialise the controls, then release the model event
 * subscriptions when finished.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IAxisControlViewV22 : IView
    {
        void InitControls();
        void ReleaseModelEvents();
    }
}
