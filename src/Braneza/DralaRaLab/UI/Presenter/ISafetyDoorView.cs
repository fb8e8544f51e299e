/*
 * Declares a safety door settings view in which the Controller, SafetyDoorState, StopMachineState,
 * operate state text and confirm flag are all read-write.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISafetyDoorView : IParamSettingsChildView, IView
    {
        Controller Controller { get; set; }

        SafetyDoorState SafetyDoorChecked { get; set; }

        StopMachineState StopMachineChecked { get; set; }

        string OperateState { get; set; }

        bool IsConfirm { get; set; }
    }
}
