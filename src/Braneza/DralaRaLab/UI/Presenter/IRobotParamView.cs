/*
 * Declares a view holding a read-write Controller and offering InitControls.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRobotParamView : IView
    {
        Controller Controller { get; set; }

        void InitControls();
    }
}
