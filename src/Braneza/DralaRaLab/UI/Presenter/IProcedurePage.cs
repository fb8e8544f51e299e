/*
 * Declares a page that shows a VisitionPage or returns to its main page.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IProcedurePage : IView
    {
        void ShowPage(VisitionPage page);

        void BackToMainPage();
    }
}
