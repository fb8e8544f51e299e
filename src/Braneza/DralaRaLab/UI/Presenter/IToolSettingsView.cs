/*
 * Declares a tool settings child view that reads the tool id and button visibility. M_ToolData,
 * RobHold, MToolCalibMethod, IsSaved and the description are read-write, and the description's
 * enablement is write-only. Calibration errors come in through two overloads, one for
 * MToolCalibError and one for MToolCalibErrorInfo, and plain messages through ShowMessage.
 */
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IToolSettingsView : IParamSettingsChildView, IView
    {
        event EventHandler ButtonVisableChanged;

        void SetButtonVisable();

        bool ButtonVisable { get; }

        int ToolId { get; }

        M_ToolData ToolData { get; set; }

        bool RobHold { get; set; }

        MToolCalibMethod CalibMethod { get; set; }

        bool IsSaved { get; set; }

        void ShowCalibErr(MToolCalibError err);

        void ShowCalibErr(MToolCalibErrorInfo err);

        void ShowMessage(string message);

        string ToolDescription { get; set; }

        bool ToolDescriptionEnable { set; }
    }
}
