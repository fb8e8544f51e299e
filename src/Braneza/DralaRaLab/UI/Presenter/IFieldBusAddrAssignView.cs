/*
 * Settings child view for field bus address sizing, all as ints, for the selected FieldBusType. It
 * covers input and output totals, coil, register and D-register sizes, start addresses, and MC
 * sizes with the current MC number.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IFieldBusAddrAssignView : IParamSettingsChildView, IView
    {
        FieldBusType FieldBusType { get; set; }

        int InputSize { get; set; }
        int InputCoilSize { get; set; }
        int InputRegSize { get; set; }
        int InputStartAddr { get; set; }

        int OutputSize { get; set; }
        int OutputCoilSize { get; set; }
        int OutputRegSize { get; set; }
        int OutputStartAddr { get; set; }

        int InputDRegSize { get; set; }
        int OutputDRegSize { get; set; }

        int CurrentMcNo { get; set; }

        int InputMCSize { get; set; }
        int OutputMCSize { get; set; }
    }
}
