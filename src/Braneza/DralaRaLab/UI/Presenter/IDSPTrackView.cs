/*
 * Dialog contract for a track file view. It sets a WinForms DialogResult, holds a
 * SystemDiagnoseFileInfo and a file path, and accepts write-only combo text.
 */
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IDSPTrackView : IView
    {
        void InitControls();
        void SetDialogResult(DialogResult result);

        SystemDiagnoseFileInfo ControllerTrackFileInfo { get; set; }

        string DSPTrackFilePath { get; set; }

        string ComboFilePathText { set; }
    }
}
