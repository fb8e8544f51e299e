/*
 * Controller state view. It has one full Refresh plus separate refreshes for connection, enable,
 * error stop, run mode and emergency, each passed the same RobotControllerState.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter.ViewInterface
{
    public interface IRobotControllerStateView : IView
    {
        void Refresh(RobotControllerState controllerState);
        void RefreshConectState(RobotControllerState controllerState);
        void RefreshEnableState(RobotControllerState controllerState);
        void RefreshErrorStop(RobotControllerState controllerState);
        void RefreshRunMode(RobotControllerState controllerState);
        void RefreshEmergency(RobotControllerState controllerState);
    }
}
