/*
 * Wizard page contract for exporting a pack for a chosen robot type and cabinet type. The option
 * lists are set as object arrays, the message is write-only, and ExportClick starts the export.
 */
using System.Threading;
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMakeSpecifiedRobotTypePackView : IWizardPage
    {
        string RobotType { get; set; }

        string CabType { get; set; }

        string OutputPath { get; set; }

        void SetRobotTypes(object[] types);

        void SetCabTypes(object[] types);

        string Msg { set; }

        SynchronizationContext SyncContext { get; }

        void ExportClick();
    }
}
