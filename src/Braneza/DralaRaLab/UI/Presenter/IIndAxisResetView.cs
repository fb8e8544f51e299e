/*
 * Standalone view contract, not derived from IView, with a single refresh call.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IIndAxisResetView
    {
        void RefreshView();
    }
}
