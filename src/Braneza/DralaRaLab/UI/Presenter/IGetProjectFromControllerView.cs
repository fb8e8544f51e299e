/*
 * Contract for getting a project from a controller. The project name and the controller-side
 * selection are read-only, while the local full name and the validity flag are settable.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IGetProjectFromControllerView : IView
    {
        Controller Controller { get; set; }
        void InitControls();

        string ProjectName { get; }
        string LocalFullName { get; set; }
        string ProjectInControllerSelected { get; }

        void CloseView();

        bool IsValid { get; set; }
    }
}
