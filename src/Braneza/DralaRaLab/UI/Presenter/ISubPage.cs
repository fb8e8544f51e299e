/*
 * Declares a page with LoadData and SaveData that does not extend IView.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISubPage
    {
        void LoadData();

        void SaveData();
    }
}
